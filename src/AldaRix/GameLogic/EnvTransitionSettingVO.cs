/*
 * Builds a transition-time map from one XML row. Five optional attributes, para1 to para5, are
 * each tied to a fixed transition type (weather, sea depth, light map size, wind, rain) and keyed
 * by the enum's int value. Only positive values are stored, so a missing, zero or negative column
 * leaves that type out of the map.
 */
namespace AldaRix.GameLogic
{
    using ZalbeRia;
    using Mellalia.Xml;

    public class EnvTransitionSettingVO : TableVO
    {
        public  EnvTransitionData EnvTransData = new EnvTransitionData();

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);

            int para1 = xml.GetAttributeInt("para1", -1);
            if (para1 > 0)
            {
                // For example, para1="30" stores 30 under (int)EWeather, while para1="0" adds
                // nothing.
                EnvTransData.EnvTransitonTimeMap.Add((int)EnvDefine.ETransitionType.EWeather, para1);
            }

            int para2 = xml.GetAttributeInt("para2", -1);
            if (para2 > 0)
            {
                EnvTransData.EnvTransitonTimeMap.Add((int)EnvDefine.ETransitionType.ESeadeep, para2);
            }

            int para3 = xml.GetAttributeInt("para3", -1);
            if (para3 > 0)
            {
                EnvTransData.EnvTransitonTimeMap.Add((int)EnvDefine.ETransitionType.ELightMapSize, para3);  
            }

            int para4 = xml.GetAttributeInt("para4", -1);
            if (para4 > 0)
            {
                EnvTransData.EnvTransitonTimeMap.Add((int)EnvDefine.ETransitionType.EWind, para4);
            }

            int para5 = xml.GetAttributeInt("para5", -1);
            if (para5 > 0)
            {
                EnvTransData.EnvTransitonTimeMap.Add((int)EnvDefine.ETransitionType.ERain, para5);
            }
        }
    }
}
