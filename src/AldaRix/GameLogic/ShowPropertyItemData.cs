/*
 * Builds the display data for one excellent-property row: its name, formatted value, colour tag
 * name, quality tag, combat power and level hint. Values come from config lookups keyed by the
 * property's AttrType and ExcellentPropKey, and GetPropertyString chooses between whole-number and
 * percentage text. A second overload of GetPropStrWithColor returns one rich-text string instead
 * of an object.
 */
namespace AldaRix.GameLogic
{
    /// <summary>
    /// UI显示数据
    /// </summary>
    public class ShowPropertyItemData
    {
        /// <summary>
        /// True for whole-number properties. False means the value is a fraction shown as a
        /// percentage. GetPropertyString sets this field.
        /// </summary>
        public bool IsInt;

        public double propertyValue;

        /// <summary>
        /// Id of the RoleTipVO row, taken from the config's AttrType.
        /// </summary>
        public int roleTipId;

        public int CombatPower;

        public string LvRemaind;
        /// <summary>
        /// 卓越属性，特殊属性，10是攻击减伤
        /// </summary>
        public int AttributeType;

        /// <summary>
        /// 获得卓越属性字符串
        /// </summary>
        public static void GetPropertyString(int roleTipId, double propertyValue, out string showName, out string showValue , out bool isInt)
        {
            // The outputs start empty with isInt true. A roleTipId with no RoleTipVO row therefore
            // gives an empty name and value and is treated as a whole number.
            showName = string.Empty;
            showValue = string.Empty;
            isInt = true;
            RoleTipVO roleTipVO = ConfigVO<RoleTipVO>.Instance.GetData(roleTipId);
            if (roleTipVO != null)
            {
                showName = roleTipVO.Name;
                if (RoleTipVO.IsInt(roleTipId))
                {
                    // The cast drops the fractional part, so 12.9 shows as 12.
                    showValue = string.Format("{0}", (int)propertyValue);
                }
                else
                {
                    isInt = false;
                    // Example: 0.0523 becomes 5.23 and shows as 5.23%.
                    double tempValue = propertyValue * 100;
                    showValue = string.Format("{0}%", tempValue.ToString("f2"));
                }
            }
        }

        public ShowPropertyItemData()
        {
        }

        /// <summary>
        /// 显示名称
        /// </summary>
        public string ShowName = string.Empty;

        /// <summary>
        /// 显示值
        /// </summary>
        public string ShowValue = string.Empty;

        /// <summary>
        /// 颜色
        /// </summary>
        public string NameColor = string.Empty;

        public string ShowTag = string.Empty;

        public static ShowPropertyItemData GetPropStrWithColor(ExcellentPropVO excellentPropVO, double value)
        {
            if (excellentPropVO == null)
            {
                return null;
            }

            ShowPropertyItemData item = new ShowPropertyItemData();

            // This holds only the colour tag name; callers wrap text as <NameColor>...</>.
            item.NameColor = ExcellentPropVO.GetOnlyColorByKey(excellentPropVO, value);
            item.roleTipId = excellentPropVO.AttrType;

            item.propertyValue = value;

            GetPropertyString(item.roleTipId, value, out item.ShowName, out item.ShowValue, out item.IsInt);

            // Example: with ShowGoodValue 0.05, values of 0.05 and above get the tag, and lower
            // values leave ShowTag empty.
            if (value >= excellentPropVO.ShowGoodValue)
            {
                item.ShowTag = AldaRix.GameFramework.Global.GetLang("GoodExterValue");
            }

            //战力和等级提升显示需要的计算
            item.CombatPower = ExcellentAttrLvVO.GetCombatPowerByAttributeTypeAndKey(excellentPropVO.ExcellentPropKey, excellentPropVO.AttrType, value);
            item.LvRemaind = ExcellentAttrLvVO.GetLvHintByAttributeTypeAndKey(excellentPropVO.ExcellentPropKey, excellentPropVO.AttrType, value);
            item.AttributeType = excellentPropVO.AttrType;
            return item;
        }


        /// <summary>
        /// 获得卓越属性字符串
        /// </summary>
        public static string GetPropStrWithColor(ExcellentPropVO excellentPropVO,double value, bool onlyValue = false,bool isNeedColor = true)
        {
            if (excellentPropVO == null)
            {
                return string.Empty;
            }

            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            string tag = string.Empty;
            if (value >= excellentPropVO.ShowGoodValue)
            {
                tag = AldaRix.GameFramework.Global.GetLang("GoodExterValue");
            }
         

            bool isSetedColor = false;
            if (isNeedColor)
            {
                // This colour string is appended as the opening markup. The closing </> is added
                // below only when it was non-empty, which keeps the tags balanced. The quality tag
                // always goes after the closing tag.
                string color = ExcellentPropVO.GetColorByKey(excellentPropVO, value);

                if (!string.IsNullOrEmpty(color))
                {
                    sb.Append(color);
                    isSetedColor = true;
                }
            }

            sb.Append(GoodsManager.GetZhuoYueString(excellentPropVO.AttrType, value,onlyValue));

            if (isSetedColor)
            {
                sb.Append("</>");
            }

            sb.Append(tag);

            string showString = sb.ToString();

            sb = null;

            return showString;
        }

        
    }
}
