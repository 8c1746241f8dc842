/*
 * Story animation resource row with picture and effect resource names, plus a words key that Words
 * resolves through MultiLangModule on every read; ID comes from the "ID" attribute.
 */
using WELDAZO;
using Mellalia.Xml;
namespace AldaRix.GameLogic
{
    public class StoryAnimationResVO : TableVO
    {
        public string PicRes;
        public string EffectRes;
        public string _Words_Key;
        public string Words {
            get
            {
                return MultiLangModule.GetLangConfig(_Words_Key);
            }
        }
        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            PicRes = xml.GetAttributeStr("PicRes");
            EffectRes = xml.GetAttributeStr("EffectRes");
            _Words_Key = xml.GetAttributeStr("Words");
        }

    }
}
