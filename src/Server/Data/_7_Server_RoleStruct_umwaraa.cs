/*
 * Two shapes of one gift-reward record: QWGiveReward is a protobuf contract carrying sender,
 * receiver, zone and reward fields, while QWReward_SaveDB keeps a subset as plain properties
 * without protobuf attributes.
 */
namespace Server.Data
{
    using ProtoBuf;

    [ProtoContract]
    public class QWGiveReward
    {
        [ProtoMember(1)]
        public string userID;
        [ProtoMember(2)]
        public long nSendRoleID;
        [ProtoMember(3)]
        public long nRecvRoleID;
        /// <summary>
        /// Despite its n prefix, this receiver field is a string, unlike the long role ID fields.
        /// </summary>
        [ProtoMember(4)]
        public string nRecvUserID;
        [ProtoMember(5)]
        public int nExpReward;
        [ProtoMember(6)]
        public string strSendName;
        [ProtoMember(7)]
        public int nRewardType;
        [ProtoMember(8)]
        public long nReceZoneId;
    }

	public class QWReward_SaveDB
	{
        public long SendRoleID { get; set; }//发给的角色ID
        public int RewardType { get; set; }//赠礼类型
        public int ExpReward { get; set; }//经验奖励
        public long RecRoleID { get; set; }//接收礼物ID
        public string SendRoleName { get; set; }
        public long RecRoleZoneId { get; set; }
	}
}
