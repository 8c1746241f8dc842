/*
 * Describes a daily-detail query whose request names a role, a BHID and a zone. The reply carries
 * serialized award data plus three lazily built views for display. ListAllCity turns AwardCityDict
 * into a sorted list, DictShowAward merges each city's money items and goods into one GoodsData
 * list, and ListSeasonAward does the same for SeasonEndAward. Each view is built on first read and
 * then cached, so it must only be read after the reply's fields are filled; later changes to those
 * fields are not reflected.
 */
using System;
using System.Collections.Generic;

namespace Server.Data
{
    using System;
    using System.Collections.Generic;
    using ProtoBuf;
    using Mellalia.Contract;

    [ProtoContract]
    public class ZQCF_QueryDailyDetail_Req
    {
        [ProtoMember(1)]
        public Int64 RoleID;
        [ProtoMember(2)]
        public Int64 BHID;
        [ProtoMember(3)]
        public Int32 ZoneID;
    }

    [ProtoContract]
    public class ZQCF_QueryDailyDetail_Reply
    {
        [ProtoMember(1)]
        public Dictionary<int, AwardDataSet> IncomeAwardDict;
        [ProtoMember(2)]
        public AwardDataSet SeasonEndAward;
        [ProtoMember(3)]
        public Dictionary<int, int> AwardCityDict;
        [ProtoMember(4)]
        public int CityAwardState;
        [ProtoMember(5)]
        public int SeasonEndAwardState;

        /// <summary>
        /// This field has no ProtoMember, so protobuf-net does not serialize it; it only caches the
        /// sorted city list.
        /// </summary>
        public List<KeyValuePair<int, int>> _listAllCity;
        private Dictionary<int, List<GoodsData>> _dictShowAward;
        private List<GoodsData> _listSeasonAward;

        public List<KeyValuePair<int, int>> ListAllCity
        {
            get
            {
                if (_listAllCity != null)
                    return _listAllCity;

                _listAllCity = new List<KeyValuePair<int, int>>();

                if (AwardCityDict != null && AwardCityDict.Count > 0)
                {
                    foreach (var item in AwardCityDict)
                    {
                        int cityId = item.Key;
                        int cityCount = item.Value;

                        var info = new KeyValuePair<int, int>(cityId, cityCount);
                        _listAllCity.Add(info);
                    }

                    // Orders by Value descending, then by Key ascending on ties; for {3:5, 1:5,
                    // 2:9} the result is (2,9), (1,5), (3,5).
                    _listAllCity.Sort((KeyValuePair<int, int> a, KeyValuePair<int, int> b) =>
                        {
                            if (a.Value == b.Value)
                                return a.Key - b.Key;
                            else
                                return b.Value - a.Value;
                        });
                }

                // When AwardCityDict is null or empty, the cached list stays empty, and that empty
                // list is returned on every later read.
                return _listAllCity;
            }
        }

        public Dictionary<int, List<GoodsData>> DictShowAward
        {
            get
            {
                if (_dictShowAward != null)
                    return _dictShowAward;

                _dictShowAward = new Dictionary<int, List<GoodsData>>();
                if (IncomeAwardDict != null)
                {
                    var tor = IncomeAwardDict.GetEnumerator();
                    while (tor.MoveNext())
                    {
                        var curCityId = tor.Current.Key;
                        var curAwardSet = tor.Current.Value;

                        var curTotalGoods = new List<GoodsData>();
                        // Every city key gets an entry, even one whose award set has no money
                        // items and no goods.
                        _dictShowAward[curCityId] = curTotalGoods;

                        if (curAwardSet.mMoneyItems != null)
                        {
                            var torMoney = curAwardSet.mMoneyItems.GetEnumerator();
                            while (torMoney.MoveNext())
                            {
                                var curMoneyType = (MoneyTypes)torMoney.Current.Key;
                                var curMoneyCount = torMoney.Current.Value;
                                // Only Exp with a count of zero or less is dropped; any other
                                // currency is kept, even at zero.
                                if (curMoneyType == MoneyTypes.Exp && curMoneyCount <= 0)
                                    continue;

                                var curGoods = new GoodsData();
                                curGoods.isAward = true;
                                // The currency type is turned into a goods id through UIHelper, so
                                // money rewards appear as ordinary goods entries marked with
                                // isAward.
                                curGoods.GoodsID = AldaRix.GameLogic.UIHelper.GetGoodIDByCurrencyType(curMoneyType);
                                curGoods.GCount = (int)curMoneyCount;

                                curTotalGoods.Add(curGoods);
                            }
                        }

                        if (curAwardSet.mGoodsDatas != null && curAwardSet.mGoodsDatas.Count > 0)
                        {
                            // Goods are appended after the converted money entries, so each city's
                            // list shows currencies first.
                            curTotalGoods.AddRange(curAwardSet.mGoodsDatas);
                        }
                    }
                }

                return _dictShowAward;
            }
        }

        public List<GoodsData> ListSeasonAward
        {
            get
            {
                if (_listSeasonAward != null)
                    return _listSeasonAward;

                // Applies the same conversion as DictShowAward to the single SeasonEndAward set; a
                // null SeasonEndAward yields a cached empty list.
                _listSeasonAward = new List<GoodsData>();

                if (SeasonEndAward != null)
                {
                    var curAwardSet = SeasonEndAward;
                    if (curAwardSet.mMoneyItems != null)
                    {
                        var torMoney = curAwardSet.mMoneyItems.GetEnumerator();
                        while (torMoney.MoveNext())
                        {
                            var curMoneyType = (MoneyTypes)torMoney.Current.Key;
                            var curMoneyCount = torMoney.Current.Value;

                            if (curMoneyType == MoneyTypes.Exp && curMoneyCount <= 0)
                                continue;

                            var curGoods = new GoodsData();
                            curGoods.isAward = true;
                            curGoods.GoodsID = AldaRix.GameLogic.UIHelper.GetGoodIDByCurrencyType(curMoneyType);
                            curGoods.GCount = (int)curMoneyCount;

                            _listSeasonAward.Add(curGoods);
                        }
                    }

                    if (curAwardSet.mGoodsDatas != null && curAwardSet.mGoodsDatas.Count > 0)
                    {
                        _listSeasonAward.AddRange(curAwardSet.mGoodsDatas);
                    }
                }

                return _listSeasonAward;
            }
        }
    }
}
