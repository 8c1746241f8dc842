/*
 * Chat message contract and its companions: a KuaFu chat result, a batch of stored messages with a
 * logout time, and a GM attribute panel. ChatMsgData routes Content and LuckyText through setters
 * that store the FormatServerInfoMsg result instead of the raw value. The same conversion
 * therefore applies whether protobuf-net sets the field during deserialization or code sets it
 * directly. Clone builds a new message by copying each field. The ProtoMember numbers define the
 * wire layout, not the declaration order.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

// 20150421. 添加v3聊天协议
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class ChatMsgData
    {
        [ProtoMember(1)]
        public long FromRoleID;

        [ProtoMember(2)]
        public string FromRoleName;

        [ProtoMember(3)]
        public int State;

        [ProtoMember(4)]
        public string ToRoleName;

        [ProtoMember(5)]
        public int ChatIndex;

        /// <summary>
        /// Backing field for Content. It holds the formatted text, or null until Content is first
        /// set.
        /// </summary>
        private string _Content = null;

        [ProtoMember(6)]
        public string Content
        {
            get
            {
                return _Content;
            }

            set
            {
                // 20150624. 局部翻译的方法应该在protobuf序列化/反序列化的地方边序列化/反序列化边转换。但目前的架构是struct定义/转换/序列化/反序列化都混在一起。
                //protobuf的getter/setter在反序列化时进更新数据，而不反序列化时也会调用一次setter，所以就把局部翻译放在这里。
                _Content = AldaRix.GameLogic.MultiLangModule.FormatServerInfoMsg(value);
            }
        }

        [ProtoMember(7)]
        public int ChatType;

        [ProtoMember(8)]
        public int Occupation;

        [ProtoMember(9)]
        public int RoleSex;

        [ProtoMember(10)]
        public int CombatForce;

        [ProtoMember(11)]
        public int vipLevel;

        [ProtoMember(12)]
        public int FromRoleZoneID;

        [ProtoMember(13)]
        public int ToRoleZoneID;

        [ProtoMember(14)]
        public int QQVip;

        [ProtoMember(15)]
        public string OpenID;

        //头像URL，["headIconURL"],
        [ProtoMember(16)]
        public string HeadIconURL;

        [ProtoMember(17)]
        public string strVoiceFileID;

        [ProtoMember(18)]
        public int nVoiceLength;

        [ProtoMember(19)]
        public long ToRoleID;

        [ProtoMember(20)]
        public int Knowledge;

        [ProtoMember(21)]
        public string FactionName;

        [ProtoMember(22)]
        public int Level;

        [ProtoMember(23)]
        public long ToGroupID;

        [ProtoMember(24)]
        public long ChatSendTime;

        [ProtoMember(25)]
        public int SchoolId;

        [ProtoMember(26)]
        public long TeamId;
        
        /// <summary>
        /// Backing field for LuckyText, written only through its setter.
        /// </summary>
        private string mLuckyText;

        /// <summary>
        /// Tag 28 is declared before tag 27; only the numbers matter to protobuf-net.
        /// </summary>
        [ProtoMember(28)]
        public string LuckyText 
        {
            get
            {
                return mLuckyText;
            }

            // Same conversion as Content: the getter returns what FormatServerInfoMsg produced,
            // not the value that was assigned.
            set
            {
                mLuckyText = AldaRix.GameLogic.MultiLangModule.FormatServerInfoMsg(value);
            }
        
        }

        //请参考Fashion2DRoleData的说明
        [ProtoMember(27)]
        public Fashion2DRoleData Fashion2Data = new Fashion2DRoleData();

        [ProtoMember(29)]
        public int LegionIndex;

        [ProtoMember(30)]
        public int LegionPosition;

        [ProtoMember(31)]
        public long BHID;

        [ProtoMember(32)]
        public int MessageShowType;

        [ProtoMember(33)]
        public int BHZhiWu; //帮会职务

        [ProtoMember(34)]
        public int BHHuoYueLv;

        // 20150421. 添加v3聊天协议
        [ProtoMember(37)]
        public string SourceLanguage;


        /// <summary>
        /// Copies every member above one field at a time. A field added to the class must also be
        /// copied here, or clones will carry its default value.
        /// </summary>
        public ChatMsgData Clone()
        {
            ChatMsgData clonedData = new ChatMsgData();

            clonedData.FromRoleID = this.FromRoleID;
            clonedData.FromRoleName = this.FromRoleName;
            clonedData.State = this.State;
            clonedData.ToRoleName = this.ToRoleName;
            clonedData.ChatIndex = this.ChatIndex;
            // Goes through the Content setter, so the already formatted text passes through
            // FormatServerInfoMsg a second time. The same holds for LuckyText below.
            clonedData.Content = this.Content;
            clonedData.ChatType = this.ChatType;
            clonedData.Occupation = this.Occupation;
            clonedData.RoleSex = this.RoleSex;
            clonedData.CombatForce = this.CombatForce;
            clonedData.vipLevel = this.vipLevel;
            clonedData.FromRoleZoneID = this.FromRoleZoneID;
            clonedData.ToRoleZoneID = this.ToRoleZoneID;
            clonedData.QQVip = this.QQVip;
            clonedData.OpenID = this.OpenID;
            clonedData.HeadIconURL = this.HeadIconURL;
            clonedData.strVoiceFileID = this.strVoiceFileID;
            clonedData.nVoiceLength = this.nVoiceLength;
            clonedData.ToRoleID = this.ToRoleID;
            clonedData.Knowledge = this.Knowledge;
            clonedData.FactionName = this.FactionName;
            clonedData.Level = this.Level;
            clonedData.ToGroupID = this.ToGroupID;
            clonedData.ChatSendTime = this.ChatSendTime;
            clonedData.SchoolId = this.SchoolId;
            clonedData.TeamId = this.TeamId;
            clonedData.Fashion2Data = this.Fashion2Data;
            clonedData.LuckyText = this.LuckyText;
            clonedData.LegionIndex = this.LegionIndex;
            clonedData.LegionPosition = this.LegionPosition;
            clonedData.MessageShowType = this.MessageShowType;
            clonedData.BHID = this.BHID;
            clonedData.BHZhiWu = this.BHZhiWu;
            clonedData.BHHuoYueLv = this.BHHuoYueLv;

            // 20150421. 添加v3聊天协议
            clonedData.SourceLanguage = this.SourceLanguage;

            return clonedData;
        }
    }

    /// <summary>
    /// Carries a Result code plus the sender's role ID, the receiver's name and server ID, and the
    /// message's ChatIndex and ChatType.
    /// </summary>
    [ProtoContract]
    public class KuaFuChatResult
    {
        [ProtoMember(1)]
        public int Result;

        [ProtoMember(2)]
        public long SenderRoleID;

        [ProtoMember(3)]
        public string ReceiverName;

        [ProtoMember(4)]
        public int ReceiverServerID;

        [ProtoMember(5)]
        public int ChatIndex;

        [ProtoMember(6)]
        public int ChatType;
    }

    // 离开对话频道时下发给客户端的数据
    [ProtoContract]
    public class SendChatRecordData
    {
        /// <summary>
        /// Has no initializer, so it is null until assigned; readers must check it before
        /// iterating.
        /// </summary>
        [ProtoMember(1)]
        public List<ChatMsgData> MsgList;

        [ProtoMember(2)]
        public long LastLogOutTime;

    }

    //下发目标人物数值面板(GM指令) 
    [ProtoContract]
    public class S2CTargetAttrShowDataRsp
    {
        /// <summary>
        /// roleID names the role being shown. The eight doubles after it form min/max pairs for
        /// physical and magic attack and defence.
        /// </summary>
        [ProtoMember(1)]
        public long roleID;

        [ProtoMember(2)]
        public double phyAttackMin;

        [ProtoMember(3)]
        public double phyAttackMax;

        [ProtoMember(4)]
        public double magicAttackMin;

        [ProtoMember(5)]
        public double magicAttackMax;

        [ProtoMember(6)]
        public double phyDefendMin;

        [ProtoMember(7)]
        public double phyDefendMax;

        [ProtoMember(8)]
        public double magicDefendMin;

        [ProtoMember(9)]
        public double magicDefendMax;
    }
}
