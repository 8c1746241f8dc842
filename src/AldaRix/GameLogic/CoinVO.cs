/*
 * Holds one currency display row read from XML and finds rows by currency type or by goods id.
 * CopyFrom fills the raw fields. Name and Image resolve them only when read: Name goes through
 * MultiLangModule, and Image goes through GetImage, which picks from DictImage. DictImage is built
 * from StrImage on first access and then cached. Every static lookup shares mCoinVOList and the
 * initialized flag: the first lookup copies the list from ConfigVO<CoinVO>, and later calls scan
 * that same list without fetching it again.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 货币显示信息
    /// </summary>
    public class CoinVO : TableVO
    {
        public int Id;
        /// <summary>
        /// 对应的货币类型ID
        /// </summary>
        public int CoinId;
        /// <summary>
        /// 货币名称
        /// </summary>
        public string m_Name;
        /// <summary>
        /// 对应的物品展示ID
        /// </summary>
        public int GoodsId;
        /// <summary>
        /// 货币图标
        /// </summary>
        public string StrImage;

        /// <summary>
        /// 货币名称
        /// </summary>
        public string Name
        {
            get { return MultiLangModule.GetLangConfig(m_Name); }
        }


        /// <summary>
        /// Gives the same result as GetImage() with its default argument: the icon for the current
        /// role's occupation.
        /// </summary>
        public string Image
        {
            get
            {
                return GetImage(Global.Data.roleData.OccupationID);
            }
        }

        // 新需求，大部分货币是根据职业区分，少量货币是不区分职业的
        public string GetImage(int occId = -1)
        {
            // -1 stands for "the current role's occupation", so a caller can still ask for another
            // occupation's icon by passing its id.
            if (occId == -1)
            {
                occId = Global.Data.roleData.OccupationID;
            }

            // When the class type is 3, the raw occupation id is tried as a key first, because
            // DictImage can hold keys 3, 13 and 23 taken from its fourth segment; when that key is
            // absent, the class type itself is used.
            var classType = OccupationVO.GetOccById(occId); // 职业转换为怒气、灵气、元气
            string img;
            // 技能点8,可以选择职业类型
            if (classType == 3)
            {
                // 技能点先用职业类区分
                if (DictImage.TryGetValue(occId, out img))
                    return img;
            }

            // Lookups run in this order: the class-type key, then the first entry the dictionary
            // enumerator yields, then an empty string when the map is empty. Example: with {0:a,
            // 1:b} and class type 5, the result is a.
            if (DictImage.TryGetValue(classType, out img))
                return img;
            else
            {
                // 配置木有
                if (DictImage.Count > 0)
                {
                    var dictEnu = DictImage.GetEnumerator();
                    while (dictEnu.MoveNext())
                    {
                        return dictEnu.Current.Value; // 只取第一个有数据的
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Reads CoinId, Name, Image and PreviewGoods after the base fields; the Image text is
        /// stored raw and is only split into DictImage when that property is first read.
        /// </summary>
        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            xml.ParseInt("CoinId", ref CoinId); //货币类型ID
            xml.ParseStr("Name", ref m_Name); //货币名称
            xml.ParseStr("Image", ref StrImage); //货币图片ID
            xml.ParseInt("PreviewGoods", ref GoodsId); //对应物品ID
        }

        /// <summary>
        /// 货币职业图标字典，职业-图标名
        /// </summary>
        public Dictionary<int, string> DictImage
        {
            get
            {
                // The map is built once and cached, so changing StrImage later has no effect
                // unless dictImage is set back to null.
                if (dictImage != null)
                    return dictImage;
                dictImage = new Dictionary<int, string>();
                // Each '|' segment's index becomes its key. Example: "a|b|c|d1,d2,d3" gives {0:a,
                // 1:b, 2:c, 3:d1, 13:d2, 23:d3}. Any other segment keeps only the text before its
                // first comma, and a fourth segment holding one value maps to key 3.
                var strArr = StrImage.Split('|');
                for (int i = 0; i < strArr.Length; i++)
                {
                    var tempStrArr = strArr[i].Split(',');
                    if (tempStrArr != null)
                    {
                        // 技能点暂时先硬编码
                        if (tempStrArr.Length > 1 && i == 3)
                        {
                            // Keys for the fourth segment's comma-separated values, assigned by
                            // position.
                            int[] skillPointType = new int[] { 3, 13, 23 };
                            for (int j = 0; j < tempStrArr.Length; j++)
                            {
                                int type = skillPointType[j];
                                dictImage[type] = tempStrArr[j];
                            }
                        }
                        else
                        {
                            dictImage[i] = tempStrArr[0];
                        }
                    }
                }
                return dictImage;
            }
        }

        /// <summary>
        /// 货币职业字典
        /// </summary>
        public Dictionary<int, string> dictImage;

        /// <summary>
        /// Set after the first static lookup copies the list, so the config list is fetched only
        /// until this flag turns true.
        /// </summary>
        public static bool initialized = false;
        /// <summary>
        /// 货币对象列表
        /// </summary>
        public static List<CoinVO> mCoinVOList = new List<CoinVO>();

        /// <summary>
        /// 根据货币类型查找对应图标
        /// </summary>
        /// <param name="moneyType"></param>
        /// <returns></returns>
        public static CoinVO GetDataByMoneyType(MoneyTypes moneyType)
        {
            return GetDataByMoneyType((int)moneyType);
        }

        /// <summary>
        /// 根据货币类型查找对应图标
        /// </summary>
        /// <param name="moneyType"></param>
        /// <returns></returns>
        public static CoinVO GetDataByMoneyType(int moneyType)
        {
            if (!initialized)
            {
                mCoinVOList = ConfigVO<CoinVO>.Instance.GetDataList();
                initialized = true;
            }
            // A linear scan that returns the first non-null row whose CoinId matches; a later row
            // with the same CoinId is never returned.
            for (int i = 0; i < mCoinVOList.Count; i++)
            {
                if (mCoinVOList[i] != null && mCoinVOList[i].CoinId == moneyType)
                {
                    return mCoinVOList[i];
                }
            }
            return null;
        }

        /// <summary>
        /// 根据物品ID查找对应货币类型
        /// </summary>
        /// <param name="goodsId"></param>
        /// <returns></returns>
        public static int GetMoneyTypeByGoodsId(int goodsId)
        {
            if (!initialized)
            {
                mCoinVOList = ConfigVO<CoinVO>.Instance.GetDataList();
                initialized = true;
            }
            for (int i = 0; i < mCoinVOList.Count; i++)
            {
                if (mCoinVOList[i] != null && mCoinVOList[i].GoodsId == goodsId)
                {
                    return mCoinVOList[i].CoinId;
                }
            }
            // -1 means no row lists this goods id; otherwise the CoinId of the first row whose
            // GoodsId matches is returned.
            return -1;
        }

        public static int GetGoodsIdByMoneyType(MoneyTypes moneyType)
        {
            CoinVO data = GetDataByMoneyType(moneyType);
            if (null != data)
                return data.GoodsId;
            return 0;
        }

        #region 静态函数
        /// <summary>
        /// 取金钱图标的资源名
        /// </summary>
        /// <param name="moneyType"></param>
        /// <returns></returns>
        public static string GetMoneyIconPathName(MoneyTypes moneyType)
        {
            // Returns the icon for the current role's occupation, or an empty string when the
            // currency type has no row.
            CoinVO data = GetDataByMoneyType(moneyType);
            if (null != data)
                return data.Image;
            return string.Empty;
        }

        //获得货币名称
        public static string GetMoneyName(MoneyTypes moneyType)
        {
            // Returns the localized name through the Name property, or an empty string when no row
            // matches.
            CoinVO data = GetDataByMoneyType(moneyType);
            if (null != data)
                return data.Name;
            return string.Empty;
        }

        #endregion
    }
}
