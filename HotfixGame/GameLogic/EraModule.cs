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

        /// <summary>
        /// Whether the main task just completed opens a new era (and, with isRunOpenUI, its view);
        /// no era opens until the server names one.
        /// </summary>
        public static bool OnMainTaskComplete_CheckEarIsNewOpen(int triggerMainTaskId, bool isRunOpenUI)
        {
            return false;
        }
    }
}
