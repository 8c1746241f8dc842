using System.Collections.Generic;
using ProtoBuf;
namespace Server.Data
{
    /// <summary>
    /// One item record: a stack or a piece of equipment in the player's bag. Scripts loaded at
    /// runtime read and write these public fields through the generated binding class, so renaming
    /// a field or changing its type also means changing the matching BindField entry and its
    /// accessors.
    /// </summary>
    [ProtoContract]
    public class GoodsData
    {
        [ProtoMember(1)]
        public int GoodsID;
        [ProtoMember(2)]
        public int GCount;

		[ProtoMember(3)]
		public int EquipAwakeLevel;
        /// <summary>
        /// Id is a long, so it cannot travel through the int-only PushInt helper the other numeric
        /// fields use. Its setter unboxes with (long)v, and a boxed int passed there throws
        /// InvalidCastException.
        /// </summary>
        [ProtoMember(4)]
        public long Id;

        /// <summary>
        /// 觉醒等级
        /// </summary>
        [ProtoMember(5)]
        public int JieShu;

        /// <summary>
        /// 强化等级
        /// </summary>
        [ProtoMember(6)]
        public int Forge_Star;

        /// <summary>
        /// 装备橙色属性
        /// </summary>
        [ProtoMember(7)]
        public Dictionary<long, double> ExcellenceDic = new Dictionary<long, double>();

        /// <summary>
        /// 橙色装备属性描述
        /// </summary>
        [ProtoMember(8)]
        public int ExcellenceInfo;  //示例: 1-1 表示初始第一条三选一 ID=1042010020,追加第一条ID=10428 具体在表格 Excellence_Show_Info里面有 指向新加的  12-3 配置办法与 1-1 一样
        /// <summary>
        /// 洗出来但没保存的属性描述
        /// </summary>
        [ProtoMember(9)]
        public Dictionary<long, double> ExcellenceDic_Wash = new Dictionary<long, double>();

       
        [ProtoMember(10)]
        public int ZhuanShuID;   
        /// <summary>
        /// The field has no initialiser, so a freshly constructed record holds 0 here. Any other
        /// starting value has to be assigned by whoever builds the record.
        /// </summary>
        [ProtoMember(11)]
        public int Using; // 是否使用中， 默认为 1 表示没使用中
        [ProtoMember(12)]
        public int EquipSuitGroupID;
        [ProtoMember(13)]
        public int Forge_level;
        [ProtoMember(14)]
        public int AppendPropLev;    //追加属性等级随机序号
        /// <summary>
        /// A long. Its setter requires a boxed long; a boxed int is rejected by the unboxing cast.
        /// </summary>
        [ProtoMember(15)]
        public long Forge_Exp;
        [ProtoMember(16)]
        public int BagIndex;
        [ProtoMember(17)]
        public int Binding;
        [ProtoMember(18)]
        public int Quality;
		[ProtoMember(19)]
		public int nIdentified;
        /// <summary>
        /// 装备锤炼等级
        /// </summary>
        [ProtoMember(20)]
        public int CuiLianlevel;
        /// <summary>
        /// 陨星是否上浮
        /// </summary>
        [ProtoMember(21)]
        public bool isUp;
        /// <summary>
        /// 二级陨星附加随机后的属性值
        /// </summary>
        [ProtoMember(22)]
        public List<ExtPropData> Star_WashProps;
        /// <summary>
        /// Start and end times are kept as strings. Anything comparing them must parse them first,
        /// and null is a possible value.
        /// </summary>
        [ProtoMember(23)]
        public string Starttime;   // 限时物品的开始时间
        [ProtoMember(24)]
        public string Endtime;      // 限时物品的结束时间
        [ProtoMember(25)]
        public int Site;            // 装备位置（道具类型）

