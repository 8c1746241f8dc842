/*
 * Opens a picker of up to four time slots, filled from activity 19's loop strings, where at most
 * one toggle is checked at a time. The caller passes the anchor button's absolute position in
 * parameters[0] and the current 1-based slot in parameters[1]. OK sends the first checked slot, as
 * a 1-based number, to UnderCityModule and closes; Close just closes. Placement beside the button
 * is deferred: OnOpen records the frame number and OnUpdate calls SetMainWindowPosition one frame
 * later.
 */
using AldaRix.GameCore;
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class UnderCityJiJieView : UIView
    {
        private PELLAREX.TMTextBlock TMText_Title;
        private PELLAREX.TMTextBlock TMText_JiJieTip;

        private PELLAREX.TMButton TMButton_Close;
        private PELLAREX.TMButton TMButton_OK;
        
        private PELLAREX.CanvasPanel Canvas;
        private PELLAREX.CanvasPanel[] Canvas_Time = new PELLAREX.CanvasPanel [4];
        private PELLAREX.TMButton[]    TMButton_Select = new TMButton[4];
        private PELLAREX.TMTextBlock[] TMText_Time = new PELLAREX.TMTextBlock[4];
        private PELLAREX.Toggle[] Toggle_Time = new PELLAREX.Toggle[4];
        private Vector2 ButtonPosition = Vector2.zero;
        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI("/Game/UI/DiXiaCheng/DXXuanZheShiJian");
            AddToViewport();
            TMText_Title = mMainWindow.GetWidgetByName("TMText_Title") as TMTextBlock;
            TMText_JiJieTip = mMainWindow.GetWidgetByName("TMText_JiJieTip") as TMTextBlock;
            TMButton_Close = mMainWindow.GetWidgetByName("TMButton_Close") as TMButton;
            TMButton_OK= mMainWindow.GetWidgetByName("TMButton_TiHuan") as TMButton;
            Canvas = mMainWindow.GetWidgetByName("Canvas") as CanvasPanel;

            // If activity 19 is missing, the arrays stay empty and the OK handler skips the
            // null toggles.
            ActivityVO base_0 = ActivityVO.GeActivityVOById(19);
            if (base_0 != null)
            {
                string[] timeTexts = base_0.GetTimeLoopStrAry();
                for(int i=0;i<4;i++)
                {
                    Canvas_Time[i] = mMainWindow.GetWidgetByName("Canvas_Time_" + i) as CanvasPanel;
                    TMText_Time[i] = mMainWindow.GetWidgetByName("TMText_Time_" + i) as TMTextBlock;
                    Toggle_Time[i] = mMainWindow.GetWidgetByName("TMToggle_" + i) as Toggle;
                    TMButton_Select[i] = mMainWindow.GetWidgetByName("TMButton_" + i) as TMButton;
                    // Slots beyond the number of time strings are hidden and get no handlers,
                    // though their widgets are still fetched; with three strings, slot 3 is
                    // hidden.
                    Canvas_Time[i].SetVisibility(timeTexts.Length > i);
                    if (timeTexts.Length > i)
                    {
                        int index = i;
                      
                        TMText_Time[i].text = timeTexts[i];
                        // parameters[1] is 1-based: a value of 2 checks slot index 1 and leaves
                        // the others unchecked.
                        Toggle_Time[i].isChecked = i+1 == (int)parameters[1];
                        
                        // temp is declared inside the loop, so each closure keeps its own button,
                        // and its tag tells the handler which slot to check.
                        TMButton temp = TMButton_Select[i];
                        temp.tag = index;
                        temp.OnClick = delegate
                        {
                            for (int j = 0; j < 4; j++)
                            {
                                Toggle_Time[j].isChecked = temp.tag == j;
                            }
                        };
                        PELLAREX.Toggle temp1 = Toggle_Time[i];
                        temp1.tag = index;
                        // Checking any toggle rewrites all four, leaving only the one whose tag
                        // matches checked.
                        temp1.OnCheckStateChanged = delegate(PELLAREX.Toggle s, bool outBool)
                        {
                            for (int j = 0; j < 4; j++)
                            {
                                Toggle_Time[j].isChecked = s.tag == j;
                            }
                        };
                    }
                }
                
            }
            TMText_Title.text = Global.GetLang("UnderCity_JieJieSelTitle");
            TMText_JiJieTip.text = Global.GetLang("UnderCity_JiJieSelTip");

            TMButton_Close.OnClick = ()=> CloseWindow();
            TMButton_OK.OnClick = () =>
            {
                // Only the first checked slot is sent, as index + 1; slot index 2 goes out as 3.
                for (int i = 0; i < Toggle_Time.Length; i++)
                {
                    if (Toggle_Time[i] != null && Toggle_Time[i].isChecked)
                    {
                        UnderCityModule.Request_SetZhanMengJiJie(i + 1);
                        CloseWindow();
                        break;
                    }
                }
            };

            // parameters[0] must be a Vector2 and parameters[1] an int, or the casts throw.
            ButtonPosition = (Vector2)parameters[0];
            mCurrentFrameCount = Time.frameCount;
        }
        private int mCurrentFrameCount = 0;
        protected override void OnUpdate()
        {
            base.OnUpdate();
            // Fires once, on the first update at least one frame after OnOpen, then zeroes the
            // counter so the window is not moved again.
            if (mCurrentFrameCount > 0 && Time.frameCount >= (mCurrentFrameCount + 1))
            {
                mCurrentFrameCount = 0;
                SetMainWindowPosition();
            }
        }
        public void SetMainWindowPosition()
        {
            // Anchoring at the top-left lets the converted local point be used directly as the
            // slot position.
            Canvas.SetAnchor(Vector2.zero, Vector2.zero);
            Canvas.Alignment = new Vector2(0, 0);
            Vector2 position = Canvas.WidgetAbsoluteToLocalSlot(ButtonPosition);
            // Past local y 470 the alignment's y becomes 1, so the slot position refers to the
            // panel's bottom edge, placed 220 above the point: y 600 puts it at 380. Otherwise the
            // top edge sits 10 below the point, e.g. y 300 gives 310. In both cases x is 420.
            if (position.y > 470)
            {
                Canvas.Alignment = new Vector2(0, 1);
                Canvas.slotPosition = new Vector2(420, position.y - 220);
            }
            else
            {
                Canvas.slotPosition = new Vector2(420, position.y + 10);
            }
        }
    }
}
