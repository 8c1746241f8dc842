/*
 * Holds a single static flag, OpenHideStateHotfix, shared process-wide and bound for interpreted
 * code.
 */
namespace AldaRix.GameLogic
{
    internal class BuffModule
    {
        #region getter/setter
        
        #region OpenHideStateHotfix
        public static bool OpenHideStateHotfix;
        #endregion

        #endregion
    }
}
