/*
 * Runs the start logo window and then hands over to the game update flow, sending report events
 * along the way. OnOpen loads the layout and finds its images. On Android it shows the movie image
 * and logo and moves on through a timer task created with 10. On other platforms it plays a splash
 * movie and moves on at whichever comes first, the movie's end callback or a timer task created
 * with 10. ToUpdateUI opens the update window; a 0.5 timer task then closes this window and starts
 * the update.
 */
using AldaRix.GameFramework;
using PELLAREX;
using ZalbeRia;
using ZalbeRia.MSDK;
using Framework.Hotfix;

namespace AldaRix.GameLogic
{
    public class GameStartLogoMovie : UIView
    {
        public TMImage mMovieImage;
        public TMImage mLogo;
        public TMImage mTextureImage;

        /// <summary>
        /// On non-Android platforms, whichever of the movie-end callback and the fallback timer
        /// runs first sets this, so ToUpdateUI runs only once there.
        /// </summary>
        bool isClose = false;

        public void ToUpdateUI()
        {
            Debug.Log(" [GameStartLogoMovie]  ToUpdateUI()");
            GallenexAdjustReportMgr.AdjustNormalReport("custom82");
            // The update window opens before this window closes. The close and the ToUpdateGame
            // call wait for the 0.5 timer task.
            UIViewManager.Instance.OpenWindow(UIViewID.UpdateGame);
            Singleton<TMTimer>.Instance.CreateTask(0.5f, 1, 0, delegate (object customData) {
                Debug.Log(" [GameStartLogoMovie]  ToUpdateGame()");
                GallenexAdjustReportMgr.AdjustNormalReport("custom136");
                UIViewManager.Instance.CloseWindow(UIViewID.StartLogo);
                ModuleManager.Instance.GetUILogic<UpdateGameModule>().ToUpdateGame();
            }, null);
        }

        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI("/Game/UI/LoginUI/ManaStart", true, false);
            AddToViewport();
            mMovieImage = mMainWindow.GetWidgetByName("movie") as TMImage;
            mLogo = mMainWindow.GetWidgetByName("Logo") as TMImage;
            mTextureImage = mMainWindow.GetWidgetByName("TMImage_72") as TMImage;
            // The texture image starts hidden; if the widget is missing, this step is skipped.
            if(mTextureImage) mTextureImage.SetVisibility(false, false, false);
            GallenexAdjustReportMgr.AdjustNormalReport("custom134");

            if (Application.platformID == EPlatformID.Android)
            {
                if (null != mMovieImage)
                {
                    mMovieImage.SetVisibility(true, false, false);
                    GallenexAdjustReportMgr.AdjustNormalReport("custom135");
                }

                if(null != mLogo)
                {
                    mLogo.SetVisibility(true, false, false);
                }
                Debug.Log(" [GameStartLogoMovie]  TMTimer.Instance.CreateTask | ");
                Singleton<TMTimer>.Instance.CreateTask(10f, 1, 0, delegate (object customData) {
                    if (isClose)
                        return;
                    ToUpdateUI();
                }, null);
            }
            else
            {
                if(null != mLogo)
                {
                    mLogo.SetVisibility(false, false, false);
                }
                mMovieImage.SetVisibility(false, false, false);
                // The first callback binds the movie texture and shows the movie image only when
                // playback succeeds. The second callback moves on whether or not playback
                // succeeded.
                TMMoviePlayer.PlayEnd("/Game/StreamingAssets/CriMovies/Login/Splash_Phone_TW.Splash_Phone_TW", delegate (bool success)
                {
                    if (mMovieImage && success)
                    {
                        GallenexAdjustReportMgr.AdjustNormalReport("custom135");
                        mMovieImage.BindMovieTextrue();
                        mMovieImage.SetVisibility(true, false, false);
                    }
                }, false, delegate (bool success) {
                    if (isClose)
                        return;
                    isClose = true;
                    ToUpdateUI();
                });
                // Fallback timer with the same 10 value as the Android path. isClose keeps it and
                // the movie-end callback from both calling ToUpdateUI.
                Singleton<TMTimer>.Instance.CreateTask(10f, 1, 0, delegate (object customData) {
                    if (isClose)
                        return;
                    isClose = true;
                    ToUpdateUI();
                }, null);
            }
        }

        protected override void OnClose()
        {
            // Stops any splash movie still playing when the window closes, such as when the
            // fallback timer moved on first.
            TMMoviePlayer.StopMovie(null);
            base.OnClose();
        }
    }
}
