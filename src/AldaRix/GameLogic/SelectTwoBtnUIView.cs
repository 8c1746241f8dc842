/*
 * Shows a two-button confirmation dialog with a title and an optional cost display. OnOpen loads
 * the layout and binds the widgets, so InitTitle must be called after it. InitTitle wires each
 * button to run its optional callback and then close the window. It also sets the title and shows
 * or hides the cost panel.
 */
using AldaRix.GameFramework;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class SelectTwoBtnUIView : UIView
    {
        private TextBlock m_TextTitle;
        private TextBlock m_TextGoodNum;
        private Button m_Btn_OK;
        private Button m_Btn_Cancel;
        private CanvasPanel m_CanvasPanelGood;

        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI(GetUIPath(), true, false);
            AddToViewport();

            m_CanvasPanelGood = mMainWindow.GetWidgetByName("CanvasPanelGood") as CanvasPanel;
            m_TextTitle = mMainWindow.GetWidgetByName("TextTitle") as TextBlock;
            m_TextGoodNum = mMainWindow.GetWidgetByName("TextGoodNum") as TextBlock;
            m_Btn_OK = mMainWindow.GetWidgetByName("Btn_OK") as Button;
            m_Btn_Cancel = mMainWindow.GetWidgetByName("Btn_Cancel") as Button;
        }

        public override string GetUIPath()
        {
            return "/Game/UI/CommonBox/SelectTwoBtnUI";
        }

        /// <summary>
        /// Calling this again replaces both click handlers, because OnClick is assigned rather than
        /// added to.
        /// </summary>
        public void InitTitle(UIEventCallback onOK, UIEventCallback onCancel,string Title, int costType = -1, int costNumber = -1)
        {
            m_Btn_OK.OnClick = delegate () {
                if (onOK != null)
                {
                    onOK();
                }
                // The callback runs before the window closes, and the window closes even when no
                // callback was given.
                this.CloseWindow();
            };
            m_Btn_Cancel.OnClick = delegate () {
                if (onCancel != null)
                {
                    onCancel();
                }
                this.CloseWindow();
            };
            m_TextTitle.text = Title;
            // Only a positive cost shows the cost panel and fills its count text. The default of
            // -1, and zero, hide the panel.
            if (costNumber > 0)
            {
                m_CanvasPanelGood.SetVisibility(true, false, false);
                // The count text is formatted through Global.ToString_Region.
                m_TextGoodNum.text = Global.ToString_Region(costNumber);
            }
            else
            {
                m_CanvasPanelGood.SetVisibility(false, false, false);
            }
        }
    }
}
