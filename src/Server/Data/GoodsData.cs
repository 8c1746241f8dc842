using System.Collections.Generic;
namespace Server.Data
{
    /// <summary>
    /// One item record: a stack or a piece of equipment in the player's bag. Scripts loaded at
    /// runtime read and write these public fields through the generated binding class, so renaming
    /// a field or changing its type also means changing the matching BindField entry and its
    /// accessors.
    /// </summary>
    public class GoodsData
    {
        public int GoodsID;
        public int GCount;

		public int EquipAwakeLevel;
        /// <summary>
        /// Id is a long, so it cannot travel through the int-only PushInt helper the other numeric
        /// fields use. Its setter unboxes with (long)v, and a boxed int passed there throws
        /// InvalidCastException.
        /// </summary>
        public long Id;

        /// <summary>
        /// 觉醒等级
        /// </summary>
        public int JieShu;

        /// <summary>
        /// 强化等级
        /// </summary>
        public int Forge_Star;

        /// <summary>
        /// 装备橙色属性
        /// </summary>
        public Dictionary<long, double> ExcellenceDic = new Dictionary<long, double>();

        /// <summary>
        /// 橙色装备属性描述
        /// </summary>
        public int ExcellenceInfo;  //示例: 1-1 表示初始第一条三选一 ID=1042010020,追加第一条ID=10428 具体在表格 Excellence_Show_Info里面有 指向新加的  12-3 配置办法与 1-1 一样
        /// <summary>
        /// 洗出来但没保存的属性描述
        /// </summary>
        public Dictionary<long, double> ExcellenceDic_Wash = new Dictionary<long, double>();

       
        public int ZhuanShuID;   
        /// <summary>
        /// The field has no initialiser, so a freshly constructed record holds 0 here. Any other
        /// starting value has to be assigned by whoever builds the record.
        /// </summary>
        public int Using; // 是否使用中， 默认为 1 表示没使用中
        public int EquipSuitGroupID;
        public int Forge_level;
        public int AppendPropLev;    //追加属性等级随机序号
        /// <summary>
        /// A long. Its setter requires a boxed long; a boxed int is rejected by the unboxing cast.
        /// </summary>
        public long Forge_Exp;
        public int BagIndex;
        public int Binding;
        public int Quality;
		public int nIdentified;
        /// <summary>
        /// 装备锤炼等级
        /// </summary>
        public int CuiLianlevel;
        /// <summary>
        /// 陨星是否上浮
        /// </summary>
        public bool isUp;
        /// <summary>
        /// 二级陨星附加随机后的属性值
        /// </summary>
        public List<ExtPropData> Star_WashProps;
        /// <summary>
        /// Start and end times are kept as strings. Anything comparing them must parse them first,
        /// and null is a possible value.
        /// </summary>
        public string Starttime;   // 限时物品的开始时间
        public string Endtime;      // 限时物品的结束时间
        public int Site;            // 装备位置（道具类型）

        //宝石信息改动较大，只能用这种方式
        public string Jewellist;
        /// <summary>
        /// 被追加的属性配置文件ID
        /// </summary>
        public int AddPropIndex;
		public int BornIndex;
        public int Lucky;//幸运属性
        public int Strong; //强化属性

        public int ChangeLifeLevForEquip;
        /// <summary>
        /// This list and ElementhrtsProps have no initialiser and start as null.
        /// </summary>
        public List<int> WashProps;
        public List<int> ElementhrtsProps;
        /// <summary>
        /// 前几次对应的装备强化的符文的等级（用于计算返还，不想每次都直接在装备上保存玩家通过使用载体或者传送积累的符文等级）
        /// </summary>
        public int InsureCount;

        /// <summary>
        /// 龙语的数据
        /// </summary>
        public int RongLianLevel; //龙语等级
        public int RongLianValue; //龙语累积的数值

        public int FuMoType;
        public int FuMoTypeID;
        /// <summary>
        /// The only double scalar on the record. Its setter unboxes with (double)v, so a boxed
        /// float or int throws.
        /// </summary>
        public double FuMoTypeValue;
        public int FuMoGoodsID;

        public int nForeLuckyValue;//强制增加的幸运值，
        public int nIsPick;//未鉴定物品是否在仓库强行被拿起

        public int NeedCount;  //叠加物品的需求消耗

