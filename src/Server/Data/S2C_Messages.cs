/*
 * FriendData is one friend-list entry sent from server to client, and FriendRecommendData is a
 * smaller record for a recommended player. Both are serialized by protobuf-net, so each field is
 * identified on the wire by its ProtoMember number, not by where it is declared (tags 21 to 23
 * appear after 27, and 28 comes after 29). Two integer bitmasks carry most of the logic in
 * FriendData. nFriendType holds FriendType flags that are tested and cleared by the static
 * helpers. FriendGiftState holds gift flags that are read by four boolean properties. Those
 * properties have no ProtoMember attribute, so they are not serialized and are recomputed from
 * whatever FriendGiftState value arrives.
 */
using System.Text;

using ProtoBuf;
using Server.Tools;
using Mellalia.Contract;
using AldaRix.GameFramework;

namespace Server.Data
{
    //key——FindRoleID
    /// 好友基础数据[S2C]
    [ProtoContract]
    public class FriendData
    {
        // 角色ID
        [ProtoMember(1)]
        public long RoleID;
        // 角色名称
        [ProtoMember(2)]
        public string RoleName;
        // 等级
        [ProtoMember(3)]
        public int Level = 0;
        // 职业
        [ProtoMember(4)]
        public int Occupation=0;
        // 1：在线，0：不在线
        [ProtoMember(5)]
        public int OnlineState;
        // 地图
        [ProtoMember(6)]
        public string Position;
        // 好友类型
        [ProtoMember(7)]
        public int nFriendType;
        // 战斗力
        [ProtoMember(8)]
        public int CombatForce = 0;
        /// <summary>
        /// True when the FGState_RecvGifted bit is set in FriendGiftState; like the other three
        /// gift getters, it only reads the mask and never changes it.
        /// </summary>
        public bool IsRectedGift//玩家是否领取了好友礼包
        {
            get
            {
                return ((this.FriendGiftState & (int)FriendGiftStateTypes.FGState_RecvGifted) > 0);
            }
        }
        public bool IsSendedGift//玩家是否发送给如好友礼包
        {
            get
            {
                return ((this.FriendGiftState & (int)FriendGiftStateTypes.FGState_Sendedgift) > 0);
            }
        }

        public bool SendToFriendGiftIsRece//玩家赠送给好友的礼包，好友是否领取
        {
            get
            {
                return ((this.FriendGiftState & (int)FriendGiftStateTypes.FGState_FriendRecvGift) > 0);
            }
        }



        public bool FriendIsToMeGift//玩家是否领取好友送出的礼包
        {
            get
            {
                return ((this.FriendGiftState & (int)FriendGiftStateTypes.FGState_FriendSendGift) > 0);
            }
        }
        /// <summary>
        /// Only an OnlineState of exactly 1 reads as online, so any other stored value counts as
        /// offline; the setter only ever writes 1 or 0.
        /// </summary>
        public bool IsOnline {
            get {
                return OnlineState == 1;
            }
            set
            {
                OnlineState = value ? 1 : 0;
            }
        }
        // 下线时间
        [ProtoMember(9)]
        public long LogOffTime;
        // 玩家性别
        [ProtoMember(10)]
        public int Sex=0;
        // 帮会ID
        [ProtoMember(11)]
        public long Faction;
        // 帮会名字
        [ProtoMember(12)]
        public string FactionName="";
        // 成为好友的时间
        [ProtoMember(13)]
        public long Friend_StartTime;
        // 职业系别
        [ProtoMember(14)]
        public int SchoolID;
        // 友好度
        [ProtoMember(15)]
        public int FriendDegree =0;
        // 礼包状态
        [ProtoMember(16)]
        public int FriendGiftState = 0;
        // 区服ID
        [ProtoMember(17)]
        public int ZoneID = 0;
        // VIP等级
        [ProtoMember(18)]
        public int VipLv = 0;
        //是否开通黄钻
        [ProtoMember(19)]
        public int IsStartUpVIP = 0;
        // QQ会员的ID
        [ProtoMember(20)]
        public int QQVip = 0;

        //登录排队系统,跨服
        [ProtoMember(24)]
        public int FriendServerLineId = 0;
        //登录排队系统,跨服
        [ProtoMember(25)]
        public string FriendUserId = "";


        //密聊的结束密聊时间
        [ProtoMember(26)]
        public long Friend_EndPrivateTime;
        //临时队伍id
        [ProtoMember(27)]
        public long TeamId;

        //QQ平台OpenId
        [ProtoMember(21)]
        public string OpenID;
        [ProtoMember(22)]
        public string HeadIconURL;

        [ProtoMember(23)]
        public int TencentVedioVip = 0; //腾讯视频vip


        //增加：临时聊天字符串
        [ProtoMember(29)]
        public string FriendChatMsg = null; //临时聊天字符串

        [ProtoMember(28)]
        public long RemoveFriendChatTime = 0;//解除好友关系记录聊天

