/*
 * Declares protobuf-net contracts for guild (BH) features: the guild summary sent to a client, the
 * stronghold contest with its items, boss, damage rankings and award claims, idle-player info, and
 * box records. ZhanMengData is the only class with behaviour: its three Copy methods overwrite
 * groups of fields in place, and CopyZhanMengDetailData also looks up the duty name through
 * ZhanMengHotfixGameInterface, using the BHZhiWu already stored. ZhanMengRobberData holds a whole
 * snapshot of stronghold items, while ZhanMengRobberDataItemUpdate and
 * ZhanMengRobberDataItemRemove carry only an ID plus State, or the ID alone. Field tags define the
 * wire format; declaration order does not.
 */
using System.Collections.Generic;
using ProtoBuf;
using Server;
using Server.Data;
using AldaRix.GameLogic;

namespace Server.Data
{
    /// <summary>
    /// 帮会传给客户端的数据
    /// </summary>
    [ProtoContract]
    public class ZhanMengData
    {
        /// <summary>
        /// 帮会ID
        /// </summary>
        [ProtoMember(1)]
        public long BHID;

        /// <summary>
        /// 帮会名字
        /// </summary>
        [ProtoMember(2)]
        public string BHName;

        /// <summary>
        /// 帮会等级
        /// </summary>
        [ProtoMember(3)]
        public int BHLevel = 0;

        /// <summary>
        /// 玩家个人的分红数据
        /// </summary>
        [ProtoMember(8)]
        public int FenHong;

        /// <summary>
        /// 玩家个人的职务名字
        /// </summary>
        [ProtoMember(9)]
        public string BHZhiWuName;

        /// <summary>
        /// 每种活跃的名字
        /// </summary>
        [ProtoMember(10)]
        public Dictionary<int, string> HuoYueNames;
        
        /// <summary>
        /// 活跃召唤到哪个NPC了
        /// </summary>
        [ProtoMember(11)]
        public int HYIndex;

        /// <summary>
        /// 隐藏的活跃等级（就是，刚召唤后，需要经过一段时间，才处理血量转化给你看）
        /// </summary>
        [ProtoMember(12)]
        public int HYLevel;

        
        /// <summary>
        /// 玩家的佣金数据
        /// </summary>
        [ProtoMember(13)]
        public int YongJin;

        
        /// <summary>
        /// 拿过哪些捐献奖励
        /// </summary>
        [ProtoMember(14)]
        public List<int> GetJuanXianAwardList;

        /// <summary>
        /// 玩家的捐献数据
        /// </summary>
        [ProtoMember(15)]
        public int BangHuiTodayTotalJuanXian;

        /// <summary>
        /// 当前正在争夺的据点类型
        /// </summary>
        [ProtoMember(16)]
        public int CurrentRobberingType;

        /// <summary>
        /// 图标在给定数据里的索引
        /// </summary>
        [ProtoMember(17)]
        public int IconIndx;

        /// <summary>
        /// 框在给定数据里的索引
        /// </summary>
        [ProtoMember(18)]
        public int KuangIndx;

        /// <summary>
        /// 棋子在给定数据里的索引
        /// </summary>
        [ProtoMember(19)]
        public int QiZiIndx;

        /// <summary>
        /// 成员玩家的职务类型
        /// </summary>
        [ProtoMember(5)]
        public int BHZhiWu = 0;

        /// <summary>
        /// 玩家的贡献度
        /// </summary>
        [ProtoMember(6)]
        public int BangGong = 0;


        /// <summary>
        /// 帮会领取战盟奖励的状态
        /// </summary>
        [ProtoMember(20)]
        public int IsGetZhanMengAWard;

        /// <summary>
        /// 职位权限数组
        /// </summary>
        [ProtoMember(21)]
        public Dictionary<int, int> ZhiWuQuanXianStates = new Dictionary<int, int>();



        /// <summary>
        /// This is the highest tag in the class. Tags 4 and 7 are unused, and tags 5 and 6 are
        /// declared after 19, which is harmless because protobuf-net matches fields by number.
        /// Nothing in this class reads or fills HotfixBytes.
        /// </summary>
        [ProtoMember(22)]
        public byte[] HotfixBytes;


