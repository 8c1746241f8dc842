/*
 * Wraps one skill-action row stored in a FlatBuffers table, and indexes all such rows by skill and
 * by action ID. Each accessor reads its field from the buffer on first use and caches it in a
 * public backing field. int.MinValue, long.MinValue, float.MinValue or null marks a field as "not
 * read yet", so __init must bind the buffer before any property is read. Init loads every row
 * through FlatBufferVO and fills two static maps: action lists keyed by skillID * 1000 + 1, and
 * single actions keyed by action ID. The derived properties near the end turn ScanType text and
 * the scan offset vector into typed values once.
 */
using System;
using FlatBuffers;
using AldaRix;
using Mellalia.Xml;
using ZalbeRia;
using System.Collections.Generic;

namespace AldaRix.GameLogic
{
    /*
     *  技能动作 
     */

    public class SkillActionsVO : IFlatbufferObject
    {
        /// <summary>
        /// Holds the buffer and this row's start position; every field read goes through it.
        /// </summary>
        public Table __p;
        /// <summary>
        /// Only sets position and buffer. The cached backing fields are not reset, so values
        /// already read stay as they were.
        /// </summary>
        public void __init(int _i, ByteArrayFileStream _bb)
        {
            __p.bb_pos = _i;
            __p.bb = _bb;
        }

