/*
 * Protobuf request and response for a fairy level operation, where OperType selects the kind and
 * the response echoes it along with the fairy's level, exp and combat.
 */
using ProtoBuf;

namespace Server.Data
{
    #region 精灵更新
    /// <summary>
    /// CS->精灵更新
    /// </summary>
    [ProtoContract]
    public class CSFairyLevelUp
    {
        [ProtoMember(1) /* 类型 */ ]
        public int OperType;
        [ProtoMember(2)]
        public int FairyID;
        /// <summary>
        /// Amount of money the client sends with the request.
        /// </summary>
        [ProtoMember(3)]
        public int CostMoney;
    }
    /// <summary>
    /// 精灵升级返回，或者经验丸
    /// </summary>
    [ProtoContract]
    public class SCFairyLevelUp
    {
        //错误码
        [ProtoMember(1)]
        public int ErrorCode;
        [ProtoMember(2)] //类型 
        public int OperType;
        [ProtoMember(3)]
        public int FairyID;
        [ProtoMember(4)]
        public int Level;
        [ProtoMember(5)]
        public long Exp;
        [ProtoMember(6)]
        public int Combat;
    }
    #endregion
}
