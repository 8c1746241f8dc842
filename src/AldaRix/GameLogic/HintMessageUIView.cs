/*
 * Shows one hint dialog at a time and drives it from a HintMessageData. OnOpen loads the panel,
 * caches its widgets and fills them from the data passed in, and later AddHintMessage events can
 * swap in a new message. Choosing yes or no runs that message's action and may record a no-show
 * period for its type. It then removes the message from HintMessageModule, closes the window and
 * asks the module for the next message. While a message is set, OnUpdate fades the progress bar
 * for the default choice and closes the window once the close time passes. The module and data
 * fields are shared by these callbacks and reset in OnClose.
 */
using ProtoBuf;
using AldaRix.GameFramework;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class HintMessageUIView : UIView
    {
        public PELLAREX.TMImage m_TMImageIcon;
        public PELLAREX.TMRichTextBlock mTitleText;
        public PELLAREX.TMRichTextBlock mDestText;
        public PELLAREX.Toggle m_Toggle;
        public PELLAREX.TextBlock m_SmaillText;
        public PELLAREX.TMImage m_ImageYes;
        public PELLAREX.TMImage m_ImageNo;
        public PELLAREX.TMImage m_NoTipImage;
        public PELLAREX.TMImage m_TMImage_ProgressBar_yes;
        public PELLAREX.TMImage m_TMImage_ProgressBar_no;

        public PELLAREX.TMImage mCurrenProgress;

        /// <summary>
        /// Set by SetUIData and cleared on timeout or close; OnUpdate reads data only while this is
        /// true, so it must never be true without data.
        /// </summary>
        public bool isNeedUpdate = false;

        public HintMessageModule module;
        public HintMessageData data;

        protected internal override void OnOpen(params object[] parameters)
        {
            base.OnOpen(parameters);

            // The widgets must exist before SetUIData touches them, so the panel is loaded and
            // InitComopent runs before the parameters are read.
            mMainWindow = LoadUI("/Game/UI/Team/TeamMainUiTiShi", true);
            AddToViewport();

            InitComopent();

            module = HintMessageModule.Instance;
            RegisterUIEvent(EventType.AddHintMessage, onAddHintMessageEvent);
            // With no parameters the window stays open and empty and never times out; a first
            // parameter that is not a HintMessageData closes it at once.
            if (parameters != null && parameters.Length > 0)
            {
                HintMessageData _data = parameters[0] as HintMessageData;
                if (_data != null)
                {
                    SetUIData(_data);
                }
                else
                {
                    ZalbeRia.Debug.LogError("打开 UI失败 HintMessageUIView  外部传入的数据是空的,强制关掉此UI");
                    CloseWindow();
                }
            }
           
        }

        public void InitComopent()
        {
            m_TMImageIcon = mMainWindow.GetWidgetByName("TMImage_LeiXing") as PELLAREX.TMImage;
            mTitleText = mMainWindow.GetWidgetByName("TMRichTextBlock_1") as PELLAREX.TMRichTextBlock;
            mDestText = mMainWindow.GetWidgetByName("TMRichTextBlock_2") as PELLAREX.TMRichTextBlock;
            m_Toggle = mMainWindow.GetWidgetByName("_SelectAll") as PELLAREX.Toggle;
            // The toggle writes straight into whichever message is current, so the choice travels
            // with the data and is read back in runCloseCommonLogic.
            m_Toggle.OnCheckStateChanged = (owner, isEnable) =>
            {
                if (data != null)
                {
                    data.IsSelectToggle = isEnable;
                }
            };
            m_NoTipImage = mMainWindow.GetWidgetByName("TMImage_Di2") as PELLAREX.TMImage;
            m_SmaillText = mMainWindow.GetWidgetByName("et_ronglian") as PELLAREX.TextBlock;
            m_ImageYes = mMainWindow.GetWidgetByName("TMImage_yes") as PELLAREX.TMImage;
            m_ImageNo = mMainWindow.GetWidgetByName("TMImage_no") as PELLAREX.TMImage;

            m_TMImage_ProgressBar_yes = mMainWindow.GetWidgetByName("TMImage_ProgressBar_yes") as PELLAREX.TMImage;
            // Both bars start invisible; SetUIData picks one, and only that one is faded by
            // OnUpdate.
            m_TMImage_ProgressBar_yes.SetMaterialProperty("Alpha", 0f);

            m_TMImage_ProgressBar_no = mMainWindow.GetWidgetByName("TMImage_ProgressBar_no") as PELLAREX.TMImage;
            m_TMImage_ProgressBar_no.SetMaterialProperty("Alpha", 0f);
        }

        public override bool LockScreenIsRunUpdate()
        {
            return true;
        }

        public void SetUIData(HintMessageData data)
        {
            this.data = data;
            if (data == null)
            {
                return;
            }

            // The default choice decides which bar shows the countdown: defaultSelectNo true uses
            // the no bar, false uses the yes bar.
            bool isDefalutNO = data == null ? true : data.defaultSelectNo;
            mCurrenProgress = isDefalutNO ? m_TMImage_ProgressBar_no : m_TMImage_ProgressBar_yes;

            m_TMImageIcon.SetSprite("/Game/UI/Atlas/0_20/Team/Frames/ZuDui_zhuyemian_tishi_qizi_png");
            mTitleText.text = data.title;
            mDestText.text = data.dest;
            m_Toggle.isChecked = data.IsSelectToggle;
            m_Toggle.SetVisibility(data.IsShowToggle);
            m_SmaillText.text = data.smallText;

            // The handlers capture this call's data; a later SetUIData replaces them, so an older
            // message's actions can no longer fire.
            m_ImageYes.OnClick = (widget) =>
            {
                Global.SafeRunAction(data.actYes);
                runCloseCommonLogic();
            };
            m_ImageNo.OnClick = (widget) =>
            {
                Global.SafeRunAction(data.actNo);
                runCloseCommonLogic();
            };

            isNeedUpdate = true;
        }

        public void runCloseCommonLogic()
        {
            if (module == null)
            {
                return;
            }
            // Held in a local because OnClose sets module to null; the local keeps ShowNextMessage
            // reachable after CloseWindow.
            HintMessageModule _module = module;          
            if (data != null && data.IsSelectToggle)
            {
                // A ticked box asks the module to suppress this message type for data.ignoreTime.
                _module.AddNoShowTick((int)data.messageType, data.ignoreTime);
            }
            _module.RemoveData(data);
            CloseWindow();
            // Called last, after the current message has been removed and the window closed.
            _module.ShowNextMessage();
        }

        public void onAddHintMessageEvent(EventObject objEvent)
        {
            DefaultEventObject _objEvent = objEvent as DefaultEventObject;
            // Param[0] is the new message and Param[1] a force flag; events with fewer than two
            // params are ignored.
            if (_objEvent.Param != null && _objEvent.Param.Length > 1)
            {
                HintMessageData _data = _objEvent.Param[0] as HintMessageData;
                bool isForce = (bool)_objEvent.Param[1];
                if (_data != null)
                {
                    // Example: while type 3 is showing, a non-forced type 3 replaces it and a
                    // non-forced type 5 is dropped; a forced message, or any message when no data
                    // is set, always replaces.
                    if (!isForce && data != null)
                    {//如果当前显示已经是此类型了，直接替换了，非强制状态
                        if (_data.messageType == data.messageType)
                        {
                            SetUIData(_data);
                        }
                        return;
                    }
                    SetUIData(_data);
                }
            }
        }

        protected override void OnUpdate()
        {
            if (!isNeedUpdate)
            {
                return;
            }
            // On timeout the window closes without running either action, without removing the
            // data from the module and without showing the next message.
            if (ZalbeRia.Time.milliseconds >= data.CloseMilliseconds)
            {
                //时间能了
                isNeedUpdate = false;
                CloseWindow();
                return;
            }
            // The returned progress is used directly as the bar's alpha.
            float f = data.GetTimeProgress();

            if (mCurrenProgress != null)
            {
                mCurrenProgress.SetMaterialProperty("Alpha", f);
            }
        }

        protected override void OnClose()
        {
            base.OnClose();
            isNeedUpdate = false;
            module = null;
            data = null;
        }
    }
}
