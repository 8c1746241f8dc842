using Mellalia.Contract;
using ProtoBuf;

/**
**官方数据， 用于 经验上限 
    
 */
namespace Server.Data
{
    /// <summary>
    /// 今日可获经验
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class SCDayExpLimitData
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public long RoleID;

        /// <summary>
        /// 今日可获取经验 
        /// </summary>
        [ProtoBuf.ProtoMember(2)]
        public long DayEarnExp;

        /// <summary>
        /// 经验上限
        /// </summary>
        [ProtoBuf.ProtoMember(3)]
        public long ExpLimit;
    }
}
