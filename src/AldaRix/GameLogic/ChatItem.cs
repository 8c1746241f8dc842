/*
 * Builds and drives the widget for one chat message row, picking a prefab and filling it from a
 * ChatMsg. The constructor calls initChatItem, which uses a single-text system layout for system
 * and server-generated messages. For all other messages it loads a self or other layout and runs
 * initChatItem0 through initChatItem6 in order: bind widgets, add badges, fill text or voice, wire
 * handlers, build the avatar, then override special speakers. Later calls such as BeginPlay,
 * Playing, StopPlay, RefreshState and RefreshHeadInfo work on the widgets bound in that sequence.
 * IsPlaying and ContentMsgtext are state shared between the handlers and those calls.
 */
using PELLAREX;
using ZalbeRia;
using System;
using System.Collections.Generic;
using Server;
using Server.Data;
using AldaRix.GameFramework;
using AldaRix.SDKManagement;

namespace AldaRix.GameLogic
{
    public partial class ChatItem
    {
        /// <summary>
        /// Chat module fetched from ModuleManager in initChatItem; it is used for channel names,
        /// colours, icons and time strings.
        /// </summary>
        public ChatModule mLogic;
        /// <summary>
        /// Bubble background button; it takes press events for the time display and can be given a
        /// bubble skin texture.
        /// </summary>
        public TMButton m_ClickEvent;
        public TMRichTextBlock mText_Msg;//聊天内容
        /// <summary>
        /// Holds translated text, and stays hidden until a translation request succeeds.
        /// </summary>
        public TMRichTextBlock mText_Msg_Translate;//翻译内容
        public PrefabWidget mTouXiang;   //头像预制体
        public TMTextBlock mTMTextBlock_PinDao;//频道名
        public TMImage mTMImg_Channel_Icon;   //频道学
        public RichTextBlock mText_ChengHao;    //称号
        public TMTextBlock mTMTextBlock_Name;   //人名
        public TMTextBlock mTMTextBlock_FuWuQi;   //服务器
        public TextBlock TextTime;   //文本的时间
        public CanvasPanel mCanvasPanel_ShengYin;//语音
        public TMTextBlock mTMTextTime;//语音时间
        public TMTextBlock mTMText_Text;//语音文本

        public TMImage mTMImage_RedDian;//未收听红点  
        public TMButton TMButton_105;//语音气泡
        /// <summary>
        /// Wraps mChatItem, the root prefab of whichever layout initChatItem loaded.
        /// </summary>
        public PrefabWidget PrefabWidget_ChatItem { get { return mChatItem; } set { mChatItem = value; } }  //总Widget
        public CanvasPanel CanvasPanelEffect;//头像框Widget
        public CanvasPanel mCanvasPanel_HongBao;

        /// <summary>
        /// Content box that is hidden and swapped for mCanvasPanel_HongBao when the message is a
        /// red packet.
        /// </summary>
        public VerticalBox mVerticalBox_210 = null;
        public TMImage JunTuan_Icon;
        public TMTextBlock JT_ChengWei;
        public TMImage ZhiWeiImage;
        public TMImage ZhanMeng_ChengWei;
        public TMTextBlock FanRongDu;
        public CanvasPanel CanvasPanel_137;
        public TMButton mButton_Translate;
        public PrefabWidget mChatItem = null;
        public PrefabWidget mChatYuYin;
        /// <summary>
        /// Channel of the message itself; it also selects the red packet type in OnClickRedPacket.
        /// </summary>
        public ENUM_ChatChannel ChannelType;
        /// <summary>
        /// Message this row shows; link handlers read this field when clicked, so reassigning it
        /// changes their context.
        /// </summary>
        public ChatMsg chatMsg;

        public ChatMsg GetchatMsg()
        {
            return chatMsg;
        }
        /// <summary>
        /// Raw message text; the translate request and image parsing both read it.
        /// </summary>
        public string ContentMsgtext;//内容文本

        /// <summary>
        /// Language passed to the translate request; it falls back to the cached client language
        /// when the caller gives none.
        /// </summary>
        private string mSourceLanguage;//源语言
        // Red Packet
        public TMImage mTMImage_BG;
        /// <summary>
        /// Red packet logo, whose sprite switches between two images depending on whether the
        /// packet was taken.
        /// </summary>
        public TMImage mTMImage_Logo;
        public TextBlock mTextBlockTitle;
        public TextBlock mTextBlockState;
        public TMButton mClickBtn;
        /// <summary>
        /// Set only by RefreshState from the red packet interface; OnClickRedPacket branches on it.
        /// </summary>
        public bool mIsGeted;
        public bool mIsLooked;
        public bool HasTimeUP = false;
        public PrefabWidget PrefabWidgetTimeUp = null;
        /// <summary>
        /// Red packet ID, parsed from the message's strVoiceFileID field when the message is in the
        /// HongBao state.
        /// </summary>
        public long mPacketID;
        public ENUM_ChatChannel eChannelType;
        /// <summary>
        /// Channel context passed by the caller; GeneralChannel makes the channel icon visible and
        /// changes which config row decides the legion logo.
        /// </summary>
        public ENUM_ChatChannel CurENUM_ChatChannel;

        /// <summary>
        /// True from BeginPlay until StopPlay; the voice bubble click uses it to choose between
        /// play and stop.
        /// </summary>
        public bool IsPlaying = false;
        /// <summary>
        /// Avatar controller created in initChatItem5 and reconfigured in initChatItem6, so it is
        /// null in the system layouts.
        /// </summary>
        public TouXiangItem touXiangItem;

