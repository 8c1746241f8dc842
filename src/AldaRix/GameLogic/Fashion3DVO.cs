/*
 * Holds one row of the 3D fashion config table and answers lookups on it by occupation and by sex.
 * CopyFrom reads the XML attributes and also builds derived data: the AllTime, AllSendType,
 * AllMeiLi and AllDyeType lists, the CanSend and CanUnlockByGood flags, the hand and back slot
 * names, and the weapon effect entries. Values that depend on occupation (Action, WeaponType,
 * MountName) are split into lists the first time they are requested. Each getter picks its entry
 * at the position OccupationIdIndexOf finds in ListOccupationIds. Star and awake data come from
 * FashionStarVO rows keyed ID*100+star and from FashionAwakeVO rows keyed by ID.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using AldaRix.GameFramework;
using Mellalia.Xml;
using AldaRix.GameLogic;
using ZalbeRia;
using Server.Data;

namespace AldaRix.GameLogic
{
    public class Fashion3DVO : TableVO
    {
        /// <summary>
        /// Shortcut to the shared loaded table of these rows, which GetFashion3DVOByGoodID also
        /// scans.
        /// </summary>
        public static ConfigVO<Fashion3DVO> Instance { get { return ConfigVO<Fashion3DVO>.Instance; } }
        /// <summary>
        /// Comma-separated config occupation IDs, parsed lazily by ListConfigToOccupationIds; an
        /// entry of -1 makes OccupationIdIsContain accept every occupation.
        /// </summary>
        public string mOccupation;// 职业
        public int Type;// 类型
        public int Sort;// 种类
        public int SuitID;// 配套ID
        public string ExtensionStr;// 拓展字符
        public int Star;// 上星
        public int Awake;// 是否有觉醒 0-无 1-有
        /// <summary>
        /// Per-sex resource names split on '|' in CopyFrom; GetResource indexes this by sex and
        /// falls back to the first entry.
        /// </summary>
        public string[] Resource; // 资源性别1
        public string Info; // 说明
        public string Ability; // 属性效果
        /// <summary>
        /// Fallback power value: GetZhanLI returns it when the fashion is not in the given message
        /// or has no matching star row.
        /// </summary>
        public int Score;
        public int UnlockType; // 解锁方式
        public string UnlockTips_key;
        public int ViewID;
        /// <summary>
        /// Time1 to Time4 are each added to AllTime in order, empty or not, and any non-empty one
        /// sets CanUnlockByGood.
        /// </summary>
        public string Time1; // 有限期时间1
        public string Time2; // 有限期时间1
        public string Time3; // 有限期时间1
        public string Time4; // 有限期时间1
        /// <summary>
        /// Each Send value goes into AllSendType even when missing (-1); only a value above 0 sets
        /// CanSend.
        /// </summary>
        public int Send1; // 赠送期时间单位 1小时 2天 3星期 4个月 5年
        public int Send2; // 赠送期时间单位 1小时 2天 3星期 4个月 5年
        public int Send3; // 赠送期时间单位 1小时 2天 3星期 4个月 5年
        public int Send4; // 赠送期时间单位 1小时 2天 3星期 4个月 5年
        /// <summary>
        /// Each Meili value is appended to AllMeiLi in order, with -1 where the attribute is
        /// missing.
        /// </summary>
        public int Meili1; // 有限期魅力值
        public int Meili2; // 有限期魅力值
        public int Meili3; // 有限期魅力值
        public int Meili4; // 有限期魅力值
        public int MeiLiMax; // 魅力上限
        public string DyeNeed; // 外观染色消耗
        /// <summary>
        /// Only the non-empty DyeType values reach AllDyeType, so positions shift on gaps: DyeType1
        /// empty and DyeType2 "x" gives AllDyeType[0] = "x".
        /// </summary>
        public string DyeType1;// 染色配方ID
        public string DyeType2;// 染色配方ID
        public string DyeType3;// 染色配方ID
        public string DyeType4;// 染色配方ID
        public int QualityType;
        /// <summary>
        /// Links this row to a goods row; GetPicture uses it for the icon and
        /// GetFashion3DVOByGoodID searches by it.
        /// </summary>
        public int GoodsID;
        /// <summary>
        /// Read from the same "Hide" attribute as ShowHair, but as a comma-separated array indexed
        /// by sex in GetHideType.
        /// </summary>
        public int[] HideType; // 0表示不隐藏头发，1表示隐藏前面的头发，2表示隐藏后面的头发,3表示隐藏前后两面所有头发
        public string WingSocket;
        public string m_SkillName;
        public string SkillImage;
        /// <summary>
        /// Translated through MultiLangModule on every read rather than cached, so a language
        /// switch needs no reset here.
        /// </summary>
        public string SkillName
        {
            get
            {
                return MultiLangModule.GetLangConfig(m_SkillName);
            }
        }
        public string SkillDescribe
        {
            get 
            {
                return MultiLangModule.GetLangConfig(m_SkillDescribe);
            }
        }
        public string m_SkillDescribe;
        public string Action;
        public int DyeSlotMeili; // 拓展染色槽魅力值
        public string SpecialParam;
        public int IsInPak; // 是否进入背包0-不进1-进去
        public int EquipOnActive; // 激活时是否自动装备 0-不装备 1-装备
        public string MountName;
        public string WeaponType;
        /// <summary>
        /// Returns the icon code of the goods row named by GoodsID for the given occupation and
        /// sex, or 0 when no such goods row exists.
        /// </summary>
        public int
            GetPicture(int occId, int sex)
        {

            GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(GoodsID);
            if (goodVO != null)
            {
                return goodVO.GetIconCodeNew(occId, sex);
            }
            return 0;
        }
        /// <summary>
        /// Language key read from the "Num" attribute; its translation is split on '|' to fill
        /// Names, one name per sex.
        /// </summary>
        private string
            NameKeys;
        public string
            UnlockTips
        {
            get
            {
                return MultiLangModule.GetLangConfig(UnlockTips_key);
            }
        }
        private string[] _Names;

        /// <summary>
        /// Cache behind ListConfigToOccupationIds; it stays null until the first read.
        /// </summary>
        public List<int> listConfigToOccupationIds;
        /// <summary>
        /// Cache behind ListOccupationIds, holding the expanded occupation IDs.
        /// </summary>
        public List<int> _listOccupationIds;
        public bool
            CanDecomposition =
                false;
        /// <summary>
        /// Stays true unless the "Hide" attribute reads as exactly 1.
        /// </summary>
        public bool
            ShowHair =
                true;

        public bool
            ShowWeapon =
                false;
        public bool
            ActivateShow =
                false;
        /// <summary>
        /// Filled only when DyeSlotCost has at least two values (item ID, then count); otherwise
        /// both stay 0.
        /// </summary>
        public int UnlockDyeSlotNeedID = 0;
        public int UnlockDyeSlotNeedNum = 0;
        /// <summary>
        /// Default slot name, replaced only when the MountName attribute splits on ',' into exactly
        /// two parts.
        /// </summary>
        public string
            HandSlotName =
                "Weapon";
        public string
            BackSlotName =
                "BackWeapon";
        /// <summary>
        /// Stays null unless the GuaDianTeXiao attribute is non-empty.
        /// </summary>
        public WeaponEffectInfo[]
            WeaponEffectInfos = null;

        public List<string>
            AllDyeType = new List<string>();// 染色配方ID
        /// <summary>
        /// Receives exactly four entries per CopyFrom call, one per Send column, including -1 for
        /// missing ones.
        /// </summary>
        public List<int> AllSendType = new List<int>();
        public bool CanSend = false;
        public List<string>
            AllTime =
                new List<
                    string>();
        public bool CanUnlockByGood = false;
        public List<int> AllMeiLi = new List<int>();
        public List<int> AllCoverPart = new List<int>();
        /// <summary>
        /// Lazily translates NameKeys and splits the result on '|'. OnSwitchLangue clears the cache
        /// so that the next read translates again.
        /// </summary>
        public string[] Names
        {
            get
            {
                if (_Names == null)
                {
                    _Names = MultiLangModule.GetLangConfig(NameKeys).Split('|');
                }
                return _Names;
            }
        }

        /// <summary>
        /// Parses mOccupation on ',' into ints with Global.SafeConvertToInt32 and caches the
        /// result, for example "1,2" becomes [1, 2]. Every later read returns the same list.
        /// </summary>
        public List<int> ListConfigToOccupationIds
        {
            get
            {
                if (listConfigToOccupationIds != null)
                    return listConfigToOccupationIds;
                listConfigToOccupationIds = new List<int>();
                string[] occArr = mOccupation.Split(',');
                if (occArr != null && occArr.Length > 0)
                {
                    for (int i = 0; i < occArr.Length; i++)
                    {
                        int occId = Global.SafeConvertToInt32(occArr[i]);
                        listConfigToOccupationIds.Add(occId);
                    }
                }
                return listConfigToOccupationIds;
            }
        }
        /// <summary>
        /// Expands each config occupation ID into itself plus +10, +20 and +30, for example [1]
        /// becomes [1, 11, 21, 31]. IDs that are -1, or that OccupationVO.GetOccById maps to 3, are
        /// added once only, so [-1] stays [-1]. The result is cached.
        /// </summary>
        public List<int> ListOccupationIds
        {
            get
            {
                if (_listOccupationIds == null)
                {
                    _listOccupationIds = new List<int>();
                    for (int i = 0; i < ListConfigToOccupationIds.Count; i++)
                    {
                        int configOccId = ListConfigToOccupationIds[i];
                        int occId = OccupationVO.GetOccById(configOccId);
                        // -1 is kept alone because the lookups treat it as a wildcard for any
                        // occupation.
                        if (configOccId == -1)
                        {
                            _listOccupationIds.Add(configOccId);
                            continue;
                        }
                        // Only the config ID itself is added for this occupation, with no
                        // +10/+20/+30 variants.
                        if (occId == 3)//吟游诗人
                        {
                            //不用添加12 22 32
                            _listOccupationIds.Add(configOccId);
                        }
                        else
                        {
                            _listOccupationIds.Add(configOccId);
                            _listOccupationIds.Add(configOccId + 10);
                            _listOccupationIds.Add(configOccId + 20);
                            _listOccupationIds.Add(configOccId + 30);
                        }
                    }
                }
                return _listOccupationIds;
            }
        }

        /// <summary>
        /// Only the cached names depend on language; skill names, descriptions and unlock tips are
        /// translated on each read.
        /// </summary>
        public override void OnSwitchLangue()
        {
            _Names = null;
        }

        /// <summary>
        /// True when the expanded list contains -1 (any occupation) or the given ID itself.
        /// </summary>
        public bool OccupationIdIsContain(int OccupationId)
        {
            if (ListOccupationIds == null)
                return true;
            if (ListOccupationIds.Count > 0 && ListOccupationIds.Contains(-1))
            {
                return true;
            }
            return ListOccupationIds.Contains(OccupationId);
        }

        /// <summary>
        /// Returns the position of the occupation in ListOccupationIds, or -1 if it is absent.
        /// Unless isEqual is true, a list holding -1 makes every occupation map to the position of
        /// -1; for example, the list [-1] with OccupationId 11 returns 0. The getters use this
        /// position to pick their per-occupation value.
        /// </summary>
        public int OccupationIdIndexOf(int OccupationId, bool isEqual = false)
        {
            if (ListOccupationIds == null)
                return -1;
            if (!isEqual)
            {
                if (ListOccupationIds.Count > 0 && ListOccupationIds.Contains(-1))
                {
                    OccupationId = -1;
                }
            }
            return ListOccupationIds.IndexOf(OccupationId);
        }
        public List<string> listAction;
        /// <summary>
        /// An occId of -1 means the current Global.OccId. Action is split on ',' through
        /// Global.CreateAutoAddSubOccDataStr once and cached. The entry returned is the one at
        /// OccupationIdIndexOf's position; the result is an empty string when the list is empty or
        /// the position is out of range.
        /// </summary>
        public string GetAction(int occId)
        {
            if(occId == -1)
                occId = Global.OccId;
            if (listAction == null)
            {
                listAction = Global.CreateAutoAddSubOccDataStr(ID, 12, Action, ListConfigToOccupationIds, ',');
            }
            if (listAction.Count == 0)
                return string.Empty;
            int i = OccupationIdIndexOf(occId);
            if (i >= 0 && i < listAction.Count)
            {
                return listAction[i];
            }
            return string.Empty;
        }
        public List<int> listWeaponType;
        /// <summary>
        /// Same lookup pattern as GetAction, but over integers from the WeaponType attribute; -1 is
        /// returned when the list is empty or has no entry at the occupation's position.
        /// </summary>
        public int GetWeaponType(int occId)
        {
            if (occId == -1)
                occId = Global.OccId;
            if (listWeaponType == null)
            {
                listWeaponType = Global.CreateAutoAddSubOccDataInt(ID, 3, this.WeaponType, ListConfigToOccupationIds, ',');
            }
            int defaultWeaponType = -1;
            if (listWeaponType.Count == 0)
                return defaultWeaponType;
            int i = OccupationIdIndexOf(occId);
            if (i >= 0 && i < listWeaponType.Count)
            {
                return listWeaponType[i];
            }
            return defaultWeaponType;
        }
        public List<KeyValuePair<string, string>> listMountName;
        /// <summary>
        /// MountName is split on '|' into per-occupation entries, and each entry is split on ','
        /// into a (hand, back) pair. Entries with fewer than two parts become empty pairs, so
        /// positions stay aligned: "A,B|C" gives [(A,B), ("","")]. The pair is chosen by
        /// OccupationIdIndexOf; an empty pair is returned if there is none.
        /// </summary>
        public KeyValuePair<string, string> GetMountName(int occId)
        {
            if (occId == -1)
                occId = Global.OccId;
            if (listMountName == null)
            {
                listMountName = new List<KeyValuePair<string, string>>();
                List<string> list = Global.CreateAutoAddSubOccDataStr(ID, 11, MountName, ListConfigToOccupationIds, '|');
                for (int i = 0; i < list.Count; i++)
                {
                    string[] strArr = list[i].Split(',');
                    if (strArr.Length >= 2)
                    {
                        var item = new KeyValuePair<string, string>(strArr[0], strArr[1]);
                        listMountName.Add(item);
                    }
                    else
                    {
                        var item = new KeyValuePair<string, string>(string.Empty, string.Empty);
                        listMountName.Add(item);
                    }
                }
            }
            if (listMountName.Count == 0)
                return new KeyValuePair<string, string>(string.Empty, string.Empty);
            int j = OccupationIdIndexOf(occId);
            if (j >= 0 && j < listMountName.Count)
            {
                return listMountName[j];
            }
            return new KeyValuePair<string, string>(string.Empty, string.Empty);
        }

        public int AbilitySuitID;
        /// <summary>
        /// Index 0 returns the first part (Key) of the occupation's MountName pair; any other index
        /// returns the second part (Value).
        /// </summary>
        public string WeaponSlotInfos(int occId, int index)
        {
            var kv = GetMountName(occId);
            if (index == 0)
                return kv.Key;
            return kv.Value;
        }
        /// <summary>
        /// AllTime, AllSendType and AllMeiLi are appended to here, not cleared, so each gains four
        /// entries per call; the dye list gains only its non-empty values.
        /// </summary>
        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);

            NameKeys = xml.GetAttributeStr("Num");
            mOccupation = xml.GetAttributeStr("Occupation");
            Type = xml.GetAttributeInt("Type", -1);
            Sort = xml.GetAttributeInt("Sort", -1);
            SuitID = xml.GetAttributeInt("SuitID", -1);// 配套ID
            Resource = xml.GetAttributeStringArray("Resource", '|');
            Info = xml.GetAttributeStr("Info");
            Ability = xml.GetAttributeStr("Ability");
            Score = xml.GetAttributeInt("Score", -1);
            UnlockType = xml.GetAttributeInt("UnlockType", -1);
            UnlockTips_key = xml.GetAttributeStr("UnlockTips");
            ViewID = xml.GetAttributeInt("ViewID", -1);
            IsInPak = xml.GetAttributeInt("IsInPak", -1);
            QualityType = xml.GetAttributeInt("QualityType", -1);
            EquipOnActive = xml.GetAttributeInt("EquipOnActive", -1);
            SpecialParam = xml.GetAttributeStr("SpecialParam");
            ExtensionStr = xml.GetAttributeStr("ExtensionStr");// 拓展字符
            Star = xml.GetAttributeInt("Star", -1);// 上星
            Awake = xml.GetAttributeInt("Awake", -1);
            m_SkillName = xml.GetAttributeStr("SkillName");
            SkillImage = xml.GetAttributeStr("SkillImage");
            m_SkillDescribe = xml.GetAttributeStr("SkillDescribe");
            Time1 = xml.GetAttributeStr("Time1");
            if (!string.IsNullOrEmpty(Time1))
            {
                CanUnlockByGood = true;
            }
            AllTime.Add(Time1);// 有限期时间1
            Time2 = xml.GetAttributeStr("Time2");
            if (!string.IsNullOrEmpty(Time2))
            {
                CanUnlockByGood = true;
            }
            AllTime.Add(Time2);// 有限期时间2
            Time3 = xml.GetAttributeStr("Time3");
            if (!string.IsNullOrEmpty(Time3))
            {
                CanUnlockByGood = true;
            }
            AllTime.Add(Time3);// 有限期时间3
            Time4 = xml.GetAttributeStr("Time4");
            if (!string.IsNullOrEmpty(Time4))
            {
                CanUnlockByGood = true;
            }
            AllTime.Add(Time4);// 有限期时间4
            Send1 = xml.GetAttributeInt("Send1", -1);
            if(Send1 > 0)
            {
                CanSend = true;
            }
            AllSendType.Add(Send1);
            Send2 = xml.GetAttributeInt("Send2", -1);
            if (Send2 > 0)
            {
                CanSend = true;
            }
            AllSendType.Add(Send2);
            
            Send3 = xml.GetAttributeInt("Send3", -1);
            if (Send3 > 0)
            {
                CanSend = true;
            }
            AllSendType.Add(Send3);

            Send4 = xml.GetAttributeInt("Send4", -1);
            if (Send4 > 0)
            {
                CanSend = true;
            }
            AllSendType.Add(Send4);

            Meili1 = xml.GetAttributeInt("MeiLi1", -1);
            AllMeiLi.Add(Meili1);// 有限期魅力值
            Meili2 = xml.GetAttributeInt("MeiLi2", -1);// 有限期魅力值
            AllMeiLi.Add(Meili2);
            Meili3 = xml.GetAttributeInt("MeiLi3", -1);// 有限期魅力值
            AllMeiLi.Add(Meili3);
            Meili4 = xml.GetAttributeInt("MeiLi4", -1);// 有限期魅力值
            AllMeiLi.Add(Meili4);
            MeiLiMax = xml.GetAttributeInt("MeiLiMax", -1);// 魅力上限
            DyeNeed = xml.GetAttributeStr("DyeNeed");// 外观染色消耗
            DyeType1 = xml.GetAttributeStr("DyeType1");// 染色配方ID
            DyeType2 = xml.GetAttributeStr("DyeType2");// 染色配方ID
            DyeType3 = xml.GetAttributeStr("DyeType3");// 染色配方ID
            DyeType4 = xml.GetAttributeStr("DyeType4");// 染色配方ID
            GoodsID = xml.GetAttributeInt("GoodsID", -1);// 相关道具ID/解锁形象道具ID/开服计算有形象物品数量为基
            CanDecomposition = xml.GetAttributeInt("CanSplit", -1) == 1; // 可分解
            // "Hide" is read twice: as one int here, where only the value 1 hides hair, and as an
            // int array for the per-sex HideType.
            ShowHair = xml.GetAttributeInt("Hide", -1) == 1?false:true;
            HideType = xml.GetAttributeIntArray("Hide", ',');
            if (!string.IsNullOrEmpty(DyeType1))
            {
                AllDyeType.Add(DyeType1);// 染色配方ID
            }
            if (!string.IsNullOrEmpty(DyeType2))
            {
                AllDyeType.Add(DyeType2);// 染色配方ID
            }
            if (!string.IsNullOrEmpty(DyeType3))
            {
                AllDyeType.Add(DyeType3);// 染色配方ID
            }
            if (!string.IsNullOrEmpty(DyeType4))
            {
                AllDyeType.Add(DyeType4);// 染色配方ID
            }

            Action = xml.GetAttributeStr("Action");
            ShowWeapon = xml.GetAttributeInt("ShowWeapon", -1) > 0;
            ActivateShow = xml.GetAttributeInt("ActivateShow", -1) > 0;
            WeaponType = xml.GetAttributeStr("WeaponType");
            WingSocket = xml.GetAttributeStr("WingSocket");
            DyeSlotMeili = xml.GetAttributeInt("DyeSlotMeili", -1);// 拓展染色槽魅力值
            int[] DyeSlotCost = xml.GetAttributeIntArray("DyeSlotCost",',');
            // Both values are needed, so an array with a single value leaves the dye slot unlock
            // cost at its defaults.
            if(DyeSlotCost != null && DyeSlotCost.Length > 1)
            {
                UnlockDyeSlotNeedID = DyeSlotCost[0];
                UnlockDyeSlotNeedNum = DyeSlotCost[1];
            }
            // The local variable hides the field, so this.MountName is needed to store the raw
            // string; the same local is reused below for GuaDianTeXiao.
            string MountName = xml.GetAttributeStr("MountName");
            this.MountName = MountName;
            if (!string.IsNullOrEmpty(MountName))
            {
                var infos = MountName.Split(',');
                // Only a plain two-part value replaces the default slot names: "R,L" sets hand R
                // and back L, while "A,B|C,D" splits into three parts and keeps the defaults.
                if (infos.Length == 2)
                {
                    HandSlotName = infos[0];
                    BackSlotName = infos[1];
                }
            }
            AllCoverPart = xml.GetAttributeIntList("Cover", ','); // 盖头

            // GuaDianTeXiao holds '|'-separated effect entries, each "path,flag"; a flag of 1 sets
            // useBlueprint. An entry without a comma keeps an empty path and false. Every entry
            // gets zero position and rotation and unit scale.
            MountName = xml.GetAttributeStr("GuaDianTeXiao");
            if (!string.IsNullOrEmpty(MountName))
            {
                var infos = MountName.Split('|');
                if (infos.Length > 0)
                {
                    WeaponEffectInfos = new WeaponEffectInfo[infos.Length];
                    for (int i = 0; i < infos.Length; ++i)
                    {
                        bool useBlueprint = false;
                        string resPath = "";
                        var components = infos[i].Split(',');
                        if (components.Length > 1)
                        {
                            resPath = components[0];
                            useBlueprint = LibExt.SafeToInt32(components[1], 0) == 1;
                        }
                        var info = new WeaponEffectInfo();
                        info.useBlueprint = useBlueprint;
                        info.effectResPath = resPath;
                        info.position = Vector3.zero;
                        info.rotation = Vector3.zero;
                        info.scale = Vector3.one;
                        WeaponEffectInfos[i] = info;
                    }
                }
            }
            AbilitySuitID = xml.GetAttributeInt("AbilitySuitID", -1);//    属性赠送配套
        }

        public string GetInfo_Language()
        {
            return MultiLangModule.GetLangConfig(Info);
        }
        /// <summary>
        /// Picks the name for this sex from Names, falls back to the first name when the index is
        /// out of range, and returns an empty string when there are no names.
        /// </summary>
        public string GetName(int sex)
        {
            if (Names == null || Names.Length == 0)
                return string.Empty;
            if (sex >= 0 && sex < Names.Length)
                return Names[sex];
            return Names[0];
        }
        /// <summary>
        /// Returns 0 (no hiding) when there is no data; an out-of-range sex uses the first value.
        /// </summary>
        public int GetHideType(int sex)
        {
            if (HideType == null || HideType.Length == 0)
                return 0;
            if (sex >= 0 && sex < HideType.Length)
                return HideType[sex];
            return HideType[0];
        }

        /// <summary>
        /// Star 0 uses the base Ability. Other stars look up the FashionStarVO row ID*100+star (ID
        /// 5, star 3 gives row 503), falling back to Ability when that row is missing.
        /// </summary>
        public string GetAbilityByStar(int star)
        {
            if (star == 0)
                return Ability;
            FashionStarVO vo = ConfigVO<FashionStarVO>.Instance.GetData(ID * 100 + star);
            if(vo == null)
            {
                return Ability;
            }
            return vo.Ability;
        }

        /// <summary>
        /// If the fashion is in the message, the base value is the ZhanLi of its star row
        /// (ID*100+StarCount), else Score. An awake state of 1 adds
        /// FashionAwakeVO.ZhanLi[StarCount]; for example, a star row of 800 plus 50 gives 850.
        /// Fashions absent from the message return Score.
        /// </summary>
        public int GetZhanLI(MsgFashion3Ds Fashion3Ds)
        {
            if(Fashion3Ds != null && Fashion3Ds.F3dItems != null &&Fashion3Ds.F3dItems.ContainsKey(ID))
            {
                MsgFashion3DItem item = Fashion3Ds.F3dItems[ID];
                int ZhanLI = 0;
                FashionStarVO vo = ConfigVO<FashionStarVO>.Instance.GetData(ID * 100 + item.StarCount);
                if(vo != null)
                {
                    ZhanLI = vo.ZhanLi;
                }
                else
                {
                    ZhanLI = Score;
                }
                if (item.AwakeState == 1)
                {
                    FashionAwakeVO wakeVO = ConfigVO<FashionAwakeVO>.Instance.GetData(ID);
                    if (wakeVO != null)
                    {
                        ZhanLI += wakeVO.ZhanLi[item.StarCount];
                    }
                }
                return ZhanLI;
            }
            return Score;
        }

        /// <summary>
        /// Same per-sex fallback as GetName: the first entry for an out-of-range sex, and an empty
        /// string when there is no data.
        /// </summary>
        public string GetResource(int sex)
        {
            if (Resource == null || Resource.Length == 0)
                return string.Empty;
            if (sex >= 0 && sex < Resource.Length)
                return Resource[sex];
            return Resource[0];
        }

        /// <summary>
        /// Linear scan of the whole table that returns the first row, in the table's enumeration
        /// order, whose GoodsID matches; null when none does.
        /// </summary>
        public static Fashion3DVO GetFashion3DVOByGoodID(int GoodID)
        {
            var _Datas = ConfigVO<Fashion3DVO>.Instance.GetData();
            foreach (var item in _Datas)
            {
                Fashion3DVO vo = item.Value;
                if (vo == null)
                    continue;
                if (vo.GoodsID == GoodID)
                {
                    return vo;
                }
            }
            return null;
        }
    }
}
