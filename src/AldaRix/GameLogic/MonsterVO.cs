/*
 * Reads one monster row lazily from a FlatBuffers table. __init points the table accessor __p at a
 * buffer and position, and every property reads its vtable slot on first access, then caches the
 * value in a public m-field. The sentinels int.MinValue, float.MinValue or null mean "not read
 * yet". __init must therefore run before any property is read. A second group of getters parses
 * packed strings (DieSound, RefreshAnimation, DieFx, BGM) into cached arrays and lists. The
 * selection and attack checks combine the Select value with a MonsterSprite's action state and
 * buff bits, and GetMonsterVOById finds rows in the shared FlatBufferVO dictionary.
 */
using System;
using System.Collections.Generic;
using FlatBuffers;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class MonsterVO : IFlatbufferObject
    {
        /// <summary>
        /// Only the buffer and position are set here. The m-fields that are already cached are not
        /// reset, so an instance pointed at a new position keeps returning values read from the old
        /// one.
        /// </summary>
        public void __init(int _i, ZalbeRia.ByteArrayFileStream _bb)
        {
            __p.bb_pos = _i;
            __p.bb = _bb;
        }

        /// <summary>
        /// __offset(4) reads the first field's vtable entry and returns 0 when the field is absent,
        /// in which case 0 is cached. Each later field uses the next slot two bytes on (6, 8, 10
        /// …). A stored value equal to int.MinValue is indistinguishable from the sentinel, so it
        /// is re-read on every access.
        /// </summary>
        public int ID { get { if (mID == int.MinValue) { int o = __p.__offset(4); mID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mID; } }
        public int mID = int.MinValue;
        /// <summary>
        /// String fields use null as the sentinel. An absent string stays null and is looked up
        /// again on each access.
        /// </summary>
        public string SName { get { if ((object)mSName == null) { int o = __p.__offset(6); mSName = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mSName; } }
        public string mSName = null;
        public int MonsterType { get { if (mMonsterType == int.MinValue) { int o = __p.__offset(8); mMonsterType = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mMonsterType; } }
        public int mMonsterType = int.MinValue;
        public int MapCode { get { if (mMapCode == int.MinValue) { int o = __p.__offset(10); mMapCode = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mMapCode; } }
        public int mMapCode = int.MinValue;
        public int DropContent { get { if (mDropContent == int.MinValue) { int o = __p.__offset(12); mDropContent = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mDropContent; } }
        public int mDropContent = int.MinValue;
        /// <summary>
        /// Vector fields are copied into an int array by __vector_as_array on the first call, and
        /// the same array instance is returned afterwards. Callers that modify it change the cached
        /// copy.
        /// </summary>
        public int[] GetDropTypeArray() { if (mDropType == null) { mDropType = __p.__vector_as_array<int>(14); } return mDropType; }
        public int[] mDropType = null;
        public int[] GetFlagsArray() { if (mFlags == null) { mFlags = __p.__vector_as_array<int>(16); } return mFlags; }
        public int[] mFlags = null;
        public int PicCode { get { if (mPicCode == int.MinValue) { int o = __p.__offset(18); mPicCode = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mPicCode; } }
        public int mPicCode = int.MinValue;
        public string ResName { get { if ((object)mResName == null) { int o = __p.__offset(20); mResName = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mResName; } }
        public string mResName = null;
        public int[] GetXueTiaoTypeArray() { if (mXueTiaoType == null) { mXueTiaoType = __p.__vector_as_array<int>(22); } return mXueTiaoType; }
        public int[] mXueTiaoType = null;
        public int Blood { get { if (mBlood == int.MinValue) { int o = __p.__offset(24); mBlood = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mBlood; } }
        public int mBlood = int.MinValue;
        /// <summary>
        /// The only float field. float.MinValue marks it unread and 0.0f is the default when the
        /// slot is absent.
        /// </summary>
        public float Scale { get { if (mScale == float.MinValue) { int o = __p.__offset(26); mScale = o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } return mScale; } }
        public float mScale = float.MinValue;
        public int InjureRadius { get { if (mInjureRadius == int.MinValue) { int o = __p.__offset(28); mInjureRadius = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mInjureRadius; } }
        public int mInjureRadius = int.MinValue;
        /// <summary>
        /// Stored as an int, not a bool. Its meaning comes from the table values.
        /// </summary>
        public int IsGotoLock { get { if (mIsGotoLock == int.MinValue) { int o = __p.__offset(30); mIsGotoLock = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mIsGotoLock; } }
        public int mIsGotoLock = int.MinValue;
        public int ShaderID { get { if (mShaderID == int.MinValue) { int o = __p.__offset(32); mShaderID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mShaderID; } }
        public int mShaderID = int.MinValue;
        public int Level { get { if (mLevel == int.MinValue) { int o = __p.__offset(34); mLevel = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mLevel; } }
        public int mLevel = int.MinValue;
        public string Patrolact { get { if ((object)mPatrolact == null) { int o = __p.__offset(36); mPatrolact = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mPatrolact; } }
        public string mPatrolact = null;
        public int Display { get { if (mDisplay == int.MinValue) { int o = __p.__offset(38); mDisplay = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mDisplay; } }
        public int mDisplay = int.MinValue;
        public int PriorityDisplay { get { if (mPriorityDisplay == int.MinValue) { int o = __p.__offset(40); mPriorityDisplay = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mPriorityDisplay; } }
        public int mPriorityDisplay = int.MinValue;
        public string MinniIcon { get { if ((object)mMinniIcon == null) { int o = __p.__offset(42); mMinniIcon = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mMinniIcon; } }
        public string mMinniIcon = null;
        public int AIID { get { if (mAIID == int.MinValue) { int o = __p.__offset(44); mAIID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mAIID; } }
        public int mAIID = int.MinValue;
        public string BuffBlood { get { if ((object)mBuffBlood == null) { int o = __p.__offset(46); mBuffBlood = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mBuffBlood; } }
        public string mBuffBlood = null;
        public string Buffid { get { if ((object)mBuffid == null) { int o = __p.__offset(48); mBuffid = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mBuffid; } }
        public string mBuffid = null;
        public int BirthSkillID { get { if (mBirthSkillID == int.MinValue) { int o = __p.__offset(50); mBirthSkillID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mBirthSkillID; } }
        public int mBirthSkillID = int.MinValue;
        public string RefreshAnimation { get { if ((object)mRefreshAnimation == null) { int o = __p.__offset(52); mRefreshAnimation = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mRefreshAnimation; } }
        public string mRefreshAnimation = null;
        public string SkillDelay { get { if ((object)mSkillDelay == null) { int o = __p.__offset(54); mSkillDelay = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mSkillDelay; } }
        public string mSkillDelay = null;
        public int[] GetSkillIDsArray() { if (mSkillIDs == null) { mSkillIDs = __p.__vector_as_array<int>(56); } return mSkillIDs; }
        public int[] mSkillIDs = null;
        public string PlaySound { get { if ((object)mPlaySound == null) { int o = __p.__offset(58); mPlaySound = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mPlaySound; } }
        public string mPlaySound = null;
        public string AttackSound { get { if ((object)mAttackSound == null) { int o = __p.__offset(60); mAttackSound = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mAttackSound; } }
        public string mAttackSound = null;
        public string DieSound { get { if ((object)mDieSound == null) { int o = __p.__offset(62); mDieSound = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mDieSound; } }
        public string mDieSound = null;
        public string BGM { get { if ((object)mBGM == null) { int o = __p.__offset(64); mBGM = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mBGM; } }
        public string mBGM = null;
        /// <summary>
        /// The code values of Select drive CanSelectMonster and CanBeAttack.
        /// </summary>
        public int Select { get { if (mSelect == int.MinValue) { int o = __p.__offset(66); mSelect = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mSelect; } }
        public int mSelect = int.MinValue;
        public int DeadTime { get { if (mDeadTime == int.MinValue) { int o = __p.__offset(68); mDeadTime = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mDeadTime; } }
        public int mDeadTime = int.MinValue;
        public int DieSkill { get { if (mDieSkill == int.MinValue) { int o = __p.__offset(70); mDieSkill = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mDieSkill; } }
        public int mDieSkill = int.MinValue;
        public int ExistTime { get { if (mExistTime == int.MinValue) { int o = __p.__offset(72); mExistTime = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mExistTime; } }
        public int mExistTime = int.MinValue;
        public int PlayDeadAction { get { if (mPlayDeadAction == int.MinValue) { int o = __p.__offset(74); mPlayDeadAction = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mPlayDeadAction; } }
        public int mPlayDeadAction = int.MinValue;
        public int BornFx { get { if (mBornFx == int.MinValue) { int o = __p.__offset(76); mBornFx = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mBornFx; } }
        public int mBornFx = int.MinValue;
        public string DieFx { get { if ((object)mDieFx == null) { int o = __p.__offset(78); mDieFx = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mDieFx; } }
        public string mDieFx = null;
        public int RobotID { get { if (mRobotID == int.MinValue) { int o = __p.__offset(80); mRobotID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mRobotID; } }
        public int mRobotID = int.MinValue;
        public string GatherCondition { get { if ((object)mGatherCondition == null) { int o = __p.__offset(82); mGatherCondition = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mGatherCondition; } }
        public string mGatherCondition = null;
        public int HangEffectName { get { if (mHangEffectName == int.MinValue) { int o = __p.__offset(84); mHangEffectName = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mHangEffectName; } }
        public int mHangEffectName = int.MinValue;
        public int DieSlowAction { get { if (mDieSlowAction == int.MinValue) { int o = __p.__offset(86); mDieSlowAction = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mDieSlowAction; } }
        public int mDieSlowAction = int.MinValue;
        public int DeadRange { get { if (mDeadRange == int.MinValue) { int o = __p.__offset(88); mDeadRange = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mDeadRange; } }
        public int mDeadRange = int.MinValue;
        public int LMArea { get { if (mLMArea == int.MinValue) { int o = __p.__offset(90); mLMArea = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mLMArea; } }
        public int mLMArea = int.MinValue;
        public int TwelveStarID { get { if (mTwelveStarID == int.MinValue) { int o = __p.__offset(92); mTwelveStarID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mTwelveStarID; } }
        public int mTwelveStarID = int.MinValue;
        public string JYGIcon { get { if ((object)mJYGIcon == null) { int o = __p.__offset(94); mJYGIcon = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mJYGIcon; } }
        public string mJYGIcon = null;
        public int HighExp { get { if (mHighExp == int.MinValue) { int o = __p.__offset(96); mHighExp = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mHighExp; } }
        public int mHighExp = int.MinValue;
        public int IfHit { get { if (mIfHit == int.MinValue) { int o = __p.__offset(98); mIfHit = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mIfHit; } }
        public int mIfHit = int.MinValue;

        /// <summary>
        /// The FlatBuffers accessor that all the lazy getters read through. It is set by __init.
        /// </summary>
        public FlatBuffers.Table __p;

        public string HitSound;

        public void OnSwitchLangue()
        {
        }

        /// <summary>
        /// Resolves SName through MultiLangModule on every call, without caching, so the result
        /// follows the current language.
        /// </summary>
        public string SName_Language()
        {
            return MultiLangModule.GetLangConfig(SName);
        }

        //怪物血条类型（整数数组）
        public int[] XueTiaoType
        {
            get
            {
                // Same cached array as GetXueTiaoTypeArray.
                return GetXueTiaoTypeArray();
            }
        }

        //怪物血量数值
        public int ShowBlood
        {
            get
            {
                // Returns the raw Blood value unchanged.
                return Blood;
            }
        }

        /// <summary>
        /// Backing cache for DieSounds.
        /// </summary>
        public string[] _DieSounds;
        public string[] DieSounds
        {
            get
            {
                // The string is split on '|'. When DieSound is empty, the cache stays null, so
                // every access checks again and the caller receives null.
                if (_DieSounds == null)
                {
                    if (string.IsNullOrEmpty(DieSound) == false)
                        _DieSounds = DieSound.Split(new[] { '|' });
                }
                return _DieSounds;
            }
        }

        /// <summary>
        /// An empty string marks the name as not yet parsed.
        /// </summary>
        public string _RefreshAnimationName = "";
        //刷新动作名
        public string RefreshAnimationName
        {
            get
            {
                // RefreshAnimation is read as "name,time". For "Appear,1500", the name is
                // "Appear". If the result is empty, the string is split again on the next access.
                if (string.IsNullOrEmpty(_RefreshAnimationName))
                {
                    if (string.IsNullOrEmpty(RefreshAnimation) == false)
                    {
                        string[] arr = RefreshAnimation.Split(',');
                        if (arr.Length > 0)
                            _RefreshAnimationName = arr[0];
                    }
                }
                return _RefreshAnimationName;
            }
        }

        /// <summary>
        /// 0 marks the time as not yet parsed.
        /// </summary>
        public int _RefreshAnimationTime = 0;
        //刷新动作播放时间
        public int RefreshAnimationTime
        {
            get
            {
                // For "Appear,1500", the time is 1500. A missing second part, or one that TryParse
                // cannot read, leaves 0, which triggers another parse on each access.
                if (_RefreshAnimationTime == 0)
                {
                    if (string.IsNullOrEmpty(RefreshAnimation) == false)
                    {
                        string[] arr = RefreshAnimation.Split(',');
                        if (arr.Length > 1)
                            int.TryParse(arr[1], out _RefreshAnimationTime);
                    }
                }
                return _RefreshAnimationTime;
            }
        }

        /// <summary>
        /// Backing list for DieFxType, filled together with _DieFxTime by InitDieFx.
        /// </summary>
        public List<int> _DieFxType;
        public List<int> DieFxType
        {
            get
            {
                // Whichever of DieFxType or DieFxTime is read first builds both lists, so they
                // stay index-aligned.
                if (_DieFxType == null)
                {
                    InitDieFx();
                }
                return _DieFxType;
            }
        }

        public List<int> _DieFxTime;
        public List<int> DieFxTime
        {
            get
            {
                if (_DieFxTime == null)
                {
                    InitDieFx();
                }
                return _DieFxTime;
            }
        }

        /// <summary>
        /// Parses DieFx as "id,time|id,time…" into two parallel lists. "301,800|302,1200" gives
        /// types [301, 302] and times [800, 1200]. Entries that do not have exactly two comma parts
        /// are skipped. A non-numeric part makes int.Parse throw after earlier entries were already
        /// added. Each call replaces both lists.
        /// </summary>
        public void InitDieFx()
        {
            _DieFxType = new List<int>();
            _DieFxTime = new List<int>();

            //解析
            if (string.IsNullOrEmpty(DieFx) == false)
            {
                //被击特效ID1，删除时间|……
                string[] effects = DieFx.Split('|');
                for (int i = 0; i < effects.Length; i++)
                {
                    string[] infos = effects[i].Split(',');
                    //ID，时间
                    if (infos.Length == 2)
                    {
                        _DieFxType.Add(int.Parse(infos[0]));
                        _DieFxTime.Add(int.Parse(infos[1]));
                    }
                }
            }
        }

        /// <summary>
        /// Same cached array as GetFlagsArray.
        /// </summary>
        public int[] Flags
        {
            get
            {
                return GetFlagsArray();
            }
        }

        public bool IsGatherMonster
        {
            get
            {
                // True only when GatherCondition contains at least one non-whitespace character. A
                // value of only spaces counts as no gather condition.
                return !string.IsNullOrEmpty(GatherCondition) && GatherCondition.Trim().Length > 0;
            }
        }

        /// <summary>
        /// Backing cache for BGMs. After the first access it is never null, because an empty BGM
        /// string gives a zero-length array.
        /// </summary>
        public string[] _BGM;
        public string[] BGMs
        {
            get
            {
                if (_BGM == null)
                {
                    if (string.IsNullOrEmpty(BGM) == false)
                    {
                        // Splits on commas through XElement.String2StringArray.
                        _BGM = XElement.String2StringArray(BGM, ',');
                    }
                    else
                    {
                        _BGM = new string[0];
                    }
                }
                return _BGM;
            }
        }

        public string BGMName
        {
            get
            {
                // BGM is used only when it has exactly three parts, read as
                // "rangeIn,rangeOut,name". For "5,10,Theme", this returns "Theme". Any other count
                // gives null.
                if (BGMs != null && BGMs.Length == 3)
                {
                    return BGMs[2];
                }
                return null;
            }
        }

        public int BGMRangeIn
        {
            get
            {
                // With "5,10,Theme", this returns 5. Without exactly three parts it returns 0, and
                // a non-numeric first part makes int.Parse throw.
                if (BGMs != null && BGMs.Length == 3)
                {
                    return int.Parse(BGMs[0]);
                }
                return 0;
            }
        }

        public int BGMRangeOut
        {
            get
            {
                // With "5,10,Theme", this returns 10. Without exactly three parts it returns 0,
                // and a non-numeric second part makes int.Parse throw.
                if (BGMs != null && BGMs.Length == 3)
                {
                    return int.Parse(BGMs[1]);
                }
                return 0;
            }
        }

        /// <summary>
        /// 获取表格的 ID 字段
        /// </summary>
        /// <returns></returns>
        public int GetID()
        {
            // Returns the same lazily cached ID as the ID property.
            return ID;
        }
        /// <summary>
        /// 该怪物是否可选择
        /// </summary>
        public bool CanSelectMonster(AldaRix.GameCore.MonsterSprite monster)
        {
            // A sprite whose current action state is Birth is never selectable. A null sprite, or
            // one without MonsterAction, skips this check and is decided by Select alone.
            if (monster!=null && monster.MonsterAction!=null)
            {
                if (monster.MonsterAction.GetCurrentState() == AldaRix.GameCore.ActionState.Birth)
                    return false;
            }
            // Only Select codes 1, 4 and 5 allow selection. Code 4 is selectable here but is
            // refused by CanBeAttack.
            return Select == 1 || Select == 4 || Select==5;
        }

        /// <summary>
        /// 该怪物是否可被攻击
        /// </summary>
        public bool CanBeAttack(AldaRix.GameCore.MonsterSprite monster)
        {
            // Like CanSelectMonster, a monster in the Birth state cannot be attacked.
            if (monster != null && monster.MonsterAction != null)
            {
                if (monster.MonsterAction.GetCurrentState() == AldaRix.GameCore.ActionState.Birth)
                    return false;
            }

            // Select codes 3 and 4 can never be attacked. Every other code, including 0 from an
            // absent field, passes to the buff check.
            bool ans = Select != 3 && Select != 4;
            if (ans)
            {
                if (monster != null && monster.MData != null)
                {
                    // Either the NoBeAttack bit or the Hidden bit in the sprite's BuffStatus
                    // blocks attacks. For example, Select 1 with the Hidden bit set gives false.
                    // With a null sprite or MData, only Select decides.
                    if ((monster.MData.BuffStatus & Server.Data.BuffStatusMask.NoBeAttack) != 0 ||
                        (monster.MData.BuffStatus & Server.Data.BuffStatusMask.Hidden) != 0)
                    {
                        return false;
                    }
                }
            }
            return ans;
        }

        public static MonsterVO GetMonsterVOById(int id)
        {
            MonsterVO ret = null;
            // Fetches the whole MonsterVO dictionary from the FlatBufferVO singleton with an
            // empty-string key. An unknown id leaves ret null, so callers must handle null.
            Dictionary<int, MonsterVO> all = FlatBufferVO<MonsterVO>.Instance.GetData("");
            all.TryGetValue(id, out ret);
            return ret;
        }
    }

}
