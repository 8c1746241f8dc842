// Stands in for the engine's managed API: scalar material parameters for common scene objects.
using System.Collections.Generic;

namespace ZalbeRia
{
    public class EnvCommonObjctParamsData
    {
        public Dictionary<string, float> MatParamsMap = new Dictionary<string, float>();
    }
}
