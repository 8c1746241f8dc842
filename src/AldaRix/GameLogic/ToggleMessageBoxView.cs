/*
 * Shows one ToggleMessageBoxData in the shared MessageBox prefab, with up to three button slots, a
 * title and a never-show-again toggle. Data arrives as the first open parameter or later through
 * the AddToggleMessageBoxMessage event, and SetUIData fills the slots from the data's parallel
 * arrays. A button click runs the action stored at the same slot and records a suppression in
 * ToggleMessageBoxModule when the toggle is checked. It then removes the data from the module and
 * closes. OnUpdate closes the window at the data's deadline and refreshes a countdown button whose
 * text holds a {0} placeholder.
 */
using PELLAREX;
using AldaRix.GameFramework;
using ZalbeRia;
using Server.Data;
using System;
namespace AldaRix.GameLogic
{
    public class ToggleMessageBoxView : UIView
    {
        public RichTextBlock mTitleText;

        public Toggle m_Toggle;
        public TMRichTextBlock m_ToggleText;

        public CanvasPanel[] ButtonCanvasPanel;
        public TMButton[] buttonEvent;
        public TextBlock[] ButtonText;
        public TMImage[] ItemImage;
        public TextBlock[] ItemValueTextBlock;


        /// <summary>
        /// 是否需要update
        /// </summary>
        public bool isNeedUpdate = false;

        public ToggleMessageBoxModule module;
        /// <summary>
        /// 外部 传入 数据
        /// </summary>
        public ToggleMessageBoxData data;

        protected internal override void OnOpen(params object[] parameters)
        {
            base.OnOpen(parameters);
            mMainWindow = LoadUI("/Game/UI/CommonUI/MessageBox");
            AddToViewport();
            InitComopent();

            module = ToggleMessageBoxModule.Instance;
            RegisterUIEvent(EventType.AddToggleMessageBoxMessage, onAddHintMessageEvent);
            // With no parameters, the window stays open and empty until an event delivers data.
            if (parameters != null && parameters.Length > 0)
            {
                var initData = parameters[0] as ToggleMessageBoxData;
                if (initData != null)
                {
                     SetUIData(initData);
                }
                else {
                    Debug.LogError("打开 UI失败 ToggleMessageBoxView  外部传入的数据是空的,强制关掉此UI");
                    CloseWindow();
                }
            }
        }

        public void InitComopent()
        {
            mTitleText = mMainWindow.GetWidgetByName("ContentRichTextBlock") as RichTextBlock;
            mTitleText.SetVisibility(true, false);

            // Widget names take suffixes 0 to 2, one per button slot.
            int maxBtnNum = 3;
            #region 按钮相关
            ButtonCanvasPanel = new CanvasPanel[maxBtnNum];
            for (int i = 0; i < ButtonCanvasPanel.Length; i++)
            {
                ButtonCanvasPanel[i] = mMainWindow.GetWidgetByName("ButtonCanvasPanel" + i) as CanvasPanel;
                // Every slot starts hidden; SetButtonIsShow reveals only the slots the data uses.
                ButtonCanvasPanel[i].SetVisibility(false, false);
            }
            buttonEvent = new TMButton[maxBtnNum];
            for (int i = 0; i < buttonEvent.Length; i++)
            {
                buttonEvent[i] = mMainWindow.GetWidgetByName("Button" + i) as TMButton;
                buttonEvent[i].OnClickObject = OnClickBtn;
            }
            ButtonText = new TextBlock[maxBtnNum];
            for (int i = 0; i < ButtonText.Length; i++)
            {

                ButtonText[i] = mMainWindow.GetWidgetByName("ButtonText" + i) as TextBlock;
                ButtonText[i].SetVisibility(true, false);
            }
            ItemImage = new TMImage[maxBtnNum];
            for (int i = 0; i < ItemImage.Length; i++)
            {
                ItemImage[i] = mMainWindow.GetWidgetByName("ItemImage" + i) as TMImage;
                ItemImage[i].SetVisibility(false, false);
            }
            ItemValueTextBlock = new TextBlock[maxBtnNum];
            for (int i = 0; i < ItemValueTextBlock.Length; i++)
            {
                ItemValueTextBlock[i] = mMainWindow.GetWidgetByName("ItemValueTextBlock" + i) as TextBlock;
                ItemValueTextBlock[i].SetVisibility(false, false);
            }
            #endregion
            var storeCostCanvasPanel = mMainWindow.GetWidgetByName("StoreCostCanvasPanel") as CanvasPanel;
            storeCostCanvasPanel.SetVisibility(true, false);
            var contentRichTextBlock = mMainWindow.GetWidgetByName("RichTextBlock_StoreContent") as RichTextBlock;
            contentRichTextBlock.SetVisibility(false, false);

            var goldConsumeHorizontalBox = mMainWindow.GetWidgetByName("costHorizontalBox") as HorizontalBox;
            if(goldConsumeHorizontalBox != null)
            goldConsumeHorizontalBox.SetVisibility(false, false);

            m_Toggle = mMainWindow.GetWidgetByName("TMToggle_NeverShowAgain") as Toggle;
            m_Toggle.SetVisibility(true, false);

            // The handler is empty; the toggle state is read only through isChecked when a button
            // is clicked.
            m_Toggle.OnCheckStateChanged = (owner, isEnable) => {
            };
            m_ToggleText = mMainWindow.GetWidgetByName("TextBlock_6") as TMRichTextBlock;
            m_ToggleText.SetVisibility(true, false);
        }
        public override bool LockScreenIsRunUpdate()
        {
            return true;
        }


