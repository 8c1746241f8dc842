/*
 * Declares the field layout of one goods record for protobuf serialization; each public field's
 * [ProtoMember] number becomes its wire key. Changing a number, or reusing one for another type,
 * stops data already encoded from reading back correctly.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class AddGoodsData
    {
        [ProtoMember(1)]
        public long id;

        [ProtoMember(2)]
        public long roleID;

        [ProtoMember(3)]
        public string newEndTime;

        [ProtoMember(4)]
        public int goodsID;

        [ProtoMember(5)]
        public int IsUsing;

        [ProtoMember(6)]
        public int forgeLevel;

        [ProtoMember(7)]
        public int site;

        [ProtoMember(8)]
        public int quality;

        [ProtoMember(9)]
        public int goodsNum;

        [ProtoMember(10)]
        public int binding;

        [ProtoMember(11)]
        public string jewellist;

        [ProtoMember(12)]
        public int addPropIndex;

        [ProtoMember(13)]
        public int bornIndex;

        [ProtoMember(14)]
        public int lucky;

        [ProtoMember(15)]
        public int strong;

        /// <summary>
        /// From tag 16 onward, each key takes two bytes instead of one.
        /// </summary>
        [ProtoMember(16)]
        public int ExcellenceProperty;

        [ProtoMember(17)]
        public int nAppendPropLev;

        [ProtoMember(18)]
        public int ChangeLifeLevForEquip;

        [ProtoMember(19)]
        public int bagIndex;

        /// <summary>
        /// A repeated field: every element is written as its own entry under tag 20.
        /// </summary>
        [ProtoMember(20)]
        public List<int> washProps;

        /// <summary>
        /// Each dictionary entry is a nested message, with the key under field 1 and the value
        /// under field 2.
        /// </summary>
        [ProtoMember(21)]
        public Dictionary<long, double> ExcellenceDic;

        [ProtoMember(22)]
        public int InsureCount;

        [ProtoMember(23)]
        public int nIdentified;

        [ProtoMember(24)]
        public int nIsPick;

        [ProtoMember(25)]
        public string GainTime;

        [ProtoMember(26)]
        public int LuckyHit;

        /// <summary>
        /// Each list element is a nested message under tag 27.
        /// </summary>
        [ProtoMember(27)]
        public List<ExtPropData> Star_WashProps;

        [ProtoMember(28)]
        public List<ExtPropData> Star_Wash_NotSaveProps;

        [ProtoMember(29)]
        public int EquipSuitGroupId;

        [ProtoMember(30)]
        public int JieShu;

        [ProtoMember(31)]
        public int ZhuanShuID;

        [ProtoMember(32)]
        public Dictionary<long, double> ExcellenceDic_Wash;

        [ProtoMember(33)]
        public long Forge_Exp;

        [ProtoMember(34)]
        public int forge_star;

        /// <summary>
        /// Same entry layout as the other dictionaries, but with an int key.
        /// </summary>
        [ProtoMember(35)]
        public Dictionary<int, double> ZhuiJiaDic;

        [ProtoMember(36)]
        public int Epigraph_SuitID;

        [ProtoMember(37)]
        public Dictionary<long, double> Epigraph_BaseProps;

        [ProtoMember(38)]
        public Dictionary<long, double> Epigraph_RandomProps;

        [ProtoMember(39)]
        public List<RuneExtPropData> EquipRune_Props;

        [ProtoMember(40)]
        public List<RuneExtPropData> EquipRune_NoSave_Props;

        [ProtoMember(41)]
        public int EquipRune_WashTimes;

        [ProtoMember(42)]
        public int EquipRune_LuckyV;

        [ProtoMember(43)]
        public int EquipRune_AwakLv;

        [ProtoMember(44)]
        public int CuiLianLevel;

        [ProtoMember(45)]
        public int newHint;
    }
}
