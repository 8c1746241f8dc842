/*
 * Holds the duration, title and finish callback for a loading bar and exposes them through
 * read-only properties. OpenLoadingBar stores them and opens either a line or a circle window.
 * CallLoadingEnd runs the stored callback, and CloseLoadingBar closes both windows.
 */
using System;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class LoadingBarLogic : LogicModuleBase
    {
        public float MaxTime
        {
            get { return mLoadingTime; }
        }

        public string LoadingTitle
        {
            get { return mloadingTitle; }
        }

        public float mLoadingTime = 0;
        public string mloadingTitle = null;

        public Action m_OnLoadingEnd = null;

        /// <summary>
        /// The settings are stored before the window opens; a bar type other than Line or Circle
        /// stores them but opens nothing.
        /// </summary>
        public void OpenLoadingBar(Action _onLoadingEnd,float loadingTime = 1,string loadingTitle = null,LoadingBarType lodingBarType=LoadingBarType.Line)
        {
            mLoadingTime = loadingTime;
            m_OnLoadingEnd = _onLoadingEnd;
            mloadingTitle = loadingTitle;

            switch (lodingBarType)
            {
                case LoadingBarType.Line:
                    UIViewManager.Instance.OpenWindow(UIViewID.LoadingBar, true);
                    break;
                case LoadingBarType.Circle:
                    UIViewManager.Instance.OpenWindow(UIViewID.Transmit_ProgressBar, true);
                    break;
            }
        }

        /// <summary>
        /// The callback is not cleared, so each call runs it again.
        /// </summary>
        public void CallLoadingEnd()
        {
            if (m_OnLoadingEnd != null)
                m_OnLoadingEnd();
        }
       
        /// <summary>
        /// Closes both window kinds whichever one was opened, so it does not matter which type was
        /// used.
        /// </summary>
        public void CloseLoadingBar()
        {
            UIViewManager.Instance.CloseWindow(UIViewID.LoadingBar);
            UIViewManager.Instance.CloseWindow(UIViewID.Transmit_ProgressBar);
        }
    }
}
