using System.Collections.Generic;
using ProtoBuf;
using AldaRix.GameLogic;

namespace Server.Data
{
    /// <summary>
    /// 详细等级限制请求数据
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class CSLevelLimitDetail
    {
        /// <summary>
        /// 角色id
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public long RoleID;

        /// <summary>
        /// 请求界面类型
        /// </summary>
        [ProtoBuf.ProtoMember(2)]
        public int nType;
    }
    /// <summary>
    /// 详细等级限制显示
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class SCLevelLimitDetail
    {
        /// <summary>
        /// 角色id
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public long RoleID;

        /// <summary>
        /// 请求类型
        /// </summary>
        [ProtoBuf.ProtoMember(2)]
        public int nType;

        /// <summary>
        /// 当前等级
        /// </summary>
        [ProtoBuf.ProtoMember(3)]
        public int CurLimitLevel;

        /// <summary>
        /// 下一级等级
        /// </summary>
        [ProtoBuf.ProtoMember(4)]
        public int NextLimitLevel;

        /// <summary>
        /// 还需天数
        /// </summary>
        [ProtoBuf.ProtoMember(5)]
        public int NeedDay;

        /// <summary>
        /// 距离下一等级时间
        /// </summary>
        [ProtoBuf.ProtoMember(6)]
        public string UnlockDay;

        /// <summary>
        /// 阵营列表
        /// </summary>
        [ProtoBuf.ProtoMember(9)]
        public List<GoodsData> mGoodsDatas;

        /// <summary>
        /// 当前选的阵营
        /// </summary>
        [ProtoBuf.ProtoMember(7)]
        public int CurSchoolID;

        /// <summary>
        /// 下一级阵营
        /// </summary>
        [ProtoBuf.ProtoMember(8)]
        public int NextSchoolID;

        /// <summary>
        /// 是否有可领取的奖励
        /// </summary>
        [ProtoBuf.ProtoMember(10)]
        public int IsLimitRewardCanGet;

        /// <summary>
        /// 如果是Type=0，直接返回；不是=0，要根据Key值 得到对应的 UI描述内容
        /// </summary>
        [ProtoBuf.ProtoMember(11)]
        public string ExtraShowTextKey;

        //后期如果空间不够了，不要在修改这个proto，直接创建个新的proto
        [ProtoBuf.ProtoMember(12)]
        public Dictionary<int,long> mMoneyItems = null; 
    }

    /// <summary>
    /// 详细等级限制显示
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class SCLoginLimitAwardDetail
    {
        /// <summary>
        /// 是否有可领取的奖励
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public int IsLimitRewardCanGet;
    }

    /// <summary>
    /// 领取限制奖励
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class CSLevelLimitAward
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public long RoleId;
    }

    /// <summary>
    /// 领取限制奖励
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class SCLevelLimitAward
    {
        /// <summary>
        /// 错误码 0：成功
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public int ErrorCode;
    }

}
