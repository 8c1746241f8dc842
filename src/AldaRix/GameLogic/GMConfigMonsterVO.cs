/*
 * Config row with a code, a name and X/Y coordinates, read from XML after the base fields; missing
 * ints become -1.
 */
using ProtoBuf;
using AldaRix.GameFramework;
using Mellalia.Xml;
using AldaRix.GameLogic;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class GMConfigMonsterVO : TableVO
    {
        public int Code;// 代号
        public string Name;// 名称
        public int X;// X坐标
        public int Y;// Y坐标

        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            Code = xml.GetAttributeInt("Code", -1);
            Name = xml.GetAttributeStr("Name");
            X = xml.GetAttributeInt("X", -1);
            Y = xml.GetAttributeInt("Y", -1);
        }
    }
}
