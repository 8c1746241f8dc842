/*
 * Declares a data class whose Reset does nothing and a catalog logic module whose open and close
 * hooks are empty.
 */
using AldaRix.GameFramework;


namespace AldaRix.GameLogic
{
    public class YueLiCatalogData
    {
        public void Reset()
        {
        }
    }

    /// <summary>
    /// 月历-月历目录
    /// </summary>
    public class YueLiCatalogModule : LogicModuleBase
    {
        protected override internal void InternalOpen(params object[] argument)
        {

        }

        protected override void InternalClose()
        {
        }

    }
}
