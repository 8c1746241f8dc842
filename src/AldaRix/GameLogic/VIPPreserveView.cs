/*
 * Shows a panel with a configured link text and a language text, a button that copies the link to
 * the clipboard after showing a hint, and a close button.
 */
using AldaRix.GameCore;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 权限超链接
    /// </summary>
    public class VIPPreserveView : UIView   
    {
        public TMTextBlock mTMTextBlock_LianJie = null;
        public RichTextBlock mRichTextBlock_Content = null;

        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI("/Game/UI/MainUI/VIPCustomer", true, true);
            AddToViewport();

            mTMTextBlock_LianJie = mMainWindow.GetWidgetByName("Lianjie") as TMTextBlock;
            // The link comes from the HW_PowerLink special parameter; the copy button reads this
            // text block at click time, not the config.
            mTMTextBlock_LianJie.text = UnifiedConfig.SpecialPara.GetStringData("HW_PowerLink");

            mRichTextBlock_Content = mMainWindow.GetWidgetByName("RichTextBlock_117") as RichTextBlock;
            mRichTextBlock_Content.text = Global.GetLang("HW_Text18"); 

            TMButton LuaBtn = mMainWindow.GetWidgetByName("TMButton_Openh") as TMButton;

            LuaBtn.OnClick = () =>
            {
                Super.HintMainText("HW_Text11");
                Application.CopyTextToClipboard(mTMTextBlock_LianJie.text);

            };
            
            TMButton TMButton_Close = mMainWindow.GetWidgetByName("Close") as TMButton;

            TMButton_Close.OnClick = CloseWindow;
        }
    }
}
