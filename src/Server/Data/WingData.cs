/*
 * ProtoBuf messages for ZhuLing and MoHua-skill operations, plus a combat summary. WingZhuLingData
 * describes one ZhuLing entry with its level, star ID, slot goods and hotfix bytes. Request types
 * send IDs from client to server, and the matching responses return an ErrorCode alongside the
 * affected IDs. MsgWingLingYuCombat maps goods database IDs to combat values for one role.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class WingZhuLingData
    {
        [ProtoMember(1)]
        public int ZhuLingID; //龙炎

        [ProtoMember(2)]
        public int Level; //等级

        [ProtoMember(3)]
        public int StarLevelUpID; //星级强化ID

        /// <summary>
        /// Starts null, so readers must check it; keys are slot IDs, and protobuf-net sends the
        /// dictionary as repeated key/value entries.
        /// </summary>
        [ProtoMember(4)]
        public Dictionary<int, GoodsData> LingYuSlotDict; //灵语槽id-物品数据

        [ProtoBuf.ProtoMember(5)]
        public byte[] HotfixBytes; // 3.1.1.3新增 一般用于骑乘，坐骑等疾跑功能开关等
    }

    /* 无影生效请求-Client->Sever 007-01 */

    [ProtoContract]
    public class WingZhuLingEnableReq
    {
        [ProtoMember(1)]
        public int ZhuLingID;
    }

    /* 无影生效响应-Sever->Client 007-02 */

    [ProtoContract]
    public class WingZhuLingEnableRsp
    {
        [ProtoMember(1)]
        public int ErrorCode;

        /// <summary>
        /// Carries a whole WingZhuLingData record and is null unless the sender sets it.
        /// </summary>
        [ProtoMember(2)]
        public WingZhuLingData ZhuLingData;
    }

    /* 强化无影星级-Client->Sever  007-03 */

    [ProtoContract]
    public class WingZhuLingStarUpReq
    {
        [ProtoMember(1)]
        public int ZhuLingID;

        [ProtoMember(2)]
        public int AutoBuy;
    }

    /* 强化无影星级-Sever->Client  007-04 */

    [ProtoContract]
    public class WingZhuLingStarUpRsp
    {
        [ProtoMember(1)]
        public int ErrorCode;

        [ProtoMember(2)]
        public int StarLevelUpID;

        [ProtoMember(3)]
        public int ZhuLingID;
    }

    /* 升级魔化技能-Server->Client */
    [ProtoContract]
    public class WingMoHuaSkillUpgradeRsp
    {
        [ProtoMember(1)]
        public int ErrorCode;

        [ProtoMember(2)]
        public long SkillGoodDBId;

        [ProtoMember(3)]
        public int Forge_level;

        /// <summary>
        /// Starts null, so check it before iterating.
        /// </summary>
        [ProtoMember(4)]
        public List<ExtPropData> BrilliantAttrs;
    }

    [ProtoContract]
    public class WingMoHuaSkillOffOnRsp
    {
        /// <summary>
        /// ErrorCode takes tag 1 here, so the remaining fields sit one tag higher than in
        /// WingMoHuaSkillOffOnReq; the two classes cannot be read as each other.
        /// </summary>
        [ProtoMember(1)]
        public int ErrorCode;

        [ProtoMember(2)]
        public long GoodsDBID;

        [ProtoMember(3)]
        public int Index;

        [ProtoMember(4)]
        public int OnOff;

        [ProtoMember(5)]
        public int ZhuLingID;
    }

    [ProtoContract]
    public class WingMoHuaSkillOffOnReq
    {
        [ProtoMember(1)]
        public long GoodsDBID;

        [ProtoMember(2)]
        public int Index;

        [ProtoMember(3)]
        public int OnOff;

        [ProtoMember(4)]
        public int ZhuLingID;
    }

    /*强化灵语技能转换-Client->Server  007-17 */
    [ProtoContract]
    public class CSWingMoHuaSkillReplaceReq
    {
        [ProtoMember(1)]
        public int ZhuLingID;//骑翅id

        [ProtoMember(2)]
        public int index;

        [ProtoMember(3)]
        public long NewGoodsDBid;
    }

    /*强化灵语技能转换-Server->Client  007-18 */
    [ProtoContract]
    public class SCWingMoHuaSkillReplaceReq
    {
        /// <summary>
        /// ErrorCode comes first, followed by ZhuLingID, Index and NewGoodsDBId, which match the
        /// fields of CSWingMoHuaSkillReplaceReq.
        /// </summary>
        [ProtoMember(1)]
        public int ErrorCode;

        [ProtoMember(2)]
        public int ZhuLingID;//骑翅id

        [ProtoMember(3)]
        public int Index;

        [ProtoMember(4)]
        public long NewGoodsDBId;
    }

    [ProtoContract]
    public class MsgWingLingYuCombat
    {
        /// <summary>
        /// The role the combat values belong to; GoodsCombatDic starts as an empty dictionary, not
        /// null, on a fresh instance.
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public long Rid;

        //key是GoodsDbId，value是战斗力
        [ProtoBuf.ProtoMember(2)]
        public Dictionary<long, int> GoodsCombatDic= new Dictionary<long, int>();
    }
}