        //宝石信息改动较大，只能用这种方式
        [ProtoMember(26)]
        public string Jewellist;
        /// <summary>
        /// 被追加的属性配置文件ID
        /// </summary>
        [ProtoMember(27)]
        public int AddPropIndex;
		[ProtoMember(28)]
		public int BornIndex;
        [ProtoMember(29)]
        public int Lucky;//幸运属性
        [ProtoMember(30)]
        public int Strong; //强化属性

        [ProtoMember(31)]
        public int ChangeLifeLevForEquip;
        /// <summary>
        /// This list and ElementhrtsProps have no initialiser and start as null.
        /// </summary>
        [ProtoMember(32)]
        public List<int> WashProps;
        [ProtoMember(33)]
        public List<int> ElementhrtsProps;
        /// <summary>
        /// 前几次对应的装备强化的符文的等级（用于计算返还，不想每次都直接在装备上保存玩家通过使用载体或者传送积累的符文等级）
        /// </summary>
        [ProtoMember(34)]
        public int InsureCount;

        /// <summary>
        /// 龙语的数据
        /// </summary>
        [ProtoMember(35)]
        public int RongLianLevel; //龙语等级
        [ProtoMember(36)]
        public int RongLianValue; //龙语累积的数值

        [ProtoMember(37)]
        public int FuMoType;
        [ProtoMember(38)]
        public int FuMoTypeID;
        /// <summary>
        /// The only double scalar on the record. Its setter unboxes with (double)v, so a boxed
        /// float or int throws.
        /// </summary>
        [ProtoMember(39)]
        public double FuMoTypeValue;
        [ProtoMember(40)]
        public int FuMoGoodsID;

        [ProtoMember(41)]
        public int nForeLuckyValue;//强制增加的幸运值，
        [ProtoMember(42)]
        public int nIsPick;//未鉴定物品是否在仓库强行被拿起

        [ProtoMember(43)]
        public int NeedCount;  //叠加物品的需求消耗

        //这本家属性的信息 比较特殊 不能直接所用的数据合并 保留每一条信息
        [ProtoMember(44)]
        public Dictionary<int, double> ZhuiJiaDic = new Dictionary<int, double>();

        /// <summary>
        /// for 铭文 
        /// 这样定义的原因是，所有存库数据都已经固定了模式，必须新建字段才能不失败(当然，除铭文外都初始化为空)
        /// </summary>
        [ProtoMember(45)]
        public int Epigraph_SuitId;//套装ID
        /// <summary>
        /// The inscription dictionaries start empty rather than null. Clone copies the reference,
        /// so the original and the copy share the same dictionary instance.
        /// </summary>
        [ProtoMember(46)]
        public Dictionary<long, double> Epigraph_BaseProps = new Dictionary<long, double>();//基础属性
        [ProtoMember(47)]
        public Dictionary<long, double> Epigraph_RandomProps = new Dictionary<long, double>();//随机属性
        [ProtoMember(48)]
        public string GainTime;//组“铭文”时间(用于碎片记录)    

        [ProtoMember(49)]
        public int LuckyHit;//莫名其妙的属性

        /// <summary>
        /// 宝石信息 
        /// </summary>
        [ProtoMember(50)]
        public string JewellistGoodsId;  //镶嵌宝石，多个之间用";"隔开

        /// <summary>
        /// No initialiser, so it starts as null, unlike the other inscription dictionaries above.
        /// The same holds for Refining_Props, Refining_NoSave_Props and Epigraph_JinJieProps.
        /// </summary>
        [ProtoMember(51)]
        public Dictionary<long, int> Epigraph_RandomProps_LevelUp;//铭文属性随机的等级 (晶属)

        [ProtoMember(52)]
        public Dictionary<long, double> Refining_Props;//精炼属性
        [ProtoMember(53)]
        public Dictionary<long, double> Refining_NoSave_Props;
        [ProtoMember(54)]
        public int Refininig_Type;//精炼属性类型

