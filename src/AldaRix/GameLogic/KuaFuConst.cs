namespace AldaRix.GameLogic
{
    /// <summary>
    /// Parameters of the cross-server war zone, read like the camera and fly parameters from
    /// their own parameter file.
    /// </summary>
    public class KuaFuConst
    {
        public static UnifiedConfig Config = new UnifiedConfig();

        public static void Init()
        {
            Config.Init("Config/kuafupara.xml", "kuafupara");
        }
    }
}
