/*
 * Reads a photo spot row: a tip key, label, image path, type and location bindings. Param1 packs a
 * map ID, a centre point and a radius. The radius is also stored squared in radiusSQ.
 */
using Mellalia.Xml;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class PhotoInfoVO : TableVO
    {
        /// <summary>
        /// 照片提示文本
        /// </summary>
        public string _Tips;
        /// <summary>
        /// 标记分段
        /// </summary>
        public int Label;
        /// <summary>
        /// 照片路径(已完成缩减路径)
        /// </summary>
        public string ImagePath;
        /// <summary>
        /// 照片类型 0地图灰色 1地图彩色
        /// </summary>
        public int Type;
        /// <summary>
        /// 照片触发范围绑定 *照片ID 1武器 2命灯奇遇 3喵喵商会
        /// 类型2为命灯奇遇-双相机分屏特殊表现(显示两个相机 左边位置格局实物 右边是模型层)
        /// </summary>
        public int[] LocationID;
        /// <summary>
        /// 仅能加载本地图格地区的资源
        /// </summary>
        public int mapID;
        /// <summary>
        /// 距离判定的中心点
        /// </summary>
        public Vector3Int CenterPoint;
        /// <summary>
        /// (客户端最大扩散的单位 / 服务端返回范围) * 1000
        /// </summary>
        public int radius;
        /// <summary>
        /// radius平方
        /// </summary>
        public int radiusSQ;
        public string Tips
        {
            get
            {
                return MultiLangModule.GetLangConfig(_Tips);
            }
            set
            {
                _Tips = value;
            }
        }
        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            ID = xml.GetAttributeInt("ID", -1);
            // The setter keeps the raw Info key, and reading Tips translates it.
            Tips = xml.GetAttributeStr("Info");
            Label = xml.GetAttributeInt("Label", -1);
            ImagePath = xml.GetAttributeStr("Picture");
            var param1 = xml.GetAttributeStringArray("Param1", '|');
            Type = xml.GetAttributeInt("Type", -1);
            LocationID = xml.GetAttributeIntArray("Param2", ',');
            // Param1 splits by '|' into map ID, an "x,y,z" centre and a radius, in that order. All
            // three parts are indexed directly, so the column must contain them.
            mapID = param1[0].SafeToInt32();
            var offsetStr = param1[1].Split(',');
            // The x coordinate is negated while y and z are kept, so an offset "10,5,3" becomes
            // (-10, 5, 3).
            CenterPoint = new Vector3Int(-offsetStr[0].SafeToInt32(), offsetStr[1].SafeToInt32(), offsetStr[2].SafeToInt32());
            radius = param1[2].SafeToInt32();
            // A radius of 1500 gives 2250000.
            radiusSQ = radius * radius;
        }
    }
}
