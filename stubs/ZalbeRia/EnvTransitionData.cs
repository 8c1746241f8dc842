// Stands in for the engine's managed API: the transition times of one environment change, by
// EnvDefine.ETransitionType.
using System.Collections.Generic;

namespace ZalbeRia
{
    public class EnvTransitionData
    {
        public Dictionary<int, int> EnvTransitonTimeMap = new Dictionary<int, int>();
    }
}