        /// <summary>
        /// ofr符文
        /// 当前装备的附魔属性
        /// </summary>
        [ProtoMember(55)]
        public int EquipRune_LuckyV = 0;//增加幸运
        [ProtoMember(56)]
        public int EquipRune_AwakeLV = 0;//觉醒附魔等级

        //铭文的晶属性
        [ProtoMember(57)]
        public Dictionary<long, double> Epigraph_JinJieProps;//晶属属性

        /// <summary>
        /// 启封次数(0-4)
        /// 对应0属和1属,最多5组属性
        /// 对应前后端显示UI的等级属性
        /// </summary> 
        [ProtoMember(58)]
        public int UnSealNum;
        //临时属性列表
        [ProtoMember(59)]
        public List<ExtPropData> Star_Wash_NotSaveProps;//陨星洗练或者符文嵌星属性（没确认保存的）

        /// <summary>
        /// 玩家装备的符纹附加属性
        /// </summary>
        [ProtoMember(60)]
        public List<RuneExtPropData> EquipRune_Props;//保存的属性
        [ProtoMember(61)]
        public List<RuneExtPropData> EquipRune_NoSave_Props;//洗练没保存的属性
        [ProtoMember(62)]
        public int EquipRune_WashTimes = 0;//洗练次数

        [ProtoMember(63)]
        public int flagType;
        /// <summary>
        /// A long companion to GCount for counts that may exceed int. Its setter unboxes with
        /// (long)v, so a boxed int throws.
        /// </summary>
        [ProtoMember(64)]
        public long LongGCount;//long级数量的物品

        /// <summary>
        /// 是否new的物品
        /// </summary>
        [ProtoMember(65)]
        public bool IsNewGood;

        /// <summary>
        /// 是否是新领取的
        /// </summary>
        [ProtoMember(66)]
        public bool isAward;
        /// <summary>
        /// A long, and bound like the other longs: its setter requires a boxed long.
        /// </summary>
        [ProtoMember(67)]
        public long timeCD;

        /// <summary>
        /// 物品在背包里面排序值
        /// </summary>
        [ProtoMember(68)]
        public int order;


        /// <summary>
        /// 墨幻生无或者单属性字典（暗黑x属性暂时无使用）
        /// </summary>
        [ProtoMember(69)]
        public Dictionary<int, int> propDir = new Dictionary<int, int>();

        [ProtoMember(70)]
        public int schoolUpId;

        /// <summary>
        /// A read-only view of schoolUpId. Writes must go to the field, which the binding exposes
        /// separately.
        /// </summary>
        public int SchoolUpId
        {
            get { return schoolUpId; }
        }

        [ProtoMember(71)]
        public int IsEquip;  //是否为装备

        //rune use key 符文用钥匙
        [ProtoMember(72)]
        public int OccId;
        [ProtoMember(73)]
        public int Sex;
         // 符文槽起始
         [ProtoMember(74)]
         public int RuneSlotIndex;

        [ProtoMember(75)]
        public int RunePageID;

        /// <summary>
        /// 1 when the record shows a currency in an award list, 0 for goods.
        /// </summary>
        [ProtoMember(76)]
        public int IsMoney;

        /// <summary>
        /// Sort key of award lists: the ShowItemFirst level, int.MaxValue when unconfigured.
        /// </summary>
        [ProtoMember(77)]
        public int FirstShowLv;

        /// <summary>
        /// 衣橱槽位
        /// </summary>
        [ProtoMember(78)]
        public int WardrobeSlot;

        /// <summary>
        /// 元素宝石信息, kept like Jewellist
        /// </summary>
        [ProtoMember(79)]
        public string ElementGemList;


        /// <summary>
        /// A shallow copy made with MemberwiseClone. Value fields and strings are duplicated, but
        /// every Dictionary and List is the same instance in both records. Editing props on the
        /// copy therefore changes the original; replace the collection on the copy instead of
        /// mutating it.
        /// </summary>
        public GoodsData Clone()
        {
            return this.MemberwiseClone() as GoodsData;
        }

    }
}
