/*
 * Static fly game tuning values with built-in defaults, which LoadSettings replaces from a
 * FlyGameSettings XML table under the streaming assets path. FlyGamePlayer reads several of them,
 * such as FlySprintSpeed for sprint entry and PlayerCenterOffset for placement, so LoadSettings
 * must run before them for the loaded values to apply.
 */
using System;
using System.Text;
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
namespace AldaRix.FlyGame
{
	public class FlyGameSettings
	{
		public static Vector2 MoveRange = new Vector2(500f, 400f);
		public static int SideMoveSpeed = 200;
		public static int CameraDistance = 1000;
		public static int PlayerCenterOffset = 100;
		public static Vector2 CameraFixFocusRange = new Vector2(100f, 100f);
		public static Vector2 CameraFocusScale = new Vector2(100f, 100f);
        
        public static int RoleBaseMoveSpeed = 600;
        public static int MonsterBirthTime = 1000;
        public static int MonsterSuicideTime = 1000;
        public static int MagicBallMoveSpeed = 1200;

		public static int FlySprintSpeed = 900;
		public static int FastTurnTime = 500;
        public static int DelayTime = 10000;

        public static int[] SkillID0;
        public static int[] SkillID1;
        
		public static void LoadSettings()
		{
			StringBuilder filepath = new StringBuilder(Application.streamingAssetsPath).Append("/GameRes_HK/").Append("Config/FlyGameSettings.xml");
            var vos = TableUtil.ParseXMLToVOList<UnifiedParamsVO>(filepath.ToString(), "FlyGameSettings");
            // Rows are keyed by Name; a duplicate name makes Add throw, and any key missing below
            // throws on lookup.
            var dict = new System.Collections.Generic.Dictionary<string, UnifiedParamsVO>();
            foreach (var vo in vos)
                dict.Add(vo.Name, vo);
            // Pair values must be stored as int[] (CameraFocusScale as float[]); any other type
            // turns the as cast into null and the indexing then fails.
            var Vals = dict["MoveRange"].Para1 as int[];
            MoveRange = new Vector2(Vals[0], Vals[1]);
            SideMoveSpeed = (int)dict["SideMoveSpeed"].Para1;
            CameraDistance = (int)dict["CameraDistance"].Para1;
			PlayerCenterOffset = (int)dict["PlayerCenterOffset"].Para1;
            Vals = dict["CameraFixFocusRange"].Para1 as int[];
            CameraFixFocusRange = new Vector2(Vals[0], Vals[1]);
            var Vals2 = dict["CameraFocusScale"].Para1 as float[];
			CameraFocusScale = new Vector2(Vals2[0], Vals2[1]);
            RoleBaseMoveSpeed = (int)dict["RoleBaseMoveSpeed"].Para1;
            MonsterBirthTime = (int)dict["MonsterBirthTime"].Para1;
            MonsterSuicideTime = (int)dict["MonsterSuicideTime"].Para1;
            MagicBallMoveSpeed = (int)dict["MagicBallMoveSpeed"].Para1;
            // Three keys differ from their fields: Turbo_Speed feeds FlySprintSpeed, FastTurn
            // feeds FastTurnTime and Dragonshowdelay feeds DelayTime.
            FlySprintSpeed = (int)dict["Turbo_Speed"].Para1;
			FastTurnTime = (int)dict["FastTurn"].Para1;
			DelayTime = (int)dict["Dragonshowdelay"].Para1;
            SkillID0 = dict["Skill0ID"].Para1 as int[];
            SkillID1 = dict["Skill1ID"].Para1 as int[];
        }

        public static string SkillRes0(int occ)
		{
            return String.Empty;
        }

        public static string SkillRes1(int occ)
		{
            return String.Empty;
        }
	}
}
