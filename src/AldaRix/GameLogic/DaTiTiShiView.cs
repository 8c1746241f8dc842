/*
 * Shows a countdown popup before a chat event starts. It takes a start timestamp as its first open
 * parameter, and closes at once if none is given. Each update shows the remaining time from
 * ChatModule. When local time passes the start, or when the player confirms, it closes and opens
 * the chat panel with the faction channel preselected.
 */
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class DaTiTiShiView : UIView
    {
        public TMTextBlock mTMTextBlock_1 = null;
        public TMButton mBtn_QueDing = null;
        public TextBlock mTextBlock_0 = null;
        public TMButton mBtn_Close = null;

        //开始倒计时的时间
        public long BeginTime = 0;

        /// <summary>
        /// paras[0] must be a boxed long; a boxed int would throw InvalidCastException on the cast
        /// below.
        /// </summary>
        protected internal override void OnOpen(params object[] paras)
        {
            mMainWindow = LoadUI(GetUIPath(), true);
            AddToViewport();

            mTMTextBlock_1 = this.mMainWindow.GetWidgetByName("_TMTextBlock_1") as TMTextBlock;
            mBtn_QueDing = this.mMainWindow.GetWidgetByName("_Btn_QueDing") as TMButton;
            mTextBlock_0 = this.mMainWindow.GetWidgetByName("_TextBlock_0") as TextBlock;
            mBtn_Close = this.mMainWindow.GetWidgetByName("_Btn_Close") as TMButton;

            // Widgets are bound before this check, but without a start time the window closes
            // right away.
            if (paras == null || paras.Length == 0)
            {
                this.CloseWindow();
                return;
            }

            this.BeginTime = (long)paras[0];

            //如果点击确认的话，那么就是直接打开聊天界面，然后显示 公会消息，仅仅是此次
            mBtn_QueDing.OnClick = ()=>
            {
                UIViewManager.Instance.CloseWindow(UIViewID.Chat_DatiReady);
                // The channel is set before the chat panel opens, so the panel can start on the
                // faction channel.
                ChatModule.Instance.SaveOldENUM_ChatChannel = ENUM_ChatChannel.Faction;
                UIViewManager.Instance.OpenWindow(UIViewID.ChatPanal, true);
                
            };
            mBtn_Close.OnClick = () => { UIViewManager.Instance.CloseWindow(UIViewID.Chat_DatiReady); };
        }

        /// <summary>
        /// Answers true to the framework's lock-screen update query; the countdown below depends on
        /// updates continuing.
        /// </summary>
        public override bool LockScreenIsRunUpdate()
        {
            return true;
        }

        public override string GetUIPath()
        {
            return "/Game/UI/Chat/DaTiTiShi";
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();

            //显示剩余多少时间，那么就每次都要刷新这个界面的时间，
            //然后时间如果到了，那么直接打开聊天界面

            //显示的时间字符串
            Global.SetText(mTMTextBlock_1, ChatModule.GetRemainSec(this.BeginTime));

            // Same steps as confirming: once the start time has passed, the popup closes and chat
            // opens on the faction channel.
            if (TimeManager.GetCorrectLocalTime() > this.BeginTime)
            {
                UIViewManager.Instance.CloseWindow(UIViewID.Chat_DatiReady);
                ChatModule.Instance.SaveOldENUM_ChatChannel = ENUM_ChatChannel.Faction;
                UIViewManager.Instance.OpenWindow(UIViewID.ChatPanal, true);
            }
        }
    }
}
