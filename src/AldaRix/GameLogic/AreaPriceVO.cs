/*
 * Maps area ISO codes to currency rows of the AreaPriceVO table, which also carries a price-type
 * string and an image path.
 */
using Server.Data;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class AreaPriceVO : TableVO
    {
        /// <summary>
        /// 价格类型
        /// </summary>
        public string Unit;

        public string ImagePath;

        public string AreaISO;

        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            Unit = xml.GetAttributeStr("Area");
            ImagePath = xml.GetAttributeStr("Image");
            AreaISO = xml.GetAttributeStr("ISO");
        }

        /// <summary>
        /// Starts from row 5 if it exists, otherwise from the first row enumerated. The first row
        /// whose non-empty AreaISO contains the given code then wins. A null code becomes "", which
        /// every non-empty AreaISO contains, so the first such row is returned.
        /// </summary>
        public static int GetCurrencyIDByAreaISO(string ISO)
        {
            int result = 5;
            if (ConfigVO<AreaPriceVO>.Instance.GetData(result) == null)
            {
                result = -1;
            }
            var iter = ConfigVO<AreaPriceVO>.Instance.GetData().GetEnumerator();
            if(null == ISO)
            {
                ISO = "";
            }
            while(iter.MoveNext())
            {
                if(result < 0)
                {
                    result = iter.Current.Value.ID;
                }
                if (!string.IsNullOrEmpty(iter.Current.Value.AreaISO) && iter.Current.Value.AreaISO.Contains(ISO))
                {
                    result = iter.Current.Value.ID;
                    break;
                }
            }
            return result;
        }
    }
}
