/*
 * Loads spirit skill rows: CopyFrom parses cost, item consumption and packed attribute strings
 * into plain fields and dictionaries, and registers rows in a static table keyed by SkillID. Rows
 * are addressed by an ID that packs skill and level as skillID*100+level, which the static lookups
 * rebuild before calling ConfigVO. Description text is formatted lazily from language keys and the
 * Describe values, then cached until OnSwitchLangue drops it. The level-based lookups start the
 * table load through ConfigVO when no row has been parsed yet.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using AldaRix.GameFramework;
using Server;
using Server.Data;
using ZalbeRia;
using PELLAREX;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 精灵技能VO
    /// </summary>
    public class FairySkillVO : TableVO
    {
        /// <summary>
        /// Set by the first CopyFrom; while it is false, the level-based lookups call Init before
        /// reading the table.
        /// </summary>
        public static bool IsInit = false;
        /// <summary>
        /// Filled only from CopyFrom and keyed by the SkillID attribute; for a repeated SkillID the
        /// first row parsed is kept.
        /// </summary>
        public static Dictionary<int, FairySkillVO> SkillVODict = new Dictionary<int, FairySkillVO>();

        public int PetSkillID;  // 技能ID
        public int SkillID;     // 精灵技能ID
        public int Type;        // 所属技能的类型 0精灵技能 1精灵育成 2被动技能
        public int SubType;     // 子类型

        public string TypeIcon; // 图标类型
        public string Title;    // 名称
        public int Level;       // 等级
        public int Quality;     // 橙色弹框显示

        public string IconCode; // 技能资源
        public int Score;       // 精灵技能加分
        public int ActorScore;  // 人物技能加分
        public int SortIndex;   // 排序

        public int Value;       // 该技能橙色弹框显示加分数值

        public int Materials;   // 升级所需材料精灵化石
        public int Resolve;     // 分解
        public int ConsumeId;   // 消耗该技能的道具
        public int ConsumeNum;  // 消耗数量
        public int CostType = 0;    // 消耗类型 1金币 2元宝 3绑定元宝
        public int CostNum = 0;     // 消耗数量
        public int Verify;      // 校验技能 0不校验 1校验

        public Dictionary<int, float> dicFuNeng = new Dictionary<int, float>(); // 用于储存类型为7的功能，被动技能与折扣都用这个类型
        public Dictionary<int, float> dicAttrRole = new Dictionary<int, float>();   // 储存类型为8加在人物身上的属性
        public Dictionary<int, float> dicAttrPet = new Dictionary<int, float>();    // 储存类型为8加在精灵身上的属性

        // 描述
        public string _des;
        /// <summary>
        /// 描述
        /// </summary>
        public string Des
        {
            get
            {
                if (_des == null)
                {
                    // Describe is passed as the format argument array, so {0} and {1} in the
                    // localized template take Describe[0] and Describe[1]; a template '+{0}
                    // attack' with Describe ['10'] gives '+10 attack'. The result stays cached
                    // until OnSwitchLangue clears it.
                    _des = string.Format(MultiLangModule.GetLangConfig(mDes_Key), Describe);
                }
                return _des;
            }
        }

        public string[] Describe;

        public string[] _DifDes;
        public string[] DifDes
        {
            get
            {
                if (_DifDes == null)
                {
                    // Six slots, matching DifDesKey; slot i is formatted from its own key with
                    // only Describe[i] as {0}, and slots at or past Describe.Length stay null.
                    _DifDes = new string[6];
                    for (int i = 0; i < _DifDes.Length; i++)
                    {
                        if (i < Describe.Length)
                        {
                            _DifDes[i] = string.Format(MultiLangModule.GetLangConfig(DifDesKey[i]), Describe[i]);
                        }
                    }
                }
                return _DifDes;
            }
        }

        string mDes_Key;
        public string[] DifDesKey = new string[6];

        public override void CopyFrom(XElement xml)
        {
            IsInit = true;

            ID = xml.GetAttributeInt("ID", -1);
            // The table ID packs skill and level, so dividing by 100 drops the level: ID 120305
            // gives 1203. Levels must stay below 100 for this split to hold.
            PetSkillID = ID / 100;
            SkillID = xml.GetAttributeInt("SkillID", -1);
            Type = xml.GetAttributeInt("Type", -1);
            SubType = xml.GetAttributeInt("SubType", -1);

            Title = xml.GetAttributeStr("Title");
            Level = xml.GetAttributeInt("Level", -1);
            Quality = xml.GetAttributeInt("Quality", -1);

            TypeIcon = xml.GetAttributeStr("typeIcon");
            IconCode = xml.GetAttributeStr("IconCode");
            Score = xml.GetAttributeInt("Score", -1);
            ActorScore = xml.GetAttributeInt("ActorScore", -1);
            SortIndex = xml.GetAttributeInt("SortIndex", -1);

            Value = xml.GetAttributeInt("Value", -1);

            Materials = xml.GetAttributeInt("Materials", -1);
            Resolve = xml.GetAttributeInt("Resolve", -1);

            string cost = xml.GetAttributeStr("Cost");
            // Cost is 'type,amount'; anything other than exactly two parts leaves CostType and
            // CostNum at their initial 0. For example '2,100' gives type 2 and amount 100.
            if (!string.IsNullOrEmpty(cost))
            {
                string[] costs = cost.Split(',');
                if (costs != null && costs.Length == 2)
                {
                    CostType = ConvertExt.SafeConvertToInt32(costs[0]);
                    CostNum = ConvertExt.SafeConvertToInt32(costs[1]);
                }
            }
            // 道具消耗
            string[] consumes = xml.GetAttributeStr("Consume").Split(',');
            // Unlike Cost, the consume fields are reset to 0 explicitly when the value is not
            // exactly 'id,count'.
            if (consumes.Length == 2)
            {
                ConsumeId = ConvertExt.SafeConvertToInt32(consumes[0]);
                ConsumeNum = ConvertExt.SafeConvertToInt32(consumes[1]);
            }
            else
            {
                ConsumeId = 0;
                ConsumeNum = 0;
            }
            Verify = xml.GetAttributeInt("Verify", -1);

            // ResTypeValua has the form '8#petList;roleList' or '7#list', where each list is
            // 'type,value' pairs separated by '|'; any other leading type, or a string without
            // exactly one '#', adds nothing here.
            string[] resTypeValuaMeesage = xml.GetAttributeStr("ResTypeValua").Split('#');
            // 加精灵属性
            if (resTypeValuaMeesage.Length == 2 && resTypeValuaMeesage[0] == "8")
            {
                string[] arrStr = resTypeValuaMeesage[1].Split(';');
                string[] attrPets = arrStr[0].Split('|');
                foreach (string item in attrPets)
                {
                    string[] attr = item.Split(',');
                    if (attr.Length == 2)
                    {
                        // int.Parse/float.Parse throw on bad numbers, unlike the Safe* converters
                        // above; floats are read with the invariant culture.
                        int type = int.Parse(attr[0]);
                        float val = float.Parse(attr[1], CultureInfo.InvariantCulture);

                        // Repeated types in the spirit list are summed: '8#1,10|1,5' gives
                        // dicAttrPet[1] = 15.
                        if (dicAttrPet.ContainsKey(type)) dicAttrPet[type] += val;
                        else dicAttrPet[type] = val;
                    }
                }
                // 加人物属性
                if (arrStr.Length > 1)
                {
                    // The role list after ';' is optional, and a repeated type here overwrites
                    // instead of adding, so '8#1,10;2,3|2,4' gives dicAttrRole[2] = 4.
                    string[] attrRoles = arrStr[1].Split('|');
                    foreach (string item in attrRoles)
                    {
                        string[] attr = item.Split(',');
                        if (attr.Length == 2)
                        {
                            dicAttrRole[int.Parse(attr[0])] = float.Parse(attr[1], CultureInfo.InvariantCulture);
                        }
                    }
                }
            }

            // 功能、折扣
            if (resTypeValuaMeesage.Length == 2 && resTypeValuaMeesage[0] == "7")
            {
                // In the '7' form a repeated type keeps the value of its last pair.
                string[] attrpairs = resTypeValuaMeesage[1].Split('|');
                foreach (string item in attrpairs)
                {
                    string[] arr = item.Split(',');

                    if (arr.Length == 2)
                    {
                        int type = int.Parse(arr[0]);
                        float val = float.Parse(arr[1], CultureInfo.InvariantCulture);
                        dicFuNeng[type] = val;
                    }
                }
            }

            // Parsed after ResTypeValua, so an extra pair overwrites rather than adds to a spirit
            // attribute from the '8' section: a summed 15 for type 1 becomes 20 when this
            // attribute holds '1,20'.
            resTypeValuaMeesage = xml.GetAttributeStr("ResTypeValuaExtra").Split('|');

            foreach (string item in resTypeValuaMeesage)
            {
                string[] attr = item.Split(',');
                if (attr.Length == 2)
                {
                    dicAttrPet[int.Parse(attr[0])] = float.Parse(attr[1], CultureInfo.InvariantCulture);
                }
            }

            // Describe values are comma separated; DifDesKey gets the keys Des1, Des2 and so on,
            // one per Describe value and at most six, which the DifDes getter pairs with Describe
            // by index.
            Describe = xml.GetAttributeStringArray("Describe", ',');
            mDes_Key = xml.GetAttributeStr("Des");
            try
            {
                for (int i = 0; i < DifDesKey.Length; i++)
                {
                    if (i < Describe.Length)
                    {
                        DifDesKey[i] = xml.GetAttributeStr("Des" + (i + 1));
                    }
                }
            }
            catch
            {
                Debug.LogError("xxxRead FairySkillVO Error: ID:" + ID + " | " + mDes_Key + " | " + Describe.Length);
            }
            
            // 设置一个字典，通过技能ID能直接查找对应的技能VO
            if (!SkillVODict.ContainsKey(SkillID))
            {
                // Registration happens as rows are parsed, so GetFairySkillVOBySkillId only sees
                // rows already loaded.
                SkillVODict.Add(SkillID, this); 
            }
        }

        public override void OnSwitchLangue()
        {
            // Clearing both caches makes the next Des or DifDes read format again with the new
            // language's templates.
            _des = null;
            _DifDes = null;
        }


        /// <summary>
        /// 根据精灵技能数据，获取精灵技能VO
        /// </summary>
        /// <param name="skillData"></param>
        /// <returns></returns>
        public static FairySkillVO GetFairySkillVO(FairySkillData skillData)
        {
            if (skillData == null) return null;
            if (!IsInit) ConfigVO<FairySkillVO>.Instance.Init();
            int level = skillData.level;
            if (level == 0) level = 1;
            // The key is skillID*100+level with level 0 read as 1, so skillID 1203 at level 0
            // looks up 120301. A missing row is logged with the original level and null is
            // returned.
            FairySkillVO skillVO = ConfigVO<FairySkillVO>.Instance.GetData(skillData.skillID * 100 + level);
            if (skillVO == null)
            {
                Debug.LogError("获取FairySkillVO错误：" + skillData.skillID + " | " + skillData.level);
            }
            return skillVO;
        }

        /// <summary>
        /// 根据技能ID跟等级获取
        /// </summary>
        /// <param name="skillId"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        public static FairySkillVO GetFairySkillVO(int skillId, int level)
        {
            if (!IsInit) ConfigVO<FairySkillVO>.Instance.Init();
            if (level <= 0) level = 1;
            // Uses the same key scheme as the overload above, but any level of 0 or below becomes
            // 1, and a missing row returns null without logging.
            FairySkillVO skillVO = ConfigVO<FairySkillVO>.Instance.GetData(skillId * 100 + level);
            return skillVO;
        }

        /// <summary>
        /// 根据精灵id获取绝技精灵技能VO
        /// </summary>
        /// <param name="petId"></param>
        /// <param name="PetStar"></param>
        /// <returns></returns>
        public static FairySkillVO GetJueJiFairySkillVOByPetData(int petId, int PetStar)
        {
            PetStarVO data = ConfigVO<PetStarVO>.Instance.GetData(petId);
            if (data != null)
            {
                // ListUnique, indexed by star, holds a packed skill value, or 0 or less for none;
                // PetStar must be a valid index. A value of 120305 is split into skill 1203 and
                // level 5.
                if (data.ListUnique[PetStar] <= 0)
                {
                    return null;
                }
                return GetFairySkillVO(data.ListUnique[PetStar] / 100, data.ListUnique[PetStar] % 100);
            }

            return null;
        }

        /// <summary>
        /// 根据精灵id获取被动精灵技能VO
        /// </summary>
        /// <param name="petId"></param>
        /// <param name="PetStar"></param>
        /// <returns></returns>
        public static FairySkillVO GetFuNengFairySkillVOByPetData(int petId, int PetStar)
        {
            PetStarVO data = ConfigVO<PetStarVO>.Instance.GetData(petId);
            if (data != null)
            {
                // Same as the unique-skill lookup, but the packed value is read from ListPassive.
                if (data.ListPassive[PetStar] <= 0)
                {
                    return null;
                }
                return GetFairySkillVO(data.ListPassive[PetStar] / 100, data.ListPassive[PetStar] % 100);
            }

            return null;
        }

        /// <summary>
        /// 根据技能ID获取技能VO
        /// </summary>
        /// <param name="skillId"></param>
        /// <returns></returns>
        public static FairySkillVO GetFairySkillVOBySkillId(int skillId)
        {
            // Does not trigger a table load, so before any row is parsed this returns null for
            // every ID.
            if (SkillVODict.ContainsKey(skillId)) return SkillVODict[skillId];
            return null;
        }

        public string GetTitle_Language() { return MultiLangModule.GetLangConfig(Title); }

    }
}
