/*
 * Fills an EnvRainData record from one XML row by copying twelve rain attributes field by field,
 * with no filtering. A missing attribute is stored as its -1 default, so readers see -1 as "not
 * configured" rather than as an absent entry.
 */
namespace AldaRix.GameLogic
{
    using ZalbeRia;
    using Mellalia.Xml;

    public class EnvRainSettingVO : TableVO
    {
        public EnvRainData EnvRainData = new EnvRainData();

        public static string ResPath = "/Game/GoodRain/Blueprints/BP_GR_GoodRain_Environment.BP_GR_GoodRain_Environment";

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);

            EnvRainData.AmountOfRain = xml.GetAttributeFloat("Amount", -1.0f);
            // Scale and SplashMutiple are read as integers; the other ten rain attributes are
            // floats.
            EnvRainData.ScaleOfRainArea = xml.GetAttributeInt("Scale", -1);
            EnvRainData.RainTiltIntensity = xml.GetAttributeFloat("TiltIntensity", -1.0f);
            EnvRainData.RainDropSpeed = xml.GetAttributeFloat("DropSpeed", -1.0f);
            // The XML attribute names differ from the field names here and below: Height fills
            // HighPointDistance, Refraction fills GlobalRefractionIntensity, and so on.
            EnvRainData.HighPointDistance = xml.GetAttributeFloat("Height", -1.0f);
            EnvRainData.FrequencyOfSplash = xml.GetAttributeFloat("SplashFrequency", -1.0f);
            EnvRainData.MutipleOfSplash = xml.GetAttributeInt("SplashMutiple", -1);
            EnvRainData.AreaOfSplash = xml.GetAttributeFloat("SplashArea", -1.0f);
            EnvRainData.GlobalRefractionIntensity = xml.GetAttributeFloat("Refraction", -1.0f);
            EnvRainData.GlobalOpacityIntensity = xml.GetAttributeFloat("Opacity", -1.0f);
            EnvRainData.FadeInTime = xml.GetAttributeFloat("FadeIn", -1.0f);
            EnvRainData.FadeOutTime = xml.GetAttributeFloat("FadeOut", -1.0f);
        }
    }
}
