/*
 * Maps PK mode ids to objects that decide whether an actor may treat a target as friend, neutral
 * or hostile. A static table is filled once with six built-in modes. An optional HotfixModes table
 * overrides individual ids at lookup time. Each mode subclass overrides GetPKRelation; the team
 * and faction modes consult teams, map mode and guild data, and some fall back to the base rule of
 * hostile on PK maps and neutral elsewhere.
 */
using System.Collections.Generic;
using AldaRix.GameFramework;

namespace AldaRix.GameCore
{
	/// <summary>
	/// PK模式管理器：通过TM管理所有存在的PK模式信息，外界可以通过该管理器查询特定的PK模式
	/// </summary>
	public class PKModeManager
	{
		static PKModeManager()
		{
			Modes = new Dictionary<int, PKMode>();
			HotfixModes = null;
			//初始化所有的PK状态
		    Modes.Add((int)PKModeID.Peace, new PKMode_Normal());      //和平
			Modes.Add((int)PKModeID.FullServer, new PKMode_Whole());       //全体
			Modes.Add((int)PKModeID.Team, new PKMode_Team());         //组队
			Modes.Add((int)PKModeID.Faction, new PKMode_Faction());         //同帮
			Modes.Add((int)PKModeID.Kind, new PKMode_Kind());        //同族
			Modes.Add((int)PKModeID.ChouHen, new PKMode_ChouRen());     //仇人仇怨
		}

		private static Dictionary<int, PKMode> Modes;
		/// <summary>
		/// When set, an entry here replaces the built-in mode with the same id in GetPKMode.
		/// </summary>
		public static Dictionary<int, PKMode> HotfixModes = null;

		/// <summary>
		/// 返回一个特定的PK模式
		/// </summary>
		/// <param name="nPKModeId">特定PK模式的ID</param>
		/// <returns>特定PK模式的引用</returns>
		public static PKMode GetPKMode(PKModeID nPKModeId)
		{

			// Returns null when the id is in neither table.
			if (HotfixModes != null && HotfixModes.ContainsKey((int)nPKModeId))
                return HotfixModes[(int)nPKModeId];

            PKMode obj = null;
            Modes.TryGetValue((int)nPKModeId, out obj);
            return obj;
		}

		public static bool IsEnemy(int RoleId)
		{
			PKMode mode1 = GetPKMode(PKModeID.ChouHen);
            // The type check also applies to a hotfix replacement, so a replacement of another
            // type makes this return false.
            if (mode1 != null && mode1 is PKMode_ChouRen)
            {
                return (mode1 as PKMode_ChouRen).IsEnemy(RoleId);
            }
            return false;
		}
	}

	/// <summary>
	/// PK模式基类：判断玩家与玩家之间在当前模式下是否允许进行攻击
	/// </summary>
	public class PKMode
	{
		public const int PKNeedLevel = 75;
		public const PKModeID WORLD = PKModeID.Whole;
		/// <summary>
		/// 判断攻击者是否能攻击被攻击者，该函数的调用对象为攻击者
		/// </summary>
		/// <param name="pActor">攻击者</param>
		/// <param name="pTarget">被攻击者</param>
		/// <returns>是否能攻击被攻击者：true-可以 false-不可以</returns>
        public virtual CreditLevelID GetPKRelation(Character pActor,Character pTarget)
		{
			// Only the actor's map flag is consulted; the target plays no part in the base rule.
			if(pActor.IsInPKMap)
			{
				return CreditLevelID.Hostile;
            }

            return CreditLevelID.Neutral;
		}
	}

	/// <summary>
	/// 和平PK模式
	/// </summary>
	public class PKMode_Normal : PKMode
	{
		public override CreditLevelID GetPKRelation(Character pActor,Character pTarget)
		{
			return CreditLevelID.Friend;
		}
	}

	/// <summary>
	/// 全体PK模式
	/// </summary>
	public class PKMode_Whole : PKMode
	{
		public override CreditLevelID GetPKRelation(Character pActor,Character pTarget)
		{
			return CreditLevelID.Hostile;
		}
	}

