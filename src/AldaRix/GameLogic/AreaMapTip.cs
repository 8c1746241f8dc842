/*
 * Opens the area map tip window, adds it to the viewport and makes its Close button close the
 * window.
 */
using PELLAREX;
using Server.Data;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class AreaMapTip : UIView
    {
        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI("/Game/UI/Map/AreaMapTip", true, false);
            mMainWindow.AddToViewport(0);
            (mMainWindow.GetWidgetByName("Close") as TMButton).OnClick = () =>
            {
                CloseWindow();
            };



        }
    }

}
