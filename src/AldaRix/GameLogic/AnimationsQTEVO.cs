using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// One QTE step inside a story animation; StartKey and EndKey are frames (30 per second), Speed a play rate in percent.
    /// </summary>
    public class AnimationsQTEVO : TableVO
    {
        public int AnimID;
        public int Type;
        public int StartKey;
        public int EndKey;
        public int Speed;
        public int Parameter;
        public float UiX;
        public float UiY;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            AnimID = xml.GetAttributeInt("AnimID", -1);
            Type = xml.GetAttributeInt("Type", -1);
            StartKey = xml.GetAttributeInt("StartKey", -1);
            EndKey = xml.GetAttributeInt("EndKey", -1);
            Speed = xml.GetAttributeInt("Speed", -1);
            Parameter = xml.GetAttributeInt("Parameter", -1);
            UiX = xml.GetAttributeFloat("UiX", -1.0f);
            UiY = xml.GetAttributeFloat("UiY", -1.0f);
        }
    }
}