	/// <summary>
	/// 组队PK模式
	/// </summary>
	public class PKMode_Team : PKMode
	{
		public override CreditLevelID GetPKRelation(Character pActor,Character pTarget)
		{
			// Teammates are friends; anyone else gets the base rule.
			if (pActor.IsTeammate(pTarget))
                return CreditLevelID.Friend;

            return base.GetPKRelation(pActor,pTarget) ;
		}
	}

	/// <summary>
	/// 同帮PK模式
	/// </summary>
	public class PKMode_Faction : PKMode
	{
		public override CreditLevelID GetPKRelation(Character pActor,Character pTarget)
        {
#region zhanling洛蓝城战
			// In these map modes, two players with the same Faction value count as friends,
			// provided role data is found for both.
			MapGameMode gMapUIClass = MapGameModeUtil.GetMapSceneUIClass();
			if (gMapUIClass == MapGameMode.LuoLanChengZhan || MapGameModeUtil.InLostCity(gMapUIClass))
			{
				Server.Data.RoleData actorRoleData = this.GetRoleData(pActor.RoleID);
				Server.Data.RoleData targetRoleData = this.GetRoleData(pTarget.RoleID);
				
				if (actorRoleData != null && targetRoleData != null)
				{
					if (actorRoleData.Faction == targetRoleData.Faction)
					{
						return CreditLevelID.Friend;
					}
				}
			}
#endregion
			
			// The guild-alliance check applies only when the local player is one of the two, and
			// only on maps where CanShowBaoHuiEmemyFlag holds. It reads the other player's guild
			// relation, and a League relation gives Friend.
			if (GameFramework.Global.Data.roleData.RoleID == pActor.RoleID || GameFramework.Global.Data.roleData.RoleID == pTarget.RoleID )
			{
				//只有大地图为红名地图
				if (MapGameModeUtil.CanShowBaoHuiEmemyFlag())
				{
					Server.Data.RoleData roleData = GameFramework.Global.Data.roleData.RoleID == pActor.RoleID ? this.GetRoleData(pTarget.RoleID) : this.GetRoleData(pActor.RoleID);
					if (roleData != null)
					{
						Server.Data.BangHuiRelationShip br = GameFramework.Global.Data.GetBangHuiRelationShip(roleData.Faction, roleData.ZoneID);
						if (br == Server.Data.BangHuiRelationShip.League)
						{
							return CreditLevelID.Friend;
						}
					}
				}
			}
			
            // This mode never falls back to the base rule, so it returns Neutral even on PK maps
            // and never Hostile.
            return CreditLevelID.Neutral;
		}
		
		
		/// <summary>
		/// 获取玩家数据
		/// </summary>
		private Server.Data.RoleData GetRoleData(long roleID)
		{
			// The local player is read from roleData; others come from OtherRoles, and a role that
			// is not found gives null.
			if (roleID == GameFramework.Global.Data.roleData.RoleID)
			{
				return GameFramework.Global.Data.roleData;
			}
			else
			{
				Server.Data.RoleData roleData = null;
				GameFramework.Global.Data.OtherRoles.TryGetValue(roleID, out roleData);
				return roleData;
			}
		}
	}

	/// <summary>
	/// 种族PK模式
	/// </summary>
	public class PKMode_Kind : PKMode
	{
		public override CreditLevelID GetPKRelation(Character pActor,Character pTarget)
		{
            return CreditLevelID.Friend;
		}
	}

	/// <summary>
	/// 仇人仇怨PK模式
	/// </summary>
	public class PKMode_ChouRen : PKMode
	{
		public bool IsEnemy(int RoleId)
		{
            long roleID = RoleId;

            if (Global.Data != null && Global.Data.roleData != null && roleID == Global.Data.roleData.RoleID)
            {
                roleID = RoleId;
            }

			return false;
		}
		
		public override CreditLevelID GetPKRelation(Character pActor,Character pTarget)
		{
            long cmpId = pActor.RoleID;

            if (Global.Data != null && Global.Data.roleData != null && cmpId == Global.Data.roleData.RoleID)
            {
                cmpId = pTarget.RoleID;
            }

            // The result is always the base rule.
            return base.GetPKRelation(pActor,pTarget);
		}
	}

}
