/*
 * Declares an empty data class and a home-page logic module that holds one instance of it and does
 * nothing on open or close.
 */
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class YueLiMainData
    {
    }

    /// <summary>
    /// 月历-首页人物对话
    /// </summary>
    public class YueLiMainModule : LogicModuleBase
    {
        public YueLiMainData mYueLiMainData = new YueLiMainData();

        protected override internal void InternalOpen(params object[] argument)
        {

        }

        protected override void InternalClose()
        {
        }
    }
}
