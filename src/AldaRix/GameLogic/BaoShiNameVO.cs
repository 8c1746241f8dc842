/*
 * Holds one gem row read from XML, with its type, element type, acquisition goods, handbook tab
 * and localized names. Static helpers filter the table into type lists, a type-to-acquisition map
 * and handbook tabs. Rows whose Type and ElementType are both -1 act as shared entries.
 * GetJewelTypeList always adds them, while the other helpers skip them.
 */
using System.Collections.Generic;
using AldaRix.GameFramework;
using Server.Data;
using Mellalia.Xml;
namespace AldaRix.GameLogic
{
    public class BaoShiNameVO : TableVO
    {
        public int Type;
        public int ElementType;
        /// <summary>
        /// 索引
        /// </summary>
        public string _Name_Key;
        public string Name { get { return MultiLangModule.GetLangConfig(_Name_Key); } }

        public int GetWay;
        public int HandbookTab;
        /// <summary>
        /// 索引
        /// </summary>
        public string _HandbookName_Key;
        public string HandbookName { get { return MultiLangModule.GetLangConfig(_HandbookName_Key); } }

        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            xml.ParseInt("Type",ref Type);
            xml.ParseInt("ElementType", ref ElementType);
            xml.ParseStr("Name", ref _Name_Key);
            // Attributes map under different names: GetWayGoods feeds GetWay, TuJianYeQian feeds
            // HandbookTab and TuJianName feeds the handbook name key.
            xml.ParseInt("GetWayGoods", ref GetWay);
            xml.ParseInt("TuJianYeQian", ref HandbookTab);
            xml.ParseStr("TuJianName", ref _HandbookName_Key);
        }

        /// <summary>
        /// Parses the comma list of types. It returns every shared row plus every row whose Type is
        /// listed and whose Type and ElementType are both set. For "1,3" with a shared row, that
        /// row is included alongside the type 1 and type 3 rows.
        /// </summary>
        public static List<BaoShiNameVO> GetJewelTypeList(string vJewelType)
        {
            List<BaoShiNameVO> tmpList = new List<BaoShiNameVO>();
            List<int> tmpIntList = UtilityFunctions.ConvertStringToIntList(vJewelType, ",");
            Dictionary<int, BaoShiNameVO> tmpDic = ConfigVO<BaoShiNameVO>.Instance.GetData();
            Dictionary<int, BaoShiNameVO>.Enumerator iter = tmpDic.GetEnumerator();
            while (iter.MoveNext())
            {
                BaoShiNameVO tmpData = iter.Current.Value;
                if (tmpData != null)
                {
                    if (tmpData.Type == -1 && tmpData.ElementType == -1)
                    {
                        tmpList.Add(tmpData);
                    }
                    if (tmpIntList.Contains(tmpData.Type))
                    {
                        if (tmpData != null && tmpData.Type != -1 && tmpData.ElementType != -1)
                        {
                            tmpList.Add(tmpData);
                        }
                    }
                }
            }
            iter.Dispose();
            return tmpList;
        }

        /// <summary>
        /// Keys are gem types. When several rows share a Type, the last one enumerated sets the
        /// value.
        /// </summary>
        public static Dictionary<int, int> GetGetWayDic()
        {
            Dictionary<int, int> getWayDic = new Dictionary<int, int>();
            Dictionary<int, BaoShiNameVO> dict = ConfigVO<BaoShiNameVO>.Instance.GetData();
            var iter = dict.GetEnumerator();
            while (iter.MoveNext())
            {
                BaoShiNameVO tmpData = iter.Current.Value;
                if (tmpData != null && tmpData.Type != -1 && tmpData.ElementType != -1)
                {
                    getWayDic[tmpData.Type] = tmpData.GetWay;
                }
            }
            iter.Dispose();
            return getWayDic;
        }

        /// <summary>
        /// Keeps real gem rows whose Type is at most EJewelType.EJEWELTYPE_BLUE.
        /// </summary>
        public static List<BaoShiNameVO> GetNormalJewelVoList()
        {
            List<BaoShiNameVO> tmpList = new List<BaoShiNameVO>();
            Dictionary<int, BaoShiNameVO> dict = ConfigVO<BaoShiNameVO>.Instance.GetData();
            var iter = dict.GetEnumerator();
            while (iter.MoveNext())
            {
                BaoShiNameVO tmpData = iter.Current.Value;
                if (tmpData != null && tmpData.Type != -1 && tmpData.ElementType != -1)
                {
                    if (tmpData.Type <= (int)EJewelType.EJEWELTYPE_BLUE)
                    {
                        tmpList.Add(tmpData);
                    }
                }
            }
            iter.Dispose();
            return tmpList;
        }
        /// <summary>
        /// With vInlayType 0 or below, returns real gem rows whose Type is above EJEWELTYPE_BLUE.
        /// Otherwise it returns only rows whose Type equals vInlayType.
        /// </summary>
        public static List<BaoShiNameVO> GetElementJewelVoList(int vInlayType = -1)
        {
            List<BaoShiNameVO> tmpList = new List<BaoShiNameVO>();
            Dictionary<int, BaoShiNameVO> dict = ConfigVO<BaoShiNameVO>.Instance.GetData();
            var iter = dict.GetEnumerator();
            while (iter.MoveNext())
            {
                BaoShiNameVO tmpData = iter.Current.Value;
                if (tmpData != null && tmpData.Type != -1 && tmpData.ElementType != -1)
                {
                    if (vInlayType <= 0)
                    {
                        if (tmpData.Type > (int)EJewelType.EJEWELTYPE_BLUE)
                        {
                            tmpList.Add(tmpData);
                        }
                    }
                    else
                    {
                        if (tmpData.Type == vInlayType)
                        {
                            tmpList.Add(tmpData);
                        }
                    }
                }
            }
            iter.Dispose();
            return tmpList;
        }

        /// <summary>
        /// Returns the first row of GetJewelTypeList with the given element. Passing -1 can
        /// therefore return a shared row.
        /// </summary>
        public static BaoShiNameVO GetVoByTypeAndElement(string vJewelType, int vElementType)
        {
            List<BaoShiNameVO> tmpList = GetJewelTypeList(vJewelType);
            if (!UtilityFunctions.IsNullOrEmpty(tmpList))
            {
                for (int i = 0; i < tmpList.Count; i++)
                {
                    if (tmpList[i].ElementType == vElementType)
                        return tmpList[i];
                }
            }
            return null;
        }

        /// <summary>
        /// One row per positive HandbookTab; a later row with the same tab replaces an earlier one.
        /// </summary>
        public static Dictionary<int, BaoShiNameVO> GetGemTabs()
        {
            Dictionary<int, BaoShiNameVO> dic = new Dictionary<int, BaoShiNameVO>();
            Dictionary<int, BaoShiNameVO> dict = ConfigVO<BaoShiNameVO>.Instance.GetData();
            var iter = dict.GetEnumerator();
            while (iter.MoveNext())
            {
                BaoShiNameVO tmpData = iter.Current.Value;
                if (tmpData != null)
                {
                    if (tmpData != null && tmpData.HandbookTab > 0)
                    {
                        dic[tmpData.HandbookTab] = tmpData;
                    }
                }
            }
            iter.Dispose();
            return dic;
        }
    }
}
