/*
 * Shows a debug window with one text block and a close button. SetText replaces the shown text,
 * and the button closes the window through the view manager by its view ID.
 */
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class SlateDebugView : UIView
    {
        public TextBlock mText;
        public TMButton mButton_285;
        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI("/Game/UI/SlateDebug");
            AddToViewport();
            mText = mMainWindow.GetWidgetByName("_Text") as TextBlock;
            mButton_285 = mMainWindow.GetWidgetByName("_Button_285") as TMButton;
            mButton_285.OnClick = () =>
            {
                UIViewManager.Instance.CloseWindow(UIViewID.SlateDebug);
            };
        }


        public void SetText(string ts)
        {
            mText.text = ts;
        }
    }
}
