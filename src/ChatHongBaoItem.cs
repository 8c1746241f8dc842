/*
 * Builds one chat-list entry for a red packet message. The constructor picks one of four prefabs,
 * chosen by whether the sender is the local player and whether the channel is World. It then looks
 * up the prefab's child widgets by name, fills in the title and sender name, and wires the avatar
 * and the main button. RefreshState reads the packet's taken and looked flags from
 * RedPacketHotfixGameInterface and repaints the background, logo and state text. The constructor
 * calls it once, and it may be called again later. A click on the button sends a pick request
 * whose mode depends on whether the packet is already taken.
 */
using Server.Data;
using System;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using AldaRix;

public class ChatHongBaoItem 
{
    public PELLAREX.TMButton m_ClickEvent;
    /// <summary>
    /// Wraps mChatItem; the setter only swaps the reference, and the cached child widget fields
    /// keep pointing into the prefab the constructor loaded.
    /// </summary>
    public PELLAREX.PrefabWidget MainWidget
    {
        get { return mChatItem; }
        set { mChatItem = value; }
    }

    public PELLAREX.PrefabWidget mTouXiang;

    public PELLAREX.TMTextBlock mTMTextBlock_PinDao;      //频道名
    public PELLAREX.TMImage mTMImg_Channel_Icon;          //频道Icon
    public PELLAREX.TMImage mTMImage_BG;
    public PELLAREX.TMImage mTMImage_Logo;
    public PELLAREX.RichTextBlock mText_ChengHao;
    public PELLAREX.TMTextBlock mTMTextBlock_Name;
    public PELLAREX.TMTextBlock mTMTextBlock_FuWuQi;
    public PELLAREX.TextBlock TextTime;
    public PELLAREX.TextBlock mTextBlockTitle;
    public PELLAREX.TextBlock mTextBlockState;

    /// <summary>
    /// Write-only; it updates mIsGeted and the state text but, unlike RefreshState, leaves the
    /// background and logo sprites alone and ignores mIsLooked.
    /// </summary>
    public bool SetGeted
    {
        set { 
            mIsGeted = value;
            string stateStr = mIsGeted ? Global.GetLang("GetRedPacket") : Global.GetLang("ClickGetRedPacket");
            mTextBlockState.text = stateStr;
        }
    }
    public PELLAREX.TMButton mClickBtn;

