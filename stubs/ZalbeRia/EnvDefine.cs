// Stands in for the engine's managed API: the environment's constants.
namespace ZalbeRia
{
    public static class EnvDefine
    {
        public enum ETransitionType
        {
            EWeather = 0,
            ESeadeep,
            ELightMapSize,
            EWind,
            ERain,
        }
    }
}
