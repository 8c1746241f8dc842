/*
 * Holds the platform friends reply as a protobuf contract, with the platform and game data carried
 * as JSON strings. PlatFriendData is a flat record of public fields describing one friend.
 */
using Game.AldaRix.Common;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using ProtoBuf;
using Server.Data;
using ZalbeRia;

namespace AldaRix.SDKManagement
{
    /// <summary>
    /// 平台好友的简明信息
    /// </summary>
    [ProtoContract]
    public class PlatFriendsRespondData
    {
        /// <summary>
        /// Tag numbers identify fields on the wire, so renumbering breaks compatibility with data
        /// that is already encoded.
        /// </summary>
        [ProtoMember(1)]
        public int retCode;
        [ProtoMember(2)]
        public string retMsg;
        [ProtoMember(3)]
        public int isLost;
        [ProtoMember(4)]
        public string platDataJson;
        [ProtoMember(5)]
        public string gameDataJson;
    }

    //改为LitJson数据模型来解析
    public class PlatFriendData
    {
        public string userID;
        public string userName;
        public int gender;
        public string picture_url;
        public string provice;
        public string city;
        public string language;

        /// <summary>
        /// 区服公用字段
        /// </summary>
        public long zoneID;

        /// <summary>
        /// 朋友的角色ID
        /// </summary>
        public long roleID;

        public string roleName;

        public int level;

        public long combatForce;

        public int SchoolID;

        public int Sex;

        public int FightTitleID;
    }
}
