/*
 * Holds per-channel chat settings loaded from XML: text keys resolved through MultiLangModule,
 * integer switches for voice, danmu, common, unread and @ settings, plus image and color strings.
 * The static helpers treat row IDs as the integer values of ENUM_ChatChannel. Each
 * Get...SettingChannel helper walks every enum value below End and collects the channels whose row
 * exists and whose matching switch is above zero. GetSettingChannelName maps a channel and a
 * ChatConfigOperate to the label text for that setting, using fixed language keys for the System
 * operation.
 */
using Mellalia.Xml;
using System.Collections.Generic;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{


    public class ChatChannelVO : TableVO
    {
        public string m_Name;
        public string Name
        {
            get
            {
                // Each text property resolves its key on every read, so labels follow the current
                // language with no cache to clear.
                return MultiLangModule.GetLangConfig(m_Name);
            }
        }
        public string Color;
        /// <summary>
        /// For each switch, a value above zero puts the channel into the matching settings list. A
        /// missing attribute gives -1, which leaves it out.
        /// </summary>
        public int Voice;
        public int Danmu;
        public int Common;
        public int Unread;
        public int Aite;
        public string m_VoiceText;
        public string VoiceText
        {
            get
            {
                return MultiLangModule.GetLangConfig(m_VoiceText);
            }
        }
        public string m_DanmuText;
        public string DanmuText
        {
            get
            {
                return MultiLangModule.GetLangConfig(m_DanmuText);
            }
        }
        public string m_CommonText;
        public string CommonText
        {
            get
            {
                return MultiLangModule.GetLangConfig(m_CommonText);
            }
        }
        public string m_UnreadText;
        public string UnreadText
        {
            get
            {
                return MultiLangModule.GetLangConfig(m_UnreadText);
            }
        }
        public string m_AiteText;
        public string AiteText
        {
            get
            {
                return MultiLangModule.GetLangConfig(m_AiteText);
            }
        }
        public string ChannelImage;
        public int type;
        public bool IsShowLegionLogo;
        public string ChannelImage_YuYin;
        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            m_Name = xml.GetAttributeStr("Name");
            Color = xml.GetAttributeStr("Color");
            Voice = xml.GetAttributeInt("Voice", -1);
            Danmu = xml.GetAttributeInt("Danmu", -1);
            Common = xml.GetAttributeInt("Common", -1);
            Unread = xml.GetAttributeInt("Unread", -1);
            Aite = xml.GetAttributeInt("Aite", -1);
            m_VoiceText = xml.GetAttributeStr("VoiceText");
            m_DanmuText = xml.GetAttributeStr("DanmuText");
            m_CommonText = xml.GetAttributeStr("CommonText");
            m_UnreadText = xml.GetAttributeStr("UnreadText");
            m_AiteText = xml.GetAttributeStr("AiteText");
            ChannelImage = xml.GetAttributeStr("ChannelImage");
            type = xml.GetAttributeInt("type", -1);
            // True only for values above zero.
            IsShowLegionLogo = xml.GetAttributeInt("IsShowLegionLogo", -1) > 0;
            ChannelImage_YuYin = xml.GetAttributeStr("ChannelImage_YuYin");
        }
        /// <summary>
        /// 获得可以语言设置的频道
        /// </summary>
        /// <returns></returns>
        public static List<ENUM_ChatChannel> GetVoiceSettingChannel()
        {
            List<ENUM_ChatChannel> list = new List<ENUM_ChatChannel>();
            // Covers IDs 0 through End-1, so rows with IDs at or beyond End are never listed.
            // Results come out in enum order. The first GetData call guards against a missing row
            // before the second reads the switch.
            for (int i = 0; i < (int)ENUM_ChatChannel.End; i++)
            {
                if (ConfigVO<ChatChannelVO>.Instance.GetData(i) != null)
                {
                    if (ConfigVO<ChatChannelVO>.Instance.GetData(i).Voice > 0)
                    {
                        list.Add((ENUM_ChatChannel)i);
                    }
                }
            }
            return list;
        }
        /// <summary>
        /// 获得可以弹幕设置的频道
        /// </summary>
        /// <returns></returns>
        public static List<ENUM_ChatChannel> GetDanmuSettingChannel()
        {
            List<ENUM_ChatChannel> list = new List<ENUM_ChatChannel>();
            // Same walk as GetVoiceSettingChannel, testing Danmu.
            for (int i = 0; i < (int)ENUM_ChatChannel.End; i++)
            {
                if (ConfigVO<ChatChannelVO>.Instance.GetData(i) != null)
                {
                    if (ConfigVO<ChatChannelVO>.Instance.GetData(i).Danmu > 0)
                    {
                        list.Add((ENUM_ChatChannel)i);
                    }
                }
            }
            return list;
        }
        /// <summary>
        /// 获得可以主聊天设置的频道
        /// </summary>
        /// <returns></returns>
        public static List<ENUM_ChatChannel> GetCommonSettingChannel()
        {
            List<ENUM_ChatChannel> list = new List<ENUM_ChatChannel>();
            // Same walk, testing Common.
            for (int i = 0; i < (int)ENUM_ChatChannel.End; i++)
            {
                if (ConfigVO<ChatChannelVO>.Instance.GetData(i) != null)
                {
                    if (ConfigVO<ChatChannelVO>.Instance.GetData(i).Common > 0)
                    {
                        list.Add((ENUM_ChatChannel)i);
                    }
                }
            }
            return list;
        }
        /// <summary>
        /// 获得可以未读设置的频道
        /// </summary>
        /// <returns></returns>
        public static List<ENUM_ChatChannel> GetUnreadSettingChannel()
        {
            List<ENUM_ChatChannel> list = new List<ENUM_ChatChannel>();
            // Same walk, testing Unread.
            for (int i = 0; i < (int)ENUM_ChatChannel.End; i++)
            {
                if (ConfigVO<ChatChannelVO>.Instance.GetData(i) != null)
                {
                    if (ConfigVO<ChatChannelVO>.Instance.GetData(i).Unread > 0)
                    {
                        list.Add((ENUM_ChatChannel)i);
                    }
                }
            }
            return list;
        }
        /// <summary>
        /// 获得可以@设置的频道
        /// </summary>
        /// <returns></returns>
        public static List<ENUM_ChatChannel> GetAiteSettingChannel()
        {
            List<ENUM_ChatChannel> list = new List<ENUM_ChatChannel>();
            // Same walk, testing Aite.
            for (int i = 0; i < (int)ENUM_ChatChannel.End; i++)
            {
                if (ConfigVO<ChatChannelVO>.Instance.GetData(i) != null)
                {
                    if (ConfigVO<ChatChannelVO>.Instance.GetData(i).Aite > 0)
                    {
                        list.Add((ENUM_ChatChannel)i);
                    }
                }
            }
            return list;
        }
        /// <summary>
        /// 获得不同频道设置的名字
        /// </summary>
        /// <param name="eNUM_ChatChannel"></param>
        /// <param name="chatConfigOperate"></param>
        /// <returns></returns>
        public static string GetSettingChannelName(ENUM_ChatChannel eNUM_ChatChannel, ChatConfigOperate chatConfigOperate)
        {
            // The row may be null. The first five cases then return an empty string instead of
            // reading a label.
            ChatChannelVO chatChannelVO = ConfigVO<ChatChannelVO>.Instance.GetData((int)eNUM_ChatChannel);
            switch (chatConfigOperate)
            {
                case ChatConfigOperate.Voice:
                    return chatChannelVO == null ? "" : chatChannelVO.VoiceText;
                case ChatConfigOperate.Barrage:
                    return chatChannelVO == null ? "" : chatChannelVO.DanmuText;
                case ChatConfigOperate.MessageNotify:
                    return chatChannelVO == null ? "" : chatChannelVO.UnreadText;
                case ChatConfigOperate.TargetMessageNotify:
                    return chatChannelVO == null ? "" : chatChannelVO.AiteText;
                case ChatConfigOperate.MainChannel:
                    return chatChannelVO == null ? "" : chatChannelVO.CommonText;
                case ChatConfigOperate.System:
                    // System labels ignore the row and come from fixed language keys for four
                    // specific channels. Any other channel breaks out to the empty-string return.
                    switch ((int)eNUM_ChatChannel)
                    {
                        case (int)ENUM_ChatChannel.System_Buttom:
                            return Global.GetLang("ChatSetting_1");
                        case (int)ENUM_ChatChannel.Support:
                            return Global.GetLang("ChatSetting_2");
                        case (int)ENUM_ChatChannel.System_Middle:
                            return Global.GetLang("ChatSetting_3");
                        case (int)ENUM_ChatChannel.Mail:
                            return Global.GetLang("ChatTips11");
                    }
                    break;
            }
            // Reached for an unlisted System channel or for an operation value the switch does not
            // handle.
            return "";
        }
    }
}
