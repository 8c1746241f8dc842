/*
 * Defines two level-progression tables loaded from XML. ZhuanShengAddPointVO keys each row by
 * MinLevel and stores the point grant and per-stat bonuses for a level range and occupation. Its
 * GetAllData copies every loaded row into a new list. ZhuanZhiVO rows each describe one occupation
 * rank. Its helpers find a row by linear scan on occupation and rank, then return its icon, name
 * or level, or empty text or 0 when nothing matches.
 */
using System.Collections.Generic;
using System.Linq;
using Mellalia.Xml;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 转生加点
    /// </summary>
    public class ZhuanShengAddPointVO : TableVO
    {
        public int MaxLevel;
        public int JiaDian;
        public int Occupation;
        public int Strength;
        public int Intelligence;
        public int Constitution;
        public int Dexterity;
        public int Fire;
        public int Water;
        public int Thunder;
        public int Wind;
        public int Soil;
        public int FireDEF;
        public int WaterDEF;
        public int ThunderDEF;
        public int WindDEF;
        public int SoilDEF;

        public override void CopyFrom(XElement xml)
        {
            // MinLevel is stored as the row ID, so lookups by ID use a range's lower level bound;
            // MaxLevel holds the upper bound.
            xml.ParseInt("MinLevel", ref this.ID);
            xml.ParseInt("MaxLevel", ref this.MaxLevel);
            xml.ParseInt("JiaDian", ref this.JiaDian);
            xml.ParseInt("Occupation", ref this.Occupation);
            xml.ParseInt("Strength", ref this.Strength);
            xml.ParseInt("Intelligence", ref this.Intelligence);
            xml.ParseInt("Constitution", ref this.Constitution);
            xml.ParseInt("Dexterity", ref this.Dexterity);
            xml.ParseInt("Fire", ref this.Fire);
            xml.ParseInt("Water", ref this.Water);
            xml.ParseInt("Thunder", ref this.Thunder);
            xml.ParseInt("Wind", ref this.Wind);
            xml.ParseInt("Soil", ref this.Soil);
            xml.ParseInt("FireDEF", ref this.FireDEF);
            xml.ParseInt("WaterDEF", ref this.WaterDEF);
            xml.ParseInt("ThunderDEF", ref this.ThunderDEF);
            xml.ParseInt("WindDEF", ref this.WindDEF);
            xml.ParseInt("SoilDEF", ref this.SoilDEF);
        }

        /// <summary>
        /// The list follows the dictionary's enumeration order; nothing here sorts it by level.
        /// </summary>
        public static List<ZhuanShengAddPointVO> GetAllData()
        {
            List<ZhuanShengAddPointVO> result = new List<ZhuanShengAddPointVO>();
            Dictionary<int, ZhuanShengAddPointVO> dic = ConfigVO<ZhuanShengAddPointVO>.Instance.GetData();
            Dictionary<int, ZhuanShengAddPointVO>.Enumerator it = dic.GetEnumerator();
            while (it.MoveNext())
            {
                KeyValuePair<int, ZhuanShengAddPointVO> kv = it.Current;
                result.Add(kv.Value);
            }
            return result;
        }

    }



    public class ZhuanZhiVO : TableVO
    {
        public int Occupation;
        public int Rank;
        public string OccuName;
        public int NeedLevel;
        public string NeedGoods;
        public int NeedMoney;
        public string Property;
        public string TitleIcon;
        public string BgIcon;
        public string FontColor;

        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            xml.ParseInt("Occupation", ref this.Occupation);
            xml.ParseInt("Rank", ref this.Rank);
            xml.ParseStr("OccuName", ref this.OccuName);
            xml.ParseInt("NeedLevel", ref this.NeedLevel);
            xml.ParseStr("NeedGoods", ref this.NeedGoods);
            xml.ParseInt("NeedMoney", ref this.NeedMoney);
            xml.ParseStr("Property", ref this.Property);
            xml.ParseStr("TitleIcon", ref this.TitleIcon);
            xml.ParseStr("BgIcon", ref this.BgIcon);
            xml.ParseStr("FontColor", ref this.FontColor);
        }

        #region 内部调用方法

        /// <summary>
        /// Hands out the live enumerator over every loaded ZhuanZhiVO row; the callers below walk
        /// it with MoveNext.
        /// </summary>
        public static Dictionary<int, ZhuanZhiVO>.Enumerator GetEnumrator()
        {
            return ConfigVO<ZhuanZhiVO>.Instance.GetData().GetEnumerator();
        }

        /// <summary>
        /// Returns the first row whose Occupation and Rank both match. With no match it logs an
        /// error naming occ and lv and returns null, which the public helpers turn into empty text
        /// or 0.
        /// </summary>
        public static ZhuanZhiVO GetZhuanZhiVO(int occ, int touXianLv)
        {
            var it = GetEnumrator();
            while (it.MoveNext())
            {
                if (occ == it.Current.Value.Occupation && touXianLv == it.Current.Value.Rank)
                {
                    return it.Current.Value;
                }
            }
            it.Dispose();
            Debug.LogError(string.Format("NewZhuanZhi.xml找不到occ={0},lv={1}的数据", occ, touXianLv));
            return null;
        }
        #endregion
        #region  外部类调用接口
        /// <summary>
        /// Returns empty text when occ and touXianLv have no row.
        /// </summary>
        public static string GetTitleIcon(int occ, int touXianLv)
        {
            var vo = GetZhuanZhiVO(occ, touXianLv);
            if (vo != null) return vo.TitleIcon;
            return string.Empty;
        }

        /// <summary>
        /// 为GM的----角色转为某个等级  提供方法   
        /// </summary>
        /// <param name="occ"></param>
        /// <param name="touXianLv"></param>
        /// <returns></returns>
        public static int GetMaxLvByZhuanZhiLv(int occ, int touXianLv)
        {
            // Returns that rank's NeedLevel, or 0 when the occupation and rank have no row.
            var vo = GetZhuanZhiVO(occ, touXianLv);
            if (vo == null) return 0;
            return vo.NeedLevel;
        }

        /// <summary>
        /// 获取当前职业的最大转职等级
        /// </summary>
        /// <param name="occ"></param>
        /// <returns></returns>
        public static int GetMaxZhuanZhiLv(int occ)
        {
            // Scans every row, skips null rows and other occupations, and keeps the highest Rank
            // seen. For example, ranks 1, 3 and 2 for occ give 3, and an occupation with no rows
            // gives 0.
            var it = GetEnumrator();
            int ret = 0;
            while (it.MoveNext())
            {
                if ((it.Current.Value == null))
                {
                    continue;
                }
                if (it.Current.Value.Occupation != occ)
                {
                    continue;
                }
                ret = Mathf.Max(ret, it.Current.Value.Rank);
            }
            return ret;
        }


        /// <summary>
        /// 获取该职业某阶段的名称
        /// </summary>
        /// <returns></returns>
        public static string GetZhuanZhiName(int occ, int zhuanZhiLv)
        {
            // Returns empty text when the occupation and stage have no row; otherwise returns
            // OccuName as stored, with no language lookup.
            ZhuanZhiVO vo = GetZhuanZhiVO(occ, zhuanZhiLv);
            if (vo == null) return string.Empty;
            return vo.OccuName;
        }
        #endregion
    }

}
