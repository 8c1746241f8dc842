using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// The era module: the server's eras and their activities, asked through one entry with a
    /// selector and packed parameters.
    /// </summary>
    public class EraModule : LogicModuleBase
    {
        public static object InvokeInterface(EraInvokeMethod method, object[] parameters)
        {
            switch (method)
            {
                // Seconds until the next era opens; no era waits to open until the server names one.
                case EraInvokeMethod.GetEraOpenShengYuTime:
                    return 0;
                default:
                    return null;
            }
        }
    }
}
