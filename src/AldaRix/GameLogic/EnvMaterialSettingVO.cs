/*
 * Reads one material-parameter row from XML: the ID, plus an optional RoughnessScale float. The
 * float goes into EnvCommonObjMatData's parameter map only when it is present and above -1.
 */
namespace AldaRix.GameLogic
{
    using ZalbeRia;
    using Mellalia.Xml;

    public class EnvMaterialSettingVO : TableVO
    {
        public EnvCommonObjctParamsData EnvCommonObjMatData = new EnvCommonObjctParamsData();

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);

            string curEnvRain = "RoughnessScale";
            float curEnvRainValue = xml.GetAttributeFloat(curEnvRain, -1.0f);
            // A missing attribute returns -1 and is left out, so the map holds only configured
            // parameters.
            if (curEnvRainValue > -1.0f)
            {
                EnvCommonObjMatData.MatParamsMap.Add(curEnvRain, curEnvRainValue);
            }
        }
    }
}
