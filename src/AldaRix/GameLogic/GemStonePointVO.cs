using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 宝石属性得分
    /// </summary>
    public class GemStonePointVO : TableVO
    {
        /// <summary>
        /// 宝石孔位置（配表从1开始） 
        /// </summary>
        public int GemStoneLevel;
        /// <summary>
        ///  得分
        /// </summary>
        public int Point;

        /// <summary>
        /// 根据XML数据创建一个对象
        /// </summary>
        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);

            // ParseInt writes through ref; whether it leaves the field unchanged when the
            // attribute is missing depends on the helper.
            xml.ParseInt("GemStoneLevel", ref GemStoneLevel);
            xml.ParseInt("Point", ref Point);
        }
    }
}
