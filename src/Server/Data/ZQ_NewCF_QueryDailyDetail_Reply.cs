/*
 * Carries two award state codes, a map from int keys to lists of award items, a season award list
 * and the ListAllCity ints, as protobuf members 1 to 5. The first two are fields and the last
 * three are auto-properties.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// Answer to ZQ_NewCF_QueryDailyDetail_Req.
    /// </summary>
    [ProtoContract]
    public class ZQ_NewCF_QueryDailyDetail_Reply
    {
        [ProtoMember(1)]
        public int SeasonEndAwardState;

        [ProtoMember(2)]
        public int CityAwardState;

        [ProtoMember(3)]
        public Dictionary<int, List<AwardsItemData>> DictShowAward { get; set; }

        [ProtoMember(4)]
        public List<AwardsItemData> ListSeasonAward { get; set; }

        [ProtoMember(5)]
        public List<int> ListAllCity { get; set; }
    }
}