        //系统聊天的构造函数
        public ChatItem(ENUM_ChatChannel eChannelType, bool bIsSelf, string name, string Msgtext, long nId, int roleSex, int occupation, int speakIdentity, string SourceLanguage = null, byte[] bytes = null, string locationName = "", ChatMsg chatMsg = null, ENUM_ChatChannel CurENUM_ChatChannel = ENUM_ChatChannel.GeneralChannel, ChatRoleType roleType = ChatRoleType.None)
        {
            // All setup is delegated so the same steps can be rerun on an existing instance
            // through initChatItem.
            initChatItem(eChannelType, bIsSelf, name, Msgtext, nId, roleSex, occupation, speakIdentity, SourceLanguage, bytes, locationName, chatMsg, CurENUM_ChatChannel, roleType);
        }
        public void initChatItem(ENUM_ChatChannel eChannelType, bool bIsSelf, string name, string Msgtext, long nId, int roleSex, int occupation, int speakIdentity, string SourceLanguage = null, byte[] bytes = null, string locationName = "", ChatMsg chatMsg = null, ENUM_ChatChannel CurENUM_ChatChannel = ENUM_ChatChannel.GeneralChannel, ChatRoleType roleType = ChatRoleType.None)
        {
            // Stores both channels first, because the initChatItemN steps read these fields rather
            // than parameters.
            this.eChannelType = eChannelType;
            this.CurENUM_ChatChannel = CurENUM_ChatChannel;
            // The channel icon is shown only when the caller's channel context is GeneralChannel.
            bool ShowChannel = (CurENUM_ChatChannel == ENUM_ChatChannel.GeneralChannel);
            mLogic = ModuleManager.Instance.GetUILogic<ChatModule>();

            ChannelType = eChannelType;
            this.chatMsg = chatMsg;
            // An empty or null SourceLanguage falls back to the cached client language.
            if (string.IsNullOrEmpty(SourceLanguage))
            {
                mSourceLanguage = MultiLangModule.CacheLanguage;
            }
            else
            {
                mSourceLanguage = SourceLanguage;
            }
            // The first four branches all load the Chat_XiTong prefab and bind only the text
            // block, so every other widget field stays null for these rows.
            if (eChannelType == ENUM_ChatChannel.System)
            {
                mChatItem = PrefabWidget.LoadUI("/Game/UI/Chat/Chat_XiTong", false);
                mText_Msg = mChatItem.GetWidgetByName("RichTextBlock_NeiRong") as TMRichTextBlock;
                ContentMsgtext = Msgtext;
                mText_Msg.text = Msgtext;
                // The handler reads this.chatMsg when the link is clicked, not when the handler is
                // created.
                mText_Msg.OnTextClick = delegate (string Link) { ChatModule.onLinkClicked(Link, this.chatMsg); };
                // Each parsed path is registered in order as imageid0, imageid1, and so on; two
                // paths give imageid0 and imageid1.
                List<string> ImagePathList = ChatModule.ParseImagePathList(ContentMsgtext);
                for (int i = 0; i < ImagePathList.Count; i++)
                {
                    mText_Msg.AddImage(string.Format("imageid{0}", i), ImagePathList[i]);
                }

            }
            else if (eChannelType == ENUM_ChatChannel.Team && chatMsg.FromRoleId == 0)
            {
                mChatItem = PrefabWidget.LoadUI("/Game/UI/Chat/Chat_XiTong", false);
                mText_Msg = mChatItem.GetWidgetByName("RichTextBlock_NeiRong") as TMRichTextBlock;
                ContentMsgtext = Msgtext;
                mText_Msg.text = Msgtext;
                mText_Msg.OnTextClick = delegate (string Link) { ChatModule.onLinkClicked(Link, this.chatMsg); };
                List<string> ImagePathList = ChatModule.ParseImagePathList(ContentMsgtext);
                for (int i = 0; i < ImagePathList.Count; i++)
                {
                    mText_Msg.AddImage(string.Format("imageid{0}", i), ImagePathList[i]);
                }
            }
            else if (eChannelType == ENUM_ChatChannel.Faction && chatMsg.IsCallZhanMengMsg)
            {
                mChatItem = PrefabWidget.LoadUI("/Game/UI/Chat/Chat_XiTong", false);
                mText_Msg = mChatItem.GetWidgetByName("RichTextBlock_NeiRong") as TMRichTextBlock;
                ContentMsgtext = Msgtext;
                mText_Msg.text = Msgtext;
                mText_Msg.OnTextClick = delegate (string Link) 
                    { 
                        ChatModule.onLinkClicked(Link, this.chatMsg);
                        UIViewManager.Instance.CloseWindow(UIViewID.ChatPanal);
                    };
                List<string> ImagePathList = ChatModule.ParseImagePathList(ContentMsgtext);
                for (int i = 0; i < ImagePathList.Count; i++)
                {
                    mText_Msg.AddImage(string.Format("imageid{0}", i), ImagePathList[i]);
                }
            }
            else if ((eChannelType == ENUM_ChatChannel.Faction || eChannelType == ENUM_ChatChannel.FactionBox) && chatMsg.FromRoleId < -100L)
            {
                mChatItem = PrefabWidget.LoadUI("/Game/UI/Chat/Chat_XiTong", false);
                mText_Msg = mChatItem.GetWidgetByName("RichTextBlock_NeiRong") as TMRichTextBlock;
                ContentMsgtext = Msgtext;
                mText_Msg.text = Msgtext;
                mText_Msg.OnTextClick = delegate (string Link) { ChatModule.onLinkClicked(Link, this.chatMsg); };
                List<string> ImagePathList = ChatModule.ParseImagePathList(ContentMsgtext);
                for (int i = 0; i < ImagePathList.Count; i++)
                {
                    mText_Msg.AddImage(string.Format("imageid{0}", i), ImagePathList[i]);
                }
            }
            else
            {
                // Order matters: step 0 loads the prefab and binds the fields the others use, step
                // 3 sets the text that step 4's translate handler reads, and step 5 creates
                // touXiangItem, whose callbacks step 6 may replace.
                initChatItem0(bIsSelf, ShowChannel);
                initChatItem1();
                initChatItem2();
                initChatItem3(bIsSelf, Msgtext, name);
                initChatItem4();
                initChatItem5(bIsSelf, occupation);
                initChatItem6(Msgtext, occupation, roleType, nId);
            }
        }

