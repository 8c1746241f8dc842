/*
 * Holds one level's ZhanMeng configuration: member cap, position counts, upkeep, upgrade funds,
 * fund cap, upgrade materials and opened feature IDs. CopyFrom fills it from XML, and SetData
 * fills it from separate values. The static helpers fetch a row by level through
 * ConfigVO<ZhanMengConfigVO>.Instance. When the level has no row they return 0, false or a
 * fallback, so callers get a value without null checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mellalia.Xml;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    //兵魂升级消耗
    public class CostInfo
    {
        /// <summary>
        /// One upgrade material, parsed from an "id,count" pair.
        /// </summary>
        public int GoodsID;
        public int Count;
    }

    public class ZhanMengConfigVO : TableVO
    {
        /// <summary>
        /// 职位数量   0己阀1分队长2助理
        /// </summary>
        public int[] ZhiWeiNums;

        /// <summary>
        /// 最大人数 
        /// </summary>
        public int MaxMember;

        /// <summary>
        /// 休假人数
        /// </summary>
        public int XiuJiaNum;

        /// <summary>
        /// 兵魂每日维护
        /// </summary>
        public int DayWeiHu;
        /// <summary>
        /// 兵魂升级子金
        /// </summary>
        public int ShengJiZiJin;

        /// <summary>
        /// 休假人数
        /// </summary>
        public int XiuJiaRenShu;
        /// <summary>
        /// 兵魂子金上限
        /// </summary>
        public int ZiJinShangXian;

        /// <summary>
        /// Both CopyFrom and SetData append to ShengJiCosts and GongNengKaiFang without clearing
        /// them, so each call adds to any entries already present.
        /// </summary>
        public List<CostInfo> ShengJiCosts = new List<CostInfo>();

        public List<int> GongNengKaiFang = new List<int>();

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID");
            // ShengJiCaiLiao is a '|'-separated list of "goodsID,count" pairs. For example,
            // "101,5|102,3" adds two CostInfo entries. A piece that does not split into exactly
            // two parts is skipped.
            string[] costInfos = xml.GetAttributeStringArray("ShengJiCaiLiao", '|');
            if (costInfos != null)
            {
                foreach (var item in costInfos)
                {
                    string[] info = item.Split(',');
                    if (info != null && info.Length == 2)
                    {
                        CostInfo data = new CostInfo();
                        data.GoodsID = info[0].SafeConvertToInt32();
                        data.Count = info[1].SafeConvertToInt32();
                        ShengJiCosts.Add(data);
                    }
                }
            }

            MaxMember = xml.GetAttributeInt("RenShuShangXian");
            // These are counts indexed by position. GetZhanMengZhiWuMaxNum reads this array with a
            // one-based position number.
            ZhiWeiNums = xml.GetAttributeIntArray("NeiZhengGuanNum");
            XiuJiaNum = xml.GetAttributeInt("XiuJiaRenShu");
            DayWeiHu = xml.GetAttributeInt("DayWeiHu");
            ShengJiZiJin = xml.GetAttributeInt("ShengJiZiJin");
            ZiJinShangXian = xml.GetAttributeInt("JiJinShangXian");
            GongNengKaiFang.AddRange(xml.GetAttributeIntArray("GongNengKaiFang")); 
        }


        /// <summary>
        /// Fills the same fields as CopyFrom from direct values instead of an XML element. A null
        /// or empty ShengJiCaiLiao adds no costs. ID is not assigned here.
        /// </summary>
        public void SetData(string NeiZhengGuanNum,int XiuJiaRenShu,int RenShuShangXian,int ShengJiZiJin,int DayWeiHu,int JiJinShangXian, string GongNengKaiFang,string ShengJiCaiLiao)
        {
            string[] costInfos = string.IsNullOrEmpty(ShengJiCaiLiao) ? null : TMTools.ParseStringArray(ShengJiCaiLiao, '|');
            if (costInfos != null)
            {
                foreach (var item in costInfos)
                {
                    string[] info = item.Split(',');
                    if (info != null && info.Length == 2)
                    {
                        CostInfo data = new CostInfo();
                        data.GoodsID = info[0].SafeConvertToInt32();
                        data.Count = info[1].SafeConvertToInt32();
                        ShengJiCosts.Add(data);
                    }
                }
            }
            MaxMember = RenShuShangXian;
            ZhiWeiNums = TMTools.ParseStringToIntArray(NeiZhengGuanNum);
            this.XiuJiaNum = XiuJiaRenShu;
            this.DayWeiHu = DayWeiHu;
            this.ShengJiZiJin = ShengJiZiJin;
            this.ZiJinShangXian = JiJinShangXian;
            this.GongNengKaiFang.AddRange(TMTools.ParseStringToIntArray(GongNengKaiFang));
        }

        /// <summary>
        /// 获取兵魂人数上限
        /// </summary>
        /// <returns></returns>
        public static int GetMaxMemberNum(int bhLevel)
        {
            // Each level helper below follows this pattern: look up the row for bhLevel, and
            // return 0 (or false) when none exists.
            ZhanMengConfigVO data = ConfigVO<ZhanMengConfigVO>.Instance.GetData(bhLevel);
            if (data != null)
            {
                return data.MaxMember;
            }
            return 0;
        }

        /// <summary>
        /// 获取兵魂维护资金
        /// </summary>
        public static int GetWeiHunZiJin(int bhLevel)
        {
            ZhanMengConfigVO data = ConfigVO<ZhanMengConfigVO>.Instance.GetData(bhLevel);
            if (data != null)
            {
                return data.DayWeiHu;
            }
            return 0;
        }

        /// <summary>
        /// 获取兵魂升级资金
        /// </summary>
        public static int GetShengJiZiJin(int bhLevel)
        {
            ZhanMengConfigVO data = ConfigVO<ZhanMengConfigVO>.Instance.GetData(bhLevel);
            if (data != null)
            {
                return data.ShengJiZiJin;
            }
            return 0;
        }

        /// <summary>
        /// 获取最大兵魂等级
        /// </summary>
        /// <returns></returns>
        public static int GetMaxZMLevel()
        {
            // Returns the key of the entry the dictionary enumerates last. The counter i reaches
            // Count - 1 only on that final entry.
            Dictionary<int, ZhanMengConfigVO> all = ConfigVO<ZhanMengConfigVO>.Instance.GetData();
            Dictionary<int, ZhanMengConfigVO>.Enumerator Enumerator = all.GetEnumerator();
            int i = 0;
            while (Enumerator.MoveNext())
            {
                if (i == all.Count - 1)
                {
                    return Enumerator.Current.Key;
                }
                ++i;
            }

            //不应该走到这里  怕数据表有问题
            return 10;
        }

        /// <summary>
        /// 获取兵魂资金上限
        /// </summary>
        public static int GetZiJinLimit(int bhLevel)
        {
            int limit = 0;
            ZhanMengConfigVO data = ConfigVO<ZhanMengConfigVO>.Instance.GetData(bhLevel);
            if (data != null)
            {
                limit = data.ZiJinShangXian;
            }
            return limit;
        }

        /// <summary>
        /// 获取兵魂职务的人数上限
        /// </summary>
        /// <param name="zhiwu"></param>
        /// <returns></returns>
        public static int GetZhanMengZhiWuMaxNum(int bhLevel, int zhiwu)
        {
            int zhiwuNum = 0;
            ZhanMengConfigVO data = ConfigVO<ZhanMengConfigVO>.Instance.GetData(bhLevel);
            if (data != null)
            {
                // zhiwu is one-based. With ZhiWeiNums = [1, 2, 4], zhiwu 2 reads index 1 and
                // returns 2, while zhiwu 0 or 4 falls outside the array and returns 0.
                if (zhiwu >= 1 && zhiwu - 1 < data.ZhiWeiNums.Length)
                {
                    zhiwuNum = data.ZhiWeiNums[zhiwu - 1];
                }
            }
            return zhiwuNum;
        }


        /// <summary>
        /// 兵魂功能是否开放
        /// </summary>
        /// <param name="bhLevel"></param>
        /// <param name="openID"></param>
        /// <returns></returns>
        public static bool IsZhanMengGNOpen(int bhLevel, int openID)
        {
            ZhanMengConfigVO data = ConfigVO<ZhanMengConfigVO>.Instance.GetData(bhLevel);
            if (data != null)
            {
                // A level counts as having the feature only if its own row lists openID; lower
                // levels are not consulted.
                return data.GongNengKaiFang.Contains(openID);
            }
            return false;
        }

        /// <summary>
        /// 开启兵魂功能的最小兵魂等级
        /// </summary>
        /// <param name="openID"></param>
        /// <returns></returns>
        public static int GetGNOpenLevel(int openID)
        {
            // Returns the ID of the first row, in enumeration order, whose GongNengKaiFang
            // contains openID. If no row lists it, the result is 1.
            Dictionary<int, ZhanMengConfigVO> data = ConfigVO<ZhanMengConfigVO>.Instance.GetData();
            foreach (var item in data)
            {
                if (item.Value.GongNengKaiFang != null && item.Value.GongNengKaiFang.Contains(openID))
                {
                    return item.Value.ID;
                }
            }
            return 1;
        }
    }

}
