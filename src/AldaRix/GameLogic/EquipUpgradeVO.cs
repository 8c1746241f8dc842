/*
 * Holds one suit-and-star row of the equipment upgrade config: socket gem lists for each equipment
 * slot, particle color gem lists for each slot, localized suit and star texts, and star limits.
 * CopyFrom copies attributes into fields and then derives IsJinJie. The instance methods turn an
 * equipment category code into that slot's gem string and pick one socket entry by index. The
 * static methods scan every row of ConfigVO<EquipUpgradeVO> by suit id and star and return the
 * first match. For mount categories 40 to 45, the string passes through GetBaoShiString, which
 * expands "id,count" pairs into one id per socket; other categories return their field text
 * unchanged.
 */
using AldaRix.GameFramework;
using System.Text;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class EquipUpgradeVO : TableVO
    {
        /// <summary>
        /// 套装ID
        /// </summary>
        public int SuitID;
        /// <summary>
        /// 激活套装描述
        /// </summary>
        public string _SuitText;
        /// <summary>
        /// The localized suit text, looked up from _SuitText each time it is read.
        /// </summary>
        public string SuitText
        {
            get
            {
                return MultiLangModule.GetLangConfig(_SuitText);
            }
        }
        /// <summary>
        /// 装备宝石ID(10001,1|201002,1......)
        /// </summary>
        public string Helmet;
        /// <summary>
        /// 装备宝石ID(10001,1|201002,1......)
        /// </summary>
        public string Armor;
        /// <summary>
        /// 装备宝石ID(10001,1|201002,1......)
        /// </summary>
        public string Hand;
        /// <summary>
        /// 装备宝石ID(10001,1|201002,1......)
        /// </summary>
        public string Legguard ;
        /// <summary>
        /// 装备宝石ID(10001,1|201002,1......)
        /// </summary>
        public string Shoes  ;
        /// <summary>
        /// 装备宝石ID(10001,1|201002,1......)
        /// </summary>
        public string Necklace  ;
        /// <summary>
        /// 装备宝石ID(10001,1|201002,1......)
        /// </summary>
        public string Ring  ;
        /// <summary>
        /// 装备宝石ID(10001,1|201002,1......)
        /// </summary>
        public string SorDWeapon     ;
        /// <summary>
        /// 装备宝石ID(10001,1|201002,1......)
        /// </summary>
        public string FWeapon;
        /// <summary>
        /// 项链宝石
        /// </summary>
        public string Belt  ;
        /// <summary>
        /// 颈甲宝石
        /// </summary>
        public string Collar;
        /// <summary>
        /// 马鞍宝石
        /// </summary>
        public string Saddle;
        /// <summary>
        /// 马蹄宝石
        /// </summary>
        public string HorseShoe;
        /// <summary>
        /// 腰环宝石
        /// </summary>
        public string HorseWhip;
        /// <summary>
        /// 马嚼宝石
        /// </summary>
        public string Checkrein;
        /// <summary>
        /// 鞍饰宝石
        /// </summary>
        public string HorsePedal;
        /// <summary>
        /// 攻击徽记宝石
        /// </summary>
        public string AtkEmblem;
        /// <summary>
        /// 防御徽记宝石
        /// </summary>
        public string DefEmblem;
        /// <summary>
        /// 最多随机属性数量
        /// </summary>
        public int MaxExcellentAttrNum;
        /// <summary>
        /// 星数
        /// </summary>
        public int Star;
        /// <summary>
        /// 是否是最高星数(1代表是)
        /// </summary>
        public int m_IsJinJie;
        /// <summary>
        /// 是否是最高星数(1代表是)
        /// </summary>
        public bool IsJinJie;
        /// <summary>
        /// 等级限制
        /// </summary>
        public int LvLimit;
        /// <summary>
        /// 下一档ID
        /// </summary>
        public int NextStar;
        /// <summary>
        /// 升级所需要的装备数量（在0~14级时这一字段填1）
        /// </summary>
        public int StarUpEquipNum;
        /// <summary>
        /// 基础属性放大系数，用于进阶
        /// </summary>
        public float BaseAttrUp;

        /// <summary>
        /// 当前星级激活套装描述(音障套装（6/6）魔无双（6/6） 物理暴击率+150神渊套装（6/6）幽冥套装（6/6）)
        /// </summary>
        public string _IconSuitText;
        /// <summary>
        /// The localized text for the suits active at this star level.
        /// </summary>
        public string IconSuitText
        {
            get
            {
                return MultiLangModule.GetLangConfig(_IconSuitText);
            }
        }

        /// <summary>
        /// 名字
        /// </summary>
        public string _ShowText;
        /// <summary>
        /// The localized star name; its key is read from the StarName attribute, not ShowText.
        /// </summary>
        public string ShowText
        {
            get { return MultiLangModule.GetLangConfig(_ShowText); }
        }

        /// <summary>
        /// 装备粒子颜色处理头部
        /// </summary>
        public string ElementHelmet;
        /// <summary>
        /// 装备粒子颜色处理身体
        /// </summary>
        public string ElementArmor;
        /// <summary>
        /// 装备粒子颜色处理手
        /// </summary>
        public string ElementHand;
        /// <summary>
        /// 装备粒子颜色处理项链
        /// </summary>
        public string ElementBelt;
        /// <summary>
        /// 装备粒子颜色处理腿
        /// </summary>
        public string ElementLegguard;
        /// <summary>
        /// 装备粒子颜色处理鞋
        /// </summary>
        public string ElementShoes;
        /// <summary>
        /// 装备粒子颜色处理项链
        /// </summary>
        public string ElementNecklace;
        /// <summary>
        /// 装备粒子颜色处理戒指
        /// </summary>
        public string ElementRing;
        /// <summary>
        /// 装备粒子颜色处理主副手
        /// </summary>
        public string ElementSorDWeapon;
        /// <summary>
        /// 装备粒子颜色处理远程
        /// </summary>
        public string ElementFWeapon;

        /// <summary>
        /// The gem and element strings are stored raw; they are split only when GetSlotJewelType or
        /// GetSlotElementGemType asks for one socket.
        /// </summary>
        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            xml.ParseInt("SuitID", ref SuitID);
            xml.ParseStr("SuitText", ref _SuitText);
            xml.ParseStr("Helmet", ref Helmet);
            xml.ParseStr("Armor", ref Armor);
            xml.ParseStr("Hand", ref Hand);
            xml.ParseStr("Legguard", ref Legguard);
            xml.ParseStr("Shoes", ref Shoes);
            xml.ParseStr("Necklace", ref Necklace);
            xml.ParseStr("Ring", ref Ring);
            xml.ParseStr("SorDWeapon", ref SorDWeapon);
            xml.ParseStr("FWeapon", ref FWeapon);
            xml.ParseStr("Collar", ref Collar);
            xml.ParseStr("Saddle", ref Saddle);
            xml.ParseStr("HorseShoe", ref HorseShoe);
            xml.ParseStr("HorseWhip", ref HorseWhip);
            xml.ParseStr("Checkrein", ref Checkrein);
            xml.ParseStr("HorsePedal", ref HorsePedal);
            xml.ParseStr("AtkEmblem", ref AtkEmblem);
            xml.ParseStr("DefEmblem", ref DefEmblem);
            xml.ParseStr("Belt", ref Belt);
            xml.ParseStr("ElementHelmet", ref ElementHelmet);
            xml.ParseStr("ElementArmor", ref ElementArmor);
            xml.ParseStr("ElementHand", ref ElementHand);
            xml.ParseStr("ElementBelt", ref ElementBelt);
            xml.ParseStr("ElementLegguard", ref ElementLegguard);
            xml.ParseStr("ElementShoes", ref ElementShoes);
            xml.ParseStr("ElementNecklace", ref ElementNecklace);
            xml.ParseStr("ElementRing", ref ElementRing);
            xml.ParseStr("ElementSorDWeapon", ref ElementSorDWeapon);
            xml.ParseStr("ElementFWeapon", ref ElementFWeapon);
            xml.ParseInt("MaxExcellentAttrNum", ref MaxExcellentAttrNum);
            xml.ParseInt("Star", ref Star);
            // Read into m_IsJinJie first; IsJinJie is derived from it at the end of CopyFrom.
            xml.ParseInt("IsJinJie", ref m_IsJinJie);
            xml.ParseInt("LvLimit", ref LvLimit);
            xml.ParseInt("NextStar", ref NextStar);
            xml.ParseInt("StarUpEquipNum", ref StarUpEquipNum);

            xml.ParseFloat("BaseAttrUp", ref BaseAttrUp);

            xml.ParseStr("IconSuitText", ref _IconSuitText);

            xml.ParseStr("StarName", ref _ShowText);

            // IsJinJie is true only when the attribute equals exactly 1; 0, 2 or a missing
            // attribute all give false.
            IsJinJie = m_IsJinJie == 1;
        }

        /// <summary>
        /// 通过Id获取套装名字
        /// </summary>
        /// <param name="suitId"></param>
        /// <returns></returns>
        public static string GetNameBySuitId(int suitId)
        {
            // Returns the SuitText of the first row the dictionary enumerator yields with this
            // SuitID, or "" when the table is empty or no row matches.
            var dict = ConfigVO<EquipUpgradeVO>.Instance.GetData();
            if (dict != null && dict.Count > 0)
            {
                var etor = dict.GetEnumerator();
                while (etor.MoveNext())
                {
                    var t = etor.Current.Value;
                    if (t.SuitID == suitId)
                    {
                        return t.SuitText;
                    }
                }
            }
            return ""; 
        }

        /// <summary>
        /// Maps an equipment category code to its gem field, with several weapon codes sharing
        /// SorDWeapon or FWeapon. Codes 40 to 45 return the GetBaoShiString expansion; the rest
        /// return the raw "id,count|id,count" text. A code not listed returns an empty string.
        /// </summary>
        public string GetEquipBaoShi(int category)
        {
            string strBaoShi = string.Empty;
            switch (category)
            {
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                case 17:
                case 19:
                case 20:
                case 21:
                    {
                        strBaoShi = SorDWeapon;
                    }
                    break;
                case 18:
                case 22:
                case 23:
                case 24:
                    {
                        strBaoShi = FWeapon;
                    }
                    break;
                case 0:
                    {
                        strBaoShi = Helmet;
                    }
                    break;
                case 1:
                    {
                        strBaoShi = Armor;
                    }
                    break;
                case 2:
                    {
                        strBaoShi = Hand;
                    }
                    break;
                case 3:
                    {
                        strBaoShi = Legguard;
                    }
                    break;
                case 4:
                    {
                        strBaoShi = Shoes;
                    }
                    break;
                case 31:
                    {
                        strBaoShi = Belt;
                    }
                    break;
                case 5:
                    {
                        strBaoShi = Necklace;
                    }
                    break;
                case 6:
                    {
                        strBaoShi = Ring;
                    }
                    break;
                case 40:
                    {
                        strBaoShi = GetBaoShiString(Collar);
                    }
                    break;
                case 41:
                    {
                        strBaoShi = GetBaoShiString(Saddle);
                    }
                    break;
                case 42:
                    {
                        strBaoShi = GetBaoShiString(HorseShoe);
                    }
                    break;
                case 44:
                    {
                        strBaoShi = GetBaoShiString(HorseWhip);
                    }
                    break;
                case 45:
                    {
                        strBaoShi = GetBaoShiString(Checkrein);
                    }
                    break;
                case 43:
                    {
                        strBaoShi = GetBaoShiString(HorsePedal);
                    }
                    break;
            }
            return strBaoShi;
        }

        /// <summary>
        /// Expands "id,count" pairs into one id per socket. Example: "101,2|202,1" appends 101,
        /// "|", 101, "|", then 202, and skips the separator after the last copy of the last pair,
        /// giving "101|101|202".
        /// </summary>
        public static string GetBaoShiString(string str)
        {
            StringBuilder stbBaoshi = new StringBuilder();
            int count;
            string strings;
            string[] strBaoShi = str.Split('|');
            for (int i = 0; i < strBaoShi.Length; i++)
            {
                var j = 0;
                string strB = strBaoShi[i];
                string[] strInt = strB.Split(',');
                // A segment without a comma adds nothing, and neither does a count of 0 or a count
                // that fails to parse (TryParse leaves 0). When that segment is last, the output
                // ends with '|', which the slot readers drop through RemoveEmptyEntries.
                if (strInt != null && strInt.Length > 1)
                {
                    int.TryParse(strInt[0], out j);
                    int.TryParse(strInt[1], out count);
                    for (int c = 0; c < count; c++)
                    {
                        stbBaoshi.Append(j);
                        if (i == strBaoShi.Length - 1 && c == count - 1)
                        {

                        }
                        else
                        {
                            stbBaoshi.Append("|");
                        }
                    }
                }
            }
            strings = stbBaoshi.ToString();
            stbBaoshi = null;
            return strings;
        }

        /// <summary>
        /// Returns the socket entry at vIndex, or an empty string when there are not enough
        /// entries. For mount categories each entry is one gem id, for example index 1 of
        /// "101|101|202" is "101". For other categories an entry is the raw "id,count" pair.
        /// </summary>
        public string GetSlotJewelType(int category, int vIndex)
        {
            string strBaoShi = GetEquipBaoShi(category);

            string[] strBaoShiArray = strBaoShi.Split("|".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
            if (strBaoShiArray != null && strBaoShiArray.Length > vIndex)
            {
                return strBaoShiArray[vIndex];
            }
            return string.Empty;
        }

        /// <summary>
        /// 根据suitId获取最高可升的星级
        /// </summary>
        /// <param name="suit"></param>
        /// <returns></returns>
        public static int GetMaxStarNumBySuitId(int suit)
        {
            // Returns the Star of the first row for this suit that is marked IsJinJie, meaning it
            // is the top star; 0 when the suit has no such row.
            var dict = ConfigVO<EquipUpgradeVO>.Instance.GetData();
            var etor = dict.GetEnumerator();
            while (etor.MoveNext())
            {
                var t = etor.Current.Value;
                if (t.SuitID == suit && t.IsJinJie)
                {
                    return t.Star;
                }
            }
            etor.Dispose();
            return 0;
        }

        /// <summary>
        /// 通过Id和星级 获取此时的EquipUpgradeVO
        /// </summary>
        /// <param name="suit"></param>
        /// <param name="star"></param>
        /// <returns></returns>
        public static EquipUpgradeVO GetVOBySuitId(int suit, int vStar)
        {
            // Matches on both SuitID and Star and returns the first such row, or null when none
            // exists.
            var dict = ConfigVO<EquipUpgradeVO>.Instance.GetData();

            var etor = dict.GetEnumerator();
            while (etor.MoveNext())
            {
                var t = etor.Current.Value;
                if (t.SuitID == suit && t.Star == vStar)
                {
                    return t;
                }
            }
            etor.Dispose();
            return null;
        }

        /// <summary>
        /// 通过Id和星级 获取showText
        /// </summary>
        /// <param name="suit"></param>
        /// <param name="star"></param>
        /// <returns></returns>
        public static string GetShowTextBySuitId(int suit, int vStar)
        {
            // Returns null rather than "" when no row matches, unlike GetNameBySuitId.
            var dict = ConfigVO<EquipUpgradeVO>.Instance.GetData();

            var etor = dict.GetEnumerator();
            while (etor.MoveNext())
            {
                var t = etor.Current.Value;
                if (t.SuitID == suit && t.Star == vStar)
                {
                    return t.ShowText;
                }
            }
            etor.Dispose();
            return null;
        }

        /// <summary>
        /// 获取装备最大可以随机属性数量
        /// </summary>
        /// <param name="goodsId"></param>
        /// <returns></returns>
        public static int GetMaxExcellentAttrNum(int goodsId, int vStar)
        {
            GoodVO goodsVO = FlatBufferVO<GoodVO>.Instance.GetData(goodsId);
            if (null != goodsVO)
            {
                // Mount equipment rows use the suit id plus 1000. Example: NewSuitID 5 on a mount
                // item looks up suit 1005.
                int suitId = (EquipManager.IsMountEquip(goodsVO)) ? goodsVO.NewSuitID + 1000 : goodsVO.NewSuitID;
                EquipUpgradeVO upVO = null;
                // For items GoodsManager reports as archangel equipment, the star-0 row is used
                // whatever vStar is.
                if (GoodsManager.IsArchangelEquipments(goodsId))
                {
                    // 大天使装备的最大可随机属性不跟着星级走
                    upVO = GetVOBySuitId(suitId, 0);
                }
                else
                {
                    upVO = GetVOBySuitId(suitId, vStar);
                }
                if (upVO != null)
                {
                    return upVO.MaxExcellentAttrNum;
                }
            }
            // 5 is returned both when the goods id has no GoodVO and when no upgrade row matches
            // the suit and star.
            return 5; // 默认最大可随机属性五条
        }


        #region 装备粒子颜色处理
        /// <summary>
        /// 通过部位获取宝石
        /// </summary>
        /// <param name="category">部位</param>
        /// <returns></returns>
        public string GetEquipElementGem(int category)
        {
            string strBaoShi = string.Empty;
            switch (category)
            {
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                case 17:
                case 19:
                case 20:
                case 21:
                    {
                        strBaoShi = ElementSorDWeapon;
                    }
                    break;
                case 18:
                case 22:
                case 23:
                case 24:
                    {
                        strBaoShi = ElementFWeapon;
                    }
                    break;
                case 0:
                    {
                        strBaoShi = ElementHelmet;
                    }
                    break;
                case 1:
                    {
                        strBaoShi = ElementArmor;
                    }
                    break;
                case 2:
                    {
                        strBaoShi = ElementHand;
                    }
                    break;
                case 3:
                    {
                        strBaoShi = ElementLegguard;
                    }
                    break;
                case 4:
                    {
                        strBaoShi = ElementShoes;
                    }
                    break;
                case 31:
                    {
                        strBaoShi = ElementBelt;
                    }
                    break;
                case 5:
                    {
                        strBaoShi = ElementNecklace;
                    }
                    break;
                case 6:
                    {
                        strBaoShi = ElementRing;
                    }
                    break;
                case 40:
                    {
                        strBaoShi = GetBaoShiString(Collar);
                    }
                    break;
                case 41:
                    {
                        strBaoShi = GetBaoShiString(Saddle);
                    }
                    break;
                case 42:
                    {
                        strBaoShi = GetBaoShiString(HorseShoe);
                    }
                    break;
                case 44:
                    {
                        strBaoShi = GetBaoShiString(HorseWhip);
                    }
                    break;
                case 45:
                    {
                        strBaoShi = GetBaoShiString(Checkrein);
                    }
                    break;
                case 43:
                    {
                        strBaoShi = GetBaoShiString(HorsePedal);
                    }
                    break;
            }
            return strBaoShi;
        }

        /// <summary>
        /// Works like GetSlotJewelType over the element strings: it returns the '|'-separated entry
        /// at vIndex, or an empty string when there are too few entries.
        /// </summary>
        public string GetSlotElementGemType(int category, int vIndex)
        {
            string strBaoShi = GetEquipElementGem(category);

            string[] strBaoShiArray = strBaoShi.Split("|".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
            if (strBaoShiArray != null && strBaoShiArray.Length > vIndex)
            {
                return strBaoShiArray[vIndex];
            }
            return string.Empty;
        }
        #endregion
    }
}