        /// <summary>
        /// 拷贝帮会详情数据
        /// </summary>
        public void CopyZhanMengDetailData(
            long BHID, 
            string BHName, 
            int ShareMoneyNum, 
            int HYIndex, 
            Dictionary<int, string> HuoYueNames, 
            int BHLevel,
            int IconIndex,
            int KuangIndex,
            int QiIndex)
        {
            // The parameters share the field names, so this. is required; without it, each
            // assignment would write a parameter back to itself.
            this.BHID = BHID;
            this.BHName = BHName;
            // FenHong is set from ShareMoneyNum. CopyFuLiData also writes FenHong, so whichever of
            // the two runs last decides the value that is sent.
            this.FenHong = ShareMoneyNum;
            this.HYIndex = HYIndex;

            // The name is derived from the BHZhiWu already on this object, not from a parameter.
            // BHZhiWu must therefore be set before this call, or the lookup uses its default of 0.
            this.BHZhiWuName = ZhanMengHotfixGameInterface.GetZhanMengZhiWuName(BHZhiWu);

            // Stores the caller's dictionary reference, so changes the caller makes to it
            // afterwards are seen through this object too.
            this.HuoYueNames = HuoYueNames;
            this.BHLevel = BHLevel;
            this.IconIndx = IconIndex;
            this.KuangIndx = KuangIndex;
            this.QiZiIndx = QiIndex;
        }

        /// <summary>
        /// 拷贝帮会分红数据
        /// </summary>
        public void CopyFuLiData(int FenHong, int YongJin, int BangHuiTodayTotalJuanXian, List<int> GetJuanXianAwardList)
        {
            this.FenHong = FenHong;
            this.YongJin = YongJin;
            this.BangHuiTodayTotalJuanXian = BangHuiTodayTotalJuanXian;
            // Keeps the caller's list reference, not a copy, just as HuoYueNames does.
            this.GetJuanXianAwardList = GetJuanXianAwardList;
        }

        /// <summary>
        /// 拷贝帮会捐献数据
        /// </summary>
        public void CopyJuanXianData(int BangHuiTodayTotalJuanXian, List<int> GetJuanXianAwardList)
        {
            // Sets only the two donation fields that CopyFuLiData also writes, and leaves FenHong
            // and YongJin as they were.
            this.BangHuiTodayTotalJuanXian = BangHuiTodayTotalJuanXian;
            this.GetJuanXianAwardList = GetJuanXianAwardList;
        }
    }

    /// <summary>
    /// 战盟占巢数据
    /// </summary>
    [ProtoContract]
    public class ZhanMengRobberDataItem
    {
        [ProtoMember(1)]
        public int ID = 0;

        [ProtoMember(2)]
        public int MonsterID = 0;

        [ProtoMember(3)]
        public int NpcID = 0;

        [ProtoMember(4)]
        public int PosIndex = 0;

        [ProtoMember(5)]
        public int State = 0;
    }

    /// <summary>
    /// 战盟占巢数据
    /// </summary>
    [ProtoContract]
    public class ZhanMengRobberData
    {
        /// <summary>
        /// RobberDict and BossInfo start null, and OwnMonsterRoleIDs has no initializer, so a
        /// reader must handle each of them being missing.
        /// </summary>
        [ProtoMember(1)]
        public Dictionary<int, ZhanMengRobberDataItem> RobberDict = null;

        [ProtoMember(2)]
        public int State = 0;

        [ProtoMember(3)]
        public bool IsResistSuccess = false;

        [ProtoMember(4)]
        public ZhanMengRobberBossInfo BossInfo = null;

        /// <summary>
        /// 当前正在争夺的据点类型
        /// </summary>
        [ProtoMember(5)]
        public int RobbingType;

        /// <summary>
        /// 当前正在争夺的据点类据点类型的结束时间
        /// </summary>
        [ProtoMember(6)]
        public long RobbingEndTicks;


        /// <summary>
        /// 自己占领的据点
        /// </summary>
        [ProtoMember(7)]
        public List<long> OwnMonsterRoleIDs;
    }

    /// <summary>
    /// 战盟占巢来了
    /// </summary>
    [ProtoContract]
    public class ZhanMengRobberCommingRsp
    {
        /// <summary>
        /// A shorter notice than ZhanMengRobberData: it has State, IsResistSuccess and RobbingType
        /// plus RobberBlinkTime, but no item dictionary, boss or owned list.
        /// </summary>
        [ProtoMember(1)]
        public int State = 0;

        [ProtoMember(2)]
        public bool IsResistSuccess = false;

        [ProtoMember(3)]
        public int RobbingType;

        [ProtoMember(4)]
        public long RobberBlinkTime;
    }

    /// <summary>
    /// 正在攻打据点的数据
    /// </summary>
    [ProtoContract]
    public class ZhanMengRobberInfoRsp
    {
        /// <summary>
        /// RobberData has no initializer, so a reply can carry an ErrorCode with no snapshot.
        /// </summary>
        [ProtoMember(1)]
        public int ErrorCode;

