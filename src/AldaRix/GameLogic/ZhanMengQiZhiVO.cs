/*
 * Holds the icon, frame, flag, big flag, model and material names for one ZhanMeng flag entry.
 * GetUrlByType looks up an entry by ID and returns one of its image paths, chosen by ItemTypes.
 */
using AldaRix.GameLogic;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class ZhanMengQiZhiVO : TableVO
    {
        public string Icon;
        public string Kuang;
        public string QiZhi;
        public string ZhanMengQiZhiBig;
        public string QiZiModel;
        public string KuangMaterial;
        public string IconMaterial;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID");
            Icon = xml.GetAttributeStr("ZhanMengTuAnIcon");
            Kuang = xml.GetAttributeStr("ZhanMengDiTuIcon");
            QiZhi = xml.GetAttributeStr("ZhanMengQiZhiIcon");
            ZhanMengQiZhiBig = xml.GetAttributeStr("ZhanMengQiZhiBigIcon");
            QiZiModel = xml.GetAttributeStr("ZhanMengMoXing");
            KuangMaterial = xml.GetAttributeStr("DiTuMoXing");
            IconMaterial = xml.GetAttributeStr("TuAnMoXing");
        }


        /// <summary>
        /// 根据ID获取图片路径
        /// </summary>
        /// <param name="id"></param>
        /// <param name="type">1为icon,2为底，3为旗</param>
        /// <returns></returns>
        public static string GetUrlByType(int id,ItemTypes type)
        {
            // The result stays empty when the ID has no row or the type is not one of the four
            // cases below.
            string url = "";
            ZhanMengQiZhiVO vo = ConfigVO<ZhanMengQiZhiVO>.Instance.GetData(id);
            if (vo != null)
            {
                switch (type)
                {
                    // Icon and Kuang are returned with the "Frames/" prefix, while both flag paths
                    // are returned as stored. The model and material fields are never returned by
                    // this method.
                    case ItemTypes.Icon:
                        url = "Frames/" + vo.Icon;
                        break;
                    case ItemTypes.Kuang:
                        url = "Frames/" + vo.Kuang;
                        break;
                    case ItemTypes.QiZi:
                        url = vo.QiZhi;
                        break;
                    case ItemTypes.BigQiZi:
                        url = vo.ZhanMengQiZhiBig;
                        break;
                }
            }
            return url;
        }
    }
}
