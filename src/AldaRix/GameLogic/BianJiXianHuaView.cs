/*
 * Dialog for editing the two text lines of a scene interaction action, with an emoji picker that
 * can feed either box. OnOpen loads the layout, binds the widgets and handlers, and registers for
 * ChatAddGood. The caller then runs Init with the action id, which fills the title and both boxes
 * from the module's action list. Every edit passes through a change handler that caps the counted
 * length, drops an unclosed bracket token and refreshes the counter. The emoji buttons record the
 * target box in curEditText, and OnUpdate forwards each frame to the BiaoQing picker so its paging
 * keeps working.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;
using PELLAREX;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class BianJiXianHuaView : UIView
    {
        /// <summary>
        /// Selects which box receives appended event text: 1 for the first box and 2 for the
        /// second. It stays 0 until an emoji button is pressed, and while it is 0
        /// HandleCharAddGoods appends nothing.
        /// </summary>
        private int curEditText = 0;

        /// <summary>
        /// Action id set by Init and sent with both texts when Yes is pressed; it stays 0 if Init
        /// is never called.
        /// </summary>
        private int CurID = 0;

        public TextBlock mText_Title;


        public TMButton mTMButton_No;


        public TMButton mTMButton_Yes;


        public TMTextBlock mTMTextBlock_num1;


        public TMMultiLineEditableTextBox mMultiLineEditableText_1;


        public TMButton mTMButton_Emoji1;


        public TMTextBlock mTMTextBlock_num2;


        public TMMultiLineEditableTextBox mMultiLineEditableText_2;


        public TMButton mTMButton_Emoji2;


        public CanvasPanel mCanvasPanelBiaoQing;


        public PrefabWidget mBiaoQing;


        public Button mButton_182;


        public TMButton mTMButton_close;

        /// <summary>
        /// Emoji picker built over the _BiaoQing widget in OnOpen and ticked from OnUpdate. It is
        /// created with IgnoreBig true, so only entries whose PreName contains "Small" are listed.
        /// </summary>
        BiaoQing biaoQing;

        protected internal override void OnOpen(params object[] paras)
        {
            mMainWindow = LoadUI("/Game/UI/JiaoHuDongZuo/BianJiXianHua", true);
            mMainWindow.AddToViewport(3);

            mText_Title = mMainWindow.GetWidgetByName("_Text_Title") as TextBlock;
            mTMButton_No = mMainWindow.GetWidgetByName("_TMButton_No") as TMButton;
            mTMButton_Yes = mMainWindow.GetWidgetByName("_TMButton_Yes") as TMButton;
            mTMTextBlock_num1 = mMainWindow.GetWidgetByName("_TMTextBlock_num1") as TMTextBlock;
            mMultiLineEditableText_1 = mMainWindow.GetWidgetByName("_MultiLineEditableText_1") as TMMultiLineEditableTextBox;
            mTMButton_Emoji1 = mMainWindow.GetWidgetByName("_TMButton_Emoji1") as TMButton;
            mTMTextBlock_num2 = mMainWindow.GetWidgetByName("_TMTextBlock_num2") as TMTextBlock;
            mMultiLineEditableText_2 = mMainWindow.GetWidgetByName("_MultiLineEditableText_2") as TMMultiLineEditableTextBox;
            mTMButton_Emoji2 = mMainWindow.GetWidgetByName("_TMButton_Emoji2") as TMButton;
            mCanvasPanelBiaoQing = mMainWindow.GetWidgetByName("_CanvasPanelBiaoQing") as CanvasPanel;
            mBiaoQing = mMainWindow.GetWidgetByName("_BiaoQing") as PrefabWidget;
            mButton_182 = mMainWindow.GetWidgetByName("_Button_182") as Button;
            mTMButton_close = mMainWindow.GetWidgetByName("_TMButton_close") as TMButton;
            // No and close both just close this window; neither one sends the edited text.
            mTMButton_No.OnClick = () =>
            {
                AldaRix.GameFramework.UIViewManager.Instance.CloseWindow(AldaRix.GameFramework.UIViewID.BianJiXianHua);
            };

            // Sends the id together with both current box texts; the window stays open afterwards.
            mTMButton_Yes.OnClick = () =>
            {
                HuDongAnimModule.RequestCMD_SPR_CHANGE_ACTION_CONTENT(CurID, mMultiLineEditableText_1.text, mMultiLineEditableText_2.text);
            };
            mTMButton_close.OnClick = () =>
            {
                AldaRix.GameFramework.UIViewManager.Instance.CloseWindow(AldaRix.GameFramework.UIViewID.BianJiXianHua);
            };
            // Hides the emoji panel; either emoji button shows it again.
            mButton_182.OnClick = () =>
            {
                mCanvasPanelBiaoQing.SetVisibility(false);
            };
            // Each emoji button shows the panel and picks which box later receives appended text.
            mTMButton_Emoji1.OnClick = () =>
            {
                mCanvasPanelBiaoQing.SetVisibility(true);
                curEditText = 1;
            };
            mTMButton_Emoji2.OnClick = () =>
            {
                mCanvasPanelBiaoQing.SetVisibility(true);
                curEditText = 2;
            };
            biaoQing = new BiaoQing(mBiaoQing,true);
            // Handlers are attached only after all widgets are bound, because they write to the
            // boxes and counters.
            mMultiLineEditableText_1.OnTextChanged = OnTextChange1;
            mMultiLineEditableText_2.OnTextChanged = OnTextChange2;

            RegisterUIEvent(EventType.ChatAddGood, HandleCharAddGoods);
        }

        /// <summary>
        /// Must run after OnOpen, because it writes to widgets bound there; DongZuoItem calls it
        /// from the SafeOpenWindow callback. A missing config entry leaves the title unchanged, and
        /// if no entry in CanUseActionsAll has this id, both boxes keep their current text.
        /// </summary>
        public void Init(int id)
        {
            CurID = id;
            SceneActionVO mSceneActionVO = ConfigVO<SceneActionVO>.Instance.GetData(id);
            if (mSceneActionVO != null)
            {
                mText_Title.text = mSceneActionVO.Name;
            }

            HuDongAnimModule mLogic = ModuleManager.Instance.GetUILogic<HuDongAnimModule>();
            // Linear search in which the first matching entry wins; its text keys are resolved
            // through MultiLangModule before display.
            for (int i = 0; i < mLogic.CanUseActionsAll.Count; i++)
            {
                if (mLogic.CanUseActionsAll[i].id == id)
                {
                    mMultiLineEditableText_1.text = MultiLangModule.GetLangConfig(mLogic.CanUseActionsAll[i].actionstr);
                    mMultiLineEditableText_2.text = MultiLangModule.GetLangConfig(mLogic.CanUseActionsAll[i].interactstr);
                    break;
                }
            }
        }


        /// <summary>
        /// Ticks the picker every frame so it can snap to pages and update its dots.
        /// </summary>
        protected override void OnUpdate()
        {
            base.OnUpdate();
            biaoQing.Update();
        }

        private void OnTextChange1(string text)
        {
            // Length comes from ChatModule's emoji-aware count, not string.Length, while Remove
            // works on character indices. For example, with a limit of 10 and a counted length of
            // 13, the three characters from index 10 onward are removed and a hint is shown.
            int Length = ChatModule.GetEmojiStrLength(text);
            if (Length > HuDongAnimModule.MaxLen)
            {
                int excess = Length - HuDongAnimModule.MaxLen;
                text = text.Remove(HuDongAnimModule.MaxLen, excess);
                Super.HintMainText("SceneAction996");
            }
            // If the last '[' has no ']' after it, everything from that '[' onward is dropped:
            // "ab[cd" becomes "ab", while "ab[cd]" is kept.
            int tempI = text.LastIndexOf('[');
            if (tempI != -1)
            {
                if (text.Substring(tempI).IndexOf(']') == -1)
                {
                    text = text.Substring(0, tempI);
                }
            }
            // The trimmed text is written back, so the box does not keep the over-long or partial
            // form.
            mMultiLineEditableText_1.text = text;
            // The counter colour switches at a counted length of 20, which is independent of
            // MaxLen.
            if (ChatModule.GetEmojiStrLength(text) >= 20)
            {
                mTMTextBlock_num1.SetColor("FF0000FF");
            }
            else
            {
                mTMTextBlock_num1.SetColor("7F91A5FF");
            }

            // The counter reads "(used/max)", with both numbers formatted through
            // Global.ToString_Region.
            mTMTextBlock_num1.text = "(" + AldaRix.GameFramework.Global.ToString_Region(ChatModule.GetEmojiStrLength(text)) + "/" + AldaRix.GameFramework.Global.ToString_Region(HuDongAnimModule.MaxLen) + ")";
        }

        /// <summary>
        /// Same steps as OnTextChange1, applied to the second box and its counter, except that the
        /// counter numbers are not passed through ToString_Region.
        /// </summary>
        private void OnTextChange2(string text)
        {
            int Length = ChatModule.GetEmojiStrLength(text);
            if (Length > HuDongAnimModule.MaxLen)
            {
                int excess = Length - HuDongAnimModule.MaxLen;
                text = text.Remove(HuDongAnimModule.MaxLen, excess);
                Super.HintMainText("SceneAction996");
            }
            int tempI = text.LastIndexOf('[');
            if (tempI != -1)
            {
                if (text.Substring(tempI).IndexOf(']') == -1)
                {
                    text = text.Substring(0, tempI);
                }
            }
            mMultiLineEditableText_2.text = text;
            if (ChatModule.GetEmojiStrLength(text) >= 20)
            {
                mTMTextBlock_num2.SetColor("FF0000FF");
            }
            else
            {
                mTMTextBlock_num2.SetColor("7F91A5FF");
            }
            mTMTextBlock_num2.text = "(" + ChatModule.GetEmojiStrLength(text) + "/" + HuDongAnimModule.MaxLen + ")";
        }
        /// <summary>
        /// Appends the event's first parameter, cast to string, to the box chosen by curEditText.
        /// Events whose parameter array is null or empty are ignored.
        /// </summary>
        public void HandleCharAddGoods(EventObject objEvent)
        {
            DefaultEventObject defaultEventObject = objEvent as DefaultEventObject;
            if (defaultEventObject.Param != null && defaultEventObject.Param.Length > 0)
            {
                string sText = (string)defaultEventObject.Param[0];
                if (curEditText == 1)
                {
                    mMultiLineEditableText_1.text = mMultiLineEditableText_1.text + sText;
                }
                else if (curEditText == 2)
                {
                    mMultiLineEditableText_2.text = mMultiLineEditableText_2.text + sText;
                }
            }
        }

    }
}