    /// <summary>
    /// Set by RefreshState and SetGeted; OnClickRedPacket reads it to choose pick mode 1 or 2.
    /// </summary>
    public bool mIsGeted = false;
    /// <summary>
    /// When true, RefreshState shows the HB_Tips1 text whatever mIsGeted holds.
    /// </summary>
    public bool mIsLooked = false;
    /// <summary>
    /// Key for every RedPacketHotfixGameInterface call made by this item.
    /// </summary>
    public long mPacketID;
    /// <summary>
    /// Cast to int in OnClickRedPacket to get the red packet type for the pick-limit check.
    /// </summary>
    public ENUM_ChatChannel mChatChannel;
    public ChatModule mLogic;
    public PELLAREX.PrefabWidget mChatItem;
    public System.Action<ChatMsg, PELLAREX.Widget> OnClickTouXiangItem;
    //构造函数
    public ChatHongBaoItem(ENUM_ChatChannel eChannelType, bool bIsSelf, ChatMsg chatMsg = null, bool ShowChannel = false, ChatRoleType roleType = ChatRoleType.None)
    {
        mLogic = ModuleManager.Instance.GetUILogic< ChatModule>();

        // World uses the CJ_ prefab variants under the ZhanMeng path; every other channel uses the
        // Chat prefabs.
        bool bIsWorld = eChannelType == ENUM_ChatChannel.World;

        //默认聊天气泡样式
        if (bIsSelf)
        {
            if (bIsWorld)
            {
                mChatItem = PELLAREX.PrefabWidget.LoadUI("/Game/UI/ZhanMeng/ZhanMengHongBao/QuanFuHongBao/CJ_HongBaoMyItem", false, false);
            }
            else
            {
                mChatItem = PELLAREX.PrefabWidget.LoadUI("/Game/UI/Chat/HongBaoMyItem", false, false);
            }
        }
        else
        {
            if (bIsWorld)
            {
                mChatItem = PELLAREX.PrefabWidget.LoadUI("/Game/UI/ZhanMeng/ZhanMengHongBao/QuanFuHongBao/CJ_HongBaoOtherItem", false, false);
            }
            else
            {
                mChatItem = PELLAREX.PrefabWidget.LoadUI("/Game/UI/Chat/HongBaoOtherItem", false, false);
            }
        }

        mChatChannel = eChannelType;

        // Each prefab variant must contain these named children with these types; `as` yields null
        // otherwise, and most uses below are unguarded and would throw.
        mTouXiang = this.mChatItem.GetWidgetByName("TouXiang") as PELLAREX.PrefabWidget;

        mTMImg_Channel_Icon = this.mChatItem.GetWidgetByName("_TMImg_Channel_Icon") as PELLAREX.TMImage;      //频道Icon 
        mTMTextBlock_PinDao = this.mChatItem.GetWidgetByName("_TMTextBlock_PinDao") as PELLAREX.TMTextBlock;   //频道名
        mText_ChengHao = this.mChatItem.GetWidgetByName("_Text_ChengHao") as PELLAREX.RichTextBlock;           //称号
        mTMTextBlock_Name = this.mChatItem.GetWidgetByName("_TMTextBlock_Name") as PELLAREX.TMTextBlock;       //玩家名称
        mTMTextBlock_FuWuQi = this.mChatItem.GetWidgetByName("_TMTextBlock_FuWuQi") as PELLAREX.TMTextBlock;   //服务器

        //聊天气泡背景与 logo
        mTMImage_BG = this.mChatItem.GetWidgetByName("TMImage_0") as PELLAREX.TMImage;
        mTMImage_Logo = this.mChatItem.GetWidgetByName("TMImage_1") as PELLAREX.TMImage;

        // The packet id is carried in the message's strVoiceFileID string. It must be parsed
        // before RefreshState, which reads mPacketID.
        mPacketID = ConvertExt.SafeConvertToInt64(chatMsg.strVoiceFileID);

        mClickBtn = this.mChatItem.GetWidgetByName("_TMButton_119") as PELLAREX.TMButton;

        mTextBlockTitle = this.mChatItem.GetWidgetByName("_TextBlock_1") as PELLAREX.TextBlock;
        mTextBlockState = this.mChatItem.GetWidgetByName("_TextBlock_2") as PELLAREX.TextBlock;

        mTextBlockTitle.text = chatMsg.Content;

        // Must run after the lookups of mTMImage_BG, mTMImage_Logo and mTextBlockState, since it
        // writes all three.
        RefreshState(mPacketID);

        //频道
        mTMTextBlock_PinDao.SetVisibility(false, false, false);
        //频道图标
        mTMImg_Channel_Icon.SetVisibility(ShowChannel, false, false);

        mClickBtn.OnClick = OnClickRedPacket;

		// May be null; the avatar click then opens role info without HeadUrl, and the avatar is
		// not initialised at all.
		OccupationVO occVo = FlatBufferVO<OccupationVO>.Instance.GetData(chatMsg.occupation);

        // Only the name block is checked, yet this block also writes the channel name, icon,
        // server and title widgets.
        if (null != this.mTMTextBlock_Name)
        {
            //要显示的文字与颜色
            this.mTMTextBlock_PinDao.text = mLogic.GetChatChannelNameText(eChannelType, true);
            this.mTMTextBlock_PinDao.SetColor(mLogic.GetChatChannelNameTextColor(eChannelType));

            //频道图标
            this.mTMImg_Channel_Icon.spriteName = mLogic.GetChatChannelImage(eChannelType);
            this.mTMTextBlock_FuWuQi.SetVisibility(false, false, false);
            this.mText_ChengHao.SetVisibility(false, false, false);

			this.mTMTextBlock_Name.text = chatMsg.sSpeakerName;
        }

        TouXiangItem touXiangData = new TouXiangItem(mTouXiang);
        // Clicking one's own avatar does nothing. For others, role details are built from the
        // message and opened, anchored at the avatar widget with an x offset of 50 and the chat
        // panel view id.
        touXiangData.ClickAction = () => {
            if (bIsSelf)
            {
                return;
            }
            AldaRix.GameLogic.RoleInfoData roleInfo = new AldaRix.GameLogic.RoleInfoData(-1);
			if(occVo!=null)
			{
				roleInfo.HeadUrl = occVo.GetChaticon(chatMsg.roleSex);
			}
            roleInfo.Occ = chatMsg.occupation;
            roleInfo.Sex = chatMsg.roleSex;
            roleInfo.Level = chatMsg.Level;
            roleInfo.SchoolId = chatMsg.SchoolId;
            roleInfo.RoleID = chatMsg.FromRoleId;
            roleInfo.RoleName = chatMsg.sSpeakerName;
            roleInfo.Widget = touXiangData.GetmMainWidget();
            roleInfo.YueLi = chatMsg.Knowledge;
            roleInfo.BHName = chatMsg.FactionName;
            roleInfo.OffsetX = 50;
            roleInfo.ViewID = (int)UIViewID.ChatPanal;
            roleInfo.CombatForce = chatMsg.combatForce;
            roleInfo.ServerId = chatMsg.SpeakZoneID;
			roleInfo.OpenID = chatMsg.openid;
            RoleDetailInfoHotfixGameInterface.Open(roleInfo);
        };

		if(occVo!=null)
		{
			touXiangData.Init(chatMsg.roleSex, 0, chatMsg.SchoolId, chatMsg.Level, chatMsg.occupation, occVo.GetChaticon(chatMsg.roleSex), false);
		}
		
    }
    /// <summary>
    /// Both flags are read by mPacketID. A taken packet shows frames 3 and 4, an untaken one frames
    /// 2 and 1. The looked count counts when above 0. State text priority is looked, then taken,
    /// then clickable.
    /// </summary>
    public void RefreshState(long packetID)
    {
        mIsGeted = RedPacketHotfixGameInterface.IsGetedRedPacket(mPacketID);

        mTMImage_BG.SetSprite(mIsGeted ? "/Game/UI/Atlas/0_20/ZhanMeng/Frames/ZhanMengHongBao_XiaoHongBao_3_png" : "/Game/UI/Atlas/0_20/ZhanMeng/Frames/ZhanMengHongBao_XiaoHongBao_2_png");
        mTMImage_Logo.SetSprite(mIsGeted ? "/Game/UI/Atlas/0_20/ZhanMeng/Frames/ZhanMengHongBao_XiaoHongBao_4_png" : "/Game/UI/Atlas/0_20/ZhanMeng/Frames/ZhanMengHongBao_XiaoHongBao_1_png");

        mIsLooked = RedPacketHotfixGameInterface.IsLooked(mPacketID) > 0;

        mTextBlockState.text = mIsLooked ? Global.GetLang("HB_Tips1") : (mIsGeted ? Global.GetLang("GetRedPacket") : Global.GetLang("ClickGetRedPacket"));
    }
    public void OnClickRedPacket()
    {
        // Without Global.IsHavingBangHui() nothing is sent, and the NoGangTips hint is shown
        // instead.
        if (Global.IsHavingBangHui())
        {
            if (mIsGeted)
            {
                // Already taken packets send pick mode 1.
                RedPacketHotfixGameInterface.CMD_SPR_RED_PACKET_PICKRequest(mPacketID, 1);
            }
            else
            {
                // The red packet type comes from the channel number; the limit result only gates
                // the text update below.
                bool bIsLimit = RedPacketHotfixGameInterface.IsPickLimit(RedPacketHotfixGameInterface.GetRedPacketType((int)mChatChannel));

                if (!bIsLimit)
                {
                    mTextBlockState.text = mIsGeted ? Global.GetLang("GetRedPacket") : Global.GetLang("ClickGetRedPacket");
                }

                // Mode 2 is sent whether or not the pick limit was hit.
                RedPacketHotfixGameInterface.CMD_SPR_RED_PACKET_PICKRequest(mPacketID, 2);
            }
        }
        else
        {
            Super.HintMainText("NoGangTips");
        }
    }
}