        /// <summary>
        /// Loads the self or other layout, binds its widgets, sets default visibility and sets up
        /// the red packet panel when the message is one; it dereferences chatMsg, so chatMsg must
        /// be non-null.
        /// </summary>
        public void initChatItem0(bool bIsSelf, bool ShowChannel)
        {
            if (bIsSelf)
            {
                mChatItem = PrefabWidget.LoadUI("/Game/UI/Chat/SelfItem", false);
            }
            else
            {
                mChatItem = PrefabWidget.LoadUI("/Game/UI/Chat/OtherItem", false);
            }

            mVerticalBox_210 = mChatItem.GetWidgetByName("VerticalBox_Content") as VerticalBox;
            mCanvasPanel_HongBao = mChatItem.GetWidgetByName("CanvasPanel_HongBao") as CanvasPanel;
            m_ClickEvent = mChatItem.GetWidgetByName("TMImage_Bubbles_BG") as TMButton;
            mText_Msg = mChatItem.GetWidgetByName("_Text_Msg") as TMRichTextBlock;
            mText_Msg_Translate = mChatItem.GetWidgetByName("_Text_Msg_1") as TMRichTextBlock;
            mText_Msg.ForceVolatile(true);

            // Translation stays hidden until the translate callback in initChatItem4 succeeds; the
            // null-conditional allows for layouts without this block.
            mText_Msg_Translate?.SetVisibility(false);

            // On a fresh item this runs before initChatItem3 assigns ContentMsgtext; InitImage
            // performs the same registration from the current text.
            List<string> ImagePathList = ChatModule.ParseImagePathList(ContentMsgtext);
            for (int i = 0; i < ImagePathList.Count; i++)
            {
                mText_Msg.AddImage(string.Format("imageid{0}", i), ImagePathList[i]);
                mText_Msg_Translate?.AddImage(string.Format("imageid{0}", i), ImagePathList[i]);
            }
            mTouXiang = mChatItem.GetWidgetByName("TouXiang") as PrefabWidget;    //头像预制体
            mTMImg_Channel_Icon = mChatItem.GetWidgetByName("_TMImg_Channel_Icon") as TMImage;   //频道学
            mTMTextBlock_PinDao = mChatItem.GetWidgetByName("_TMTextBlock_PinDao") as TMTextBlock;//频道名
            mText_ChengHao = mChatItem.GetWidgetByName("_Text_ChengHao") as RichTextBlock;    //称号
            mTMTextBlock_Name = mChatItem.GetWidgetByName("_TMTextBlock_Name") as TMTextBlock;   //人名
            mTMTextBlock_FuWuQi = mChatItem.GetWidgetByName("_TMTextBlock_FuWuQi") as TMTextBlock;   //服务器
            TextTime = mChatItem.GetWidgetByName("TextTime") as TextBlock;   //文本的时间
            // The time stays hidden until the bubble is pressed, as wired in initChatItem4.
            SetTextTimeVisible(false);
            mTMTextBlock_PinDao.SetVisibility(false);  //现在先去掉频道名
            mTMImg_Channel_Icon.SetVisibility(ShowChannel);

            mChatYuYin = mChatItem.GetWidgetByName("ChatYuYin") as PrefabWidget;
            mCanvasPanel_ShengYin = mChatItem.GetWidgetByName("_CanvasPanel_ShengYin") as CanvasPanel;//语音
            mTMTextTime = mChatItem.GetWidgetByName("_TMTextTime") as TMTextBlock;//语音时间
            mTMText_Text = mChatItem.GetWidgetByName("_TMText_Text") as TMTextBlock;//语音文本
            mTMImage_RedDian = mChatItem.GetWidgetByName("_TMImage_RedDian") as TMImage;//未收听红点
            TMButton_105 = mChatItem.GetWidgetByName("TMButton_105") as TMButton;//语音气泡

            mButton_Translate = mChatItem.GetWidgetByName("TMButton_28") as TMButton;//翻译按钮
            CanvasPanelEffect = mChatItem.GetWidgetByName("CanvasPanelEffect") as CanvasPanel;

            //军团芯片
            JunTuan_Icon = mChatItem.GetWidgetByName("JunTuan_Icon") as TMImage;
            JT_ChengWei = mChatItem.GetWidgetByName("JT_ChengWei") as TMTextBlock;
            //城池识别
            ZhiWeiImage = mChatItem.GetWidgetByName("ZhiWeiImage") as TMImage;
            //项目 战盟的
            ZhanMeng_ChengWei = mChatItem.GetWidgetByName("ZhanMeng_ChengWei") as TMImage;
            FanRongDu = mChatItem.GetWidgetByName("FanRongDu") as TMTextBlock;
            CanvasPanel_137 = mChatItem.GetWidgetByName("CanvasPanel_137") as CanvasPanel;

            // Red packet messages replace the content box with the packet panel; RefreshState
            // needs the background, logo and state widgets bound first, so they are fetched before
            // it runs.
            if (chatMsg.msgState == ChatMsgState.HongBao)
            {
                mVerticalBox_210.SetVisibility(false);
                mCanvasPanel_HongBao.SetVisibility(true);

                mTMImage_BG = mChatItem.GetWidgetByName("TMImage_0") as TMImage;
                mTMImage_Logo = mChatItem.GetWidgetByName("TMImage_1") as TMImage;

                // SafeConvertToInt64 turns the text ID carried in strVoiceFileID into the packet
                // ID used by all red packet calls.
                mPacketID = ConvertExt.SafeConvertToInt64(chatMsg.strVoiceFileID);
                mClickBtn = mChatItem.GetWidgetByName("_TMButton_119") as TMButton;
                mTextBlockTitle = mChatItem.GetWidgetByName("_TextBlock_1") as TextBlock;
                mTextBlockState = mChatItem.GetWidgetByName("_TextBlock_2") as TextBlock;

                // The channel widgets are bound again by the same names and get the same
                // visibility rules as the normal path.
                mTMImg_Channel_Icon = mChatItem.GetWidgetByName("_TMImg_Channel_Icon") as TMImage;
                mTMTextBlock_PinDao = mChatItem.GetWidgetByName("_TMTextBlock_PinDao") as TMTextBlock;

                mTextBlockTitle.text = chatMsg.LuckyText;
                RefreshState(mPacketID);

                mTMTextBlock_PinDao.SetVisibility(false);
                mTMImg_Channel_Icon.SetVisibility(ShowChannel);

                mClickBtn.OnClick = OnClickRedPacket;
            }
            else
            {
                mVerticalBox_210.SetVisibility(true);
                mCanvasPanel_HongBao.SetVisibility(false);
            }

            // Legion badges start hidden; initChatItem1 and initChatItem2 turn them on only when
            // their conditions hold.
            JunTuan_Icon.SetVisibility(false);
            JT_ChengWei.SetVisibility(false);
            ZhiWeiImage.SetVisibility(false);
        }
        /// <summary>
        /// Shows the legion position title for positions 1 to 4 inclusive; for example position 5
        /// or 0 leaves ZhiWeiImage hidden.
        /// </summary>
        public void initChatItem1()
        {
            if (chatMsg.LegionPosition >= 1
                    && chatMsg.LegionPosition <= 4)
            {
                bool isCanShow = false;
                // Visible when a legion chat message is shown inside the general channel, or when
                // the view itself is legion chat or ZhanQuChat.
                if (CurENUM_ChatChannel == ENUM_ChatChannel.GeneralChannel && chatMsg.eChatType == ENUM_ChatChannel.LegionChat)
                {
                    isCanShow = true;
                }
                else if (CurENUM_ChatChannel == ENUM_ChatChannel.LegionChat
                          || CurENUM_ChatChannel == ENUM_ChatChannel.ZhanQuChat)
                {
                    isCanShow = true;
                }


                // For private chats the title is also shown when either party is recorded as an
                // FRT_ZQSTRANGER friend; this check can only turn isCanShow on.
                if (chatMsg.eChatType == ENUM_ChatChannel.PrivateChat)
                {
                    FriendData sendFriedData = FriendHotfixGameInterface.GetFriendDataByRoleId(chatMsg.FromRoleId);
                    FriendData toFriendData = FriendHotfixGameInterface.GetFriendDataByRoleId(chatMsg.ToRoleID);

                    if ((null != toFriendData && toFriendData.IsFriendType(FriendType.FRT_ZQSTRANGER))
                      || (null != sendFriedData && sendFriedData.IsFriendType(FriendType.FRT_ZQSTRANGER)))
                    {
                        isCanShow = true;
                    }
                }
                if (isCanShow == true)
                {
                    ZhiWeiImage.SetVisibility(true);
                    ZhiWeiImage.SetSprite(JunTuanHotfixGameInterface.GetJunTuanChatTitle(chatMsg.LegionPosition), true);
                }
            }
        }

