/*
 * Defines protobuf-net messages for PinchData key/value sets, photo actions and awards, daily and
 * cumulative sign-in rewards, and friend, gifting and invite-activity data. Most types only hold
 * fields; PinchDataItem.SetItem fills one pair, and PinchData.Equals compares two sets by key. The
 * activity types nest: QWActivityUnit holds a new-player and an old-player invite record, and the
 * old-player record wraps its own QWActivityInviteData. Fields initialised with new are not null
 * after decoding even when no entries arrive, whereas fields left null must be checked by the
 * receiver.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class PinchDataItem
    {
        [ProtoMember(1)]
        public int key;

        [ProtoMember(2)]
        public String value;

        /// <summary>
        /// Assigns both fields in one call when building item lists; it does not check whether the
        /// key already exists elsewhere in a list.
        /// </summary>
        public void SetItem(int inKey, string inValue)
        {
            key = inKey;
            value = inValue;
        }
    }

    [ProtoContract]
    public class PinchData
    {
        [ProtoMember(1)]
        public int high = 0;

        [ProtoMember(2)]
        public List<PinchDataItem> data = new List<PinchDataItem>();

        /// <summary>
        /// Kept separate from data; Equals below looks at neither this list nor high.
        /// </summary>
        [ProtoMember(3)]
        public List<PinchDataItem> stripData = new List<PinchDataItem>();

        // 判断是否相等
        public bool Equals(PinchData inData)
        {
            // Equality covers only the data list. The counts must match, then every own item must
            // find an item with the same key in inData.data whose value is equal by string
            // comparison, in any order: [(1,a),(2,b)] equals [(2,b),(1,a)], while [(1,a)] and
            // [(1,c)] differ. inData must not be null. This method overloads rather than overrides
            // Object.Equals, so it runs only when the argument is typed as PinchData.
            if(data.Count == inData.data.Count)
            {
                foreach(PinchDataItem myItem in data)
                {
                    bool bFind = false;
                    foreach(PinchDataItem item in inData.data)
                    {
                        // Only the first item in inData with this key is examined, because the
                        // loop breaks right after it; a different value there returns false at
                        // once.
                        if(myItem.key == item.key)
                        {
                            if(myItem.value != item.value)
                            {
                                return false;
                            }

                            bFind = true;
                            break;
                        }
                    }

                    // A key missing from inData makes the sets differ; with equal counts and keys
                    // unique in each list, this one-way check also rules out extra keys on the
                    // other side.
                    if(!bFind)
                    {
                        return false;
                    }
                }
            }
            else
            {
                // Lists of different lengths fail at once, without looking at any key.
                return false;
            }

            return true;
        }
    }

    [ProtoContract]
    public class PinchDataRst
    {
        /// <summary>
        /// Pairs a role id with its PinchData; PinchValue stays null unless it is set.
        /// </summary>
        [ProtoMember(1)]
        public Int64 roleId = 0;

        [ProtoMember(2)]
        public PinchData PinchValue = null;
    }

    [ProtoContract]
    public class TakePhotoActionNtf
    {
        [ProtoMember(1)]
        public Int64 RoleID = 0;

        [ProtoMember(2)]
        public int ActionID = 0;

        [ProtoMember(3)]
        public float Percent = 0.0f;

    }

    [ProtoContract]
    public class TakePhotoActionNotifyStateReq
    {
        [ProtoMember(1)]
        public Int64 RoleID = 0;

        [ProtoMember(2)]
        public int ActionNotifyState = 0;
    }

    [ProtoContract]
    public class TakePhotoActionNotifyStateRsp
    {
        [ProtoMember(1)]
        public int ErrorCode = 0;

        [ProtoMember(2)]
        public Int64 RoleID = 0;

        [ProtoMember(3)]
        public int ActionNotifyState = 0;

    }

    [ProtoContract]
    public class TakePhotoStateReq
    {
        [ProtoMember(1)]
        public Int64 RoleID = 0;

        [ProtoMember(2)]
        public int TakePhotoState = 0;
    }

    [ProtoContract]
    public class TakePhotoStateRsp
    {
        [ProtoMember(1)]
        public Int64 RoleID = 0;

        [ProtoMember(2)]
        public int TakePhotoState = 0;

    }

    [ProtoContract]
    public class PlayerPhotoData
    {
        /// <summary>
        /// Ids already obtained, held as plain int lists that each start empty; nothing here keeps
        /// an id from appearing twice.
        /// </summary>
        [ProtoMember(1)]
        public List<int> GotPhotoList = new List<int>();

        [ProtoMember(2)]
        public List<int> GotLabelAwardList = new List<int>();

        [ProtoMember(3)]
        public List<int> GotPhotoNumAwardList = new List<int>();
    }

    [ProtoContract]
    public class TakePhotoReq
    {
        [ProtoMember(1)]
        public int PhotoID = 0;
    }

    /// <summary>
    /// Like the other photo replies, it echoes the id from its request next to ErrorCode so the
    /// client can match the two.
    /// </summary>
    [ProtoContract]
    public class TakePhotoRsp
    {
        [ProtoMember(1)]
        public int ErrorCode = 0;

        [ProtoMember(2)]
        public int PhotoID = 0;

    }

    [ProtoContract]
    public class GetPhotoLabelAwardReq
    {
        [ProtoMember(1)]
        public int LabelID = 0;
    }

    [ProtoContract]
    public class GetPhotoLabelAwardRsp
    {
        [ProtoMember(1)]
        public int ErrorCode = 0;

        [ProtoMember(2)]
        public int LabelID = 0;

    }

    /// <summary>
    /// Reply for a count-based photo award, returning the award id with its error code.
    /// </summary>
    [ProtoContract]
    public class GetPhotoNumAwardRsp
    {
        [ProtoMember(1)]
        public int ErrorCode = 0;

        [ProtoMember(2)]
        public int PhotoNumAwardID = 0;
    }

    [ProtoContract]
    public class SignInfo
    {
        [ProtoMember(1)]
        public int id;

        [ProtoMember(2)]
        public int goodId;

        [ProtoMember(3)]
        public int state;

        [ProtoMember(4)]
        public int goodNum;

        [ProtoMember(5)]
        public int AwardDouble = 0;

    }

    /// <summary>
    /// Cumulative reward entry; needDay sets its threshold, and it has its own id, item, amount and
    /// state, separate from the daily SignInfo entries.
    /// </summary>
    [ProtoContract]
    public class SignSumInfo
    {
        [ProtoMember(1)]
        public int id;

        [ProtoMember(2)]
        public int goodId;

        [ProtoMember(3)]
        public int needDay;

        [ProtoMember(4)]
        public int state;

        [ProtoMember(5)]
        public int goodNum;

    }

    /// <summary>
    /// Has no fields, so it encodes to zero bytes, and only its message tag tells the server what
    /// is asked for.
    /// </summary>
    [ProtoContract]
    public class CSAllSignUpInfo //tag 10020
    {
    }

    /// <summary>
    /// Both reward lists start null and stay null when no entries arrive; the three counters
    /// default to 0.
    /// </summary>
    [ProtoContract]
    public class SCAllSignUpInfo //tag 10020
    {
        [ProtoMember(1)]
        public List<SignInfo> SignUpInfoList;

        [ProtoMember(2)]
        public List<SignSumInfo> SumInfoList;

        [ProtoMember(3)]
        public int freenum = 0;

        [ProtoMember(4)]
        public int cost = 0;

        [ProtoMember(5)]
        public int totalnum = 0;
    }


    [ProtoContract]
    public class CSGetSignUpAward //tag 10021
    {
        [ProtoMember(1)]
        public int id;
    }

    [ProtoContract]
    public class SCGetSignUpAward //tag 10022
    {
        [ProtoMember(1)]
        public int id;

        [ProtoMember(2)]
        public int errCode;      // 0:成功; 1:该礼包为付费礼包！ 2:未穿戴VIP礼包需求的时装！3.没有领取资格!4:未达到领取条件;5已经领取过改物品;6背包空间不足
    }

    [ProtoContract]
    public class CSSignSupplement //tag 10027
    {
        [ProtoMember(1)]
        public int id;
    }

    [ProtoContract]
    public class SCSignSupplement //tag 10028
    {
        [ProtoMember(1)]
        public int id;

        [ProtoMember(2)]
        public int errCode;      // 0:成功;
    }

    [ProtoContract]
    public class CSGetSignSumAward //tag 10029
    {
        [ProtoMember(1)]
        public int id;      // 领奖的天数
    }

    [ProtoContract]
    public class SCGetSignSumAward //tag 10030
    {
        [ProtoMember(1)]
        public int id;

        [ProtoMember(2)]
        public int errCode;      // 0:成功; 1:该礼包为付费礼包！ 2:未穿戴VIP礼包需求的时装！3.没有领取资格!4:未达到领取条件;5已经领取过改物品;6背包空间不足
    }

    /// <summary>
    /// Uses auto-properties instead of fields, which protobuf-net binds by ProtoMember number in
    /// the same way; the receiver id is a string, unlike the Int64 role ids elsewhere.
    /// </summary>
    [ProtoContract]
    public class SendUnit
    {
        [ProtoMember(1)]
        public string nRecvUserID { get; set; }

        [ProtoMember(2)]
        public Int64 lastSendTime { get; set; }  //上次赠送时间
    }

    /// <summary>
    /// Friend ids are strings grouped into per-category lists that each start empty; SendUnitList
    /// alone starts null.
    /// </summary>
    [ProtoContract]
    public class QWSendList
    {
        [ProtoMember(1)]
        public int OnlineNum = 0;

        [ProtoMember(2)]
        public List<SendUnit> SendUnitList;

        [ProtoMember(3)]
        public Int64 nRequestRoleID;

        [ProtoMember(4)]
        public string nRequestUserID;

        [ProtoMember(5)]
        public List<string> Onlinefriends = new List<string>(); //在线好友

        [ProtoMember(6)]
        public List<string> StartUpCenterFriends = new List<string>();    //起航好友

        [ProtoMember(7)]
        public List<string> VipFriends = new List<string>();    //vip好友

        [ProtoMember(8)]
        public List<string> SuperVipFriends = new List<string>();   //超级VIP好友

        [ProtoMember(9)]
        public List<string> TencentVedioVipFriends = new List<string>();   //视频VIP好友
    }

    [ProtoContract]
    public class QWActivityFriend
    {
        [ProtoMember(1)]
        public string OpenId { get; set; }

        [ProtoMember(2)]
        public int State { get; set; }     // 0未领取 1可领取 2已领取

        [ProtoMember(3)]
        public int AwardState = 0; // AwardStateUnaviable]=0 AwardStateReceive]=1 AwardStateGeted]=2无法领取 可以领取 已领取

        [ProtoMember(4)]
        public Int64 InviteDate = 0;
    }

    [ProtoContract]
    public class ReturnAwardItem
    {
        [ProtoMember(1)]
        public int ID = 0;

        /// <summary>
        /// Starts at 1 rather than 0, unlike most int fields in these files.
        /// </summary>
        [ProtoMember(2)]
        public int State = 1;
   
        [ProtoMember(3)]
        public List<GoodsData> AwardGoods = new List<GoodsData>();
    }

    [ProtoContract]
    public class QWActivityInviteData
    {
        [ProtoMember(1)]
        public int LeftDrawAwardCount = 0;

        [ProtoMember(2)]
        public List<ReturnAwardItem> AwardPool = new List<ReturnAwardItem>();

        [ProtoMember(3)]
        public int AwardInviteGetCount = 0;

        [ProtoMember(4)]
        public int AwardInviteGetDay = 0;

        [ProtoMember(5)]
        public List<QWActivityFriend> FriendList = new List<QWActivityFriend>();

        [ProtoMember(6)]
        public Int64 ActivityDate = 0;
    }

    [ProtoContract]
    public class QWActivityOldPlayerData
    {
        /// <summary>
        /// Created together with the object so old-player data always has an invite record to fill.
        /// </summary>
        [ProtoMember(1)]
        public QWActivityInviteData InviteData = new QWActivityInviteData();

        [ProtoMember(2)]
        public int AwardShareGetCount = 0;

        [ProtoMember(3)]
        public int AwardShareGetDay = 0;

        [ProtoMember(4)]
        public int ShareCount = 0;
    }

    /// <summary>
    /// Combines string account identity, zone and role ids with two separate invite records, one
    /// for the new-player case and one for the old-player case.
    /// </summary>
    [ProtoContract]
    public class QWActivityUnit
    {
        [ProtoMember(1)]
        public string QWType { get; set; }

        [ProtoMember(2)]
        public string IosAndroid { get; set; }

        [ProtoMember(3)]
        public string uid { get; set; }

        [ProtoMember(4)]
        public Int64 zoneID { get; set; }

        [ProtoMember(5)]
        public Int64 rid { get; set; }

        [ProtoMember(6)]
        public QWActivityInviteData NewInviteData = new QWActivityInviteData();

        [ProtoMember(7)]
        public QWActivityOldPlayerData OldInviteData = new QWActivityOldPlayerData();
    }

    /// <summary>
    /// Summary of one friend's role; its string fields default to empty rather than null.
    /// </summary>
    [ProtoContract]
    public class QWUnit
    {
        [ProtoMember(1)]
        public string uid = "";

        [ProtoMember(2)]
        public Int64 zoneID = 0;

        [ProtoMember(3)]
        public Int64 rid = 0;

        [ProtoMember(4)]
        public string roleName = "";

        [ProtoMember(5)]
        public int level = 0;

        [ProtoMember(6)]
        public Int64 combatForce = 0;
        
        [ProtoMember(7)]
        public int SchoolID = 0;

        [ProtoMember(8)]
        public int FightTitleID = 0;
    }

    /// <summary>
    /// Carries nRequestRoleID back alongside the friend list so the reply names the requesting
    /// role.
    /// </summary>
    [ProtoContract]
    public class QWFriendData
    {
        [ProtoMember(1)]
        public List<QWUnit> friends = new List<QWUnit>();

        [ProtoMember(2)]
        public Int64 nRequestRoleID = 0;

    }

    /// <summary>
    /// Lists string ids of friends to look up; nRequestUserID starts null while the other strings
    /// start empty.
    /// </summary>
    [ProtoContract]
    public class QWFriendRequire
    {
        [ProtoMember(1)]
        public List<string> ids = new List<string>();

        [ProtoMember(2)]
        public string QWType = "";

        [ProtoMember(3)]
        public string IosAndroid = "";

        [ProtoMember(4)]
        public Int64 nRequestRoleID = 0;

        [ProtoMember(5)]
        public string nRequestUserID = null;
    }
}