        [ProtoMember(2)]
        public ZhanMengRobberData RobberData;
    }

    /// <summary>
    /// 战盟占巢 请求进入副本数据
    /// </summary>
    [ProtoContract]
    public class ZhanMengRobberEnterFuBenReq
    {
        /// <summary>
        /// 玩家
        /// </summary>
        [ProtoMember(1)]
        public long RoleID = 0;

        /// <summary>
        /// 地图里的静态ID
        /// </summary>
        [ProtoMember(2)]
        public int ID = 0;
    }

    /// <summary>
    /// 战盟占巢 请求进入副本反馈数据
    /// </summary>
    [ProtoContract]
    public class ZhanMengRobberEnterFuBenRsp
    {
        /// <summary>
        /// 玩家
        /// </summary>
        [ProtoMember(1)]
        public long RoleID = 0;

        /// <summary>
        /// ErrorCode reports the result of entering with the static ID sent in the request, but the
        /// reply repeats only RoleID and not that ID.
        /// </summary>
        [ProtoMember(2)]
        public int ErrorCode;
    }

    /// <summary>
    /// 战盟占巢更新数据项的属性
    /// </summary>
    [ProtoContract]
    public class ZhanMengRobberDataItemUpdate
    {
        /// <summary>
        /// Carries only an ID and a State, matching those fields of ZhanMengRobberDataItem;
        /// MonsterID, NpcID and PosIndex are not part of this message.
        /// </summary>
        [ProtoMember(1)]
        public int ID = 0;

        [ProtoMember(2)]
        public int State = 0;
    }

    /// <summary>
    /// 战盟占巢数据删除项
    /// </summary>
    [ProtoContract]
    public class ZhanMengRobberDataItemRemove
    {
        /// <summary>
        /// Only the ID is sent; none of the item's other fields are needed to name it.
        /// </summary>
        [ProtoMember(1)]
        public int ID = 0;
    }


    /// <summary>
    /// 战盟神像数据
    /// </summary>
    [ProtoContract]
    public class ZhanMengRobberBossInfo
    {
        /// <summary>
        /// Boss的RoleID
        /// </summary>
        [ProtoMember(1)]
        public long MonsterRoleID = 0;

        /// <summary>
        /// Boss的MonsterID
        /// </summary>
        [ProtoMember(2)]
        public int MonsterID = 0;

        /// <summary>
        /// 位置信息
        /// </summary>
        [ProtoMember(3)]
        public int[] pos;

        /// <summary>
        /// 领取状态
        /// </summary>
        [ProtoMember(4)]
        public int BossAwardState = 0;

        /// <summary>
        /// BOSS奖励结束时间
        /// </summary>
        [ProtoMember(5)]
        public long BossAwardEndTime = 0;


        /// <summary>
        /// 玩家死亡的坐标
        /// </summary>
        [ProtoMember(6)]
        public int[] DeathPos;

        /// <summary>
        /// 是否有PassWord
        /// </summary>
        [ProtoMember(7)]
        public string PassWord;
    }


    /// <summary>
    /// 战盟抵抗BOSS结果
    /// </summary>
    [ProtoContract]
    public class ZhanMengRobberResistBossResult
    {
        /// <summary>
        /// 是否成功
        /// </summary>
        [ProtoMember(1)]
        public bool IsSuccess;

        /// <summary>
        /// Boss信息
        /// </summary>
        [ProtoMember(2)]
        public ZhanMengRobberBossInfo BossInfo;
    }

    /// <summary>
    /// 玩家长连接的时候返回给玩家的下一批占巢信息
    /// </summary>
    [ProtoContract]
    public class ZhanMengNextBatchRobberInfoNtf
    {
        /// <summary>
        /// 当前据点类型
        /// </summary>
        [ProtoMember(1)]
        public int RobberingType;

        /// <summary>
        /// 开始战斗时间
        /// </summary>
        [ProtoMember(2)]
        public long StartTicks;
    }

    /// <summary>
    /// Requests one stronghold boss's damage list. RobberBossDamageDataRsp repeats monsterRoleID
    /// and fills a long-keyed dictionary of rows.
    /// </summary>
    [ProtoContract]
    public class RobberBossDamageDataReq
    {
        [ProtoMember(1)]
        public long monsterRoleID = 0;                        //!< 据点boss的roleID

        [ProtoMember(2)]
        public int MonsterID = 0;                        //!< 据点boss的ID
    }

