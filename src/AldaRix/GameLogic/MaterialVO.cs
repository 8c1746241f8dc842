/*
 * Holds material tuning values for one ID read from XML. Rim and reflection colors are parsed with
 * EnvSettingVO.XmlGetAttributeColor32 and cast to Color, and the rest are float parameters.
 */
using ZalbeRia;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
	public class MaterialVO : TableVO
    {
        public Color rimColor1 = Color.clear;
        public Color rimColor2 = Color.clear;

        public float rimPow2 = 0;

        public Color NPCReflectColor;
        public float NPCReflectPow;

        public float Cub;
        public float CubSpeed;
        public float BaseColorNPR;
        public float BaseNPRIntensity;
        public float SpecIntensity;
        public float Sharpness;
        public float TimeSpeed;
        public float Translucent;

        public override void CopyFrom(XElement ele)
        {
            ele.ParseInt("ID", ref ID);
            rimColor1 = (Color)EnvSettingVO.XmlGetAttributeColor32(ele, "rimColor1");
            rimPow2 = ele.GetAttributeFloat("rimPow2", 0);
            rimColor2 = (Color)EnvSettingVO.XmlGetAttributeColor32(ele, "rimColor2");

            NPCReflectPow = ele.GetAttributeFloat("_ReflectStrength", 0);
            NPCReflectColor = (Color)EnvSettingVO.XmlGetAttributeColor32(ele, "_ReflectColor");
            // Defaults differ by attribute. A missing Cub, CubSpeed, SpecIntensity,
            // SharpnessAndHighLight or TimeSpeed reads as -1, BaseNPRIntensity and Translucent
            // read as 1, and rimPow2, _ReflectStrength and BaseColorNPR read as 0.
            Cub = ele.GetAttributeFloat("Cub", -1);
            CubSpeed = ele.GetAttributeFloat("CubSpeed", -1);
            BaseColorNPR = ele.GetAttributeFloat("BaseColorNPR", 0);
            BaseNPRIntensity = ele.GetAttributeFloat("BaseNPRIntensity", 1);
            Translucent = ele.GetAttributeFloat("Translucent", 1);
            SpecIntensity = ele.GetAttributeFloat("SpecIntensity", -1);
            // Sharpness is read from the SharpnessAndHighLight attribute.
            Sharpness = ele.GetAttributeFloat("SharpnessAndHighLight", -1);
            TimeSpeed = ele.GetAttributeFloat("TimeSpeed", -1);
        }
    }
}