        //这本家属性的信息 比较特殊 不能直接所用的数据合并 保留每一条信息
        public Dictionary<int, double> ZhuiJiaDic = new Dictionary<int, double>();

        /// <summary>
        /// for 铭文 
        /// 这样定义的原因是，所有存库数据都已经固定了模式，必须新建字段才能不失败(当然，除铭文外都初始化为空)
        /// </summary>
        public int Epigraph_SuitId;//套装ID
        /// <summary>
        /// The inscription dictionaries start empty rather than null. Clone copies the reference,
        /// so the original and the copy share the same dictionary instance.
        /// </summary>
        public Dictionary<long, double> Epigraph_BaseProps = new Dictionary<long, double>();//基础属性
        public Dictionary<long, double> Epigraph_RandomProps = new Dictionary<long, double>();//随机属性
        public string GainTime;//组“铭文”时间(用于碎片记录)    

        public int LuckyHit;//莫名其妙的属性

        /// <summary>
        /// 宝石信息 
        /// </summary>
        public string JewellistGoodsId;  //镶嵌宝石，多个之间用";"隔开

        /// <summary>
        /// No initialiser, so it starts as null, unlike the other inscription dictionaries above.
        /// The same holds for Refining_Props, Refining_NoSave_Props and Epigraph_JinJieProps.
        /// </summary>
        public Dictionary<long, int> Epigraph_RandomProps_LevelUp;//铭文属性随机的等级 (晶属)

        public Dictionary<long, double> Refining_Props;//精炼属性
        public Dictionary<long, double> Refining_NoSave_Props;
        public int Refininig_Type;//精炼属性类型

        /// <summary>
        /// ofr符文
        /// 当前装备的附魔属性
        /// </summary>
        public int EquipRune_LuckyV = 0;//增加幸运
        public int EquipRune_AwakeLV = 0;//觉醒附魔等级

        //铭文的晶属性
        public Dictionary<long, double> Epigraph_JinJieProps;//晶属属性

        /// <summary>
        /// 启封次数(0-4)
        /// 对应0属和1属,最多5组属性
        /// 对应前后端显示UI的等级属性
        /// </summary> 
        public int UnSealNum;
        //临时属性列表
        public List<ExtPropData> Star_Wash_NotSaveProps;//陨星洗练或者符文嵌星属性（没确认保存的）

        /// <summary>
        /// 玩家装备的符纹附加属性
        /// </summary>
        public List<RuneExtPropData> EquipRune_Props;//保存的属性
        public List<RuneExtPropData> EquipRune_NoSave_Props;//洗练没保存的属性
        public int EquipRune_WashTimes = 0;//洗练次数

        public int flagType;
        /// <summary>
        /// A long companion to GCount for counts that may exceed int. Its setter unboxes with
        /// (long)v, so a boxed int throws.
        /// </summary>
        public long LongGCount;//long级数量的物品

        /// <summary>
        /// 是否new的物品
        /// </summary>
        public bool IsNewGood;

        /// <summary>
        /// 是否是新领取的
        /// </summary>
        public bool isAward;
        /// <summary>
        /// A long, and bound like the other longs: its setter requires a boxed long.
        /// </summary>
        public long timeCD;

        /// <summary>
        /// 物品在背包里面排序值
        /// </summary>
        public int order;


        /// <summary>
        /// 墨幻生无或者单属性字典（暗黑x属性暂时无使用）
        /// </summary>
        public Dictionary<int, int> propDir = new Dictionary<int, int>();

        public int schoolUpId;

        /// <summary>
        /// A read-only view of schoolUpId. Writes must go to the field, which the binding exposes
        /// separately.
        /// </summary>
        public int SchoolUpId
        {
            get { return schoolUpId; }
        }

        public int IsEquip;  //是否为装备

        //rune use key 符文用钥匙
        public int OccId;
        public int Sex;
         // 符文槽起始
         public int RuneSlotIndex;

        public int RunePageID;

        /// <summary>
        /// 1 when the record shows a currency in an award list, 0 for goods.
        /// </summary>
        public int IsMoney;

        /// <summary>
        /// Sort key of award lists: the ShowItemFirst level, int.MaxValue when unconfigured.
        /// </summary>
        public int FirstShowLv;

        /// <summary>
        /// 衣橱槽位
        /// </summary>
        public int WardrobeSlot;

        /// <summary>
        /// 元素宝石信息, kept like Jewellist
        /// </summary>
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
