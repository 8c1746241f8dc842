/*
 * Loads a fixed window and makes it hit-test invisible, so it is drawn while clicks and touches
 * pass through to the widgets below.
 */
using AldaRix.GameFramework;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class UnderCityPosionView : UIView
    {
        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI(GetUIPath());
            AddToViewport();
            mMainWindow.Visibility = PELLAREX.UIVisibility.HitTestInvisible;
        }
        public override string GetUIPath()
        {
            return "/Game/UI/DiXiaCheng/DXC_2DZhongDu";
        }
    }
}
