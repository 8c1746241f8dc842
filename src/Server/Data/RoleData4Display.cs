/*
 * ProtoBuf message types for role display, server-list requests and exclusive-server entries.
 * RoleData4Selector bundles a role's identity, level, faction, equipment, wing, shield, surface
 * and transformation data into one message. ClientServerListData carries a time, an MD5 string, a
 * UID and area, platform and server IDs. BuffZhuanShuInfo is three strings. Each field is
 * identified on the wire by its ProtoMember tag, so tags must stay unchanged for peers to keep
 * reading the data.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class RoleData4Selector
    {
        [ProtoMember(1)]
        public long RoleID = 0;

        [ProtoMember(2)]
        public string RoleName = "";

        [ProtoMember(3)]
        public int RoleSex = 0;

        [ProtoMember(4)]
        public int Occupation = 0;

        [ProtoMember(5)]
        public int Level = 1;

        [ProtoMember(6)]
        public long Faction = 0;
        
        [ProtoMember(7)]
        public int TitleID = 0;

        /// <summary>
        /// Reference members such as this list, MyWingData, MyShieldData, mohunData,
        /// equipDevelopInfos and PinchValue default to null, so readers must check them before use.
        /// </summary>
        [ProtoMember(8)]
        public List<GoodsData> GoodsDataList = null;

        [ProtoMember(9)]
        public WingData MyWingData = null;

        [ProtoMember(10)]
        public int CombatForce = 0;//战斗力

        [ProtoMember(11)]
        public int RenQi = 0;

        [ProtoMember(12)]
        public int ServerID = 0;

        [ProtoMember(13)]
        public ShieldData MyShieldData = null;

        /// <summary>
        /// Tag 14 is not used by this class, and tags jump from 20 to 25 further down; any new
        /// member needs a tag that no other member here uses.
        /// </summary>
        [ProtoMember(15)]
        public int ZoneID = 0;

        [ProtoMember(16)]
        public MohunProperty mohunData = null;

        [ProtoMember(17)]
        public int HunQiSuit = 0;

        /// <summary>
        /// A string member separate from the MyShieldData object at tag 13; both travel in the same
        /// message.
        /// </summary>
        [ProtoMember(18)]
        public string ShieldData = "";

        [ProtoMember(19)]
        public int PKPoint = 0;

        [ProtoMember(20)]
        public List<SurfaceData> surfaceList = new List<SurfaceData>();

        [ProtoBuf.ProtoMember(25)]
        public bool IsShowTouKui = false;//是否显示头盔

        [ProtoBuf.ProtoMember(26)]
        public int ShengQiID = 0;       //龙甲ID

        [ProtoBuf.ProtoMember(27)]
        public int PrestigeCampID = 0;  //声望阵营ID

        /// <summary>
        /// String form of the transformation info; tag 35 also carries transformation info, as a
        /// PinchData object.
        /// </summary>
        [ProtoMember(28)]
        public string PinchData = "";   //变身信息

        [ProtoBuf.ProtoMember(29)]
        public int KnowledgePoint = 0;  //培养值

        [ProtoBuf.ProtoMember(30)]
        public int SchoolId = 0;        //流派id

        [ProtoBuf.ProtoMember(31)]
        public List<EquipDevelopInfo> equipDevelopInfos;

        [ProtoBuf.ProtoMember(32)]
        public bool IsShowShiZhuang = false;
        
        //翅膀技能栏
        [ProtoMember(33)]
        public Dictionary<int, GoodsData> WingSkillItems = new Dictionary<int, GoodsData>();

        [ProtoBuf.ProtoMember(34)]
        public MsgFashion3Ds F3ds = new MsgFashion3Ds();

        [ProtoBuf.ProtoMember(35)]  //变身信息, 参考 PinchValueMgr
        public PinchData PinchValue = null;
    }
	
	 [ProtoContract]
     public class ClientServerListData
     {
         [ProtoMember(1)]
         public long lTime;

         [ProtoMember(2)]
         public string strMD5 = "";

         [ProtoMember(3)]
         public string strUID = "";

         /// <summary>
         /// Defaults to "1", and PtId defaults to "0", so a fresh instance names an area and a
         /// platform even if neither is set.
         /// </summary>
         [ProtoMember(4)]
         public string AreaId = "1";

         [ProtoMember(5)]
         public string PtId = "0";//运维联登分配的平台Id
		 
		 [ProtoMember(6)]
         public string ServerIds = "";
     }


    [ProtoContract]
    public class BuffZhuanShuInfo
    {
        [ProtoMember(1)]
        public string id;

        [ProtoMember(2)]
        public string name;

        [ProtoMember(3)]
        public string iszhuanshu;
    }
}
