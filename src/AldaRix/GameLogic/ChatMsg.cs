/*
 * Holds one chat message: speaker, channel, content, voice data, team and faction details, and
 * display flags. MessageShowType is a bit set tested through ChatMessageShowType. VoiceUrl and
 * IsOnlyDanMu are derived from the other fields rather than stored.
 */
using System;
using Server.Data;
namespace AldaRix.GameLogic
{
	public class ChatMsg
	{
		public string sSpeakerName;
		public string sPositionName;
		public DateTime dateTime;
		public string m_sContent;

        public int combatForce = 0;
		//
		//聊天服务器
		//
		public long ID;							//消息ID
		public ENUM_ChatChannel eChatType;	//聊天类型
		public string SourceLanguage;		//原始语言

		public string ToRoleName { get; set;}				//附加数据，用于私聊（私聊给谁）

		public int occupation { get; set; }					//附加数据用于私聊（是什么职业）

		public int roleSex { get; set; }                    //解锁2D形象用到的性别字段

		public long ToRoleID{get;set;}

		public long ToGroupID{ get;set;}

        public long TeamId;

        public int teamTargetType;

        public int minLevel;

        public int maxLevel;

        public int mapCode;                                 //组队聊天需要

		public int SpeakZoneID { get; set; }				//新增字段，说话玩家的游戏大区ID

		public int ListenZoneID { get; set; }				//新增字段，听话玩家的游戏大区ID

		public int SpeakIdentity { get; set; }				//腾讯新需求，说话玩家的QQ身份（0：QQ达人 1：QQ会员 2：黄钻玩家 3：蓝钻玩家）
		
		public int QQVip { get; set; }				        //腾讯新需求，说话玩家的QQ身份（0：QQ达人 1：QQ会员 2：黄钻玩家 3：蓝钻玩家）

		public string mLuckyText;

        public string LuckyText
        {
            get { return mLuckyText; }
            set{ mLuckyText = value;}
        }

		public string openid{get;set;}

		public string headIconURL {get;set;}
		public bool mHeadIconIsTexture = false;/*头像是否是texture*/
		public bool HeadIconIsTexture 
		{ get
		  		{
					return mHeadIconIsTexture;
				}
			set
				{
					mHeadIconIsTexture			  = value;
				}
			}
		
			public bool bIsVoice = false;		//是否为语音内容
			
			public string strVoiceFileID {get;set;}
			
			/// <summary>
			/// True only when the DanMu bit is set and neither Chat nor ZMBox is; a MessageShowType
			/// of 2 gives true, while 3 gives false.
			/// </summary>
			public bool IsOnlyDanMu{
				get{
				return !ChatMessageShowType.HasState ( MessageShowType, ChatMessageShowType.Chat ) &&!ChatMessageShowType.HasState ( MessageShowType, ChatMessageShowType.ZMBox )&& ChatMessageShowType.HasState ( MessageShowType, ChatMessageShowType.DanMu );}
			}
			
			public int nVoiceName = 0; 			//声音文件名
			
			public double fVoiceLength = 0.0;
			
			public string Content
		{
			get{
				return m_sContent;
			}
			set{
				this.m_sContent = value;
			}
		}	//聊天内容
			
		public ChatRoleType eRoleType = ChatRoleType.None;
		
		public bool bIsSelf = false;
		
		public ChatMsgState msgState = ChatMsgState.Normal;
		
		public bool IsRead = false;
		
		/// <summary>
		/// Returns the voice file ID only for voice messages and null for everything else.
		/// </summary>
		public string VoiceUrl{
			get{
				if(bIsVoice)
				{
					return strVoiceFileID;
				}
				else
					return null;
			}
		}
		public bool isPlayed = false;
		
		public bool IsATRead = false;
		
		public bool Preview = true;
		
		public bool Danmu = true;
		
		public bool IsOld = false;

		/// <summary>
		/// Bit set of ChatMessageShowType values; for example, 3 means Chat and DanMu.
		/// </summary>
		public int MessageShowType = 0;
		
		public bool IsVoiceListen = false;
		
		///<summary>
		///是否是 只召唤了自己战盟的消息
		///</summary>
		public bool IsCallZhanMengMsg = false;
		
		public Fashion2DRoleData Fashion2Data = new Fashion2DRoleData();

        public int vipLevel = 0; 
	
		public int Level;

        public int SchoolId;

        public long FromRoleId = 0; //快速聊天的roleId的name应该是存在本地职业表里

		public ChatMsg () {
			
		}
		
		/// <summary>
		/// Sets only the ID and channel; every other field keeps its default.
		/// </summary>
		public ChatMsg(long id,ENUM_ChatChannel type)
		{
			ID				  = id;
			eChatType		  = type;
		}

		/// <summary>
		/// Returns the raw content unchanged.
		/// </summary>
		public string MakeChatTittle()
		{
			return m_sContent;
		}

        public int Knowledge;
        public string FactionName;
        public long BHID;                                   //战盟ID
        public int LegionIndex;                             //战盟中标志头
        public int LegionPosition;                          //战盟中职位 
        public int BHZhiWu;
        public int BHHuoYueLv;
    }

    /// <summary>
    /// Each flag is a separate power of two, so flags combine with bitwise OR.
    /// </summary>
    public class ChatMessageShowType
    {
        public const int Chat = 1;
        public const int DanMu = 2;
        public const int ZMBox = 4;
        /// <summary>
        /// True when any bit of mask is set in states; a mask of 0 always gives false.
        /// </summary>
        public static bool HasState(int states, int mask)
        {
            return (states & mask) != 0;
        }
    }
}
