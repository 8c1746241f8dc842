/*
 * Shows an anti-addiction warning panel whose text and second button depend on server data. OnOpen
 * loads the layout, finds the widgets and wires both buttons. ServerData must run after OnOpen,
 * because it writes into those widgets and stores the data that the button handlers read.
 */
using AldaRix.GameFramework;
using Server.Data;
using Server.Tools;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class AddictionWarnView : UIView
    {
        public TMButton mTMBtn_Close;
        public TMTextBlock mText_Content;
        public TMButton mTMBtn_Close_1;

        private AntiAddictionData mdata;

        override protected internal void OnOpen(params object[] paras)
        {
            mMainWindow = LoadUI(GetUIPath(), true, false);
            
            AddToViewport();

             mTMBtn_Close = mMainWindow.GetWidgetByName("_TMBtn_Close") as TMButton;
            mTMBtn_Close_1 = mMainWindow.GetWidgetByName("_TMBtn_Close_1") as TMButton;
            mText_Content = mMainWindow.GetWidgetByName("_Text_Content") as TMTextBlock;

            // Closing always removes the panel. When modal is 1, the player is also sent back to
            // login.
            mTMBtn_Close.OnClick = delegate ()
            {
                UIViewManager.Instance.CloseWindow(UIViewID.AddictionWarn);

                //在强制下线的时候要回到登录界面
                if (mdata != null && mdata.modal == 1)
                {
                    JoystickModule.ReturnLogin(BackLoginEvent.GameToSDKLogin, false);
                }
            };
            mTMBtn_Close_1.OnClick = delegate ()
            {
                //打开第三方网页 跳转认证页面 
                if (mdata != null && mdata.report_type == 10)
                {
                    // For report_type 10 this button opens extent_data in a web view, with modal
                    // == 1 passed as a flag, and leaves the panel open.
                    ZalbeRia.SDKInterface.Instance.OpenWebView(mdata.extent_data, 1, mdata.modal == 1, true, string.Empty, false);
                }
                else
                {
                    UIViewManager.Instance.CloseWindow(UIViewID.AddictionWarn);
                }
            };
        }
        public override string GetUIPath()
        {
            return "/Game/UI/AntiAddiction/AddictionWarn";
        }

        public void ServerData(AntiAddictionData data)
        {
            mdata = data;
            mText_Content.text = mdata.msg;
            // The second button is shown only for report_type 10, the one case where its handler
            // opens the web view.
            mTMBtn_Close_1.SetVisibility(data.report_type == 10 ? true : false, false, true);
        }

        public void ServerData(string msg)
        {
            // Only the text changes. mdata keeps whatever the other overload stored, so both
            // buttons still act on that data.
            mText_Content.text = msg;
        }


    }
}
