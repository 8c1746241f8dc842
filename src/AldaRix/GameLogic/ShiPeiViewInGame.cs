/*
 * Loads the "ShiPei" prefab into the viewport with order -100000 and binds its upper and lower
 * image regions; there is no further logic.
 */
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class ShiPeiViewInGame : UIView
    {
        //界面上半区域
        public TMImage mTMImage_Up;
        //界面下半区域
        public TMImage mTMImage_Down;

        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI("/Game/UI/MainUI/ShiPei", true);
            mMainWindow.AddToViewport(-100000);

            this.mTMImage_Up = this.mMainWindow.GetWidgetByName("_TMImage_Up") as TMImage;
            this.mTMImage_Down = this.mMainWindow.GetWidgetByName("_TMImage_Down") as TMImage;
        }
    }
}