        /// <summary>
        /// Shows the legion logo when the message has a LegionIndex above zero and the
        /// ChatChannelVO row allows it.
        /// </summary>
        public void initChatItem2()
        {
            if (chatMsg.LegionIndex > 0)
            {
                // 是综合频道
                if (CurENUM_ChatChannel == ENUM_ChatChannel.GeneralChannel)
                {
                    // In the general channel the row is looked up by the message's own channel; in
                    // any other view it is looked up by the current channel.
                    ChatChannelVO data = ConfigVO<ChatChannelVO>.Instance.GetData((int)chatMsg.eChatType);
                    if (data != null && data.IsShowLegionLogo == true)
                    {
                        JunTuan_Icon.SetVisibility(true);
                    }
                }
                // 不是综合频道
                else
                {
                    ChatChannelVO data = ConfigVO<ChatChannelVO>.Instance.GetData((int)CurENUM_ChatChannel);
                    if (data != null && data.IsShowLegionLogo == true)
                    {
                        JunTuan_Icon.SetVisibility(true);
                    }
                }
                if (chatMsg.eChatType == ENUM_ChatChannel.PrivateChat)
                {
                    FriendData sendFriedData = FriendHotfixGameInterface.GetFriendDataByRoleId(chatMsg.FromRoleId);
                    FriendData toFriendData = FriendHotfixGameInterface.GetFriendDataByRoleId(chatMsg.ToRoleID);

                    if ((null != toFriendData && toFriendData.IsFriendType(FriendType.FRT_ZQSTRANGER))
                      || (null != sendFriedData && sendFriedData.IsFriendType(FriendType.FRT_ZQSTRANGER)))
                    {
                        JunTuan_Icon.SetVisibility(true);
                    }
                }
                // 设置资源
                JunTuan_Icon.SetSprite(JunTuanHotfixGameInterface.GetJunTuanTagImagePath(chatMsg.LegionIndex), false);
            }
        }

