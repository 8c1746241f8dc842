/*
 * Builds one chat preview line from the PreviewItem prefab, showing the channel label, the speaker
 * and a shortened copy of the message. Both buttons open the chat window. BeginShow subscribes to
 * NameChange so the player's own lines can be rebuilt with the new role name. BeginDisapper plays
 * the Out animation, and after 0.3 s RealDisapper destroys the widget and unsubscribes.
 * SetAtMessage switches the same widget to its @ layout, and InitImage registers images found in
 * the raw content.
 */
using System.Collections.Generic;
using System.Text;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;
using Server.Data;
using System;

namespace AldaRix.GameLogic
{
    public class PreviewItem
    {
        #region 属性
        public ChatModule mLogic;
        public TMRichTextBlock mRichText_Message;
        public TextBlock mChannelName;
        public TMImage mTMImg_Channel_Icon;
        public TMButton mTMButton_Click;
        public TextBlock mText_Channel;
        public TextBlock mText_AT;
        public CanvasPanel mCanvas_AT;
        public CanvasPanel mCanvasPanelNor;
        public TMButton mTMBtn_NewUp;
        public TMRichTextBlock mTMTextBlock_Name;
        public CanvasPanel CanvasPanelYunYin;
        /// <summary>
        /// Raw chatMsg.Content, kept even for red-packet messages whose shown text is LuckyText;
        /// InitImage and OnLeaderNameChange work from it.
        /// </summary>
        public string mStr;
        public bool IsSelf;

        private string hh;//小喇叭或世界
        public PrefabWidget mPreviewItem;
        public PrefabWidget PrefabWidget_PreviewItem
        {
            get
            {
                return mPreviewItem;
            }

            set
            {
                mPreviewItem = value;
            }
        }

        // 预览信息
        public ChatMsg mchatMsg = null;
        // 消失定时
        public DispatcherTimer _Timer = null;
        #endregion