        public void SetButtonIsShow(int index, bool isShow, string btnText, ToggleMessageBoxBtnEventType eventType)
        {
            SetButtonIsShow(index, isShow, btnText, eventType, 0, 0);
        }
        public void SetButtonIsShow(int index, bool isShow, string btnText, ToggleMessageBoxBtnEventType eventType, int moneyType, int moneyValue)
        {
            // Out-of-range indices are ignored, which caps the visible buttons at the three
            // created in InitComopent.
            if (index < 0 || index >= ButtonCanvasPanel.Length) return;
            ButtonCanvasPanel[index].SetVisibility(isShow, false);
            if (isShow) {
                // A text containing {0} marks this slot as the countdown button, and if several
                // do, the last one set wins; OnUpdate later formats it with the remaining seconds.
                if (btnText.Contains("{0}"))
                {
                    showTimerBtnIndex = index;
                    formatBtnStr = btnText;
                }
                ButtonText[index].text = btnText;
                Global.SetParams(buttonEvent[index], (int)eventType);//记录自己的类型

                // The money icon and value appear only for a positive moneyType; the four-argument
                // overload passes 0, so SetUIData never shows them.
                bool needShowMoneyUI = (moneyType > 0);
                ItemImage[index].SetVisibility(needShowMoneyUI, false);
                ItemValueTextBlock[index].SetVisibility(needShowMoneyUI, false);
                if (needShowMoneyUI)
                {
                    ItemValueTextBlock[index].text = string.Format("{0}",Global.ToString_Region(moneyValue));
                }
            }
        }

        public void OnClickBtn(object obj)
        {
            TMButton owner = obj as TMButton;
            if (owner == null) return;
            for (int i = 0; i < buttonEvent.Length; i++)
            {
                if (buttonEvent[i] == owner)
                {
                    int btnEventTypeInt = Global.GetParams<int>(owner);
                    ToggleMessageBoxBtnEventType eventType = (ToggleMessageBoxBtnEventType)btnEventTypeInt;
                    // The action is chosen by the clicked slot's position in actEvent, not by its
                    // event type.
                    if (data.actEvent != null && i < data.actEvent.Length && data.actEvent[i] != null) {
                        Global.SafeRunAction(data.actEvent[i]);
                    }
                   
                    // Only AutoRunAction and NoShow messages honour the toggle; when it is
                    // checked, the type is suppressed for ignoreTime seconds through the module.
                    if (data != null && m_Toggle.isChecked && ( data.toggleEvent == ToggleMessageBoxToggleEvent.AutoRunAction || data.toggleEvent == ToggleMessageBoxToggleEvent.NoShow))
                    {
                        module.AddNoShowTick((int)data.messageType, data.ignoreTime);
                    }
                    // Removing the data from the module stops its Update from also running the
                    // close action for a message the player already answered.
                    module.RemoveData(data);
                    CloseWindow();
                    return;
                }
            }
        }
        public void SetUIData(ToggleMessageBoxData data) {
            this.data = data;
            showTimerBtnIndex = -1;
            formatBtnStr = null;
            // Countdown state is reset before validation, so invalid data is stored but leaves the
            // widgets and isNeedUpdate unchanged. Valid means a non-empty btnText with a
            // btnEventType of the same length.
            if (data == null || data.btnText == null || data.btnText.Length == 0 || data.btnEventType == null || data.btnText.Length != data.btnEventType.Length) return;

            int allLen = data.btnText.Length;
            // Example: btnText {refuse, agree} with matching event types reveals slots 0 and 1 and
            // leaves slot 2 as it was.
            for (int i = 0; i < allLen; ++i) {
                SetButtonIsShow(i, true, data.btnText[i], data.btnEventType[i]);
            }
            mTitleText.text = data.title;
            m_Toggle.SetVisibility(data.IsShowToggle, false);
            m_Toggle.isChecked = data.IsSelectToggle;
            m_ToggleText.text = data.toggleText;

            isNeedUpdate = true;//-------------------定时触发关闭狗子-------------------
        }
        /// <summary>
        /// 定时到了自动触发 关闭此窗口需要的 狗子
        /// </summary>
        public void runCloseCommonLogic() {
           
        }
        public void onAddHintMessageEvent(EventObject objEvent)
        {
            DefaultEventObject eventObj = objEvent as DefaultEventObject;
            if (eventObj.Param != null && eventObj.Param.Length > 0)
            {
                // A newer message replaces the one on screen rather than waiting behind it.
                var data = eventObj.Param[0] as ToggleMessageBoxData;
                if(data!=null)
                SetUIData(data);
            }
        }

        protected override void OnUpdate()
        {
            if (isNeedUpdate == false) return;
            // Closing here runs no action; ToggleMessageBoxModule.Update runs the close action for
            // the same deadline if the data is still in its list.
            if (Time.milliseconds >=data.CloseMilliseconds)
            {
                isNeedUpdate = false;
                CloseWindow();
                return;
            }

            if (showTimerBtnIndex>=0) {
                // For formatBtnStr "Agree({0})" with 7 seconds left, the button reads "Agree(7)",
                // refreshed on each update.
                ButtonText[showTimerBtnIndex].text = string.Format(formatBtnStr, data.GetRemainingTime());
            }
        }

        protected override void OnClose()
        {
            base.OnClose();
            // Clearing data and isNeedUpdate stops OnUpdate from reading a stale deadline after
            // close.
            isNeedUpdate = false;
            module = null;
            data = null;
        }
        /// <summary>
        /// -1 means no button shows a countdown.
        /// </summary>
        public int showTimerBtnIndex = -1;
        public string formatBtnStr;
    }
}