        [ProtoMember(30)]
        public int YueLi = 0;//月例

        /// <summary>
        /// 检查好友类型，如果交集存在，则满足
        /// </summary>
        /// <param name="eFriendType"></param>
        /// <returns></returns>
        public bool IsFriendType(FriendType eFriendType)
        {
            // Delegates to the static overload with this entry's own nFriendType, so for a flag
            // value with several bits, one shared bit is enough to return true.
            return IsFriendType(this.nFriendType, eFriendType);
        }
        public override string ToString()
        {
            // Builds a diagnostic line; the four gift labels come from Global.GetLang while every
            // other label is fixed text.
            StringBuilder sb = new StringBuilder();
            sb.Append("roleid:").Append(this.RoleID).Append("   ");
            sb.Append("RoleName:").Append(this.RoleName).Append("   ");
            sb.Append("Level:").Append(this.Level).Append("   ");
            sb.Append("FriendDegree:").Append(this.FriendDegree).Append("   ");
            sb.Append("nFriendType:").Append(this.nFriendType).Append("   ");
            sb.Append("IS FRT_FRIEND:").Append(this.IsFriendType(FriendType.FRT_FRIEND)).Append("   ");
            sb.Append("IS FRT_ENEMY:").Append(this.IsFriendType(FriendType.FRT_ENEMY)).Append("   ");
            sb.Append("IS FRT_BLACKLIST:").Append(this.IsFriendType(FriendType.FRT_BLACKLIST)).Append("   ");
            sb.Append("IS FRT_STRANGER:").Append(this.IsFriendType(FriendType.FRT_STRANGER)).Append("   ");
            sb.Append("IS FRT_ZQSTRANGER:").Append(this.IsFriendType(FriendType.FRT_ZQSTRANGER)).Append("   ");
            sb.Append("OnlineState:").Append(this.OnlineState).Append("   ");
            sb.Append("FriendGiftState:").Append(this.FriendGiftState).Append("   ");
            sb.Append(Global.GetLang("STR_102172")).Append(this.IsRectedGift).Append("   ");
            sb.Append(Global.GetLang("STR_102173")).Append(this.IsSendedGift).Append("   ");
            sb.Append(Global.GetLang("STR_102174")).Append(this.SendToFriendGiftIsRece).Append("   ");
            sb.Append(Global.GetLang("STR_102175")).Append(this.FriendIsToMeGift).Append("   ");
            return sb.ToString();
        }

        /// <summary>
        /// 清除类型
        /// </summary>
        /// <param name="eFriendType"></param>
        public int DeleteFriendType(FriendType eFriendType)
        {
            // Returns the cleared mask without storing it, so the caller must assign the result to
            // nFriendType for this entry to change.
            return FriendData.DeleteFriendType(this.nFriendType, eFriendType);
        }

        public static bool IsFriendType(int iFriendType, FriendType eFriendType)
        {
            // Bitwise intersection: with iFriendType 5 (bits 1 and 4) and a flag value of 4, 5 & 4
            // = 4 > 0 gives true; with a flag value of 2, 5 & 2 = 0 gives false.
            return (iFriendType & (int)eFriendType) > 0;
        }

        public static int DeleteFriendType(int iFriendType, FriendType eFriendType)
        {
            // Clears only the flag's bits and keeps the rest: 5 & ~4 = 1; clearing a flag that is
            // not set returns the input unchanged.
            int iNewType = iFriendType & ~(int)eFriendType;
            return iNewType;
        }

        //时装合成
        [ProtoMember(31)]
        public Fashion2DRoleData Fashion2Data = new Fashion2DRoleData();

        [ProtoMember(32)]
        public long sendFriendGiftTime = 0;//我赠送给好方的时间

        [ProtoMember(33)]
        public long friendSendGiftTime = 0;//好友赠送给他的时间

        [ProtoMember(34)]
        public long recFriendGiftTime = 0;//领取好方赠送给他

        [ProtoMember(35)]
        public int SDKLoginPlatfrom = 0;
    };



////////////////////////////////////////////////////////////
	/// 好友推荐时相应的数据结构[S2C]
	////////////////////////////////////////////////////////////
	[ProtoContract]
    public class FriendRecommendData
    {
        // 推荐时的角色基础信息
        // 角色id
        [ProtoMember(1)]
        public long roleID;
        // 职业
        [ProtoMember(2)]
        public int Occupation;
        // 角色名字
        [ProtoMember(3)]
        public string RoleName;
        // 等级
        [ProtoMember(4)]
        public int Level;
        // vip等级
        [ProtoMember(5)]
        public int VipLv;
        // 转职转数
        [ProtoMember(6)]
        public int ZhuanZhiLv;
        //玩家的腾讯Id
        [ProtoMember(7)]
        public string openid;
        //用户的头像
        [ProtoMember(8)]
        public string headIconURL;
    };
}