        /// <summary>
        /// Fills faction badges, red dot, channel icon, sender name and either the text or the
        /// voice bubble.
        /// </summary>
        public void initChatItem3(bool bIsSelf, string Msgtext, string name)
        {
            // 战盟信息
            if (ZhanMeng_ChengWei)
            {
                // 战盟职位信息
                if (chatMsg.eChatType == ENUM_ChatChannel.Faction)
                {
                    // 获取战盟职位的图片
                    string ZhanMengImage = ZhanMengQuanXianVO.GetYuanShiZhiWuImage(chatMsg.BHZhiWu);
                    // The badge is shown only when a position image exists; an empty path is
                    // passed when there is none.
                    ZhanMeng_ChengWei.SetVisibility(!string.IsNullOrEmpty(ZhanMengImage));
                    ZhanMeng_ChengWei.SetSprite(string.IsNullOrEmpty(ZhanMengImage) ? "" : ZhanMengImage, true);
                }
                else
                {
                    ZhanMeng_ChengWei.SetVisibility(false);
                }
            }

            if (FanRongDu)
            {
                // 战盟繁荣度信息
                if (chatMsg.eChatType == ENUM_ChatChannel.Faction)
                {
                    // 战盟活跃度
                    string vHuoYueLv = Global.GetZhanMengHuoYueName(chatMsg.BHHuoYueLv);
                    // The activity label, its visibility and the separator panel all follow
                    // whether the name lookup returned text.
                    Global.SetText(FanRongDu, vHuoYueLv);
                    FanRongDu.SetVisibility(!string.IsNullOrEmpty(vHuoYueLv));
                    // 非本频道 不显示分割符
                    if (CanvasPanel_137 != null)
                    {
                        CanvasPanel_137.SetVisibility(!string.IsNullOrEmpty(vHuoYueLv));
                    }
                    // 战盟繁荣度
                    var configData = ConfigVO<ZhanMengHuoYueVO>.Instance.GetData(chatMsg.BHHuoYueLv);
                    if (configData != null)
                    {
                        FanRongDu.SetColor(configData.Color);
                    }
                }
                else
                {
                    FanRongDu.SetVisibility(false);
                    // 非本频道 不显示分割符
                    if (CanvasPanel_137 != null)
                    {
                        CanvasPanel_137.SetVisibility(false);
                    }
                }
            }
            // 设置红点显示
            SetRedDianVisible(!chatMsg.IsVoiceListen && !chatMsg.bIsSelf);
            if (mTMTextBlock_Name != null)
            {
                if (eChannelType == ENUM_ChatChannel.ZhanQuTrumpet)
                {
                    // ZhanQuTrumpet gets a wider channel icon, 70 by 20 instead of 48 by 20.
                    mTMImg_Channel_Icon.ImageSize = new Vector2(70f, 20f);
                }
                else
                {
                    mTMImg_Channel_Icon.ImageSize = new Vector2(48f, 20f);
                }

                // The channel name is filled even though initChatItem0 hides it.
                mTMTextBlock_PinDao.text = mLogic.GetChatChannelNameText(eChannelType, true);
                mTMTextBlock_PinDao.SetColor(mLogic.GetChatChannelNameTextColor(eChannelType));
                mTMImg_Channel_Icon.SetSprite(mLogic.GetChatChannelImage(eChannelType), false);
                mTMTextBlock_FuWuQi.SetVisibility(false);
                mText_ChengHao.SetVisibility(false);
                // Name precedence: own messages show the player's RoleName from Global.Data, the
                // legion chat view prefixes FactionName and a dot, and other speakers from a
                // different server get that server's name and a dot; name "A" from zone 12 seen on
                // server 7 becomes the zone 12 server name followed by ".A".
                mTMTextBlock_Name.text = name;
                if (bIsSelf)
                {
                    mTMTextBlock_Name.text = Global.Data.roleData.RoleName;
                }
                else if (CurENUM_ChatChannel == ENUM_ChatChannel.LegionChat)
                {
                    mTMTextBlock_Name.text = chatMsg.FactionName + "." + name;
                }
                else
                {
                    if (Global.Data.roleData.ServerID != chatMsg.SpeakZoneID)
                    {
                        mTMTextBlock_Name.text = IServerListService.Instance.GetServerName(chatMsg.SpeakZoneID) + "." + name;
                    }
                }
            }
            if (mText_Msg)
            {
                // ContentMsgtext is set here, and the translate button and InitImage read it
                // later.
                mText_Msg.text = Msgtext;
                ContentMsgtext = Msgtext;
                mText_Msg.SetVisibility(true);
                mText_Msg.OnTextClick = delegate (string Link) { ChatModule.onLinkClicked(Link, this.chatMsg); };
            }

            // Voice messages hide the text and translate button and show the voice panel with the
            // duration plus a localized suffix; the transcript is filled but kept hidden.
            if (chatMsg.bIsVoice == true)//是语音
            {
                mText_Msg.SetVisibility(false);
                mButton_Translate?.SetVisibility(false, false, true);
                mCanvasPanel_ShengYin.SetVisibility(true);
                mTMTextTime.text = Global.ToString_Region(chatMsg.fVoiceLength) + Global.GetLang("STR_101242");
                mTMText_Text.text = chatMsg.Content;
                mTMText_Text.SetVisibility(false);

                // 经策划要求调整语音泡泡长度 ： STR_127275
                float YunYinMaxSizeX = ChatModule.Instance.YunYin_MaxSize;
                float YunYinMinSizeX = ChatModule.Instance.YunYin_MinSize;

                float YunYinMaxLen = ChatModule.Instance.YunYin_MaxLen;
                float YunYinMinLen = ChatModule.Instance.YunYin_MinLen;

                // Bubble width scales linearly with voice length between the configured limits;
                // with lengths 2 to 10 and widths 100 to 300, a 6 second clip gives
                // (6-2)/(10-2)*200+100 = 200, while 12 seconds clamps to 300 and 1 second to 100.
                float TargeSize = YunYinMaxSizeX;
                float fCurSetY = (float)chatMsg.fVoiceLength;
                if (fCurSetY > YunYinMaxLen)
                {
                    TargeSize = YunYinMaxSizeX;
                }
                else if (fCurSetY < YunYinMinLen)
                {
                    TargeSize = YunYinMinSizeX;
                }
                else
                {
                    TargeSize = (((fCurSetY - YunYinMinLen) / (YunYinMaxLen - YunYinMinLen)) * (YunYinMaxSizeX - YunYinMinSizeX)) + YunYinMinSizeX;
                }
                // Only the width changes; the bubble keeps its current height.
                TMButton_105.slotSize = new Vector2(TargeSize, TMButton_105.slotSize.y);
            }
            else
            {
                // Text messages from others get the translate button; own messages do not.
                if (bIsSelf)
                {
                    mButton_Translate?.SetVisibility(false, false, true);
                }
                else
                {
                    mButton_Translate?.SetVisibility(true, false, true);
                }
            }

        }

