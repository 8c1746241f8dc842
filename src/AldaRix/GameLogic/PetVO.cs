/*
 * Holds one pet row read from XML and offers lookups across all loaded pets. CopyFrom copies
 * attributes into public fields, parses several comma- or pipe-separated attributes, and registers
 * the row in a static index keyed by monster ID, which GetPetVOByMonsterID reads. Localized texts
 * are resolved through MultiLangModule on access. The skill bubble pair and the tag list are
 * parsed lazily and cached until OnSwitchLangue clears them, so the next read uses the new
 * language. Other lookups go through the ConfigVO table of pets, and GetPetModelPath also consults
 * the monster table.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;
using AldaRix.SDKManagement;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class PetVO : TableVO
    {
        /// <summary>
        /// Filled as a side effect of CopyFrom, with one entry per monster ID; when two rows share
        /// a monster ID, the row loaded last wins.
        /// </summary>
        public static Dictionary<int, PetVO> PetVOByMonsterIDDic = new Dictionary<int, PetVO>();

        public string _NameKey;
        public int Quality;
        public int QualitySecond;
        public int Type;
        public bool Open;
        public int Goods;
        public int[] FairyTeamID;
        public int[] FairyGroupID;
        public int Order;
        public string PicCode;
        public int monster;
        public float Scale;
        public string Description;
        public Vector3 ShowOffset;
        public int ShowRotation;
        public int MoveType;
        public float Speed;
        public int SwimOffset;
        public int[] SkillIDs;
        public int AIID;
        public int AttackDelay;
        public int RealiveTime;
        public int Coin;
        public int OpenGoodsNum;
        public NeedGood ShowAward;
        public string _skillpaopao;
        /// <summary>
        /// int.MaxValue marks the cached bubble time as not yet parsed; OnSwitchLangue puts it
        /// back.
        /// </summary>
        public int _skillpaopaoTime = int.MaxValue;
        public bool CanWish = true;
        public string skillShow;
        public string ImagePath;
        public Vector3 LotteryShowOffsetPos;
        public float LotteryShowOffsetScale;
        public float ShareCameraOffset;
        public float EnableRadios;
        public string ShowPic;
        public int epoch;
        public double Possession;

        private string PeculiarityKey;
        private string SkillpaopaoKey;
        public List<int> ListCost = new List<int>();
        public List<int> ListIncrease = new List<int>();
        public List<int> ListUnique = new List<int>();
        public List<int> ListPassive = new List<int>();

        public List<KeyValuePair<int, string>> _ListTags;

        public String Name
        {
            get
            {
                return MultiLangModule.GetLangConfig(_NameKey);
            }
        }

        /// <summary>
        /// On first read, parses the localized SkillpaopaoKey text as "time|text" and fills both
        /// cached fields, passing the time through ConvertExt.SafeConvertToInt32. If the text does
        /// not split into exactly two parts, the marker stays and the lookup is repeated on every
        /// read.
        /// </summary>
        public int skillpaopaoTime
        {
            get
            {
                if (_skillpaopaoTime == Int32.MaxValue)
                {
                    String[] strT = MultiLangModule.GetLangConfig(SkillpaopaoKey).Split('|');
                    if (strT.Length == 2)
                    {
                        _skillpaopaoTime = ConvertExt.SafeConvertToInt32(strT[0]);
                        _skillpaopao = strT[1];
                    }
                }
                return _skillpaopaoTime;
            }
        }

        /// <summary>
        /// Uses the same parsing as skillpaopaoTime but tests for a null text, so whichever
        /// property is read first fills both. For example, "3000|Hello" gives 3000 and "Hello".
        /// </summary>
        public string skillpaopao
        {
            get
            {
                if (_skillpaopao == null)
                {
                    String[] strT = MultiLangModule.GetLangConfig(SkillpaopaoKey).Split('|');
                    if (strT.Length == 2)
                    {
                        _skillpaopaoTime = ConvertExt.SafeConvertToInt32(strT[0]);
                        _skillpaopao = strT[1];
                    }
                }
                return _skillpaopao;
            }
        }

        /// <summary>
        /// Built once from the localized PeculiarityKey text, which holds "key,text" pairs
        /// separated by "|", so "1,Fast|2,Brave" gives [(1,"Fast"), (2,"Brave")]. Pairs without
        /// exactly one comma are skipped, but a non-integer key makes int.Parse throw. The list is
        /// rebuilt after OnSwitchLangue.
        /// </summary>
        public List<KeyValuePair<int, string>> ListTags
        {
            get
            {
                if (_ListTags == null)
                {
                    _ListTags = new List<KeyValuePair<int, string>>();
                    String[] strT = MultiLangModule.GetLangConfig(PeculiarityKey).Split('|');
                    foreach (var keyValPair in strT)
                    {
                        String[] strTt = keyValPair.Split(',');
                        if (strTt.Length == 2)
                        {
                            int key = int.Parse(strTt[0]);
                            string tagText = strTt[1];
                            _ListTags.Add(new KeyValuePair<int, string>(key, tagText));
                        }
                    }
                }
                return _ListTags;
            }
        }

        public override void CopyFrom(Mellalia.Xml.XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            _NameKey = xml.GetAttributeStr("Name");
            Quality = xml.GetAttributeInt("Quality", -1);
            QualitySecond = xml.GetAttributeInt("QualitySecond", -1);
            Type = xml.GetAttributeInt("Type", -1);
            // Open is true only for a positive value, so a missing attribute (-1) or 0 means
            // closed.
            Open = xml.GetAttributeInt("Open", -1) > 0;
            Goods = xml.GetAttributeInt("Goods", -1);
            FairyTeamID = xml.GetAttributeIntArray("FairyTeamID", ',');
            FairyGroupID = xml.GetAttributeIntArray("FairyGroupID", ',');
            Order = xml.GetAttributeInt("Order", -1);
            PicCode = xml.GetAttributeStr("Icon");

            monster = xml.GetAttributeInt("monster", -1);
            Scale = xml.GetAttributeFloat("Scale", -1f);
            Description = xml.GetAttributeStr("Description");
            // 显示模式偏移量
            string[] strOffsetAndRotation = xml.GetAttributeStr("ShowOffset").Split(',');
            // ShowOffset must hold exactly four integers, "x,y,z,rotation". Any other count leaves
            // ShowOffset and ShowRotation at their defaults, and a non-integer part makes
            // int.Parse throw.
            if (strOffsetAndRotation.Length == 4)
            {
                ShowOffset = new Vector3(int.Parse(strOffsetAndRotation[0]), int.Parse(strOffsetAndRotation[1]), int.Parse(strOffsetAndRotation[2]));
                ShowRotation = int.Parse(strOffsetAndRotation[3]);
            }
            MoveType = xml.GetAttributeInt("MoveType", -1);
            Speed = xml.GetAttributeFloat("Speed", -1f);
            SwimOffset = xml.GetAttributeInt("SwimOffset", -1);
            SkillIDs = xml.GetAttributeIntArray("SkillID", ',');
            AIID = xml.GetAttributeInt("AIID", -1);
            AttackDelay = xml.GetAttributeInt("AttackDelay", -1);
            RealiveTime = xml.GetAttributeInt("RealiveTime", -1);
            Coin = xml.GetAttributeInt("Coin", -1);
            OpenGoodsNum = xml.GetAttributeInt("OpenGoodsNum", -1);
            ImagePath = xml.GetAttributeStr("Image");
            ShowPic = xml.GetAttributeStr("ShowPic");
            epoch = xml.GetAttributeInt("epoch", -1);
            Possession = xml.GetAttributeDouble("Possession", -1d);

            // 展示奖励
            string[] strTemp = xml.GetAttributeStr("ShowAward").Split(',');
            // ShowAward takes exactly two integers, which are handed to NeedGood; any other count
            // leaves it unset.
            if (strTemp.Length == 2)
            {
                ShowAward = new NeedGood(int.Parse(strTemp[0]), int.Parse(strTemp[1]));
            }

            // CanWish depends only on whether the wish attribute has text, not on what the text
            // is.
            CanWish = !string.IsNullOrEmpty(xml.GetAttributeStr("wish"));

            // Because rows register here, the monster index holds exactly the rows this method has
            // run on.
            PetVOByMonsterIDDic[monster] = this;

            // Only the key is stored here; its localized text is parsed later by skillpaopao and
            // skillpaopaoTime.
            SkillpaopaoKey = xml.GetAttributeStr("skillpaopao");
            skillShow = xml.GetAttributeStr("skillShow");
            float[] lotteryShowOffsetArr = xml.GetAttributeFloatArray("LotteryShowOffset", ',');
            // Needs four floats: the first three form the lottery display position and the fourth
            // is its scale. Any other count leaves both at their defaults.
            if (lotteryShowOffsetArr.Length == 4)
            {
                LotteryShowOffsetPos = new Vector3(lotteryShowOffsetArr[0], lotteryShowOffsetArr[1], lotteryShowOffsetArr[2]);
                LotteryShowOffsetScale = lotteryShowOffsetArr[3];
            }
            ShareCameraOffset = xml.GetAttributeFloat("ShareCameraOffset", -1f);
            // EnableRadios takes the second value of the last "|"-separated pair that has exactly
            // two comma parts, so "1,0.5|2,0.8" gives 0.8. A non-float second value makes
            // float.Parse throw.
            String[] strEnableRadios = xml.GetAttributeStr("EnableRadios").Split('|');
            foreach (var strTT in strEnableRadios)
            {
                var strC = strTT.Split(',');
                if (strC.Length == 2)
                {
                    EnableRadios = float.Parse(strC[1]);
                }
            }
            PeculiarityKey = xml.GetAttributeStr("Peculiarity");
        }

        /// <summary>
        /// Resets the three lazy caches to their unparsed markers, so the next read resolves them
        /// in the current language.
        /// </summary>
        public override void OnSwitchLangue()
        {
            _skillpaopaoTime = int.MaxValue;
            _skillpaopao = null;
            _ListTags = null;
        }

        public string GetSkillpaopaoKey_Language()
        {
            return MultiLangModule.GetLangConfig(SkillpaopaoKey);
        }

        public string GetPeculiarityKey_Language()
        {
            return MultiLangModule.GetLangConfig(PeculiarityKey);
        }

        public string GetDescription_Language()
        {
            return MultiLangModule.GetLangConfig(Description);
        }

        public static PetVO GetPetVO(int id)
        {
            return ConfigVO<PetVO>.Instance.GetData(id);
        }
        /// <summary>
        /// Returns an empty string if either the pet or its monster row is missing. Otherwise the
        /// monster's ResName fills both placeholders, so "Wolf" gives
        /// "/Game/Prefabs/Monsters/Wolf.Wolf_C".
        /// </summary>
        public static string GetPetModelPath(int id)
        {
            PetVO c = ConfigVO<PetVO>.Instance.GetData(id);
            if (c == null) return "";

            MonsterVO mv = FlatBufferVO<MonsterVO>.Instance.GetData(c.monster);
            if (mv != null) return string.Format("/Game/Prefabs/Monsters/{0}.{0}_C", mv.ResName);
            return "";
        }

        /// <summary>
        /// Only finds pets whose rows have gone through CopyFrom, and returns null otherwise.
        /// </summary>
        public static PetVO GetPetVOByMonsterID(int monsterId)
        {
            PetVO resultVo = null;
            if (PetVOByMonsterIDDic.TryGetValue(monsterId, out resultVo))
                return resultVo;
            return null;
        }
        
        /// <summary>
        /// Scans every loaded pet and returns the first one, in dictionary enumeration order, whose
        /// Goods matches, or null if none does.
        /// </summary>
        public static PetVO GetPetVOByGoodsID(int goodsId)
        {
            Dictionary<int, PetVO>.Enumerator eve = ConfigVO<PetVO>.Instance.GetData().GetEnumerator();
            while (eve.MoveNext())
            {
                if (eve.Current.Value.Goods == goodsId)
                {
                    return eve.Current.Value;
                }
            }
            return null;
        }
    }
}
