/*
 * Declares the protobuf-net message contracts for world boss features: calling for assistance,
 * travelling to a boss, querying boss state, damage rankings, drops, remaining attempts, focus
 * lists, likes and tramples between teams, and multi-award settings. Several responses repeat
 * identifiers from their request next to an error code, so a reply can be matched to what was
 * asked. Each field is bound to an explicit ProtoMember tag, and those numbers, not field names or
 * declaration order, define the wire format, so renumbering a tag breaks compatibility with peers
 * built from the old contract. The only behaviour is
 * WorldBossMapInstStateItemData.GetNextRefreshTime.
 */
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// The boss is addressed three ways at once, by bossid, by the map instance and by the spawned
    /// monster's role ID; assistRoleID and bhID travel alongside these, and confirmStep is sent
    /// back in the response.
    /// </summary>
    [ProtoContract]
    public class WorldBossCallAssistReq
    {
        [ProtoMember(1)]
        public int bossid;
        [ProtoMember(2)]
        public int mapInstID;
		[ProtoMember(3)]
		public long monsterRoleID;
		[ProtoMember(4)]
		public long assistRoleID;
		[ProtoMember(5)]
		public long bhID;
		// 是否需要监察
		[ProtoMember(6)]
		public int confirmStep;
    }

    /// <summary>
    /// Reply to WorldBossCallAssistReq: it repeats the boss, map instance and confirmStep of the
    /// request and adds mapCode, with errorCode giving the outcome.
    /// </summary>
    [ProtoContract]
    public class WorldBossCallAssistRsp {
        [ProtoMember(1)]
        public int errorCode;
        [ProtoMember(2)]
        public int bossID;
        [ProtoMember(3)]
        public int mapCode;
        [ProtoMember(4)]
        public int mapInstID;
		[ProtoMember(5)]
		public int confirmStep;
    }
    /// <summary>
    /// The meaning of the keys and values in data is not fixed by this class; type travels with the
    /// map and is needed to interpret it.
    /// </summary>
    [ProtoContract]
    public class WorldBossInfoData
    {
        [ProtoMember(1)]
        public int m_errorCode;                                                         // !< 错误码

        [ProtoMember(2)]
        public Dictionary<int, int> data;

        [ProtoMember(3)]
        public int type;
    }

    /// <summary>
    /// Map data, death ticks and player counts are separate int-keyed dictionaries, so a reader
    /// joins them by key, and nothing here keeps them consistent: a key may be present in one and
    /// absent from another. BHMemberNum is initialized, so a constructed instance holds an empty
    /// dictionary, while the other dictionaries start null; pvpMapInstID starts at -1 instead of 0.
    /// </summary>
    [ProtoContract]
    public class WorldBossStateData
    {
        [ProtoMember(1)]
        public int m_errorCode;                                                         // !< 错误码

        [ProtoMember(2)]
        public int type;                                                                // !< 0 世界 1 个人

        [ProtoMember(3)]
        public Dictionary<int, WorldBossMapInstStateItemData> mapBossInfo;              // !< 地图实例ID 及 地图数据

        [ProtoMember(4)]
        public Dictionary<int, long> bossDeadTicks;                                     // !< 死亡tick数

        [ProtoMember(5)]
        public Dictionary<int, int> bossPlayerCnt;                                      // !< bossPlayerCount

        [ProtoMember(6)]
        public int pvpMapInstID = -1;

        /// <summary>
        /// 各个阵营的数量
        /// </summary>
        [ProtoMember(7)]
        public Dictionary<int, int> BHMemberNum = new Dictionary<int, int>();
    }

    [ProtoContract]
    public class WorldBossMapInstStateItemData
    {
        /// <summary>
        /// Keyed by long, unlike the int-keyed outer dictionary in WorldBossStateData that holds
        /// these objects.
        /// </summary>
        [ProtoMember(1)]
        public Dictionary<long, WorldBossPKAreaCircleInfoItem> mapBossInfo;             // !< 地图实例ID 及 地图数据
        /// <summary>
        /// Returns the NextRefreshTicks of whichever entry Values enumerates first, or 0 when
        /// mapBossInfo is null or empty. For example, a single entry with NextRefreshTicks 90000
        /// gives 90000, and an empty dictionary gives 0. With several entries, only the first one
        /// enumerated is consulted.
        /// </summary>
        public long GetNextRefreshTime()
        {
            if (mapBossInfo != null && mapBossInfo.Count > 0)
                return mapBossInfo.Values.First().NextRefreshTicks;
            return 0;
        }
    }

    /// <summary>
    /// Uses the same bossid, mapInstID and monsterRoleID triple as the assist request, but has no
    /// helper or guild fields.
    /// </summary>
    [ProtoContract]
    public class WorldBossGotoReq
    {
        [ProtoMember(1)]
        public int bossid;
        [ProtoMember(2)]
        public int mapInstID;
		[ProtoMember(3)]
		public long monsterRoleID;
		// 是否需要监察
		[ProtoMember(4)]
		public int confirmStep;
    }

    /// <summary>
    /// Has the same fields under the same tags as WorldBossCallAssistRsp, with the error code named
    /// m_errorCode here, so the two share one wire layout.
    /// </summary>
    [ProtoContract]
    public class WorldBossGotoRsp
    {
        [ProtoMember(1)]
        public int m_errorCode;                                                         // !< 错误码

        [ProtoMember(2)]
        public int bossID;

        [ProtoMember(3)]
        public int mapCode;

        [ProtoMember(4)]
        public int mapInstID;

		[ProtoMember(5)]
		public int confirmStep;
    }

    [ProtoContract]
    public class WorldBossKillData
    {
		[ProtoMember(1)]
		public int BossID;
		// 这里是RoleID，但是方法的注释bosroleIDlist...
		[ProtoMember(2)]
		public long BossRoleID;
    }

    /// <summary>
    /// goodsDatas has no initializer, so a reader must handle null.
    /// </summary>
    [ProtoContract]
    public class WorldBossDropData
    {
        [ProtoMember(1)]
        public int monserID;
        [ProtoMember(2)]
        public List<GoodsData> goodsDatas;
    }

    /// <summary>
    /// Tag 4 is declared after tag 5. protobuf-net matches by tag number, so declaration order does
    /// not affect the wire format. A new field needs a tag outside 1 to 5.
    /// </summary>
    [ProtoContract]
    public class WorldBossDamageData
    {
        [ProtoMember(1)]
        public int m_errorCode;                                                         // !< 错误码

        [ProtoMember(2)]
        public long roleID;
        [ProtoMember(3)]
        public Dictionary<long, BossDamageTeamItemData> data;                         // !< 伤血排行数据 

        [ProtoMember(5)]
        public Dictionary<long, int> roleAssistedCount;   //!< 玩家协助的次数

        // 新增数据，减少SysCache 中读取decode的次数
        /// <summary>
        /// 队伍的BossActivityTimeData信息是否已经满了
        /// </summary>
        [ProtoMember(4)]
        public List<long> listBeLongBossTimeIsFull = new List<long>();
    }

    [ProtoContract]
    public class WorldBossEnemysNotify
    {
        [ProtoMember(1)]
        public List<long> enemys;                                                       // !< 敌对队伍列表
    }

    /// <summary>
    /// ReciveWorldBossAttackRsp carries the same four fields (teamID, roleID, enemyName,
    /// attackType) under the same tags, so the two classes share one wire layout.
    /// </summary>
    [ProtoContract]
    public class SendWorldBossAttackReq
    {
        [ProtoMember(1)]
        public long teamID;                                                             // !< 队伍ID

        [ProtoMember(2)]
        public long roleID;                                                             // !< 玩家ID   

        [ProtoMember(3)]
        public string enemyName;                                                            // !< 敌对名称
    
        [ProtoMember(4)]
        public int  attackType;                                                         // !< 赞：0 踩：1
    }

    /// <summary>
    /// Returns the current enemy team list together with the enemyName and attackType of the
    /// request.
    /// </summary>
    [ProtoContract]
    public class SendWorldBossAttackRsp
    {
        [ProtoMember(1)]
        public int errorCode;

        [ProtoMember(2)]
        public List<long> enemys;                                                       // !< 敌对队伍列表

        [ProtoMember(3)]
        public string enemyName;                                                            // !< 敌对名称

        [ProtoMember(4)]
        public int attackType;                                                      // !< 赞：0 踩：1
    }

    [ProtoContract]
    public class ReciveWorldBossAttackRsp
    {
        [ProtoMember(1)]
        public long teamID;                                                             // !< 队伍

        [ProtoMember(2)]
        public long roleID;                                                            // !< 玩家ID

        [ProtoMember(3)]
        public string enemyName;                                                           // !< 敌对名称
    
        [ProtoMember(4)]
        public int attackType;                                                         // !< 攻击类型
    }

    /// <summary>
    /// One row of WorldBossDamageData.data: besides the player's name and damage, it records the
    /// team leader's ID and name and the assistance data.
    /// </summary>
    [ProtoContract]
    public class BossDamageTeamItemData
    {
        [ProtoMember(1)]
        public string roleName;                    //!< 玩家名称
        
        [ProtoMember(2)]
        public long damage;     //!< 伤血量 
        
        [ProtoMember(3)]
        public long leaderID;                       //!< 队伍队长ID
        
        [ProtoMember(4)]
        public string leaderRoleName;               //!< 队伍队长名称

        [ProtoMember(5)]
        public AssistWorldBoss assistWorldBoss; //! 协助参加世界BOSS相关的数据
    }

    [ProtoContract]
    public class CSEnterWorldBossInfoReq
    {
        [ProtoMember(1)]
        public int monsterID;  //!< Boss ID     

        [ProtoMember(2)]
        public long monsterRoleID;  //!< Boss roleID
    }

    [ProtoContract]
    public class QueryrWorldBossInfoReq
    {
        [ProtoMember(1)]
        public int type;                                                               // !< 世界BOSS类别
    }

    [ProtoContract]
    public class WorldBossTimesChangeNotify
    {
        [ProtoMember(1)]
        public long roleId;

        [ProtoMember(2)]
        public WorldBossData worldBossData;
    }

    [ProtoContract]
    public class WorldBossStateDataReq
    {
        [ProtoMember(1)]
        public int bossid;

        [ProtoMember(2)]
        public int type;                                                                // !< 0 世界 1 个人
    }

    [ProtoContract]
    public class WorldBossSurplusNumReq
    {
        [ProtoMember(1)]
        public long roleId;
    }

    [ProtoContract]
    public class WorldBossSurplusNumRsp
    {
        [ProtoMember(1)]
        public int errCode;                                                                // !< 0 请求成功
        
        [ProtoMember(2)]
        public int totalCount; 

        [ProtoMember(3)]
        public int surplusCount;
        
        [ProtoMember(4)]
        public long roleId;
    }

    /// <summary>
    /// Identifies a refreshed boss by the same boss ID, map instance and monster role ID triple
    /// used by the goto and assist requests.
    /// </summary>
    [ProtoContract]
    public class WorldBossRefreshInfo
    {
        [ProtoMember(1)]
        public int BossID;
        [ProtoMember(2)]
        public int mapInstID;
		[ProtoMember(3)]
		public long monsterRoleID;
    }

    [ProtoContract]
    public class FocusWorldBossMapReq 
    {
        [ProtoMember(1)]
        public List<int> bossID;                      //!< 关注的BossID列表

        [ProtoMember(2)]
        public long roleID;
    }

    [ProtoContract]
    public class FocusWorldBossMapRsp
    {
        [ProtoMember(1)]
        public int errorCode;

        [ProtoMember(2)]
        public long roleID;

        /// <summary>
        /// The response returns the focus list as a single string rather than the request's
        /// List&lt;int&gt;; its format is decided by the code that fills it.
        /// </summary>
        [ProtoMember(3)]
        public string focusMaps;                      //!< 关注的BossID列表
    }

    [ProtoContract]
    public class WorldBossMultiAwardTimesReq
    {
        [ProtoMember(1)]
        public long roleID;

        [ProtoMember(2)]
        public int bossType;

        [ProtoMember(3)]
        public int multiAwardTimes;
    }

    /// <summary>
    /// Repeats roleID, bossType and multiAwardTimes from WorldBossMultiAwardTimesReq and adds
    /// errorCode.
    /// </summary>
    [ProtoContract]
    public class WorldBossMultiAwardTimesRsp
    {
        [ProtoMember(1)]
        public int errorCode;

        [ProtoMember(2)]
        public long roleID;

        [ProtoMember(3)]
        public int bossType;

        [ProtoMember(4)]
        public int multiAwardTimes;
    }
}
