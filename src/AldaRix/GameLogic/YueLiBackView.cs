/*
 * Wraps a loaded prefab widget, looks up its close and back buttons by name, and forwards their
 * clicks to the OnCloseEvent and OnReturnEvent callbacks, passing itself so one handler can serve
 * several views. The two Show methods make one of the buttons visible and hide the other.
 */
using System;

namespace AldaRix.GameLogic
{

    public class YueLiBackView
    {
      
        public Action<YueLiBackView> OnCloseEvent;
        public Action<YueLiBackView> OnReturnEvent;

        public PELLAREX.PrefabWidget mPrefabWidget;
        public PELLAREX.TMButton mCloseButton;
        public PELLAREX.TMButton mReturnButton;

        public YueLiBackView(PELLAREX.PrefabWidget prefabWidget)
        {
            mPrefabWidget = prefabWidget;


            mCloseButton = mPrefabWidget.GetWidgetByName("TMButton_Close") as PELLAREX.TMButton;
            // The callback is read when the click happens, so subscribers may be attached after
            // construction; while it is unset a click does nothing.
            mCloseButton.OnClick = () =>
            {
                if (OnCloseEvent != null)
                {
                    OnCloseEvent(this);
                }
            };

            mReturnButton = mPrefabWidget.GetWidgetByName("TMButton_Back") as PELLAREX.TMButton;
            mReturnButton.OnClick = () =>
            {
                if (OnReturnEvent != null)
                {
                    OnReturnEvent(this);
                }
            };
        }
        public PELLAREX.PrefabWidget PrefabWidget
        {
            get { return mPrefabWidget; }
        }

        /// <summary>
        /// Paired with ShowReturnButtonState: each shows one button and hides the other, so only
        /// one of the two actions is offered at a time.
        /// </summary>
        public void ShowCloseButtonState()
        {
            mCloseButton.SetVisibility(true,false,true);
            mReturnButton.SetVisibility(false, false, true); 
        }
        public void ShowReturnButtonState()
        {
            mCloseButton.SetVisibility(false, false, true);
            mReturnButton.SetVisibility(true, false, true); 
        }

    }
}
