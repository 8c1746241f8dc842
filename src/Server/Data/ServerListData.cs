/*
 * ProtoBuf messages that describe game servers for a server list. BuffServerInfo holds one
 * server's order, ID, online count, name, address, port, status, maintenance window, versions and
 * flag strings. BuffServerListData wraps a list of these with an all-paused flag, a count, a
 * list-wide maintenance window and exclusive-server entries. BuffServerListDataEx pairs a full
 * list with a recommended list and two free-form strings.
 */
using System.Collections.Generic;

using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class BuffServerInfo
    {
        /// <summary>
        /// Named server states from 0 to 8; nStatus is a plain int, so moving between it and this
        /// enum needs an explicit cast.
        /// </summary>
        public enum ServerInfoState_HW
        {
            OnlyWhiteList = 0,  //只内开白名单
            Recommand = 1,		//推荐
            Normal = 2,         //一般状态
            Full = 3,           //爆满
            Busy = 4,           //繁忙
            Pause = 5,          //停机
            New = 6,            //新服
            Unavaliable = 7,    //临时满负荷
            NotOpenYuGao = 8,   //新服未开放预告
        };

        [ProtoMember(1)]
        public int nServerOrder;

        [ProtoMember(2)]
        public int nServerID;

        [ProtoMember(3)]
        public int nOnlineNum = 0;

        /// <summary>
        /// ProtoBuf matches members by tag number, not by declaration order, so placing tag 5 above
        /// tag 4 changes nothing on the wire.
        /// </summary>
        [ProtoMember(5)]
        public string strServerName = "";

        [ProtoMember(4)]
        public List<int> listMapOnline = null;

        [ProtoMember(6)]
        public string strStartTime = "";

        [ProtoMember(7)]
        public int nStatus = 0;

        [ProtoMember(8)]
        public string strURL = "";

        [ProtoMember(9)]
        public int nServerPort;

        [ProtoMember(10)]
        public string strMaintainTxt = "";

        [ProtoMember(11)]
        public string strMaintainStarTime;

        [ProtoMember(12)]
        public string strMaintainTerminalTime;    

        [ProtoMember(13)]
        public string SerVersion;
        
        [ProtoMember(14)]
        public string CliVersion;

        [ProtoMember(15)]
        public string Forceup;
        
        [ProtoMember(16)]
        public string SerNickName;

        [ProtoMember(17)]
        public string AreaId;

        [ProtoMember(18)]
        public string PtId;

        [ProtoMember(19)]
        public string freeip;

        [ProtoMember(20)]
        public string freeport;

        [ProtoMember(21)]
        public string newstatus; //是否为新服 1代表是，其余代表否

        [ProtoMember(22)]
        public string suggeststatus;//是否为推荐服；1代表是，其余代表否

        [ProtoMember(23)]
        public  string zhuanshuid;//专属服号；-1代表无

        /// <summary>
        /// Alias for nStatus with no ProtoMember tag, so it adds nothing to the serialized form;
        /// reads and writes go straight to nStatus.
        /// </summary>
        public int mStatus
        {
            get { return nStatus; }
            set { nStatus = value; }
        }
    }

    [ProtoContract]
    public class BuffServerListData
    {
        [ProtoMember(1)]
        public List<BuffServerInfo> listServerData = new List<BuffServerInfo>(); //服务器列表

        [ProtoBuf.ProtoMember(2)]
        public bool IsAllPause = false;     //是否全部停机

        /// <summary>
        /// Set on its own rather than derived from listServerData, so it need not equal that list's
        /// Count.
        /// </summary>
        [ProtoBuf.ProtoMember(3)]
        public int ServerCount;

        [ProtoMember(4)]
        public string strMaintainTxt;

        [ProtoMember(5)]
        public string strMaintainStarTime;

        [ProtoMember(6)]
        public string strMaintainTerminalTime;

        [ProtoMember(7)]
        public List<BuffZhuanShuInfo> ListZhuanShuData;
    }

    [ProtoContract]
    public class BuffServerListDataEx
    {
        [ProtoMember(1)]
        public List<BuffServerInfo> ListServerData = new List<BuffServerInfo>(); //服务器列表

        [ProtoMember(2)]
        public List<BuffServerInfo> RecommendListServerData = new List<BuffServerInfo>();   //推荐服战斗力

        [ProtoMember(3)]
        public string ClientInfo = "";

        [ProtoMember(4)]
        public string LoginServerRoleInfo = "";     //登录服务器玩家信息: key=内开服务器id, value={roleid, 战斗力}
    }
}
