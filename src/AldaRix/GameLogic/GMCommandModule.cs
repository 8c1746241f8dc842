/*
 * A logic module with one public int, nSetToTaskID, starting at 0.
 */
namespace AldaRix.GameLogic
{
    using AldaRix.GameFramework;
    using AldaRix.GameCore;
    using ZalbeRia;


    public class GMCommandModule : LogicModuleBase
    {
        public int nSetToTaskID = 0;
    }
}