        public PreviewItem(ENUM_ChatChannel eChannelType, ChatMsg chatMsg = null, bool mIsMainUI = true)
        {
            mchatMsg = chatMsg;

            mLogic = ModuleManager.Instance.GetUILogic<ChatModule>();

            mPreviewItem = PrefabWidget.LoadUI("/Game/UI/Chat/PreviewItem", false, false);

            mTMTextBlock_Name = mPreviewItem.GetWidgetByName("_TMTextBlock_Name") as TMRichTextBlock;
            mRichText_Message = mPreviewItem.GetWidgetByName("_RichText_Message") as TMRichTextBlock;
            CanvasPanelYunYin = mPreviewItem.GetWidgetByName("CanvasPanelYunYin") as CanvasPanel;
            mChannelName = mPreviewItem.GetWidgetByName("_ChannelName") as TextBlock;
            mTMButton_Click = mPreviewItem.GetWidgetByName("_TMButton_Click") as TMButton;
            mTMImg_Channel_Icon = mPreviewItem.GetWidgetByName("_TMImg_Channel_Icon") as TMImage;
            mText_Channel = mPreviewItem.GetWidgetByName("_Text_Channel") as TextBlock;
            mText_AT = mPreviewItem.GetWidgetByName("_Text_AT") as TextBlock;
            mCanvas_AT = mPreviewItem.GetWidgetByName("_Canvas_AT") as CanvasPanel;
            mCanvasPanelNor = mPreviewItem.GetWidgetByName("_CanvasPanelNor") as CanvasPanel;
            mTMBtn_NewUp = mPreviewItem.GetWidgetByName("_TMBtn_NewUp") as TMButton;

            // Both buttons behave alike. Nothing happens while CurrentIsTransferScene returns
            // true; otherwise the main UI opens ChatPanal and any other host opens ChatPanalDialog
            // on the Faction channel.
            mTMButton_Click.OnClick = delegate()
            {
                if (TransferCareerModuleHotfixGameInterface.CurrentIsTransferScene(true))
                {
                    return;
                }

                if (mIsMainUI)
                {
                    UIViewManager.Instance.OpenWindow(UIViewID.ChatPanal, true);
                }
                else
                {
                    UIViewManager.Instance.OpenWindow(UIViewID.ChatPanalDialog, true, ENUM_ChatChannel.Faction, false);
                }
            };

            mTMBtn_NewUp.OnClick = delegate()
            {
                if (TransferCareerModuleHotfixGameInterface.CurrentIsTransferScene(true))
                {
                    return;
                }

                if (mIsMainUI)
                {
                    UIViewManager.Instance.OpenWindow(UIViewID.ChatPanal, true);
                }
                else
                {
                    UIViewManager.Instance.OpenWindow(UIViewID.ChatPanalDialog, true, ENUM_ChatChannel.Faction, false);
                }
            };

            // Without a message only the buttons are wired; the texts, icon and link handler stay
            // as the prefab left them.
            if (chatMsg == null)
                return;
            mCanvasPanelNor.SetVisibility(true, false, false);
            mCanvas_AT.SetVisibility(false, false, false);

            string speakerName = chatMsg.sSpeakerName;
            string st = chatMsg.Content;
            if (chatMsg.msgState == ChatMsgState.HongBao)
                st = chatMsg.LuckyText;

            string showStr = st;

            IsSelf = chatMsg.bIsSelf;

            // The limit comes from config: ChatPreviewNum, or XitongPreviewNum for the System
            // channel. Length is measured on the raw string. "..." is added only if
            // GetClearLengthText returned something different, as it may for a 30-character
            // message against a limit of 20.
            int endn = UnifiedConfig.SpecialPara.GetIntData("ChatPreviewNum");

            if (eChannelType == ENUM_ChatChannel.System)
            {
                endn = UnifiedConfig.SpecialPara.GetIntData("XitongPreviewNum");
            }

            if (st != null && st.Length > endn)
            {
                showStr = ChatModule.GetClearLengthText(st, endn);
                if (showStr != st)
                {
                    showStr += "...";
                }
            }

            mStr = chatMsg.Content;

            // hh prefixes both texts: the ZhanQuLabaText label for ZhanQuTrumpet and STR_101864
            // for every other channel.
            hh = eChannelType == ENUM_ChatChannel.ZhanQuTrumpet ? Global.GetLang("ZhanQuLabaText") : Global.GetLang("STR_101864");

            mTMTextBlock_Name.text = new StringBuilder("<Alpha>").Append(hh).Append("</>").Append("<Alpha>").Append(speakerName).Append("</>").ToString();

            CanvasPanelYunYin.Visibility = chatMsg.bIsVoice ? UIVisibility.SelfHitTestInvisible : UIVisibility.Hidden;

            // Six spaces follow the speaker name for voice messages, the same case in which
            // CanvasPanelYunYin is shown.
            StringBuilder msg
                = new StringBuilder("<Alpha>")
                .Append(hh).Append("</>")
                .Append("<AttName>").Append(speakerName).Append("</>")
                .Append(chatMsg.bIsVoice ? "      " : "")
                .Append(": ")
                .Append(showStr);

            // System messages drop the speaker name and the colon.
            if (eChannelType == ENUM_ChatChannel.System)
            {
                msg = new StringBuilder("<Alpha>")
                .Append(hh).Append("</>")
                .Append(showStr);
            }

            mRichText_Message.text = msg.ToString();

            mChannelName.text = mLogic.GetChatChannelNameText(eChannelType, true);
            mChannelName.SetColor(mLogic.GetChatChannelNameTextColor(eChannelType));
            // The channel name is filled and coloured but hidden; the icon below is what is
            // displayed.
            mChannelName.Visibility = UIVisibility.Hidden;

            mTMImg_Channel_Icon.SetSprite(mLogic.GetChatChannelImage(eChannelType), false, false, 1);
            mTMImg_Channel_Icon.Visibility = UIVisibility.HitTestInvisible;

            // The ZhanQuTrumpet icon is drawn 81 wide instead of 48, both 21 high.
            if (eChannelType == ENUM_ChatChannel.ZhanQuTrumpet)
            {
                mTMImg_Channel_Icon.ImageSize = new Vector2(81, 21);
            }
            else
            {
                mTMImg_Channel_Icon.ImageSize = new Vector2(48, 21);
            }

            // The handler reads mchatMsg when clicked, so after SetAtMessage links resolve against
            // the newer message.
            mRichText_Message.OnTextClick = delegate(string Link)
            {
                ChatModule.onLinkClicked(Link, mchatMsg);
            };
        }