        public int mID = int.MinValue;
        public int ID
        {
            get
            {
                // Slots follow the FlatBuffers vtable layout: slot n sits at offset 4 + 2n, so ID
                // is slot 0 and SkillID slot 1. __offset returns 0 for a field absent from this
                // row, and the 0 read here is then cached. A stored value equal to int.MinValue
                // would instead be read again on every access.
                if (mID == int.MinValue)
                {
                    int o = __p.__offset(4);
                    mID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mID;
            }
        }

        public int mSkillID = int.MinValue;
        public int SkillID
        {
            get
            {
                if (mSkillID == int.MinValue)
                {
                    int o = __p.__offset(6);
                    // Same lazy pattern at slot 1; Init builds the skill lookup key from this
                    // value.
                    mSkillID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mSkillID;
            }
        }
        public int mPartID = int.MinValue;
        public int PartID
        {
            get
            {
                if (mPartID == int.MinValue)
                {
                    int o = __p.__offset(8);
                    mPartID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mPartID;
            }
        }

        public string mDescription = null;
        public string Description
        {
            get
            {
                if (mDescription == null)
                {
                    int o = __p.__offset(10);
                    // An absent string field yields null, which is also the marker, so it is
                    // looked up again on every access rather than cached.
                    mDescription = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mDescription;
            }
        }

        public long mEndTime = long.MinValue;
        public long EndTime
        {
            get
            {
                if (mEndTime == long.MinValue)
                {
                    int o = __p.__offset(12);
                    // The only field read as a 64-bit value, hence the long marker.
                    mEndTime = o != 0 ? __p.bb.GetLong(o + __p.bb_pos) : 0;
                }
                return mEndTime;
            }
        }
        public int mDisplayStartTime = int.MinValue;
        public int DisplayStartTime
        {
            get
            {
                if (mDisplayStartTime == int.MinValue)
                {
                    int o = __p.__offset(14);
                    mDisplayStartTime = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mDisplayStartTime;
            }
        }

        public int mLockTargetPosTime = int.MinValue;
        public int LockTargetPosTime
        {
            get
            {
                if (mLockTargetPosTime == int.MinValue)
                {
                    int o = __p.__offset(16);
                    mLockTargetPosTime = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mLockTargetPosTime;
            }
        }

        public int mTargetFilter = int.MinValue;
        public int TargetFilter
        {
            get
            {
                if (mTargetFilter == int.MinValue)
                {
                    int o = __p.__offset(18);
                    mTargetFilter = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mTargetFilter;
            }
        }

        public int mTargetPos = int.MinValue;
        public int TargetPos
        {
            get
            {
                if (mTargetPos == int.MinValue)
                {
                    int o = __p.__offset(20);
                    mTargetPos = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mTargetPos;
            }
        }
        public string mScanType = null;
        public string ScanType
        {
            get
            {
                if (mScanType == null)
                {
                    int o = __p.__offset(22);
                    mScanType = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mScanType;
            }
        }

        public int[] mScanOffSet = null;
        /// <summary>
        /// Caches the int vector at offset 24 once the call returns a non-null array.
        /// </summary>
        public int[] GetScanOffSetArray()
        {
            if (mScanOffSet == null)
            {
                mScanOffSet = __p.__vector_as_array<int>(24);
            }
            return mScanOffSet;
        }

        public float mScanRot = float.MinValue;
        public float ScanRot
        {
            get
            {
                if (mScanRot == float.MinValue)
                {
                    int o = __p.__offset(26);
                    mScanRot = o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : 0;
                }
                return mScanRot;
            }
        }

        public int mTargetType = int.MinValue;
        public int TargetType
        {
            get
            {
                if (mTargetType == int.MinValue)
                {
                    int o = __p.__offset(28);
                    mTargetType = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mTargetType;
            }
        }

        public int mMaxNum = int.MinValue;
        public int MaxNum
        {
            get
            {
                if (mMaxNum == int.MinValue)
                {
                    int o = __p.__offset(30);
                    mMaxNum = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mMaxNum;
            }
        }

        public int mAttackType = int.MinValue;
        public int AttackType
        {
            get
            {
                if (mAttackType == int.MinValue)
                {
                    int o = __p.__offset(32);
                    mAttackType = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mAttackType;
            }
        }

        public string mElementMod = null;
        public string ElementMod
        {
            get
            {
                if (mElementMod == null)
                {
                    int o = __p.__offset(34);
                    mElementMod = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mElementMod;
            }
        }

        public string mBuffPara = null;
        public string BuffPara
        {
            get
            {
                if (mBuffPara == null)
                {
                    int o = __p.__offset(36);
                    mBuffPara = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mBuffPara;
            }
        }

        public string mPreMagicScript = null;
        public string PreMagicScript
        {
            get
            {
                if (mPreMagicScript == null)
                {
                    int o = __p.__offset(38);
                    mPreMagicScript = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mPreMagicScript;
            }
        }

        public string mAfterMagicScript = null;
        public string AfterMagicScript
        {
            get
            {
                if (mAfterMagicScript == null)
                {
                    int o = __p.__offset(40);
                    mAfterMagicScript = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mAfterMagicScript;
            }
        }

        public int mTargetSelection = int.MinValue;
        public int TargetSelection
        {
            get
            {
                if (mTargetSelection == int.MinValue)
                {
                    int o = __p.__offset(42);
                    mTargetSelection = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mTargetSelection;
            }
        }

        public string mTemplateID = null;
        public string TemplateID
        {
            get
            {
                if (mTemplateID == null)
                {
                    int o = __p.__offset(44);
                    mTemplateID = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mTemplateID;
            }
        }

        public string mTemplateParam = null;
        public string TemplateParam
        {
            get
            {
                if (mTemplateParam == null)
                {
                    int o = __p.__offset(46);
                    mTemplateParam = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mTemplateParam;
            }
        }

        public int mHitEffect = int.MinValue;
        public int HitEffect
        {
            get
            {
                if (mHitEffect == int.MinValue)
                {
                    int o = __p.__offset(48);
                    mHitEffect = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mHitEffect;
            }
        }

        public string mShake = null;
        public string Shake
        {
            get
            {
                if (mShake == null)
                {
                    int o = __p.__offset(50);
                    mShake = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mShake;
            }
        }

        public string mTTRRejectU = null;
        public string TTRRejectU
        {
            get
            {
                if (mTTRRejectU == null)
                {
                    int o = __p.__offset(52);
                    mTTRRejectU = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mTTRRejectU;
            }
        }

        public string mShootShake = null;
        public string ShootShake
        {
            get
            {
                if (mShootShake == null)
                {
                    int o = __p.__offset(54);
                    mShootShake = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mShootShake;
            }
        }
        public string mAttackPara = null;
        public string AttackPara
        {
            get
            {
                if (mAttackPara == null)
                {
                    int o = __p.__offset(56);
                    mAttackPara = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mAttackPara;
            }
        }

        public int GetID()
        {
            return ID;
        }

        public void OnSwitchLangue()
        {
			
        }

		public string GetDescription_Language()
        {
            // Description is null when the row has no such field; it is passed to the language
            // lookup as is.
            return MultiLangModule.GetLangConfig(Description);
        }

		/// <summary>
		/// Keys are skill ID * 1000 plus a level starting at 1, so skill 25 at level 1 is 25001.
		/// Each list keeps rows in the order GetDataList returned them.
		/// </summary>
		public static Dictionary<long, List<SkillActionsVO>> SkillActionMap = new Dictionary<long, List<SkillActionsVO>>();
		public static Dictionary<long, SkillActionsVO> ActionIDMap = new Dictionary<long, SkillActionsVO>();
		/// <summary>
		/// Must run before either lookup. Clearing first lets a repeated call rebuild both maps
		/// instead of appending to them.
		/// </summary>
		public static void Init()
		{
			SkillActionMap.Clear();
			ActionIDMap.Clear();

            FlatBufferVO<SkillActionsVO>.Instance.Init(-1);
			List<SkillActionsVO> list = FlatBufferVO<SkillActionsVO>.Instance.GetDataList(true);
            for (int i = 0; i < list.Count; ++i)
            {
				SkillActionsVO vo = list[i];
                // Every row is filed under its skill's level-1 key, for example SkillID 25 goes to
                // 25001.
                int uSkillID = vo.SkillID * 1000 + 1;
				List<SkillActionsVO> actionList = null;
				if (!SkillActionMap.TryGetValue(uSkillID, out actionList))
				{
					actionList = new List<SkillActionsVO>();
					SkillActionMap[uSkillID] = actionList;
				}
				actionList.Add(vo);

				// Add throws ArgumentException if two rows share an ID, leaving both maps partly
				// filled.
				ActionIDMap.Add(vo.ID, vo);
			}
		}

		/// <summary>
		/// Returns null when no actions exist for the computed key or for the level 1 key.
		/// </summary>
		public static List<SkillActionsVO> GetSkillActionBySkillId(int skillID, Server.Data.SkillData skillData = null)
		{
            // For an AoYi skill the level shifts the key: skill 25 at level 3 gives 25001 + 2 =
            // 25003. The skillData argument is only used for such skills. When none is passed and
            // SkillManager finds none, the level-1 key is kept.
            int masterID = skillID * 1000 + 1;
            if (MagicInfoVO.IsAoYiSkill(skillID))
            {
                if (skillData == null)
                    skillData = AldaRix.GameCore.SkillManager.GetSkillDataByID(skillID);
                if (skillData != null)
                    masterID += skillData.SkillLevel - 1;
            }

			List<SkillActionsVO> actionList = null;
			// Falls back to the level-1 key when the computed key has no entry; for other skills
			// both keys are the same.
			if (!SkillActionMap.TryGetValue(masterID, out actionList))
				SkillActionMap.TryGetValue(skillID * 1000 + 1, out actionList);

			return actionList;
		}

		public static SkillActionsVO GetSkillActionByActionID(long ActionId)
		{
			SkillActionsVO vo = null;
			// An unknown ID leaves vo null.
			ActionIDMap.TryGetValue(ActionId, out vo);
			return vo;
		}

		public int StartTime
		{
			get
			{
				return DisplayStartTime;
			}
		}

		/// <summary>
		/// Set before parsing, so the vector is read once even when it is missing or too short.
		/// </summary>
		public bool m_ScanOffSetInit = false;
		public AldaRix.Grid.Point m_ScanOffSet = new AldaRix.Grid.Point(0, 0);
		public AldaRix.Grid.Point ScanOffSet
		{
			get
			{
				if (!m_ScanOffSetInit)
				{
					m_ScanOffSetInit = true;
					var arr = GetScanOffSetArray();
                    // With fewer than two entries the point stays at (0, 0); entries beyond the
                    // second are ignored.
                    if (arr != null && arr.Length >= 2)
                    {
                        m_ScanOffSet.X = arr[0];
						m_ScanOffSet.Y = arr[1];
                    }
				}
				return m_ScanOffSet;
			}
		}


        public bool IsHelpSkill
        {
            get
            {
                // True when AttackType lies outside the range from 0 up to, but not including,
                // SkillCalarType.Invalid.
                return AttackType >= (int)SkillCalarType.Invalid || AttackType < 0;
            }
        }

        /// <summary>
        /// A separate flag lets the text be parsed once even when the result equals the initial
        /// Error value.
        /// </summary>
        public bool ScanTypeInit = false;
        public AldaRix.GameCore.ScanType m_ScanType = AldaRix.GameCore.ScanType.Error;
        public AldaRix.GameCore.ScanType scanType
        {
            get
            {
                if (!ScanTypeInit)
                {
                    ScanTypeInit = true;
                    // The raw string property, not the parsed enum this getter returns.
                    var scanTypeText = ScanType;
                    m_ScanType = AldaRix.GameCore.ScanTypeUtil.GetScanType(scanTypeText);
                }
                return m_ScanType;
            }
        }

        public int[] mScanPara = null;
        /// <summary>
        /// Parses the numbers between the first '(' and the first ')' of ScanType. "A(3, 5)" gives
        /// [3, 5] because int.TryParse accepts surrounding spaces. A non-numeric entry becomes 0,
        /// and "A()" gives the one-element array [0].
        /// </summary>
        public int[] ScanPara
        {
            get
            {
                if (mScanPara == null)
                {
                    if (!string.IsNullOrEmpty(ScanType))
                    {
                        var start = ScanType.IndexOf('(');
                        var end = ScanType.IndexOf(')');
                        // Without both brackets, mScanPara stays null and the parse is tried again
                        // on the next read. A ')' found before the '(' gives a negative length,
                        // and Substring throws.
                        if (-1 != start && -1 != end)
                        {
                            var arrStr = ScanType.Substring(start + 1, end - start - 1);

                            var paraStrArr = arrStr.Split(',');

                            mScanPara = new int[paraStrArr.Length];

                            /// 赋值
                            for (int i = 0; i < paraStrArr.Length; i++)
                            {
                                int.TryParse(paraStrArr[i], out mScanPara[i]);
                            }
                        }
                    }
                }
                return mScanPara;
            }
        }
    }
}
