/*
 * Loads a named colour row from XML and turns its Color text into a Color; ColorName is resolved
 * through MultiLangModule on every read.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// A named colour; Color is "r,g,b,a" with 0-255 parts.
    /// </summary>
    public class ColourResourceVO : TableVO
    {
        public string ResourceName;
        public string m_ColorName;
        public string ColorName { get { return MultiLangModule.GetLangConfig(m_ColorName); } }
        public string ColorValue;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            ResourceName = xml.GetAttributeStr("ResourceName");
            m_ColorName = xml.GetAttributeStr("ColorName");
            ColorValue = xml.GetAttributeStr("Color");
        }

        public Color GetColor()
        {
            string[] parts = string.IsNullOrEmpty(ColorValue) ? new string[0] : ColorValue.Split(',');
            // Parts not given stay 255: "255,0,0" gives (1, 0, 0, 1), and an empty value gives
            // opaque white. Parts beyond the fourth are ignored.
            float[] c = new float[] { 255, 255, 255, 255 };
            for (int i = 0; i < parts.Length && i < 4; i++)
            {
                c[i] = Global.SafeConvertToInt32(parts[i]);
            }
            // Each part is divided by 255 into the 0 to 1 range.
            return new Color(c[0] / 255f, c[1] / 255f, c[2] / 255f, c[3] / 255f);
        }
    }
}