        #region 公共函数
        public void BeginShow()
        {
            UIEventCenter.Instance.RegisterObserver(EventType.NameChange, OnLeaderNameChange);
        }

        public void BeginDisapper()
        {
            // Destruction waits 0.3 s on a timer while the Out animation plays.
            PrefabWidget_PreviewItem.PlayUMGAnimationByName("Out", 0.0f, 1, 0, 1.0f, false);

            _Timer = new DispatcherTimer("Disapper");
            _Timer.IntervalSeconds = 0.3f;
            _Timer.Tick = Disapper;
            _Timer.Start();
        }

        /// <summary>
        /// Timer callback: it drops the timer first, so RealDisapper skips its own timer cleanup.
        /// </summary>
        public void Disapper(object sender, EventArgs e)
        {
            _Timer.Dispose();
            _Timer.Tick = null;
            _Timer = null;

            RealDisapper();
        }

        /// <summary>
        /// Can also be called directly. It cancels a pending disappear timer and destroys the
        /// widget at most once, thanks to the null check. It unsubscribes from NameChange on every
        /// call.
        /// </summary>
        public void RealDisapper()
        {
            if (_Timer != null)
            {
                _Timer.Dispose();
                _Timer.Tick = null;
                _Timer = null;
            }

            if (PrefabWidget_PreviewItem != null)
            {
                PrefabWidget_PreviewItem.RemoveFromViewport();
                PrefabWidget_PreviewItem.Destroy();
                PrefabWidget_PreviewItem = null;
            }
            UIEventCenter.Instance.UnRegisterObserver(EventType.NameChange, OnLeaderNameChange);
        }

        #endregion

        #region 公共消息
        public void SetAtMessage(ChatMsg chatMsg)
        {
            // mchatMsg is replaced even when the settings below stop the rest, so link clicks use
            // this message either way.
            mchatMsg = chatMsg;
            //如果设置主聊天开关为false 或者设置@开关为false则不处理   
            if (!mLogic.GetboolSetting(chatMsg.eChatType, ChatConfigOperate.MainChannel)
                || !mLogic.GetboolSetting(chatMsg.eChatType, ChatConfigOperate.TargetMessageNotify))
                return;

            // The whole item is made visible and the normal layout is swapped for the @ layout,
            // which names the message's channel in that channel's colour.
            PrefabWidget_PreviewItem.SetVisibility(true, false, false);
            mCanvasPanelNor.SetVisibility(false, false, false);
            mCanvas_AT.SetVisibility(true, false, false);

            mText_Channel.text = mLogic.GetChatChannelNameText(chatMsg.eChatType, true);
            mText_Channel.SetColor(mLogic.GetChatChannelNameTextColor(chatMsg.eChatType));
        }
        #endregion

        #region 公共方法
        public void InitImage()
        {
            // Image placeholders are named imageid0, imageid1 and so on, in the order the parsed
            // list returns them.
            List<string> list = ChatModule.ParseImagePathList(mStr);
            for (int i = 0; i < list.Count; i++)
            {
                mRichText_Message.AddImage(string.Format("imageid{0}", i), list[i]);
            }
        }
        #endregion

        #region  监听名字变化
        public void OnLeaderNameChange(EventObject eventObj)
        {
            Debug.LogError(string.Format("IsSelf {0}", IsSelf));
            // Only the player's own lines are rebuilt, using the current role name. Unlike the
            // constructor, it always uses ChatPreviewNum, puts the name in AttName in both texts
            // and adds no voice spacing.
            if (IsSelf)
            {
                string st = mStr;
                string showStr = st;

                int endn = UnifiedConfig.SpecialPara.GetIntData("ChatPreviewNum");

                if (st != null && st.Length > endn)
                {
                    showStr = ChatModule.GetClearLengthText(st, endn);
                    if (showStr != st)
                    {
                        showStr += "...";
                    }
                }

                mTMTextBlock_Name.text = new StringBuilder("<Alpha>").Append(hh).Append("</>").Append("<AttName>").Append(Global.Data.roleData.RoleName).Append("</>").ToString();

                StringBuilder msg = new StringBuilder("<Alpha>").Append(hh).Append("</>").Append("<AttName>").Append(Global.Data.roleData.RoleName).Append("</>").Append(": ").Append(showStr);

                mRichText_Message.text = msg.ToString();
            }
        }
        #endregion
    }
}