        /// <summary>
        /// Wires the translate, voice bubble and press-for-time handlers.
        /// </summary>
        public void initChatItem4()
        {


            if (mButton_Translate)
            {
                mButton_Translate.OnClick = () =>
                {
                    // The request sends ContentMsgtext with mSourceLanguage; the start animation
                    // plays only when the request returns true.
                    var bRet = ChatHotfixGameInterface.TranslateChatMsg(ContentMsgtext, mSourceLanguage, (errorCode, TargetText) =>
                    {
                        // On success the translated block is shown with the returned text; any
                        // other code shows an error hint under the translate tip ID.
                        if (errorCode == (int)SPacketDef.GAME_SUCCESS)
                        {
                            if (mText_Msg_Translate)
                            {
                                mText_Msg_Translate.SetVisibility(true);
                                mText_Msg_Translate.text = TargetText;
                            }

                        }
                        else
                        {
                            Global.ShowErrorCodeHint((int)STR_TIP_ENUM.TIP_CHAT_ITEM_TRANSLATE, errorCode);
                        }

                        // Whether the request succeeded or failed, the start animation is stopped
                        // and reset and the end animation plays once.
                        mChatItem.PrefabStopUMGAnimationByName("FanYiKaiShiAnim");
                        mChatItem.ResetAnimation();
                        mChatItem.PlayUMGAnimationByName("FanYiJieShuAnim", 0, 1);
                    });
                    if (bRet)
                        mChatItem.PlayUMGAnimationByName("FanYiKaiShiAnim");
                };
            }
            //语音按钮
            if (TMButton_105)
            {
                // This handler only asks ChatModule to play or stop; IsPlaying itself changes only
                // in BeginPlay and StopPlay.
                TMButton_105.OnClick = () =>
                {
                    if (chatMsg.bIsVoice == true)
                    {
                        if (IsPlaying)
                        {
                            ChatModule.Instance.StopPlayVoice(true, true);
                        }
                        else
                        {
                            ChatModule.Instance.PlayVoice(chatMsg);
                        }

                    }
                };
            }
            //设置时间显示
            if (m_ClickEvent)
                m_ClickEvent.OnPressed = (bool s) =>
                {
                    if (s)
                    {
                        TextTime.text = mLogic.GetTimeString(chatMsg.dateTime);
                        TextTime.SetVisibility(true);

                    }

                    if (!s)
                    {
                        TextTime.SetVisibility(false);
                    }
                };
        }

        /// <summary>
        /// Creates the avatar for the sender; the occupation config entry is looked up once and
        /// captured by the click handler.
        /// </summary>
        public void initChatItem5(bool bIsSelf, int occupation)
        {
            OccupationVO occVo = FlatBufferVO<OccupationVO>.Instance.GetData(occupation);
            //头像
            touXiangItem = new TouXiangItem(mTouXiang);

            //长按头像@
            touXiangItem.LongPressAction = () =>
            {
                // Long pressing another player's avatar raises ChatAtName with the speaker's name,
                // and own avatars ignore it.
                if (bIsSelf)
                {
                    return;
                }
                UIEventCenter.Instance.Execute(EventType.ChatAtName, chatMsg.sSpeakerName);
            };

            //点击头像
            touXiangItem.ClickAction = () =>
            {
                if (bIsSelf)
                {
                }
                else
                {
                    // Clicking another player's avatar fills a RoleInfoData from the message,
                    // anchored to the avatar widget with a 50 offset, and opens the role detail
                    // view; own avatars do nothing.
                    RoleInfoData roleInfoData = new RoleInfoData(-1);
                    if (occVo != null)
                    {
                        // The head icon is filled only when the occupation config exists; all
                        // other fields come from the message.
                        roleInfoData.HeadUrl = occVo.GetChaticon(chatMsg.roleSex);
                    }
                    roleInfoData.Occ = chatMsg.occupation;
                    roleInfoData.Sex = chatMsg.roleSex;
                    roleInfoData.Level = chatMsg.Level;
                    roleInfoData.SchoolId = chatMsg.SchoolId;
                    roleInfoData.RoleID = chatMsg.FromRoleId;
                    roleInfoData.RoleName = chatMsg.sSpeakerName;
                    roleInfoData.Widget = touXiangItem.GetmMainWidget();
                    roleInfoData.YueLi = chatMsg.Knowledge;
                    roleInfoData.BHName = chatMsg.FactionName;
                    roleInfoData.OffsetX = 50;
                    roleInfoData.ViewID = (int)UIViewID.ChatPanal;
                    roleInfoData.CombatForce = chatMsg.combatForce;
                    roleInfoData.TeamID = chatMsg.TeamId;
                    roleInfoData.isNeedRequestNet = true;
                    roleInfoData.ChatContent = chatMsg.Content;
                    roleInfoData.ServerId = chatMsg.SpeakZoneID;
                    roleInfoData.BHID = chatMsg.BHID;
                    // GetReportSceneID maps the message's channel to the report scene shown in the
                    // detail view.
                    roleInfoData.ReportSceneID = GetReportSceneID(chatMsg.eChatType);
                    roleInfoData.OpenID = chatMsg.openid;
                    roleInfoData.fashionData = chatMsg.Fashion2Data;
                    Debug.LogError("FLTFLT roleInfoData.OpenID = chatMsg.openid;" + chatMsg.openid);
                    RoleDetailInfoHotfixGameInterface.Open(roleInfoData);
                }
            };

            // Without an occupation config entry the avatar is left uninitialised here, though
            // initChatItem6 may still initialise it.
            if (occVo != null)
                touXiangItem.Init(chatMsg.roleSex, 0, chatMsg.SchoolId, chatMsg.Level, occupation, occVo.GetChaticon(chatMsg.roleSex),
                    false, 0, chatMsg.Fashion2Data);
        }

