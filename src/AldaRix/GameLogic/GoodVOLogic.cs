/*
 * Static helpers that read item records from the flat-buffer GoodVO table by goods ID. They turn a
 * record into a name, category, quality, resource name, grid count or equipment attribute array,
 * and each helper has its own default for a missing record. Both attribute-array methods return
 * double arrays padded with zeros to 346 entries. The GoodsData overload also scales each value,
 * by a forge-star bonus or, for archangel equipment, by a school-up factor. Two business checks
 * call a static method through the hotfix manager by type and method name.
 */
using System;
using System.Collections.Generic;
using Server.Data;
using AldaRix.GameFramework;
using Framework.Hotfix;



namespace AldaRix.GameLogic
{
    /// <summary>
    /// 道具名字静态缓存
    /// </summary>
    public class GoodVOLogic
    {
        /// <summary>
        /// 获取物品名
        /// </summary>
        public static string GetGoodsNameByID(int id,bool color = false)
        {
            GoodVO vGoodVO = FlatBufferVO<GoodVO>.Instance.GetData(id);

            if (vGoodVO == null)
            {
                // A missing record yields a localized placeholder text rather than null or an
                // empty string.
                return Global.GetLang("STR_101466");
            }
            
            // When IsIdentifyExcellent is positive, a localized prefix is put before the trimmed
            // title.
            if (vGoodVO.IsIdentifyExcellent > 0)
            {
                return Global.GetLang("QuickUseEquipName") + vGoodVO.Title_Language.Trim();
            }
            else
            {
                return vGoodVO.Title_Language.Trim();
            }
        }

        /// <summary>
        /// Returns the record's SuitText for the given school-up ID, or an empty string when the
        /// goods ID has no record.
        /// </summary>
        public static string Jie(int goodId, int vSchoolUpId = -1)
        {
            GoodVO vGoodVO = FlatBufferVO<GoodVO>.Instance.GetData(goodId);

            if (vGoodVO == null)
            {
                return string.Empty;
            }

            return vGoodVO.SuitText(vSchoolUpId);  
        }


        public static bool ConfigIsBusiness(int goodsId)
        {

            // The returned object is unboxed to bool, so the invoked method must return a bool. A
            // null result throws NullReferenceException, and any other type throws
            // InvalidCastException.
            return (bool)HotfixManager.Instance.InvokeStatic("JYHGoodsVO", "IsBusiness", new object[] { goodsId }); 
        }


        public static bool GoodsIsShowQuickTradeTips(int goodsId)
        {

            // Same invocation and unboxing rule as ConfigIsBusiness, here with
            // IsShowQuickTradeTips.
            return (bool)HotfixManager.Instance.InvokeStatic("JYHGoodsVO", "IsShowQuickTradeTips", new object[] { goodsId });
        }

        //根据物品ID获取所属分类
        public static int GetGoodsCatetoriy(int goodsID)
        {
            //加载物品属性
            GoodVO vGoodVO = FlatBufferVO<GoodVO>.Instance.GetData(goodsID);
            // -1 marks an unknown goods ID, the same value GetCategoriyByGoodsID returns.
            if (vGoodVO==null)
            {
                return -1;
            }

            int Categoriy = vGoodVO.Categoriy;

            return Categoriy;
        }
        /// <summary>
        /// 获取品质
        /// </summary>
        /// <param name="goodsID"></param>
        /// <returns></returns>
        public static int GetGoodsQuality(int goodsID)
        {
            GoodVO vGoodVO = FlatBufferVO<GoodVO>.Instance.GetData(goodsID);
            // Unknown goods report quality 0.
            if (vGoodVO==null)
	            return 0;

            int qua = vGoodVO.GoodsQuality;
            vGoodVO = null;
            return qua;
        }
        //获取资源ID
        public static string GetGoods3DResNameByID(int goodsID,int sex)
        {
            //加载物品属性
            GoodVO vGoodVO = FlatBufferVO<GoodVO>.Instance.GetData(goodsID);
            // Unknown goods return an empty string; otherwise the record chooses the resource name
            // for the given sex value.
            if (vGoodVO==null)
	            return "";

            return vGoodVO.GetResName(sex);
        }

        /// <summary>
        /// 根据物品ID获取分类
        /// </summary>
        /// <param name="goodsID"></param>
        /// <returns></returns>
        public static int GetCategoriyByGoodsID(int goodsID)
        {
            GoodVO vGoodVO = FlatBufferVO<GoodVO>.Instance.GetData(goodsID);
            if (vGoodVO == null)
            {
                return -1;
            }

            return vGoodVO.Categoriy;
        }
                
        /// <summary>
        /// 得到物品装备属性 - Double数组
        /// </summary>
        /// <param name="goodsID"></param>
        /// <returns></returns>
        public static double[] GetGoodsEquipPropsDoubleList(int goodsID)
        {
            // Values are widened from float to double in stored order, so index i keeps its
            // position.
            List<double> doubleList = new List<double>();

            GoodVO goodsConfigVO = FlatBufferVO<GoodVO>.Instance.GetData(goodsID);
            if (goodsConfigVO != null)
            {
                float[] goodsEquipProps = goodsConfigVO.EquipProps;
                for (int i = 0; i < goodsEquipProps.Length; ++i)
                {
                    doubleList.Add(goodsEquipProps[i]);
                }
            }
            // Pads to 346 entries, but a record with more props is not trimmed. With no record,
            // the result is 346 zeros.
            while (doubleList.Count < 346)
            {
                //不满枚举加0
                doubleList.Add(0);
            }

            double[] doubleInfos = doubleList.ToArray();
            return doubleInfos;
        }

