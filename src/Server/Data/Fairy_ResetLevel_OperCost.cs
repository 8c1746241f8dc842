using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// 养成类型战斗力返回
    /// </summary>
    [ProtoContract]
    public class MsgDevelopTypeCombatRsp
    {
        /// <summary>
        /// Command this combat value answers to; the default is 0.
        /// </summary>
        [ProtoMember(1)]
        public int m_cmd = 0;
        /// <summary>
        /// 错误码
        /// </summary>
        [ProtoMember(2)]
        public int m_error;

        /// <summary>
        /// 类型由Fairy2d表定义
        /// 1 Equip 2 Fairy 3 Skill 4 Pet 5 Wing 6 Mir 7 Artifice 8 Horse 9 Yuqi
        /// </summary>
        [ProtoMember(3)]
        public int m_type;

        /// <summary>
        /// 精灵ID
        /// </summary>
        [ProtoMember(4)]
        public int m_id;

        /// <summary>
        /// 战斗力
        /// </summary>
        [ProtoMember(5)]
        public int m_combat;

    }


    #region 通知客户端重置精灵数据

    /// <summary>
    /// 客户端重置精灵进阶等级
    /// </summary>
    [ProtoContract]
    public class CSFairyReset
    {
        /// <summary>
        /// Fairy whose advance level is to be reset.
        /// </summary>
        [ProtoMember(1)]
        public int FairyID;
    }

    /// <summary>
    /// 重置精灵等级返回
    /// </summary>
    [ProtoContract]
    public class SCFairyReset
    {
        /// <summary>
        /// 0 means success; the other fields hold the fairy's state after the reset.
        /// </summary>
        [ProtoMember(1)]
        public int ErrorCode;
        /// <summary>
        /// Fairy that was reset.
        /// </summary>
        [ProtoMember(2)]
        public int FairyID;
        /// <summary>
        /// Level after the reset.
        /// </summary>
        [ProtoMember(3)]
        public int Level;
        /// <summary>
        /// Experience after the reset.
        /// </summary>
        [ProtoMember(4)]
        public long Exp;
        /// <summary>
        /// Combat power after the reset.
        /// </summary>
        [ProtoMember(5)]
        public int Combat;
    }
    #endregion

    #region 客户端请求定义精灵直升一级的金额

    /// <summary>
    /// 客户端请求->请求某个精灵的快速升级一级的金额
    /// </summary>
    [ProtoContract]
    public class CSFairyLevelUpMoney
    {
        /// <summary>
        /// 用于保持请求的精灵进阶索引值
        /// </summary>
        [ProtoMember(1)]
        public int Symbol = 0;
    }

    /// <summary>
    /// 服务器端->快速请求精灵升级的金额
    /// </summary>
    [ProtoContract]
    public class SCFairyLevelUpMoney
    {
        /// <summary>
        /// Currency type and price for raising the fairy one level at once.
        /// </summary>
        [ProtoMember(1)]
        public int MoneyType = 0;

        /// <summary>
        /// Price in the currency named by MoneyType.
        /// </summary>
        [ProtoMember(2)]
        public int MoneyPrice = 0;
    }
    #endregion
}