    [ProtoContract]
    public class RobberBossDamageDataRsp
    {
        [ProtoMember(1)]
        public int m_errorCode;                                   //!< 错误码

        [ProtoMember(2)]
        public long monsterRoleID = 0;                               //!< 据点boss的roleID

        [ProtoMember(3)]
        public Dictionary<long, BossDamageItemData> data;              //!<   伤害数据  
    }

    /// <summary>
    /// Has the same tags 1 and 2 for roleName and damage as BossDamageTeamItemData, but none of its
    /// leader or assist fields.
    /// </summary>
    [ProtoContract]
    public class BossDamageItemData
    {
        [ProtoMember(1)]
        public string roleName;                    //!< 玩家名称
        [ProtoMember(2)]
        public long damage;     //!< 伤血量 
    }

    /// <summary>
    /// 待机玩家信息
    /// </summary>
    [ProtoContract]
    public class RobotInfo
    {
        /// <summary>
        /// 玩家信息
        /// </summary>
        [ProtoMember(1)]
        public RoleDataMini RoleInfo;
        /// <summary>
        /// 仙灵ID
        /// </summary>
        [ProtoMember(2)]
        public int fairyID;
        /// <summary>
        /// 名称
        /// </summary>
        [ProtoMember(3)]
        public string name;
        
        /// <summary>
        /// 等级
        /// </summary>
        [ProtoMember(4)]
        public int lv;
    }

    /// <summary>
    /// Has no members, so it serializes to an empty message and can serve as the body of a request
    /// that needs no parameters.
    /// </summary>
    [ProtoContract]
    public class CommonRequestData
    {
    }


    /// <summary>
    /// 战盟攻城战的宝箱
    /// </summary>
    [ProtoContract]
    public class ZMKaoHuoBoxItem
    {
        /// <summary>
        /// 宝箱的颜色
        /// </summary>
        [ProtoMember(1)] 
        public int boxType;

        /// <summary>
        /// 玩家开宝箱的时间
        /// </summary>
        [ProtoMember(2)]
        public long startTick;
    }

    /// <summary>
    /// BoxItems has no initializer, so it is null until assigned.
    /// </summary>
    [ProtoContract]
    public class ZMKaoHuoBoxData
    {
        /// <summary>
        /// 当前玩家已经领取的所有宝箱
        /// </summary>
        [ProtoMember(1)]
        public List<ZMKaoHuoBoxItem> BoxItems;
    }

    [ProtoContract]
    public class RobberBossGetAwardRsp
    {
        [ProtoMember(1)]
        public int m_errorCode;                                   //!< 错误码
        [ProtoMember(2)]
        public AwardDataSet award;                       //!< 领取奖励的结果
    }

    /// <summary>
    /// The guild ranking is a list rather than the per-role dictionary of RobberBossDamageDataRsp,
    /// and a repeated protobuf field keeps its element order on the wire.
    /// </summary>
    [ProtoContract]
    public class BangHuiRobberBossDamageDataRsp
    {
        [ProtoMember(1)]
        public int m_errorCode;                                   //!< 错误码
        [ProtoMember(2)]
        public List<BangHuiBossDamageItemData> bhDamageRankList;  //!< 所有伤血数据
    }

    [ProtoContract]
    public class BangHuiBossDamageItemData
    {
        [ProtoMember(1)]
        public long bhID;                                       //!< 军团ID
        [ProtoMember(2)]
        public string bhName;                                     //!< 军团名称
        [ProtoMember(3)]
        public long damage;                                   //!< 伤血量 
    }

    [ProtoContract]
    public class BangHuiRobberBossDamageDataReq
    {
        [ProtoMember(1)]
        public int IsOpenBHPaiHang = 0;    // 0为不获取排行榜
    }

    [ProtoContract]
    public class BangHuiMemberCountRsp
    {
        [ProtoMember(1)]
        public int TotalMemberCount = 0;                            //!< 军团总数量
    }

    /// <summary>
    /// Sends a PassWord string, the same type as the PassWord field of ZhanMengRobberBossInfo.
    /// </summary>
    [ProtoContract]
    public class RobberBossGetAwardReq
    {
        [ProtoMember(1)]
        public string PassWord;
    }

    /// <summary>
    /// Holds a StartTicks like ZhanMengNextBatchRobberInfoNtf, but under tag 1 instead of 2, so the
    /// two messages are not interchangeable on the wire.
    /// </summary>
    [ProtoContract]
    public class ZhanMengDaTiReadyNtfData
    {
        [ProtoMember(1)]
        public long StartTicks = 0;
    }
}
