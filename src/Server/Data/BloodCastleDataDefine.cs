using System.Collections.Generic;
using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// 随机事件项
    /// </summary>
    [ProtoContract]
    public class RandEventItem
    {
        /// <summary>
        /// Event id; BloodCastleRandEventEnd lists ids of events that have ended.
        /// </summary>
        [ProtoMember(1)]
        public int id;
    }

    [ProtoContract]
    public class CSGetRetryBloodInfo
    {
        [ProtoMember(1)]
        public int fubenID;
    }

    /// <summary>
    /// 血色城堡UI显示信息
    /// </summary>
    [ProtoContract]
    public class BloodCastUIInfo
    {
        /// <summary>
        /// 镇妖当前的状态
        /// </summary>
        [ProtoMember(1)]
        public int SceneState;

        /// <summary>
        /// 剩余的秒数
        /// </summary>
        [ProtoMember(2)]
        public int RemainSec;

        /// <summary>
        /// 镇妖谷中当前击杀的怪物数量
        /// </summary>
        [ProtoMember(3)]
        public int CurKillNum;

        /// <summary>
        /// 打完波需要到达怪物数
        /// </summary>
        [ProtoMember(4)]
        public int NeedKillNum;

        /// <summary>
        /// 随机事件数据
        /// </summary>
        [ProtoMember(5)]
        public List<RandEventItem> RandItems;

        /// <summary>
        /// 积分
        /// </summary>
        [ProtoMember(6)]
        public int Score;

        /// <summary>
        /// 吞噬蝙蝠获取的奖励
        /// </summary>
        [ProtoMember(7)]
        public Dictionary<int, long> AwardItems;
    }

    /// <summary>
    /// 通知玩家当前获得的分数
    /// </summary>
    [ProtoContract]
    public class NotifyScoreChange
    {
        /// <summary>
        /// 玩家獲得的分數
        /// </summary>
        [ProtoMember(1)]
        public int jifen;

        /// <summary>
        /// 玩家ID
        /// </summary>
        [ProtoMember(2)]
        public long roleId;

        /// <summary>
        /// 吞噬蝙蝠获取的奖励
        /// </summary>
        [ProtoMember(3)]
        public Dictionary<int, long> AwardItems;
    }

    /// <summary>
    /// HUD popup data: base score change plus the extra points from combos.
    /// </summary>
    [ProtoContract]
    public class SCHudScoreInfo
    {
        /// <summary>
        /// 玩家獲得的分數
        /// </summary>
        [ProtoMember(1)]
        public int scoreChange;

        /// <summary>
        /// 连击多的积分
        /// </summary>
        [ProtoMember(2)]
        public int increaseP;
    }

    /// <summary>
    /// Result code of the clear-reward claim.
    /// </summary>
    [ProtoContract]
    public class SCFubenTongAwardRet
    {
        /// <summary>
        /// 返回结果
        /// </summary>
        [ProtoMember(1)]
        public int ret;
    }


    /// <summary>
    /// Reports the stored score for the dungeon named by fubenID.
    /// </summary>
    [ProtoContract]
    public class SCGetRetryBloodInfo
    {
        [ProtoMember(1)]
        public int fubenID;

        [ProtoMember(2)]
        public int score;
    }

    [ProtoContract]
    public class CSRetryBloodTongGuanAward
    {
        [ProtoMember(1)]
        public int fubenID;
    }

    [ProtoContract]
    public class SCRetryBloodTongGuanAward
    {
        [ProtoMember(1)]
        public int fubenID;

        [ProtoMember(2)]
        public int ret;
    }

    /// <summary>
    /// End-of-run settlement. Win and IsNewScore are ints used as flags; PreScore against Score
    /// gives the gain, for example 120 before and 150 now is +30.
    /// </summary>
    [ProtoContract]
    public class BloodCastleJiesuan
    {
        /// <summary>
        /// 是否守住最后一波
        /// </summary>
        [ProtoMember(1)]
        public int Win;

        /// <summary>
        /// 玩家花费秒数
        /// </summary>
        [ProtoMember(2)]
        public int PassSec;     
        
        /// <summary>
        /// 积分
        /// </summary>
        [ProtoMember(3)]
        public int Score;

        /// <summary>
        /// 是否是新的分数
        /// </summary>
        [ProtoMember(4)]
        public int IsNewScore;

        /// <summary>
        /// 排名上升
        /// </summary>
        [ProtoMember(5)]
        public int RankUp;

        /// <summary>
        /// 当前的排名
        /// </summary>
        [ProtoMember(6)]
        public int CurRank;

        /// <summary>
        /// 历炼符获得的货币
        /// </summary>
        [ProtoMember(7)]
        public Dictionary<int, int> MoneyAward;

        /// <summary>
        /// 历炼符获得的道具 
        /// </summary>
        [ProtoMember(8)]
        public List<GoodsData> GoodsAwards;

        /// <summary>
        /// 历炼之前的积分
        /// </summary>
        [ProtoMember(9)]
        public int PreScore;

        /// <summary>
        /// 玩家血对排行
        /// </summary>
        [ProtoMember(10)]
        public PaiHangItemData bhItem;
    }

    /// <summary>
    /// Initialized so an end notice with no ids deserializes to an empty list instead of null.
    /// </summary>
    [ProtoContract]
    public class BloodCastleRandEventEnd
    {
        [ProtoMember(1)]
        public List<int> ids = new List<int>();
    }
}
