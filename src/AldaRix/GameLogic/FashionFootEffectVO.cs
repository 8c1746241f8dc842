/*
 * Config row for a foot effect, read from XML: material and particle names plus scale, interval
 * and preview speed. Any missing numeric attribute becomes -1.
 */
using ProtoBuf;
using AldaRix.GameFramework;
using Mellalia.Xml;
using AldaRix.GameLogic;
using ICSharpCode.SharpZipLib.GZip;

namespace AldaRix.GameLogic
{
    public class FashionFootEffectVO : TableVO
    {
        public string Material;
        public string Particle;
        public float Scale;
        public int Interval;
        public float PreviewSpeed;
       
        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            Material = xml.GetAttributeStr("Material");
            Particle = xml.GetAttributeStr("Particle");
            Scale = xml.GetAttributeFloat("Scale", -1);
            Interval = xml.GetAttributeInt("Interval", -1);
            PreviewSpeed = xml.GetAttributeFloat("PreviewSpeed", -1);
        }
    }
}
