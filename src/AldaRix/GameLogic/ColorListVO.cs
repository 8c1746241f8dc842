/*
 * Maps a color config row to an ID and the raw "colors" attribute string.
 */
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class ColorListVO : TableVO
    {
        #region VARIABLE
        /// <summary>
        /// "text" : 配置表中颜色字段的英文名
        /// </summary>
        public string color;
        #endregion

        #region CONSTRUCTOR

        #endregion

        #region FUNCTION
        public override void CopyFrom(XElement xml)
        {
            xml.ParseInt("ID", ref ID);
            color = xml.GetAttributeStr("colors");
        }
        #endregion

    }
}
