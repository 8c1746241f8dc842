/*
 * Protobuf-net message contracts for the UnderCity and TLSL scene features, gathering (JiJie),
 * boss damage panels and common award claiming. Several request types carry an index or type code
 * that the matching reply echoes alongside a ret or error code, as CSJiJie and SCJiJie,
 * CSGetBossDamageUI and SCDamageUI, and CSCommonAwardTake and its Ret do. Reply types nest one
 * another: rank and damage messages hold lists of item contracts, and SCUnderCityAwardShow bundles
 * kill info and award info. A few members carry no ProtoMember attribute and never travel on the
 * wire.
 */
namespace Server.Data
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Empty class without a protobuf contract; it carries no data.
    /// </summary>
    public class UnderCityData
	{
	}

    [ProtoContract]
    public class SCEnterRet
    {
        [ProtoMember(1)]
        public int error;
    }

    [ProtoContract]
    public class CSEnterUnderCityReady
    {
        [ProtoMember(1)]
        public int index;
    }

    [ProtoContract]
    public class SCTLSLEnterOneFloor
    {
        [ProtoMember(1)]
        public int ID;
    }

    [ProtoContract]
    public class CSJiJie
    {
        [ProtoMember(1)]
        public int index;
    }

    [ProtoContract]
    public class SCNotifyJiJieStart
    {
        [ProtoMember(1)]
        public int index;
        [ProtoMember(2)]
        public string roleName;
        [ProtoMember(3)]
        public int isBangZhu;
    }

    [ProtoContract]
    public class SCJiJie
    {
        [ProtoMember(1)]
        public int index;
        [ProtoMember(2)]
        public int ret;
    }

    [ProtoContract]
    public class SCReadyInfoItem
    {
        [ProtoMember(1)]
        public int index;
        [ProtoMember(2)]
        public int playerCount;
        [ProtoMember(3)]
        public int meFaction;
    }

    [ProtoContract]
    public class SCGetReadyInfo
    {
        [ProtoMember(1)]
        public List<SCReadyInfoItem> list;
        /// <summary>
        /// Not a ProtoMember, so protobuf-net neither writes nor reads it, and it stays null after
        /// deserialization; any contents must be built locally.
        /// </summary>
        public Dictionary<int, SCReadyInfoItem> dict;
    }

    [ProtoContract]
    public class SCCommonLongData
    {
        [ProtoMember(1)]
        public long LongData = 0L;
    }

    [ProtoContract]
    public class SCGetEnterInfoItem
    {
        [ProtoMember(1)]
        public int enterID;
        [ProtoMember(2)]
        public int curCount;
        [ProtoMember(3)]
        public int factionCount;
    }

    [ProtoContract]
    public class SCGetEnterInfoRes
    {
        /// <summary>
        /// No initializer, so the list is null on a new instance, and protobuf-net leaves it null
        /// on read when no items were sent; readers must handle null as well as empty.
        /// </summary>
        [ProtoMember(1)]
        public List<SCGetEnterInfoItem> infos;
    }

    [ProtoContract]
    public class SCTLSLRightPane
    {
        [ProtoMember(1)]
        public int maxLev;
        [ProtoMember(2)]
        public int score;
        [ProtoMember(3)]
        public int rank;
        [ProtoMember(4)]
        public int bossID;
        [ProtoMember(5)]
        public long bossState;
        [ProtoMember(6)]
        public int HasFourFloor;
    }

    [ProtoContract]
    public class SCTLSLRankItem
    {
        [ProtoMember(1)]
        public string name;
        [ProtoMember(2)]
        public string FactionName;
        [ProtoMember(3)]
        public int Score;
        [ProtoMember(4)]
        public int killNum;
    }

    [ProtoContract]
    public class SCTLSLRank
    {
        [ProtoMember(1)]
        public List<SCTLSLRankItem> ranks;
    }

    [ProtoContract]
    public class SCTLSLJieSuan
    {
        [ProtoMember(1)]
        public int state;
        [ProtoMember(2)]
        public int score;
        [ProtoMember(3)]
        public string killerName;
        /// <summary>
        /// Maps an int key to a long amount; protobuf-net encodes a dictionary as repeated
        /// key/value entries, so a null or empty map sends nothing and reads back as null.
        /// </summary>
        [ProtoMember(4)]
        public Dictionary<int, long> moneyAward;
        [ProtoMember(5)]
        public List<GoodsData> goodsAward;
    }

    [ProtoContract]
    public class SCTLSLNotifySceneTime
    {
        [ProtoMember(1)]
        public int state;
        [ProtoMember(2)]
        public long endTime;
    }

    [ProtoContract]
    public class ZhanMengJiJieInfo
    {
        [ProtoMember(1)]
        public int index;
        [ProtoMember(2)]
        public long NextSetTime;
    }

    [ProtoContract]
    public class ZhanMengJiJie
    {
        [ProtoMember(1)]
        public int index;
    }

    [ProtoContract]
    public class ZhanMengJiJieDBRet
    {
        [ProtoMember(1)]
        public int index;
        [ProtoMember(2)]
        public int Suc;
        [ProtoMember(3)]
        public long bhID;
        [ProtoMember(4)]
        public long role;
        [ProtoMember(5)]
        public long NextSetTime;
    }
    [ProtoContract]
    public class CSGetBossDamageUI
    {
        [ProtoMember(1)]
        public int type;
    }

    [ProtoContract]
    public class SCDamageUIItem
    {
        [ProtoMember(1)]
        public string name;
        [ProtoMember(2)]
        public long damage;
    }

    [ProtoContract]
    public class SCDamageUI
    {
        [ProtoMember(1)]
        public List<SCDamageUIItem> pre4Item;
        /// <summary>
        /// Separate from the list, so one entry can be sent alongside it whether or not it also
        /// appears in the list.
        /// </summary>
        [ProtoMember(2)]
        public SCDamageUIItem myItem;
        [ProtoMember(3)]
        public int type;
    }

    [ProtoContract]
    public class SCTLSLNotifyScenePoison
    {
        [ProtoMember(1)]
        public int moveTime;
        [ProtoMember(2)]
        public int moveFromRadius;
        [ProtoMember(3)]
        public int moveToRadius;
        [ProtoMember(4)]
        public int nextRadius;


        /// <summary>
        /// startTime, endTime and mapCode lack ProtoMember, so they are dropped when the message is
        /// serialized and read back as 0.
        /// </summary>
        public int startTime;
        public int endTime;
        public int mapCode;
    }

    [ProtoContract]
    public class UnderCityRoleStage
    {
        [ProtoMember(1)]
        public long roleID;
        [ProtoMember(2)]
        public int stage;
    }

    [ProtoContract]
    public class FourFloorBossInfo
    {
        [ProtoMember(1)]
        public int killnumm;
        [ProtoMember(2)]
        public int baonue;
        [ProtoMember(3)]
        public int addAttackRate;
    }

    [ProtoContract]
    public class SCUnderSceneIndex
    {
        [ProtoMember(1)]
        public int sceneIndex = 0;
        [ProtoMember(2)]
        public int fubenIndex;
    }

    [ProtoContract]
    public class SCUnderCityAwardShowInfo
    {
        [ProtoMember(1)]
        public int type; //1.3层统计  2 4层统计
        /// <summary>
        /// The payload is opaque bytes: protobuf-net does not decode it, so the receiver must
        /// deserialize it separately into the type that the type field selects.
        /// </summary>
        [ProtoMember(2)]
        public byte[] data; //1 SCUnderCityAwardShowKillInfo  2 SCUnderCityAwardShowAwardInfo
    }

    [ProtoContract]
    public class SCUnderCityAwardShowKillInfo
    {
        [ProtoMember(1)]
        public int sceneIndex;
        [ProtoMember(2)]
        public string factionName;
        [ProtoMember(3)]
        public string lastKillPlayer;
        [ProtoMember(4)]
        public int killerOcc;
        [ProtoMember(5)]
        public int qizhi;
    }

    [ProtoContract]
    public class SCUnderCityAwardShowAwardInfo
    {
        /// <summary>
        /// Money amounts are long while goods values are int; both dictionaries are keyed by an int
        /// ID.
        /// </summary>
        [ProtoMember(1)]
        public Dictionary<int, long> moneyAwards;
        [ProtoMember(2)]
        public Dictionary<int, int> goods;
    }


    [ProtoContract]
    public class SCUnderCityAwardShow
    {
        /// <summary>
        /// The two kill entries share one contract and the two award entries share another; any of
        /// them may be null, and a null member is simply omitted on the wire.
        /// </summary>
        [ProtoMember(1)]
        public SCUnderCityAwardShowKillInfo killThreeInfo;
        [ProtoMember(2)]
        public SCUnderCityAwardShowKillInfo killFourInfo;
        [ProtoMember(3)]
        public SCUnderCityAwardShowAwardInfo paiMaiAward;
        [ProtoMember(4)]
        public SCUnderCityAwardShowAwardInfo pAward;
        [ProtoMember(5)]
        public int TakeState;
        [ProtoMember(6)]
        public int hasFour;
    }

    [ProtoContract]
    public class CSCommonAwardTake
    {
        [ProtoMember(1)]
        public int type;
    }

    [ProtoContract]
    public class CSCommonAwardTakeRet
    {
        [ProtoMember(1)]
        public int type;
        [ProtoMember(2)]
        public int error;
    }

    [ProtoContract]
    public class CommonAwardShowIcon
    {
        [ProtoMember(1)]
        public int Type;
        [ProtoMember(2)]
        public int HaveReward;//0 未完成 1未领取 2已领取
    }

}
