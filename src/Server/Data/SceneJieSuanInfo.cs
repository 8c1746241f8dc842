/*
 * Scene settlement result: money awards keyed by int, goods awards, member records, the player's
 * own rank and score, and a ranked list.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// 场景结算
    /// </summary>
    [ProtoContract]
    public class SceneJieSuanInfo
    {
        [ProtoMember(1)]
        public Dictionary<int, int> MoneyAward;


        [ProtoMember(2)]
        public List<GoodsData> GoodsAward;


        [ProtoMember(3)]
        public List<JieSuanRoleItem> MemDatas;


        //排名
        [ProtoMember(4)]
        public int MyRank;


        //分数
        [ProtoMember(5)]
        public int MyScore;

        //排名列表
        [ProtoMember(6)]
        public List<SceneJieSuanRankItem> RankList;
    }

}