        /// <summary>
        /// 得到物品装备属性 - Double数组
        /// </summary>
        /// <param name="goodsData"></param>
        /// <returns></returns>
        public static double[] GetGoodsEquipPropsDoubleList(GoodsData goodsData)
        {
            if (goodsData == null)
            {
                // Null input gives an empty array, not the 346 zeros that an unknown ID gives.
                return new double[0];
            }

            int goodsID = goodsData.GoodsID;
            List<double> doubleList = new List<double>();

            GoodVO goodsConfigVO = FlatBufferVO<GoodVO>.Instance.GetData(goodsID);
            if (goodsConfigVO != null)
            {
                float forgePercent = 0; // 锻造万分比
                float[] goodsEquipProps = goodsConfigVO.EquipProps;
                float factor = 1; // 装备系数

                // Archangel equipment ignores forge stars and is scaled by factor instead. Factor
                // stays 1 if either the school-up record or the angels-weapon record is missing.
                if (GoodsManager.IsArchangelEquipments(goodsConfigVO))
                {
                    //天使神武
                    forgePercent = 0;
                    SchoolupVO newSchoolUpVo = SchoolupVO.GetSchoolupVOById(goodsData.SchoolUpId);
                    AngelsWeaponVO wendersVo = ConfigVO<AngelsWeaponVO>.Instance.GetData(goodsID);
                    if (newSchoolUpVo != null && wendersVo != null)
                    {
                        //基础属性增加百分比：铸造等级加成+天使神武等级加成
                        factor = 1 + newSchoolUpVo.GetAngelBasePercent(wendersVo.StarLv);
                    }
                }
                else
                {
                    //其他装备
                    int newSuitId = EquipManager.IsMountEquip(goodsConfigVO) ? goodsConfigVO.NewSuitID + 1000 : goodsConfigVO.NewSuitID;
                    //获取装备升星配置表
                    EquipUpgradeVO equipUpgradeVO = EquipUpgradeVO.GetVOBySuitId(newSuitId, goodsData.Forge_Star);
                    // Without an upgrade row for this suit ID and Forge_Star, forgePercent stays 0
                    // and values pass through unchanged.
                    if (equipUpgradeVO != null)
                    {
                        forgePercent = equipUpgradeVO.BaseAttrUp;
                    }
                }
                //物品属性 * (1 + 万分比) * 系数
                foreach (var item in goodsEquipProps)
                {
                    // BaseAttrUp is added to 1 as stored. Example: a prop of 100 with BaseAttrUp
                    // 0.2 and factor 1 becomes 100*1.2*1 = 120.
                    doubleList.Add(item * (1 + forgePercent) * factor);
                }
            }
            // Same zero padding to 346 entries as the ID overload.
            while (doubleList.Count < 346)
            {
                //不满枚举加0
                doubleList.Add(0);
            }

            double[] doubleInfos = doubleList.ToArray();
            return doubleInfos;
        }

        /// <summary>
        /// 获取装备有效属性集合，GoodsEquipProps
        /// </summary>
        /// <param name="goodsData"></param>
        /// <returns>--Key ： UIGoodsAttrType,Value ： 属性必定大于0</returns>
        public static List<KeyValuePair<Int32, Single>> GetEquipValidAttribute(GoodsData goodsData)
        {
            List<KeyValuePair<Int32, Single>> result = new List<KeyValuePair<Int32, Single>>();
            if (goodsData == null)
                return result;
            GoodVO goodsConfigVO = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);
            if (null == goodsConfigVO)
                return result;
            Single[] goodsEquipProps = goodsConfigVO.EquipProps;
            // Each key is the prop's index in EquipProps. Zero and negative values are dropped, so
            // the keys can skip indices.
            for (int i = 0; i < goodsEquipProps.Length; i++)
            {
                if (goodsEquipProps[i] <= 0)
                    continue;
                result.Add(new KeyValuePair<Int32, Single>(i, goodsEquipProps[i]));
            }
            return result;
        }

        /// <summary>
        /// 获取装备有效加成后的属性集合，GoodsEquipPropsIncrease
        /// 有效属性*（1+加成万分比）
        /// </summary>
        /// <param name="goodsData"></param>
        /// <returns>Key ： UIGoodsAttrType，Value ： 属性必定大于0</returns>
        public static List<KeyValuePair<Int32, Single>> GetEquipValidAttributeIncrease(GoodsData goodsData, float vIncreasePrece = 0)
        {
            List<KeyValuePair<Int32, Single>> result = new List<KeyValuePair<Int32, Single>>();
            if (goodsData == null)
                return result;
            List<KeyValuePair<Int32, Single>> validAttrList = GetEquipValidAttribute(goodsData);
            for (int i = 0; i < validAttrList.Count; i++)
            {
                if (validAttrList[i].Value <= 0)
                    continue;
                //当前属性值*（1+新属性百分比#升级属性百分比）
                //修改当前属性类型的属性值 
                float vProperty = validAttrList[i].Value * (1f + vIncreasePrece);
                result.Add(new KeyValuePair<Int32, Single>(validAttrList[i].Key, vProperty));
            }

            return result;
        }
        /// <summary>
        /// 根据物品ID获取物品占用道具栏格子的数量
        /// </summary>
        /// <param name="goodsID">物品ID</param>
        /// <returns>物品占用的格子数量</returns>
        public static int GetGoodsGridNumByID(int goodsID)
        {
            GoodVO vGoodVO = FlatBufferVO<GoodVO>.Instance.GetData(goodsID);

            if (vGoodVO == null)
            {
                // Unknown goods are treated as taking one grid.
                return 1;
            }

            return vGoodVO.GridNum;
        }

        public static Dictionary<string, int> GoodsNamesDict = new Dictionary<string, int>(); 
    }
}
