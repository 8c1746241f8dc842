using ProtoBuf;

namespace Server.Data
{
    #region 结算
    /// <summary>
    /// 排名信息
    /// </summary>
    [ProtoContract]
    public class SceneJieSuanRankItem
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(1)]
        public long RoleID = 0;

        /// <summary>
        /// 角色名称
        /// </summary>
        [ProtoMember(2)]
        public string Name;

        /// <summary>
        /// 玩家等级
        /// </summary>
        [ProtoMember(3)]
        public int Lev = 0;

        /// <summary>
        /// 玩家职业
        /// </summary>
        [ProtoMember(4)]
        public int Occ = 0;

        /// <summary>
        /// 玩家分数
        /// </summary>
        [ProtoMember(5)]
        public int Score = 0;

        /// <summary>
        /// 排名
        /// </summary>
        [ProtoMember(6)]
        public int Rank = 0;

        /// <summary>
        /// 英雄榜
        /// </summary>
        [ProtoMember(7)]
        public int Rate = 0;

        /// <summary>
        /// 玩家的学院
        /// </summary>
        [ProtoMember(8)]
        public int ShcoolID = 0;

        /// <summary>
        /// 玩家的门派
        /// </summary>
        [ProtoMember(9)]
        public int LeaderID = 0;
    }
    #endregion
}
