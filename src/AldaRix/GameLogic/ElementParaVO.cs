/*
 * Holds one row of effect and icon names read from XML, and lets a reference to it be tested
 * directly as a bool.
 */
using AldaRix.GameFramework;
using Mellalia.Contract;
using ZalbeRia;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class ElementParaVO : TableVO
    {
        public string Effect;
        public string icon1;
        public string icon2;

        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            xml.ParseStr("Effect", ref Effect);
            xml.ParseStr("icon1", ref icon1);
            xml.ParseStr("icon2", ref icon2);
        }

        /// <summary>
        /// Makes `if (vo)` true exactly when the reference is not null.
        /// </summary>
        public static implicit operator bool(ElementParaVO vVo)
        {
            return vVo != null;
        }
    }
}
