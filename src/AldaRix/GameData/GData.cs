/*
 * Holds the client's copy of server data: the current session and its role, other roles, monsters,
 * team, guild and attack records. The role properties read through CurrentSession.roleData and
 * return fixed fallbacks while it is null. GetBangHuiRelationShip resolves a guild's relation from
 * the enemy list and then from the league record.
 */
using System.Collections.Generic;
using AldaRix.Network;
using Server.Data;

namespace AldaRix.GameData
{
    /// <summary>
    /// 游戏数据: what the server told about the leader and the world around him (Global.Data).
    /// </summary>
    public class GData
    {
        public Session CurrentSession = new Session();

        public RoleData roleData
        {
            get { return CurrentSession.roleData; }
        }

        /// <summary>
        /// -1 while no role is logged in (MSDKHub reports the role only when it is not -1).
        /// </summary>
        public long RoleID
        {
            // Reads through to the session's role data, so it changes as soon as that data is set
            // or cleared.
            get { return CurrentSession.roleData != null ? CurrentSession.roleData.RoleID : -1; }
        }

        public int RoleSex
        {
            get { return CurrentSession.roleData != null ? CurrentSession.roleData.RoleSex : 0; }
        }

        public bool PlayGame
        {
            get { return CurrentSession.PlayGame; }
        }

        public string RoleName
        {
            // Before role data arrives, the name held on the session itself is returned.
            get { return CurrentSession.roleData != null ? CurrentSession.roleData.RoleName : CurrentSession.RoleName; }
        }

        //已完成的支线任务
        public List<int> CompleteZhiXianTask = new List<int>();

        public EquipPropsData CurrentPropData = null;
        public EquipPropsData CurOtherPropData = null;
        public CopyTeamData CurrentCopyTeamData = null;

        /// <summary>
        /// These maps are keyed by the object's id.
        /// </summary>
        public Dictionary<long, MonsterData> SystemMonsters = new Dictionary<long, MonsterData>();
        public Dictionary<long, RoleData> OtherRoles = new Dictionary<long, RoleData>();
        public Dictionary<long, RoleData> Mercenarys = new Dictionary<long, RoleData>();
        public Dictionary<long, StatueRoleData> StatueRoles = new Dictionary<long, StatueRoleData>();
        public Dictionary<long, CopyTeamMemberData> ReadonlyTeamMemberMap = new Dictionary<long, CopyTeamMemberData>();

        //海外隐藏的系统
        public List<int> HaiWaiHiddenSystem = new List<int>();

        public BangHuiEnemyListData mBangHuiEnemyListData = null;
        public BangHuiLeagueData mBangHuiLeagueData = null;

        //出战宠物
        public List<int> FightingPetList = new List<int>();

        public bool IsInLockScreen = false;
        public int CollectNum = 0;

        //最近攻击主角的对象
        public long nAttackRoleID = 0;
        public long nAttackBHID = 0;
        public string strAttackName = "";
        public int nAttackLegionID = 0;
        public string strAttackZMName = "";

        //主动攻击过的敌人 roleID -> 名字显示截止时间(毫秒)
        public Dictionary<long, int> LeaderEnemyList = new Dictionary<long, int>();

        //去过的地图
        public List<int> listMapCodesVisited = new List<int>();

        //转生次数 -> 升级经验比例
        public Dictionary<int, double> LevelUpExpProportionList = new Dictionary<int, double>();

        /// <summary>
        /// 与指定帮会的关系 (enemy list first, then the league)
        /// </summary>
        public BangHuiRelationShip GetBangHuiRelationShip(long bhid, int zoneID)
        {
            // The enemy list is searched first, so a guild found there keeps that relation even
            // when it also matches the league record. Both the guild id and the zone id must
            // match.
            if (mBangHuiEnemyListData != null && mBangHuiEnemyListData.listBangHuiEnemyData != null)
            {
                for (int i = 0; i < mBangHuiEnemyListData.listBangHuiEnemyData.Count; i++)
                {
                    BangHuiEnemyData data = mBangHuiEnemyListData.listBangHuiEnemyData[i];
                    if (data.nEnemyBHID == bhid && data.nZoneID == zoneID)
                    {
                        return data.RelationShip;
                    }
                }
            }
            // The league matches when the guild is either the requesting or the responding side
            // and the zone matches.
            if (mBangHuiLeagueData != null && mBangHuiLeagueData.nZoneID == zoneID &&
                (mBangHuiLeagueData.lRequestBHID == bhid || mBangHuiLeagueData.lResposeBHID == bhid))
            {
                return BangHuiRelationShip.League;
            }
            // The enum's zero value means no relation was found.
            return 0;
        }
    }
}
