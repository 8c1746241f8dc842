/*
 * UI settings row read from XML: exit button, timer, phase and super-time values, with -1 for
 * missing ints. SuperCount is true only for positive values. ID is read directly rather than
 * through base.CopyFrom.
 */
using ProtoBuf;
using AldaRix.GameFramework;
using Mellalia.Xml;
using AldaRix.GameLogic;
using ICSharpCode.SharpZipLib.GZip;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class FuBenUIVO : TableVO
    {
        public int ExitButton;
        public int Timer;
        public int Phase;
        public bool SuperCount;
        public int SuperTime;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            ExitButton = xml.GetAttributeInt("ExitButton", -1);
            Timer = xml.GetAttributeInt("Timer", -1);
            Phase = xml.GetAttributeInt("Phase", -1);
            SuperCount = xml.GetAttributeInt("SuperCount", -1) > 0;
            SuperTime = xml.GetAttributeInt("SuperTime", -1);
        }
    }
}
