/*
 * Wraps one skill record stored in a FlatBuffers table and reads each field from the buffer on
 * first access, caching it in a matching m-prefixed field where int.MinValue or null means not yet
 * read. On top of the table data, each instance carries runtime modifiers.
 * UpdateAoYiPassiveAddEffect clears them, gathers effects from the role's passive skills through
 * AddPassiveEffect and from linked AoYi actions, then hands the result to a replacement skill
 * through AddNewSkillIDEffect, which also pairs the two normal-attack chains via BaseNormalSkillID
 * and ReplaceNormalSkillID. Getters such as GetCDTime, GetCastCountCD and GetMoveSkillSpeed
 * combine table values with those modifiers. Static helpers look records up by skill ID and decide
 * whether a new skill may cut off the one in progress.
 */
using FlatBuffers;
using System.Collections.Generic;
using ZalbeRia;
using AldaRix.Grid;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class MagicInfoVO : FlatBuffers.IFlatbufferObject
    {
         /// <summary>
         /// Shared by every instance: caches the IsAoYiSkill answer per skill ID, false answers
         /// included, so each ID is looked up in SkillActVO at most once.
         /// </summary>
         public static Dictionary<int, bool> mIsAoYiDic = new Dictionary<int, bool>();

         /// <summary>
         /// Table view into the buffer; __init must set its position and buffer before any field
         /// getter runs, because every getter reads through it.
         /// </summary>
         public FlatBuffers.Table __p;
         /// <summary>
         /// Backing caches for the lazy getters below; int.MinValue (long.MinValue or null for
         /// other types) marks a field that has not been read yet.
         /// </summary>
         public int mID = int.MinValue;
         public int mEffectGroupID = int.MinValue;
         public int mEffectGroupID1 = int.MinValue;
         public int mEffectGroupID2 = int.MinValue;
         public int mComboGroup = int.MinValue;
         public int mNextSkillID = int.MinValue;
         public int mFaceLockTarget = int.MinValue;
         public int mMainStorageSkill = int.MinValue;
         public string mStorageSkill = null;
         public int mParentMagicID = int.MinValue;
         public int mNextMagicID = int.MinValue;
         public int mToOcuupation = int.MinValue;
         public string mName = null;
         public string mFanWeiDescription = null;
         public int mLianJiChildSkill = int.MinValue;
         public int mLianJiMainSkill = int.MinValue;
         public int mLianJiOverTime = int.MinValue;
         public int mSkillType = int.MinValue;
         public int mMagicType = int.MinValue;
         public int mIsSingleTarget = int.MinValue;
         public int mTraceBulletNum = int.MinValue;
         public int mTraceTargetType = int.MinValue;
         public int mTraceBulletEffect = int.MinValue;
         public int mTraceSpeed = int.MinValue;
         public int mTraceMaxTime = int.MinValue;
         public int mTraceBulletDelayTime = int.MinValue;
         public int mAttackDistance = int.MinValue;
         public int mAssaultDistance = int.MinValue;
         public int mAssaultSpeed = int.MinValue;
         public int mCrossModel = int.MinValue;
         public int mTargetType = int.MinValue;
         public string mDescription = null;
         public int mTargetPos = int.MinValue;
         public int mIsYuJing = int.MinValue;
         public int mYuJingDuration = int.MinValue;
         public string mScanType = null;
         public string mScanOffSet = null;
         public int mScanRot = int.MinValue;
         public int mMaxCastCount = int.MinValue;
         public int mCastCountCD = int.MinValue;
         public int mShowDuration = int.MinValue;
         public int mCDTime = int.MinValue;
         public int mCDGroup = int.MinValue;
         public int mPubCDTime = int.MinValue;
         public int mBaseMagic = int.MinValue;
         public string mCheckStatusC = null;
         public int mMaxNum = int.MinValue;
         public string mMagicIcon = null;
         public int mAutoStart = int.MinValue;
         public int mAutoEquip = int.MinValue;
         public int mMainSkill = int.MinValue;
         public int mIsRotateSkill = int.MinValue;
         public int mRotatePalstance = int.MinValue;
         public string mMoveType = null;
         public string mMoveSkillSpeed = null;
         public int mCanInterrupt = int.MinValue;
         public int mCanBeInterrupted = int.MinValue;
         public int mActionPlaySeconds = int.MinValue;
         public string mSkillAction = null;
         public string mMonsterEffect = null;
         public string mMagicScripts = null;
         public string mManyTimeDamage = null;
         public string mSkillAudio = null;
         public int mUIAttackStateLength = int.MinValue;
         public int mDeadRange = int.MinValue;
         public int mDeadRangeTime = int.MinValue;
         public int mMagicRec = int.MinValue;
         public int mTemplateID = int.MinValue;
         public string mTemplateParam = null;
         public int mDelayDecoToMap = int.MinValue;
         /// <summary>
         /// Read with GetLong, unlike the int fields, so its sentinel is long.MinValue.
         /// </summary>
         public long mPersistTime = long.MinValue;
         public int mMaxRange = int.MinValue;
         /// <summary>
         /// Filled by GetTargetDecorationArray from the vector in vtable slot 148.
         /// </summary>
         public int[] mTargetDecoration = null;
         public int mDelayDecoration = int.MinValue;
         public int mTargetPlayingType = int.MinValue;

         public bool IsPetSkill = false;

         public int ResetTime = 0;
         /// <summary>
         /// Runtime modifiers that are not part of the table: UpdateAoYiPassiveAddEffect and
         /// AddPassiveEffect write them, AddNewSkillIDEffect copies them to a replacement skill,
         /// and the CD, distance, speed, icon and name getters read them.
         /// </summary>
         public int PassiveSubCDTime = 0;
         public int AoYiSubCDTime = 0;
         public int PassiveMoveDistance = 0;
         public int AoYiMoveDistance = 0;
         public double PassiveMoveSkillSpeed = 0.0f;
         public double AoYiMoveSkillSpeed = 0.0f;
         /// <summary>
         /// Picks which effect group GetEffectGroupID returns: 0 for EffectGroupID, 1 for
         /// EffectGroupID1, any other value for EffectGroupID2.
         /// </summary>
         public int GroupIDIndex = 0;
         public string PassiveIcon = "";
         public string PassiveSkillName = "";
         public int PassiveSkillDescIndex = 0;
         /// <summary>
         /// Set by a passive effect of type eUseAllAoYi; when true, UpdateAoYiPassiveAddEffect
         /// collects every active AoYi action instead of only the single related one.
         /// </summary>
         public bool UseAllAoYi = false;
         /// <summary>
         /// Skill ID that replaces this one; when positive after UpdateAoYiPassiveAddEffect, the
         /// modifiers are copied onto that skill's record.
         /// </summary>
         public int ReplaceSkillID = 0;
         /// <summary>
         /// Taken from the last passive or AoYi effect of type eMoveDistance or eSkillRockerParam
         /// that was applied.
         /// </summary>
         public float[] RockerParam = null;

         /// <summary>
         /// On a replacement record, the ID of the normal-attack record it stands in for;
         /// IsNormalSkill matches against this base instead of the record's own ID.
         /// </summary>
         public int BaseNormalSkillID = 0;
         /// <summary>
         /// On a base normal-attack record, the ID of the record that replaces it; GetNormalSkill
         /// returns it when positive.
         /// </summary>
         public int ReplaceNormalSkillID = 0;

         /// <summary>
         /// Lazy flags: -1 means not computed yet, 1 means true, 0 means false (isNormalSkill is
         /// only ever set to 1).
         /// </summary>
         int isNormalSkill = -1;
         int isBSNormalSkill = -1;
         /// <summary>
         /// Built from StorageSkill by InitXuLiDict: hold time as key, skill ID as value.
         /// </summary>
         Dictionary<int,int> XuListDict = null;
         int mXuLiState = -1;

         public MagicInfoVO()
         {
            
         }

         /// <summary>
         /// Binds this instance to a table position in a buffer. Values already cached in the
         /// m-fields stay as they are after rebinding, so getters keep returning what they read
         /// from the earlier position.
         /// </summary>
         public void __init(int _i, ByteArrayFileStream _bb) { __p.bb_pos = _i; __p.bb = _bb; }
 
         /// <summary>
         /// Each getter follows one pattern: on the first read, __offset looks up the field's
         /// vtable slot (4 for the first field, then +2 per field); a zero offset means the field
         /// is absent and yields 0, otherwise the value is read at the table position plus that
         /// offset and cached.
         /// </summary>
         public int ID { get { if( mID == int.MinValue ) { int o = __p.__offset(4); mID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mID; } }
         public int EffectGroupID { get { if( mEffectGroupID == int.MinValue ) { int o = __p.__offset(6); mEffectGroupID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mEffectGroupID; } }
         public int EffectGroupID1 { get { if( mEffectGroupID1 == int.MinValue ) { int o = __p.__offset(8); mEffectGroupID1 = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mEffectGroupID1; } }
         public int EffectGroupID2 { get { if( mEffectGroupID2 == int.MinValue ) { int o = __p.__offset(10); mEffectGroupID2 = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mEffectGroupID2; } }
         public int ComboGroup { get { if( mComboGroup == int.MinValue ) { int o = __p.__offset(12); mComboGroup = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mComboGroup; } }
         public int NextSkillID { get { if( mNextSkillID == int.MinValue ) { int o = __p.__offset(14); mNextSkillID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mNextSkillID; } }
         public int FaceLockTarget { get { if( mFaceLockTarget == int.MinValue ) { int o = __p.__offset(16); mFaceLockTarget = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mFaceLockTarget; } }
         public int MainStorageSkill { get { if( mMainStorageSkill == int.MinValue ) { int o = __p.__offset(18); mMainStorageSkill = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mMainStorageSkill; } }
         /// <summary>
         /// String fields cache null when absent, which equals the not-read sentinel, so an absent
         /// string is looked up again on every access and keeps returning null.
         /// </summary>
         public string StorageSkill { get { if( mStorageSkill == null ) { int o = __p.__offset(20); mStorageSkill = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mStorageSkill; } }
         public int ParentMagicID { get { if( mParentMagicID == int.MinValue ) { int o = __p.__offset(22); mParentMagicID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mParentMagicID; } }
         public int NextMagicID { get { if( mNextMagicID == int.MinValue ) { int o = __p.__offset(24); mNextMagicID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mNextMagicID; } }
         public int ToOcuupation { get { if( mToOcuupation == int.MinValue ) { int o = __p.__offset(26); mToOcuupation = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mToOcuupation; } }
         public string Name { get { if( mName == null ) { int o = __p.__offset(28); mName = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mName; } }
         public string FanWeiDescription { get { if( mFanWeiDescription == null ) { int o = __p.__offset(30); mFanWeiDescription = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mFanWeiDescription; } }
         public int LianJiChildSkill { get { if( mLianJiChildSkill == int.MinValue ) { int o = __p.__offset(32); mLianJiChildSkill = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mLianJiChildSkill; } }
         public int LianJiMainSkill { get { if( mLianJiMainSkill == int.MinValue ) { int o = __p.__offset(34); mLianJiMainSkill = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mLianJiMainSkill; } }
         public int LianJiOverTime { get { if( mLianJiOverTime == int.MinValue ) { int o = __p.__offset(36); mLianJiOverTime = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mLianJiOverTime; } }
         public int SkillType { get { if( mSkillType == int.MinValue ) { int o = __p.__offset(38); mSkillType = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mSkillType; } }
         public int MagicType { get { if( mMagicType == int.MinValue ) { int o = __p.__offset(40); mMagicType = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mMagicType; } }
         public int IsSingleTarget { get { if( mIsSingleTarget == int.MinValue ) { int o = __p.__offset(42); mIsSingleTarget = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mIsSingleTarget; } }
         public int TraceBulletNum { get { if( mTraceBulletNum == int.MinValue ) { int o = __p.__offset(44); mTraceBulletNum = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mTraceBulletNum; } }
         public int TraceTargetType { get { if( mTraceTargetType == int.MinValue ) { int o = __p.__offset(46); mTraceTargetType = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mTraceTargetType; } }
         public int TraceBulletEffect { get { if( mTraceBulletEffect == int.MinValue ) { int o = __p.__offset(48); mTraceBulletEffect = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mTraceBulletEffect; } }
         public int TraceSpeed { get { if( mTraceSpeed == int.MinValue ) { int o = __p.__offset(50); mTraceSpeed = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mTraceSpeed; } }
         public int TraceMaxTime { get { if( mTraceMaxTime == int.MinValue ) { int o = __p.__offset(52); mTraceMaxTime = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mTraceMaxTime; } }
         public int TraceBulletDelayTime { get { if( mTraceBulletDelayTime == int.MinValue ) { int o = __p.__offset(54); mTraceBulletDelayTime = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mTraceBulletDelayTime; } }
         public int AttackDistance { get { if( mAttackDistance == int.MinValue ) { int o = __p.__offset(56); mAttackDistance = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mAttackDistance; } }
         public int AssaultDistance { get { if( mAssaultDistance == int.MinValue ) { int o = __p.__offset(58); mAssaultDistance = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mAssaultDistance; } }
         public int AssaultSpeed { get { if( mAssaultSpeed == int.MinValue ) { int o = __p.__offset(60); mAssaultSpeed = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mAssaultSpeed; } }
         public int CrossModel { get { if( mCrossModel == int.MinValue ) { int o = __p.__offset(62); mCrossModel = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mCrossModel; } }
         public int TargetType { get { if( mTargetType == int.MinValue ) { int o = __p.__offset(64); mTargetType = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mTargetType; } }
         public string Description { get { if( mDescription == null ) { int o = __p.__offset(66); mDescription = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mDescription; } }
         public int TargetPos { get { if( mTargetPos == int.MinValue ) { int o = __p.__offset(68); mTargetPos = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mTargetPos; } }
         public int IsYuJing { get { if( mIsYuJing == int.MinValue ) { int o = __p.__offset(70); mIsYuJing = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mIsYuJing; } }
         public int YuJingDuration { get { if( mYuJingDuration == int.MinValue ) { int o = __p.__offset(72); mYuJingDuration = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mYuJingDuration; } }
         public string ScanType { get { if( mScanType == null ) { int o = __p.__offset(74); mScanType = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mScanType; } }
         public string ScanOffSet { get { if( mScanOffSet == null ) { int o = __p.__offset(76); mScanOffSet = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mScanOffSet; } }
         public int ScanRot { get { if( mScanRot == int.MinValue ) { int o = __p.__offset(78); mScanRot = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mScanRot; } }
         public int MaxCastCount { get { if( mMaxCastCount == int.MinValue ) { int o = __p.__offset(80); mMaxCastCount = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mMaxCastCount; } }
         public int CastCountCD { get { if( mCastCountCD == int.MinValue ) { int o = __p.__offset(82); mCastCountCD = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mCastCountCD; } }
         public int ShowDuration { get { if( mShowDuration == int.MinValue ) { int o = __p.__offset(84); mShowDuration = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mShowDuration; } }
         public int CDTime { get { if( mCDTime == int.MinValue ) { int o = __p.__offset(86); mCDTime = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mCDTime; } }
         public int CDGroup { get { if( mCDGroup == int.MinValue ) { int o = __p.__offset(88); mCDGroup = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mCDGroup; } }
         public int PubCDTime { get { if( mPubCDTime == int.MinValue ) { int o = __p.__offset(90); mPubCDTime = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mPubCDTime; } }
         public int BaseMagic { get { if( mBaseMagic == int.MinValue ) { int o = __p.__offset(92); mBaseMagic = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mBaseMagic; } }
         public string CheckStatusC { get { if( mCheckStatusC == null ) { int o = __p.__offset(94); mCheckStatusC = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mCheckStatusC; } }
         public int MaxNum { get { if( mMaxNum == int.MinValue ) { int o = __p.__offset(96); mMaxNum = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mMaxNum; } }
         public string MagicIcon { get { if( mMagicIcon == null ) { int o = __p.__offset(98); mMagicIcon = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mMagicIcon; } }
         public int AutoStart { get { if( mAutoStart == int.MinValue ) { int o = __p.__offset(100); mAutoStart = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mAutoStart; } }
         public int AutoEquip { get { if( mAutoEquip == int.MinValue ) { int o = __p.__offset(102); mAutoEquip = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mAutoEquip; } }
         public int MainSkill { get { if( mMainSkill == int.MinValue ) { int o = __p.__offset(104); mMainSkill = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mMainSkill; } }
         public int IsRotateSkill { get { if( mIsRotateSkill == int.MinValue ) { int o = __p.__offset(106); mIsRotateSkill = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mIsRotateSkill; } }
         public int RotatePalstance { get { if( mRotatePalstance == int.MinValue ) { int o = __p.__offset(108); mRotatePalstance = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mRotatePalstance; } }
         public string MoveType { get { if( mMoveType == null ) { int o = __p.__offset(110); mMoveType = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mMoveType; } }
         public string MoveSkillSpeed { get { if( mMoveSkillSpeed == null ) { int o = __p.__offset(112); mMoveSkillSpeed = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mMoveSkillSpeed; } }
         public int CanInterrupt { get { if( mCanInterrupt == int.MinValue ) { int o = __p.__offset(114); mCanInterrupt = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mCanInterrupt; } }
         public int CanBeInterrupted { get { if( mCanBeInterrupted == int.MinValue ) { int o = __p.__offset(116); mCanBeInterrupted = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mCanBeInterrupted; } }
         public int ActionPlaySeconds { get { if( mActionPlaySeconds == int.MinValue ) { int o = __p.__offset(118); mActionPlaySeconds = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mActionPlaySeconds; } }
         public string SkillAction { get { if( mSkillAction == null ) { int o = __p.__offset(120); mSkillAction = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mSkillAction; } }
         public string MonsterEffect { get { if( mMonsterEffect == null ) { int o = __p.__offset(122); mMonsterEffect = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mMonsterEffect; } }
         public string MagicScripts { get { if( mMagicScripts == null ) { int o = __p.__offset(124); mMagicScripts = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mMagicScripts; } }
         public string ManyTimeDamage { get { if( mManyTimeDamage == null ) { int o = __p.__offset(126); mManyTimeDamage = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mManyTimeDamage; } }
         public string SkillAudio { get { if( mSkillAudio == null ) { int o = __p.__offset(128); mSkillAudio = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mSkillAudio; } }
         public int UIAttackStateLength { get { if( mUIAttackStateLength == int.MinValue ) { int o = __p.__offset(130); mUIAttackStateLength = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mUIAttackStateLength; } }
         public int DeadRange { get { if( mDeadRange == int.MinValue ) { int o = __p.__offset(132); mDeadRange = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mDeadRange; } }
         public int DeadRangeTime { get { if( mDeadRangeTime == int.MinValue ) { int o = __p.__offset(134); mDeadRangeTime = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mDeadRangeTime; } }
         public int MagicRec { get { if( mMagicRec == int.MinValue ) { int o = __p.__offset(136); mMagicRec = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mMagicRec; } }
         public int TemplateID { get { if( mTemplateID == int.MinValue ) { int o = __p.__offset(138); mTemplateID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mTemplateID; } }
         public string TemplateParam { get { if( mTemplateParam == null ) { int o = __p.__offset(140); mTemplateParam = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mTemplateParam; } }
         public int DelayDecoToMap { get { if( mDelayDecoToMap == int.MinValue ) { int o = __p.__offset(142); mDelayDecoToMap = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mDelayDecoToMap; } }
         /// <summary>
         /// Absent value reads as 0L; a stored long.MinValue would be read again on each access.
         /// </summary>
         public long PersistTime { get { if( mPersistTime == long.MinValue ) { int o = __p.__offset(144); mPersistTime = o != 0 ? __p.bb.GetLong(o + __p.bb_pos) : 0L; } return mPersistTime; } }
         public int MaxRange { get { if( mMaxRange == int.MinValue ) { int o = __p.__offset(146); mMaxRange = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mMaxRange; } }
         /// <summary>
         /// Fills the cache only while it is null, so the vector is read once unless
         /// __vector_as_array itself returns null.
         /// </summary>
         public int[] GetTargetDecorationArray() { if (mTargetDecoration == null) { mTargetDecoration = __p.__vector_as_array<int>(148); } return mTargetDecoration; }
         public int DelayDecoration { get { if( mDelayDecoration == int.MinValue ) { int o = __p.__offset(150); mDelayDecoration = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mDelayDecoration; } }
 
         /// <summary>
         /// Last table field, vtable slot 152.
         /// </summary>
         public int TargetPlayingType { get { if( mTargetPlayingType == int.MinValue ) { int o = __p.__offset(152); mTargetPlayingType = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mTargetPlayingType; } }

         /// <summary>
         /// Passes the raw FanWeiDescription string to MultiLangModule.GetLangConfig as the lookup
         /// key.
         /// </summary>
         public string GetFanWeiDescription_Language()
         {
             return MultiLangModule.GetLangConfig(this.FanWeiDescription);
         }

         public string GetName_Language()
         {
             return MultiLangModule.GetLangConfig(this.Name);
         }

        public void OnSwitchLangue() 
        {
            
        }

        /// <summary>
        /// Alias of ID used by the skill-manager and passive code below.
        /// </summary>
        public int SkillID { get => ID; }

         int[] _CheckStatusC = null;
         /// <summary>
         /// Parses CheckStatusC into integers once through GetIntArry; a null or empty string
         /// caches an empty array, so later reads skip parsing.
         /// </summary>
         public int[] CheckStatusArr
         {
             get
             {
                 if (this._CheckStatusC == null)
                 {
                     this._CheckStatusC = GetIntArry(CheckStatusC);
                 }
                 return _CheckStatusC;
             }
         }

         /// <summary>
         /// Plain cast of the stored integer; a value with no named ETargetPos member still
         /// converts.
         /// </summary>
         public ETargetPos ETargetPos { get { return (ETargetPos)TargetPos; } }

         /// <summary>
         /// Only the value 1 counts; 2 or -1 are not rotate skills.
         /// </summary>
         public bool bIsRotateSkill { get { return IsRotateSkill == 1; } }
         //是否是旋转技能

         public int GetMoveType
         {
             // A rotate skill always reports RotateOnly, whatever MoveType holds. Otherwise
             // MoveType is parsed as an integer, so "3" gives 3, while null or non-numeric text
             // gives GSkillMoveType.None.
             get
             {
                 if (bIsRotateSkill)
                 {
                     return (int)GSkillMoveType.RotateOnly;
                 }
                 else
                 {
                     int moveType = 0;
                     if(int.TryParse(MoveType, out moveType))
                     {
                         return moveType;
                     }
                     return (int)GSkillMoveType.None;
                 }
             }
         }

        /// <summary>
        /// Resolution of the ScanType string is left to ScanTypeUtil.GetScanType.
        /// </summary>
        public GameCore.ScanType GetScanType
        {
            get { return GameCore.ScanTypeUtil.GetScanType(ScanType); }
        }

        int[] _ScanPara = null;
        /// <summary>
        /// Extracts the comma-separated integers between the first '(' and first ')' of ScanType
        /// and caches them.
        /// </summary>
        public int[] ScanPara
        {
            get
            {
                if(_ScanPara == null)
                {
                    // Both indices stay -1 when ScanType is absent, which skips parsing and
                    // returns null; with no parentheses the cache stays null and the search runs
                    // again on the next read.
                    int startIdx = this.ScanType != null ? this.ScanType.IndexOf('(') : -1;
                    int endIdx = this.ScanType != null ? this.ScanType.IndexOf(')') : -1;
                    // Example: "abc(3,5)" gives startIdx 3 and endIdx 7, so Substring(4, 3) is
                    // "3,5" and the result is {3, 5}.
                    if(startIdx != -1 && endIdx != -1)
                    {
                        string strPara = this.ScanType.Substring(startIdx + 1, endIdx - startIdx - 1);
                        string[] arrPara = strPara.Split(new char[] { ',' });
                        _ScanPara = new int[arrPara.Length];
                        for (int i = 0; i < arrPara.Length; ++i)
                        {
                            // _ScanPara is already assigned, so going through the property here
                            // returns the same array instead of recursing; an entry that does not
                            // parse stays 0.
                            int.TryParse(arrPara[i], out this.ScanPara[i]);
                        }
                    }
                }
                return _ScanPara;
            }
        }

        public int GetEffectGroupID
        {
            // Example: GroupIDIndex 2, or any value other than 0 and 1 such as -1, selects
            // EffectGroupID2.
            get { return GroupIDIndex == 0 ? EffectGroupID : (GroupIDIndex == 1 ? EffectGroupID1 : EffectGroupID2); }
        }

        public bool IsTraceBullet
        {
            get { return TraceBulletNum > 0; }
        }

        /// <summary>
        /// Any non-zero CrossModel, negative values included, allows crossing.
        /// </summary>
        public bool CanCrossMonster { get => CrossModel != 0; }

        public bool GetCanInterrupt { get => CanInterrupt > 0; }
        public bool GetCanBeInterrupted { get => CanBeInterrupted > 0; }

        AldaRix.Grid.Point _scanOffSet;
        bool _scanOffSetInited = false;
        /// <summary>
        /// Parses ScanOffSet once; the flag, not the point, records that parsing happened, so a bad
        /// value is not parsed again.
        /// </summary>
        public Grid.Point GetScanOffSet
        {
            get
            {
                if (!_scanOffSetInited)
                {
                    _scanOffSetInited = true;
                    int[] arrOffset = this.GetIntArry(ScanOffSet);
                    // Only exactly two numbers set X and Y, as in "1,2"; one number, three numbers
                    // or an empty string leave _scanOffSet at its initial value.
                    if (arrOffset != null && arrOffset.Length == 2)
                    {
                        _scanOffSet = new Grid.Point();
                        _scanOffSet.X = arrOffset[0];
                        _scanOffSet.Y = arrOffset[1];
                    }
                }
                return _scanOffSet;
            }
        }

        /// <summary>
        /// Cooldown after applying the role's CD property and the flat passive and AoYi reductions,
        /// clamped at 0.
        /// </summary>
        public int GetCDTime
        {
            get
            {
                // Starts at 1.0 so that a missing property, or no current property data, leaves
                // CDTime unscaled.
                double cdPro = 1.0;
                if (Global.Data.CurrentPropData != null && Global.Data.CurrentPropData.DicProperty != null)
                {
                    if (Global.Data.CurrentPropData.DicProperty.ContainsKey((int)EPropID.eSkillCDDecrease))
                    {
                        // The property value is added to the multiplier, so a negative value
                        // shortens the cooldown and a positive value lengthens it.
                        cdPro += Global.Data.CurrentPropData.DicProperty[(int)EPropID.eSkillCDDecrease];
                    }
                }
                // Example: CDTime 10000 with property -0.2 gives 10000 × 0.8 = 8000; minus
                // AoYiSubCDTime 500 and PassiveSubCDTime 300 gives 7200. The cast truncates toward
                // zero.
                int cd = (int)(this.CDTime * cdPro - AoYiSubCDTime - PassiveSubCDTime);

                // Flat reductions larger than the scaled cooldown would go negative, so the result
                // is held at 0.
                if (cd < 0)
                {
                    cd = 0;
                }

                return cd;
            }
        }

        

        /// <summary>
        /// Same formula as GetCDTime applied to CastCountCD: the role's CD property and the same
        /// two flat reductions also apply to the cast-count cooldown.
        /// </summary>
        public int GetCastCountCD
        {
            get
            {
                double cdPro = 1.0;
                if (Global.Data.CurrentPropData != null && Global.Data.CurrentPropData.DicProperty != null)
                {
                    if (Global.Data.CurrentPropData.DicProperty.ContainsKey((int)EPropID.eSkillCDDecrease))
                    {
                        cdPro += Global.Data.CurrentPropData.DicProperty[(int)EPropID.eSkillCDDecrease];
                    }
                }
                // Example: CastCountCD 4000 with no property and 500 total flat reduction gives
                // 3500.
                int cd = (int)(this.CastCountCD * cdPro - AoYiSubCDTime - PassiveSubCDTime);

                if (cd < 0)
                {
                    cd = 0;
                }

                return cd;
            }
        }
        /// <summary>
        /// Sum of the passive and AoYi move-distance bonuses gathered by
        /// UpdateAoYiPassiveAddEffect; the table has no base value here.
        /// </summary>
        public int ExtraMoveDistance
        {
            get
            {
                return PassiveMoveDistance + AoYiMoveDistance;
            }
        }

        /// <summary>
        /// A non-empty icon from a passive effect overrides the table icon.
        /// </summary>
        public string GetMagicIcon() {
            return string.IsNullOrEmpty(this.PassiveIcon)? this.MagicIcon: this.PassiveIcon;
        }

        /// <summary>
        /// The passive name is returned as stored, while the fallback goes through the language
        /// lookup on Name.
        /// </summary>
        public string FixSkillName
        {
            get{
                return string.IsNullOrEmpty(this.PassiveSkillName) ? this.GetName_Language() : this.PassiveSkillName;
            }
        }

        /// <summary>
        /// Reports only the index set by a passive effect; it is 0 when no passive supplied one.
        /// </summary>
        public int SkillDescIndex
        {
            get
            {
                return PassiveSkillDescIndex;
            }
        }

        /// <summary>
        /// Example: MoveSkillSpeed "1.5" with passive bonus 0.2 and AoYi bonus 0.1 gives 1.8; if
        /// MoveSkillSpeed is null or does not parse, only the bonuses count, so 0.2 and 0.1 give
        /// 0.3; with no parse and no positive bonus the result is 0.
        /// </summary>
        public double GetMoveSkillSpeed {
            get
            {
                double speed = 0;
                if(double.TryParse(MoveSkillSpeed, out speed))
                {
                    return speed + PassiveMoveSkillSpeed + AoYiMoveSkillSpeed;
                }
                else if(PassiveMoveSkillSpeed > 0 || AoYiMoveSkillSpeed > 0)
                    return PassiveMoveSkillSpeed + AoYiMoveSkillSpeed;

                return 0;
            }
        }

        /// <summary>
        /// Non-positive IDs return null without touching the data table.
        /// </summary>
        public static MagicInfoVO GetMagicInfoVO(int skillId) {
            if (skillId <= 0)return null;
            return FlatBufferVO<MagicInfoVO>.Instance.GetData(skillId);
        }

        /// <summary>
        /// Clears the passive and AoYi modifiers and both normal-attack links; RockerParam and the
        /// cached lazy flags are left as they are.
        /// </summary>
        public void ResetMagicInfoVO()
        {
            BaseNormalSkillID = 0;
            ReplaceNormalSkillID = 0;
            PassiveSubCDTime = 0;
            AoYiSubCDTime = 0;
            PassiveMoveDistance = 0;
            AoYiMoveDistance = 0;
            PassiveMoveSkillSpeed = 0.0f;
            AoYiMoveSkillSpeed = 0.0f;
            GroupIDIndex = 0;
            PassiveIcon = "";
            PassiveSkillName = "";
            PassiveSkillDescIndex = 0;
            UseAllAoYi = false;
            ReplaceSkillID = 0;
        }

        /// <summary>
        /// Reads UseAllAoYi from the looked-up record, so it reflects the last
        /// UpdateAoYiPassiveAddEffect run on that record; a missing record or non-positive ID gives
        /// false.
        /// </summary>
        public static bool IsUseAllAoYi(int skillId)
        {
            if (skillId <= 0) return false;
            MagicInfoVO magicInfoVO = FlatBufferVO<MagicInfoVO>.Instance.GetData(skillId);
            return magicInfoVO != null && magicInfoVO.UseAllAoYi;
        }

        /// <summary>
        /// Rebuilds all runtime modifiers for this skill. The order matters: the passive pass can
        /// set UseAllAoYi, which then decides how the AoYi pass collects its actions, and
        /// ReplaceSkillID is only final once both passes are done.
        /// </summary>
        public void UpdateAoYiPassiveAddEffect()
        {
            
            // AoYiSubCDTime and AoYiMoveDistance are not cleared here; the AoYi section below
            // decides them.
            PassiveSubCDTime = 0;
            PassiveMoveDistance = 0;
            PassiveMoveSkillSpeed = 0.0f;
            AoYiMoveSkillSpeed = 0.0f;
            GroupIDIndex = 0;
            RockerParam = null;
            PassiveIcon = "";
            PassiveSkillName = "";
            ReplaceSkillID = 0;
            PassiveSkillDescIndex = 0;
            UseAllAoYi = false;

            // Undoes links a previous run created: up to five records along the NextSkillID chain
            // lose their ReplaceNormalSkillID, and if this record had a replacement, up to five
            // records along that chain lose their BaseNormalSkillID.
            if (this.IsNormalSkill())
            {
                MagicInfoVO nextMagic = MagicInfoVO.GetMagicInfoVO(this.NextSkillID);
                for (int i = 0; i < 5;i++)
                {
                    if(nextMagic == null)
                    {
                        break;
                    }
                    nextMagic.ReplaceNormalSkillID = 0;
                    nextMagic = MagicInfoVO.GetMagicInfoVO(nextMagic.NextSkillID);
                }
                // Uses this record's own ReplaceNormalSkillID, which the loop above does not clear
                // because it starts at NextSkillID.
                if(this.ReplaceNormalSkillID >0)
                {
                    nextMagic = MagicInfoVO.GetMagicInfoVO(this.ReplaceNormalSkillID);
                    this.ReplaceNormalSkillID = 0;
                    for (int i = 0; i < 5; i++)
                    {
                        if (nextMagic == null)
                        {
                            break;
                        }
                        nextMagic.BaseNormalSkillID = 0;
                        nextMagic = MagicInfoVO.GetMagicInfoVO(nextMagic.NextSkillID);
                    }
                }
            }


            // Applies every effect row of every passive skill the role has for this base skill,
            // looked up by passive ID and level; the last positive replacement ID returned wins.
            List<Server.Data.SkillData> passiveList = GameCore.SkillManager.GetPassiveDataByBaseSkillId(this.SkillID);

            for (int i = 0; i < passiveList.Count;i++ )
            {
                List<RolePassiveSkillVO> list = RolePassiveSkillVO.GetRolePassiveSkillVOList(passiveList[i].SkillID, passiveList[i].SkillLevel);
                for(int j = 0; j < list.Count; j++)
                {
                    int replaceSkillId = this.AddPassiveEffect(list[j]);
                    if (replaceSkillId > 0)
                        ReplaceSkillID = replaceSkillId;
                }
            }

            // A missing skill entry, or one with no related AoYi and no use-all flag, zeroes the
            // AoYi reductions.
            Server.Data.SkillData skillData = GameCore.SkillManager.GetSkillDataByID(this.SkillID);

            if (skillData == null || (skillData.RelateSkillID == 0 && !UseAllAoYi))
            {
                AoYiSubCDTime = 0;
                AoYiMoveDistance = 0;
            }
            else if(skillData.RelateSkillID > 0 || UseAllAoYi)
            {
                List<AoYiActionsVO> aoYilist = null;
                // The use-all path asks SkillManager for the active actions by the entry's own
                // SkillID; the other path wraps the single related action in a list, which may
                // hold null and is skipped below.
                if(UseAllAoYi)
                {
                    aoYilist = GameCore.SkillManager.GetAllActiveAoYiActionsVOList(skillData.SkillID);
                }
                else
                {
                    aoYilist = new List<AoYiActionsVO>();

                    aoYilist.Add( GameCore.SkillManager.GetAoYiActionsVO(skillData.RelateSkillID));
                }
                if (aoYilist != null && aoYilist.Count > 0)
                {
                    AoYiSubCDTime = 0;
                    // Reset happens only when at least one action was found; with an empty list
                    // the previous AoYi values remain.
                    AoYiMoveDistance = 0; //1.重置增发效果

                    for (int i = 0; i < aoYilist.Count; ++i)
                    {
                        AoYiActionsVO aoYiVO = aoYilist[i];

                        if (aoYiVO != null)
                        {
                            // Type and Params are parallel arrays: entry j of Type names the
                            // effect and entry j of Params holds its amount.
                            for (int j = 0; j < aoYiVO.Type.Length; j++)
                            {
                                if (aoYiVO.Type[j] == (int)EAoYiEffectType.eCDDecrease)
                                {
                                    // Adds up across actions: reductions of 300 and 200 give
                                    // AoYiSubCDTime 500.
                                    AoYiSubCDTime += aoYiVO.Params[j];//2.增发技能CD
                                }
                                else if (aoYiVO.Type[j] == (int)EAoYiEffectType.eMoveDistance)
                                {
                                    AoYiMoveDistance += aoYiVO.Params[j]; //3.增加移动效果
                                    // RockerParam is overwritten by each matching entry, so the
                                    // last one processed wins.
                                    RockerParam = aoYiVO.RockerParam;
                                }
                                else if (aoYiVO.Type[j] == (int)EAoYiEffectType.eReplaceSkill)
                                {
                                    // Overwrites any replacement ID chosen by the passive pass.
                                    ReplaceSkillID = aoYiVO.Params[j]; //4.战士冲锋改变释放的技能
                                }
                                else if (aoYiVO.Type[j] == (int)EAoYiEffectType.eSkillRockerParam)
                                {
                                    RockerParam = aoYiVO.RockerParam;
                                }
                                else if (aoYiVO.Type[j] == (int)EAoYiEffectType.eMoveSkillSpeed)
                                {
                                    // Params are in hundredths: 20 adds 0.2 to the move-skill
                                    // speed bonus.
                                    if(aoYiVO.Params[j] != 0) AoYiMoveSkillSpeed += aoYiVO.Params[j] / 100.0;
                                }
                            }
                        }
                    }
                }
            }
            
            // Runs after both passes so the replacement record receives the final modifier values.
            if (ReplaceSkillID > 0)
            {
                AddNewSkillIDEffect(ReplaceSkillID);
            }
        }

        /// <summary>
        /// Applies one passive effect row to this record when its AdvanceSkillID equals this ID.
        /// Returns the replacement skill ID for an eReplaceSkill row and 0 for every other row,
        /// leaving the caller to store it.
        /// </summary>
        public int AddPassiveEffect(RolePassiveSkillVO passiveSkillVO)
        {
            // A row aimed at another skill is ignored entirely, so its icon, name and effect never
            // reach this record.
            if (passiveSkillVO.AdvanceSkillID != this.ID)return 0;
            // Icon, name and description index are overwritten by each matching row that supplies
            // one, so the last such row wins.
            if(passiveSkillVO.AdvanceSkillID >0 && !string.IsNullOrEmpty(passiveSkillVO.NewSkillIcon))
            {
                PassiveIcon = passiveSkillVO.NewSkillIcon;
            }
            if (passiveSkillVO.AdvanceSkillID > 0 && !string.IsNullOrEmpty(passiveSkillVO.NewSkillName))
            {
                PassiveSkillName = passiveSkillVO.NewSkillName;
            }
            if (passiveSkillVO.AdvanceSkillID > 0 && passiveSkillVO.NewSkillTextIndex > 0)
            {
                PassiveSkillDescIndex = passiveSkillVO.NewSkillTextIndex;
            }

            // Only one effect type per row is applied, chosen by Type; types not listed change
            // nothing beyond the icon, name and description.
            if (passiveSkillVO.Type == (int)EAoYiEffectType.eCDDecrease)
            {
                // Adds up across rows, then lowers the cooldown in GetCDTime and GetCastCountCD.
                PassiveSubCDTime += passiveSkillVO.Params;
            }
            else if (passiveSkillVO.Type == (int)EAoYiEffectType.eMoveDistance)
            {
                PassiveMoveDistance += passiveSkillVO.Params; //3.增加移动效果
                RockerParam = passiveSkillVO.RockerParam;
            }
            else if (passiveSkillVO.Type == (int)EAoYiEffectType.eChangePassiveEffectIndex)
            {
                // Set, not added: the last row of this type decides which effect group is used.
                GroupIDIndex = passiveSkillVO.Params;
            }
            else if (passiveSkillVO.Type == (int)EAoYiEffectType.eReplaceSkill)
            {
                // Returns at once, skipping the final return 0; nothing is stored on this record.
                return passiveSkillVO.Params; 
            }
            else if (passiveSkillVO.Type == (int)EAoYiEffectType.eSkillRockerParam)
            {
                RockerParam = passiveSkillVO.RockerParam;
            }
            else if(passiveSkillVO.Type == (int)EAoYiEffectType.eMoveSkillSpeed)
            {
                // Same hundredths scale as the AoYi path: Params 15 adds 0.15.
                if (passiveSkillVO.Params != 0) PassiveMoveSkillSpeed += passiveSkillVO.Params / 100.0;
            }
            else if (passiveSkillVO.Type == (int)EAoYiEffectType.eUseAllAoYi)
            {
                // Read by UpdateAoYiPassiveAddEffect right after the passive pass to choose how
                // AoYi actions are gathered.
                UseAllAoYi = true;
            }

            return 0;
        }

        /// <summary>
        /// Hands this record's computed modifiers to the replacement skill's record and, for normal
        /// attacks, pairs each step of the two combo chains.
        /// </summary>
        public void AddNewSkillIDEffect(int replaceSkillID)
        {
            MagicInfoVO newMagicInfo = GetMagicInfoVO(replaceSkillID);

            if (newMagicInfo != null)
            {
                // Copies the modifiers but not UseAllAoYi or ReplaceSkillID, so the replacement
                // does not chain to a further replacement through this call.
                newMagicInfo.GroupIDIndex = GroupIDIndex;
                newMagicInfo.PassiveSubCDTime = PassiveSubCDTime;
                newMagicInfo.PassiveMoveDistance = PassiveMoveDistance;
                newMagicInfo.AoYiSubCDTime = AoYiSubCDTime;
                newMagicInfo.AoYiMoveDistance = AoYiMoveDistance;
                newMagicInfo.RockerParam = this.RockerParam;
                newMagicInfo.PassiveIcon = this.PassiveIcon;
                newMagicInfo.PassiveSkillName = this.PassiveSkillName;
                newMagicInfo.PassiveSkillDescIndex = PassiveSkillDescIndex;
                newMagicInfo.PassiveMoveSkillSpeed = this.PassiveMoveSkillSpeed;
                newMagicInfo.AoYiMoveSkillSpeed = this.AoYiMoveSkillSpeed;
            }

            // For a normal attack, the first records are paired here, then the loop walks both
            // NextSkillID chains in step for up to five more pairs and stops as soon as either
            // chain ends.
            if (newMagicInfo != null && IsNormalSkill())
            {
                newMagicInfo.BaseNormalSkillID = this.ID;
                this.ReplaceNormalSkillID = replaceSkillID;
                // Example: base chain 1001→1002→1003 and replacement chain 2001→2002. Before the
                // loop 2001 gets base 1001 and 1001 gets replacement 2001; the loop pairs 2002
                // with 1002, then stops because 2002 has no next record, so 1003 stays unpaired.
                MagicInfoVO newNextMagicInfo = MagicInfoVO.GetMagicInfoVO(newMagicInfo.NextSkillID);
                MagicInfoVO nextMagicInfo = MagicInfoVO.GetMagicInfoVO(this.NextSkillID);

                for (int i = 0; i < 5; i++)
                {
                    if (newNextMagicInfo == null || nextMagicInfo == null)
                    {
                        break;
                    }

                    newNextMagicInfo.BaseNormalSkillID = nextMagicInfo.ID;
                    nextMagicInfo.ReplaceNormalSkillID = newNextMagicInfo.ID;
                    newNextMagicInfo = MagicInfoVO.GetMagicInfoVO(newNextMagicInfo.NextSkillID);
                    nextMagicInfo = MagicInfoVO.GetMagicInfoVO(nextMagicInfo.NextSkillID);
                }
            }
        }

        /// <summary>
        /// Maps a skill to its main skill through SkillActVO; when there is no entry or MainSkillID
        /// is not positive, the given ID comes back unchanged.
        /// </summary>
        public static int GetMainSkillId(int skillId)
        {
            SkillActVO actvo = ConfigVO<SkillActVO>.Instance.GetData(skillId);
            if (actvo != null && actvo.MainSkillID > 0)
            {
                return actvo.MainSkillID;
            }
            return skillId;
        }

        /// <summary>
        /// The replacement ID when one is linked, otherwise this record's own ID.
        /// </summary>
        public int GetNormalSkill()
        {
            if (ReplaceNormalSkillID > 0)
                return ReplaceNormalSkillID; 

            return ID;
        }

        /// <summary>
        /// True when this record, or for a replacement record its base, is listed as a BaseSkill in
        /// RoleSkillIDsVO, matched either by skill ID or by combo group ID.
        /// </summary>
        public bool IsNormalSkill()
        {
            // Without role data the answer is false and nothing is cached, so the check runs again
            // once role data exists.
            if (Global.Data.roleData == null) return false;

            if (isNormalSkill < 0)
            {
                List<RoleSkillIDsVO> vos = ConfigVO<RoleSkillIDsVO>.Instance.GetDataList();
                if (vos == null) return false;
                int currentID = this.ID;
                int comboGroupID = this.ComboGroup;
                
                // A replacement record is judged by its base: the base's ID and, when the base
                // record exists, the base's ComboGroup.
                if(BaseNormalSkillID > 0)
                {
                    currentID = BaseNormalSkillID;
                    MagicInfoVO mInfo = GetMagicInfoVO(BaseNormalSkillID);
                    if (mInfo != null)
                        comboGroupID = mInfo.ComboGroup;
                }
                // Only a match is cached. A miss leaves the flag at -1, so the scan repeats on
                // each call, while a cached true stays even if BaseNormalSkillID changes later.
                for (int i = 0; i < vos.Count; i++)
                {
                    if (currentID == vos[i].BaseSkill || comboGroupID == vos[i].BaseSkill)
                    {
                        isNormalSkill = 1;
                        break;
                    }
                }
            }
            // Example: ID 1001 with ComboGroup 500 matches a RoleSkillIDsVO whose BaseSkill is
            // 500, giving true.
            return isNormalSkill == 1;
        }

        /// <summary>
        /// True when this skill chains to a next skill, either directly or through its combo
        /// group's record.
        /// </summary>
        public bool IsBSNormalSkill()
        {
            if (isBSNormalSkill < 0)
            {
                // A direct next skill is enough and is cached at once, without looking at the
                // combo group.
                if (NextSkillID > 0)
                {
                    isBSNormalSkill = 1;
                    return true;
                }
                if (ComboGroup > 0)
                {
                    MagicInfoVO comboMagicInfo = MagicInfoVO.GetMagicInfoVO(ComboGroup);
                    // A combo group ID that resolves to no record counts as not chained. The combo group's
                    // result is cached, but when neither NextSkillID nor ComboGroup is positive
                    // nothing is cached.
                    if (comboMagicInfo != null && comboMagicInfo.NextSkillID > 0)
                    {
                        isBSNormalSkill = 1;
                    }
                    else
                    {
                        isBSNormalSkill = 0;
                    }
                }
            }
            return isBSNormalSkill == 1;
        }

        /// <summary>
        /// A skill counts as charged when StorageSkill yields at least one stage; the answer is
        /// computed once and cached.
        /// </summary>
        public bool IsXuLiSkill
        {
            get {
                if (mXuLiState < 0)
                {
                    InitXuLiDict();
                    // An empty or absent StorageSkill leaves the dictionary null, so the state
                    // becomes 0.
                    mXuLiState = (XuListDict != null && XuListDict.Count > 0) ? 1 : 0;
                }          
                return mXuLiState > 0;
            }
        }

        /// <summary>
        /// Returns the stage skill for a hold time, going through the stages in the dictionary's
        /// enumeration order and taking the first whose time is at least the given one, or whose
        /// time is 0 or less.
        /// </summary>
        public int GetXuLiSkillID(int time = 0)
        {
            if (!IsXuLiSkill) return 0;
            // The IsXuLiSkill check above ensures the dictionary exists and is not empty here.
            foreach (var item in XuListDict)
            {
                if (time <= item.Key || item.Key <= 0)
                {
                    return item.Value;
                }
            }
            return 0;
        }

        /// <summary>
        /// Builds the stage map once from StorageSkill, whose ';'-separated entries are
        /// "skillID,time" pairs.
        /// </summary>
        public void InitXuLiDict() {
            if (XuListDict == null && !string.IsNullOrEmpty(this.StorageSkill))
            {
                XuListDict = new Dictionary<int, int>();
                // Example: "101,500;102,0" gives {500: 101, 0: 102}; GetXuLiSkillID(300) then
                // returns 101 and GetXuLiSkillID(800) returns 102.
                string[] xuArr = this.StorageSkill.Split(';');
                if (xuArr != null && xuArr.Length != 0)
                {
                    for (int i = 0; i < xuArr.Length; ++i)
                    {
                        string[] xu = xuArr[i].Split(',');
                        if (xu != null && xu.Length == 2)
                        {
                            // The time is the key, so a repeated time keeps the later skill;
                            // entries without exactly two parts are skipped.
                            XuListDict[xu[1].SafeConvertToInt32()] = xu[0].SafeConvertToInt32();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// May return null when StorageSkill is absent or empty.
        /// </summary>
        public Dictionary<int,int> GetXuLiDict() {
            InitXuLiDict();
            return XuListDict;
        }

        /// <summary>
        /// BaseMagic of the skill's record, or 0 when the ID is not positive or has no record.
        /// </summary>
        public static int GetSkillUsedMagicV(int skillID)
        {
            MagicInfoVO magicVO = GetMagicInfoVO(skillID);
            if (magicVO != null)
            {
                return magicVO.BaseMagic;
            }
            return 0;
        }

        /// <summary>
        /// Splits a comma-separated string into integers through String2IntArray.
        /// </summary>
        public int[] GetIntArry(string strs)
        {
            // Null or empty input gives an empty array rather than null, so callers can check
            // Length directly.
            if (string.IsNullOrEmpty(strs))
                return new int[0];
            var strIds = Mellalia.Xml.XElement.String2IntArray(strs, ',');
            return strIds;
        }

        /// <summary>
        /// Non-positive IDs are treated as no skill before the rules below are applied.
        /// </summary>
        public static bool CanInterruptAttack(int now, int old)
        {
            MagicInfoVO magicInfoNow = now > 0 ? MagicInfoVO.GetMagicInfoVO(now) : null;
            MagicInfoVO magicInfoOld = old > 0 ? MagicInfoVO.GetMagicInfoVO(old) : null;
            return CanInterruptAttack(magicInfoNow, magicInfoOld);
        }

        /// <summary>
        /// Decides whether the new skill may cut off the old one; the rules are checked in order
        /// and the first that applies decides.
        /// </summary>
        public static bool CanInterruptAttack(MagicInfoVO magicInfoNow, MagicInfoVO magicInfoOld)
        {
            // With no new skill there is nothing to switch to, so the answer is false.
            if (magicInfoNow == null) return false;

            // An idle caster, or leaving a normal attack for a skill that is not a normal attack,
            // always allows the switch.
            if (magicInfoOld == null || (magicInfoOld.IsNormalSkill() && !magicInfoNow.IsNormalSkill()))
                return true;

            // Leaving a chained skill for one that does not chain also allows it, before the
            // same-skill and charge rules are checked.
            if (magicInfoOld == null || (magicInfoOld.IsBSNormalSkill() && !magicInfoNow.IsBSNormalSkill()))
                return true;

            //如果是自己，就不打断  
            if (magicInfoOld.SkillID == magicInfoNow.SkillID) return false;

            //蓄力状态特殊判断
            if (magicInfoOld.IsXuLiSkill && !(magicInfoNow.MainStorageSkill == magicInfoOld.ID))
                return false;

            //是否可以被打断
            if (magicInfoNow.GetCanInterrupt && magicInfoOld.GetCanBeInterrupted)
                return true;

            // Reached when the new skill cannot interrupt or the old one cannot be interrupted.
            return false;
        }

        /// <summary>
        /// True when SkillActVO lists a positive main skill different from this skill, meaning the
        /// skill belongs to another main skill.
        /// </summary>
        public static bool IsAoYiSkill(int skillId)
        {
            // Cached answers are returned straight away, including false for IDs with no
            // SkillActVO entry.
            if (mIsAoYiDic.ContainsKey(skillId))
                return mIsAoYiDic[skillId];

            SkillActVO actVO = ConfigVO<SkillActVO>.Instance.GetData(skillId);
            bool isAoyi = actVO != null && actVO.MainSkillID > 0 && actVO.MainSkillID != skillId;

            // Add is only reached for IDs not yet in the dictionary because of the check above.
            mIsAoYiDic.Add(skillId, isAoyi);

            return isAoyi;
        }

        public int GetID()
        {
            return ID;
        }

        /// <summary>
        /// -1 means not determined yet; 1 and 0 hold the looping flag of the first animation effect
        /// found.
        /// </summary>
        int m_IsAnimLoop = -1;
        public bool IsAnimLoop {
            get {
                if (m_IsAnimLoop < 0)
                {
                    // The group comes from GetEffectGroupID, so it depends on GroupIDIndex at the
                    // first read; a later change of GroupIDIndex does not refresh a cached value.
                    List<GameCore.BaseEffectDataVO> arrEff = EffectVOLogic.GetEffectGroup(this.GetEffectGroupID);
                    if(arrEff != null)
                    {
                        for (int i = 0; i < arrEff.Count; ++i)
                        {
                            // Only the first effect of type "anim" is looked at; if it is not an
                            // AnimEffectVO the value stays undetermined.
                            if (arrEff[i].EffectType == "anim")
                            {
                                GameCore.AnimEffectVO animVO = arrEff[i] as GameCore.AnimEffectVO;
                                if (animVO != null)
                                {
                                    m_IsAnimLoop = animVO.IsLoop ? 1 : 0;
                                }
                                break;
                            }
                        }
                    }
                }
                // An undetermined value counts as looping, so a skill with no animation effect
                // reports true and searches again on the next read.
                return m_IsAnimLoop > 0 || m_IsAnimLoop == -1;
            }
        }
    }
}