        /// <summary>
        /// Applies the fashion bubble, then replaces the avatar for speakers with nId at or below
        /// zero in faction, legion and ZhanQuChat channels, and for NPC speakers on the map
        /// channel.
        /// </summary>
        public void initChatItem6(string Msgtext, int occupation, ChatRoleType roleType, long nId)
        {
            // head is false, so only the bubble skin and ZB_Head change here, not the avatar's
            // fashion.
            RefreshHeadInfo(chatMsg.Fashion2Data, chatMsg.roleSex, false);
            // Faction messages without a real sender get a fixed faction head, no level or job
            // icon, empty click handlers and a localized name.
            if ((eChannelType == ENUM_ChatChannel.Faction || eChannelType == ENUM_ChatChannel.FactionBox) && nId <= 0)//战盟的
            {
                touXiangItem.Init(chatMsg.roleSex, 0, 0, 0, occupation, "/Game/UI/Atlas/0_20/ZhanMeng/Frames/ZhanMeng_MenHead_png.ZhanMeng_MenHead_png", false, 0, null);
                // These empty handlers replace the ones initChatItem5 set, which is why step 5
                // must run before step 6.
                touXiangItem.LongPressAction = () => { };
                touXiangItem.ClickAction = () => { };
                touXiangItem.ShowLevel = false;
                touXiangItem.ShowJobImage = false;
                mTMTextBlock_Name.text = Global.GetLang("ZM_DaGuanJia");
                ContentMsgtext = Msgtext;
            }
            //军团和战区历史
            else if ((eChannelType == ENUM_ChatChannel.LegionChat) && nId <= 0)
            {
                //需要加载军团的图片
                touXiangItem.Init(chatMsg.roleSex, 0, 0, 0, occupation, JunTuanHotfixGameInterface.GetJunTuanChatNpcHeadIcon(chatMsg.LegionIndex), true);
                touXiangItem.LongPressAction = () => { };
                touXiangItem.ClickAction = () => { };
                touXiangItem.ShowLevel = false;
                touXiangItem.ShowJobImage = false;
                mTMTextBlock_Name.text = JunTuanHotfixGameInterface.GetJunTuanChatNpcName(chatMsg.LegionIndex);
                ContentMsgtext = Msgtext;
                // 设置伯爵使印
                ZhiWeiImage.SetVisibility(false);
            }
            else if (eChannelType == ENUM_ChatChannel.ZhanQuChat && nId <= 0)
            {
                //需要加载军团的图片
                int vLegionIndex = Global.Data.roleData.LegionData == null ? 1 : Global.Data.roleData.LegionData.LegionID;
                touXiangItem.Init(chatMsg.roleSex, 0, 0, 0, occupation, JunTuanHotfixGameInterface.GetJunTuanChatNpcHeadIcon(vLegionIndex), true);
                touXiangItem.LongPressAction = () => { };
                touXiangItem.ClickAction = () => { };
                touXiangItem.ShowLevel = false;
                touXiangItem.ShowJobImage = false;
                mTMTextBlock_Name.text = JunTuanHotfixGameInterface.GetJunTuanChatNpcName(vLegionIndex);
                ContentMsgtext = Msgtext;
                //设置伯爵使印
                ZhiWeiImage.SetVisibility(false);
            }
            else if (eChannelType == ENUM_ChatChannel.Map && roleType == ChatRoleType.Npc)
            {
                //需要加载NPC的图片
                touXiangItem.Init(chatMsg.roleSex, 0, 0, 0, occupation, chatMsg.headIconURL, chatMsg.HeadIconIsTexture);
                touXiangItem.LongPressAction = () => { };
                touXiangItem.ClickAction = () => { };
                touXiangItem.ShowLevel = false;
                touXiangItem.ShowJobImage = false;
                mTMTextBlock_Name.text = chatMsg.sSpeakerName;
            }
        }

        /// <summary>
        /// Maps a chat channel to the report scene ID; channels not listed, such as System,
        /// FactionBox or GeneralChannel, fall back to World.
        /// </summary>
        public int GetReportSceneID(ENUM_ChatChannel eNUM_ChatChannel)
        {
            switch (eNUM_ChatChannel)
            {
                case ENUM_ChatChannel.Map:
                    return (int)HintReportScene.Map;
                case ENUM_ChatChannel.World:
                    return (int)HintReportScene.World;
                case ENUM_ChatChannel.Faction:
                    return (int)HintReportScene.Faction;
                case ENUM_ChatChannel.Team:
                    return (int)HintReportScene.Group;
                case ENUM_ChatChannel.Trumpet:
                    return (int)HintReportScene.Bugle;
                case ENUM_ChatChannel.PrivateChat:
                    return (int)HintReportScene.Private;
                // GroupChat reports under the Legion scene.
                case ENUM_ChatChannel.GroupChat:
                    return (int)HintReportScene.Legion;
                case ENUM_ChatChannel.LegionChat:
                    return (int)HintReportScene.JunTuanChat;
                case ENUM_ChatChannel.ZhanQuChat:
                    return (int)HintReportScene.ZhanQu;
                case ENUM_ChatChannel.ZhanQuTrumpet:
                    return (int)HintReportScene.ZhanQuTrumpet;
            }
            return (int)HintReportScene.World;
        }

        //是否可以点击
        public bool CanClick(string linkText)
        {
            bool CanClick = true;
            if (linkText.IndexOf("ZanMen_Welcome") != -1)
            {
                string[] Ret = linkText.Split('|');
                // Only the second part after splitting on '|' is read as the role ID, and a link
                // with no '|' stays clickable.
                if (Ret.Length > 1)
                {
                    long UseRoleId = ConvertExt.SafeConvertToInt64(Ret[1]);
                    if (UseRoleId == Global.Data.RoleID)
                        CanClick = false;
                }
            }
            return CanClick;
        }

        /// <summary>
        /// Null-tolerant, because the system layouts never bind TextTime.
        /// </summary>
        public void SetTextTimeVisible(bool visible)
        {
            if (TextTime)
                TextTime.SetVisibility(visible);
        }

        /// <summary>
        /// Null-tolerant, because the system layouts never bind the red dot.
        /// </summary>
        public void SetRedDianVisible(bool visible)
        {
            if (mTMImage_RedDian)
                mTMImage_RedDian.SetVisibility(visible);
        }

        /// <summary>
        /// Registers the images parsed from ContentMsgtext on the message block, and on the
        /// translation block when it exists, under the same imageidN keys as initialisation.
        /// </summary>
        public void InitImage()
        {
            List<string> ImagePathList = ChatModule.ParseImagePathList(ContentMsgtext);
            for (int i = 0; i < ImagePathList.Count; i++)
            {
                mText_Msg.AddImage(string.Format("imageid{0}", i), ImagePathList[i]);
                if (mText_Msg_Translate != null)
                    mText_Msg_Translate.AddImage(string.Format("imageid{0}", i), ImagePathList[i]);
            }
        }

        //开始播放
        public void BeginPlay()
        {
            // Hides the unheard dot and starts the looping voice animation; it needs the voice
            // widgets of a normal layout.
            mTMImage_RedDian.SetVisibility(false);
            mChatYuYin.PlayUMGAnimationByName("LoopAnimation");
            IsPlaying = true;
        }

