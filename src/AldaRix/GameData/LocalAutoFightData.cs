/*
 * Keeps the leader's auto-fight state and the player's pickup and range options. It also answers
 * skill and position queries from the role and map configs. FightRange and CanUseMagic read
 * Global.Data on each call, so they follow the current role without caching.
 */
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using AldaRix.Grid;

namespace AldaRix.GameData
{
    /// <summary>
    /// 本地挂机数据: the leader's auto fight state and the player's auto fight settings.
    /// </summary>
    public class LocalAutoFightData
    {
        //默认挂机范围(厘米)
        public const int DefaultFightRange = 1000;

        public bool Fighting = false;
        public bool IsCancelWaitingAttack = false;
        public int CancelFightingNum = 0;
        public long FightStartTicks = 0;

        //挂机点
        public Point FightPoint = new Point(-1, -1);

        //挂机目标怪物类型 -1表示所有
        public int FightTargetType = -1;

        //手动选中目标的追击距离
        public int OptionalTargetDistance = DefaultFightRange;

        public bool DontAttackBigBoss = false;

        //自动拾取标记
        public int AutoPickThingFlags = 0;

        //自动拾取的品质
        public bool Color_Bai = true;
        public bool Color_Lv = true;
        public bool Color_Lan = true;
        public bool Color_Zi = true;
        public bool Color_Cheng = true;
        public bool Color_JadeGreen = true;
        public bool Color_Hong = true;

        /// <summary>
        /// 挂机范围: the player's setting, else the default.
        /// </summary>
        public int FightRange
        {
            get
            {
                // A missing Global.Data, role or setting all lead to the default. A range of zero
                // or less also falls back to 1000.
                Server.Data.PlayerSysSettingData setting = Global.Data != null && Global.Data.roleData != null ? Global.Data.roleData.sysSettingData : null;
                if (setting != null && setting.AutoFightRange > 0)
                {
                    return setting.AutoFightRange;
                }
                return DefaultFightRange;
            }
        }

        /// <summary>
        /// 职业任何时候不能使用的技能
        /// </summary>
        public int[] GetLimitMagicIDs(int occupation)
        {
            RoleSkillIDsVO vo = ConfigVO<RoleSkillIDsVO>.Instance.GetData(occupation);
            // An occupation with no config row or no list gives a new empty array, so callers
            // never receive null.
            return vo != null && vo.LimitMagicIDs != null ? vo.LimitMagicIDs : new int[0];
        }

        public bool CanUseMagic(int magicId)
        {
            // With no logged-in role every skill is refused.
            if (Global.Data == null || Global.Data.roleData == null)
            {
                return false;
            }
            int[] limits = GetLimitMagicIDs(Global.Data.roleData.Occupation);
            // A skill is allowed only when it is absent from the occupation's limit list.
            return System.Array.IndexOf(limits, magicId) < 0;
        }

        public bool IsPetSkill(int magicId)
        {
            MagicInfoVO vo = MagicInfoVO.GetMagicInfoVO(magicId);
            // An unknown skill id counts as not a pet skill.
            return vo != null && vo.IsPetSkill;
        }

        /// <summary>
        /// 安全区内挂机时走出的点: the map's first gate, or (-1, -1) when the map has none.
        /// </summary>
        public Point GetAutoFightPosInSafeRegion(int mapCode)
        {
            SettingMapVO setting = FlatBufferVO<SettingMapVO>.Instance.GetData(mapCode);
            if (setting != null && setting.GatePosG != null && setting.GatePosG.Count > 0)
            {
                // The first gate's float coordinates are truncated to int.
                return new Point((int)setting.GatePosG[0].x, (int)setting.GatePosG[0].y);
            }
            return new Point(-1, -1);
        }
    }
}
