/*
 * Base row for forge buff tables: it reads an image type, an image name and a localisation key for
 * the image text, after the TableVO base fields.
 */
using AldaRix.GameFramework;
using Mellalia.Contract;
using ZalbeRia;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class EquipForgeBuffVO : TableVO
    {
        //按钮图标类型
        public int ImageType;
        //按钮图标
        public string Image;
        //文本
        public string _ImageText;
        public string ImageText
        {
            get { return MultiLangModule.GetLangConfig(_ImageText); }
        }

        public override void CopyFrom(XElement xml)
        {
            // Subclasses such as the gem attribute row call this first and then read their own
            // attributes.
            base.CopyFrom(xml);
            xml.ParseInt("ImageType",ref ImageType);
            xml.ParseStr("Image", ref Image);
            xml.ParseStr("ImageText", ref _ImageText);
        }
    }
}