        public void Playing()
        {
            // Remaining time is the voice length minus the time since
            // ChatModule.VoiceBeginPlayTime divided by 1000; an 8.5 second clip with a difference
            // of 3000 shows 5.5, and the result never goes below 0.
            var fCountDown = (float)chatMsg.fVoiceLength - (TimeManager.GetCorrectLocalTime() - ChatModule.VoiceBeginPlayTime) / 1000L;
            fCountDown = Mathf.Max(fCountDown, 0.0f);

            mTMTextTime.text = Global.ToString_Region(fCountDown) + Global.GetLang("STR_101242");
        }

        public void StopPlay()
        {
            // Restores the full duration text, stops the loop and plays the restore animation once
            // before clearing IsPlaying.
            mTMTextTime.text = Global.ToString_Region(chatMsg.fVoiceLength) + Global.GetLang("STR_101242");
            //停止播放
            mChatYuYin.PrefabStopUMGAnimationByName("LoopAnimation");
            //恢复播放效果
            mChatYuYin.PlayUMGAnimationByName("HuanYuanAnim", 0, 1);
            IsPlaying = false;
        }

        /// <summary>
        /// Applies a fashion's bubble skin and ZB_Head symbol; a null fashion returns at once and
        /// changes nothing, and head true also refreshes the avatar.
        /// </summary>
        public void RefreshHeadInfo(Fashion2DRoleData fashion2DData, int sex, bool head = false)
        {
            if (fashion2DData == null)
            {
                return;
            }

            if (head)
            {
                touXiangItem.RefreshFashion2D(fashion2DData, sex);
            }

            // The bubble style comes from the PopBack entry and is left as it is when no config
            // row exists.
            Fashion2DVO fashion2DVo = ConfigVO<Fashion2DVO>.Instance.GetData(fashion2DData.PopBack);
            if (fashion2DVo != null)
            {
                // ResourceType 1 is a plain texture drawn on the bubble button with an opaque
                // white tint, and any previous effect widget is removed.
                if (fashion2DVo.ResourceType == 1)
                {
                    if (m_ClickEvent != null)
                    {
                        m_ClickEvent.textureName = fashion2DVo.GetResourcePath(sex);
                        m_ClickEvent.SetColorWitha("FFFFFFFF");
                    }
                    this.CanvasPanelEffect.ClearChildren();
                }
                else
                {
                    if (m_ClickEvent != null)
                    {
                        // Other types make the bubble background fully transparent and load an
                        // animated prefab into the effect panel instead.
                        m_ClickEvent.SetColorWitha("00000000");
                    }
                    this.CanvasPanelEffect.ClearChildren();
                    PrefabWidget AniNpc_Widget = PrefabWidget.LoadUI(fashion2DVo.GetResourcePath(sex), false);
                    this.CanvasPanelEffect.AddChild(AniNpc_Widget);
                    // Anchors 0 to 1 with zero position and size make the loaded prefab stretch to
                    // fill the effect panel.
                    AniNpc_Widget.SetAnchor(new Vector2(0f, 0f), new Vector2(1f, 1f));
                    AniNpc_Widget.slotPosition = new Vector2(0, 0);
                    AniNpc_Widget.slotSize = new Vector2(0, 0);
                }
            }

            // The instance is not stored, so only what its constructor does has any effect.
            ZB_Head zb_head = new ZB_Head(mChatItem.GetWidgetByName("ZB_Head") as PrefabWidget, fashion2DData.Symbol, sex);
        }

        /// <summary>
        /// Reads the taken and looked flags for mPacketID and updates the images and state text;
        /// the text shows the looked tip first, then the taken text, then the click prompt.
        /// </summary>
        public void RefreshState(long packetID)
        {
            mIsGeted = RedPacketHotfixGameInterface.IsGetedRedPacket(mPacketID);
            mTMImage_BG.SetSprite(mIsGeted ? "/Game/UI/Atlas/0_20/ZhanMeng/Frames/ZhanMengHongBao_XiaoHongBao_3_png" : "/Game/UI/Atlas/0_20/ZhanMeng/Frames/ZhanMengHongBao_XiaoHongBao_2_png", true);
            mTMImage_Logo.SetSprite(mIsGeted ? "/Game/UI/Atlas/0_20/ZhanMeng/Frames/ZhanMengHongBao_XiaoHongBao_4_png" : "/Game/UI/Atlas/0_20/ZhanMeng/Frames/ZhanMengHongBao_XiaoHongBao_1_png", true);
            mIsLooked = RedPacketHotfixGameInterface.IsLooked(mPacketID) > 0;
            mTextBlockState.text = mIsLooked ? Global.GetLang("HB_Tips1") : mIsGeted ? Global.GetLang("GetRedPacket") : Global.GetLang("ClickGetRedPacket");
        }

        /// <summary>
        /// Packet actions require the player to belong to a guild as checked by IsHavingBangHui;
        /// otherwise a NoGangTips hint is shown.
        /// </summary>
        public void OnClickRedPacket()
        {
            if (Global.IsHavingBangHui())
            {
                if (mIsGeted)
                {
                    // A packet already taken sends the pick request with mode 1.
                    RedPacketHotfixGameInterface.CMD_SPR_RED_PACKET_PICKRequest(mPacketID, 1);
                }
                else
                {
                    // An untaken packet resets the state text only when the pick limit for this
                    // channel's packet type is not reached, then sends the pick request with mode
                    // 2 in either case.
                    if (!RedPacketHotfixGameInterface.IsPickLimit(RedPacketHotfixGameInterface.GetRedPacketType((int)ChannelType)))
                    {
                        mTextBlockState.text = mIsGeted ? Global.GetLang("GetRedPacket") : Global.GetLang("ClickGetRedPacket");
                    }
                    RedPacketHotfixGameInterface.CMD_SPR_RED_PACKET_PICKRequest(mPacketID, 2);
                }
            }
            else
            {
                Super.HintMainText("NoGangTips");
            }
        }
    }
}
