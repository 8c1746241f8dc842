/*
 * Wraps one task record stored in a FlatBuffers table and exposes each column as a property that
 * is read lazily and then cached, along with task helpers built on those columns. After __init
 * points the shared Table __p at a record, each accessor asks __p.__offset for its vtable slot,
 * reads the int, string or int vector only when the slot is present, and stores the result in a
 * public backing field so later calls skip the buffer. The helper section parses packed text
 * columns such as TransmitPos, TargetPos1, MonsterPos, LevelLimitGuide and Parameters into points,
 * radii, lists and arrays, and caches most of those results in public fields as well. The
 * classification methods compare TaskClass and TargetType1 against TaskConstant values. The icon
 * and effect getters look up a TaskTypeVO by class and target type, and fall back to the OTHER
 * class when none is found. Some helpers also read global game state, such as the leader's
 * position, the current map code and the role's occupation.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameCore;
using ZalbeRia;
using AldaRix.Grid;
using Mellalia.Xml;
using FlatBuffers;
using AldaRix.GameFramework;
using Mellalia.Contract;
using AldaRix.GameLogic;

namespace AldaRix.GameLogic
{
	/// <summary>
	/// Records are fetched by id through FlatBufferVO&lt;TaskVO&gt;.Instance.GetData, as the static
	/// IsParentTask near the end does. Nothing is read from the buffer at construction, so an
	/// instance is empty until __init has run.
	/// </summary>
	public class TaskVO : IFlatbufferObject
    {
        #region fb
        /// <summary>
        /// Every accessor reads through this table, so __init must run before the first property
        /// access. The cached m-fields are filled from whatever record the table points at when
        /// each property is first touched.
        /// </summary>
        public Table __p;
        /// <summary>
        /// Last fallback of TypeIcoPath. It is returned only when neither the task's own class nor
        /// the OTHER class has a TaskTypeVO for TargetType1.
        /// </summary>
        public static readonly string MAIN_TYPE_ICON_PATH = "/Game/UI/Atlas/0_20/RenWuIcon/Frames/Zhujiem_Basic_png";
        /// <summary>
        /// Target kinds for Super.AutoFindRoad: walk to a monster point, or to an NPC to talk.
        /// </summary>
        public const int KillMonster = 2;
        public const int NPC = 3;

        /// <summary>
        /// Returns the same value as the ID property, so the first call also triggers the lazy read
        /// of the column at offset 4.
        /// </summary>
        public int GetID() { return ID; }
        /// <summary>
        /// Points the shared table at the record that starts at _i in _bb. The m-prefixed caches
        /// are not reset here, so an instance that has already been read keeps returning its
        /// earlier values if it is pointed at another record.
        /// </summary>
        public void __init(int _i, ByteArrayFileStream _bb) { __p.bb_pos = _i; __p.bb = _bb; }


        /// <summary>
        /// int.MinValue marks an int column as not yet read, and every int accessor below uses the
        /// same scheme. A stored value that equals int.MinValue never sticks, so such a column
        /// would be read from the buffer again on every access.
        /// </summary>
        public int mID = int.MinValue;
        public int ID
        {
            get
            {
                if (mID == int.MinValue)
                {
                    // __offset(4) is the first vtable slot. It returns 0 when the writer omitted
                    // the field, and that becomes the default value 0 rather than an error. Each
                    // later column uses the next even offset, so slot n sits at 4 + 2n; for
                    // example, 208 for SharePicPath is slot (208 - 4) / 2 = 102.
                    int o = __p.__offset(4); mID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mID;
            }
        }

        public int mTaskClass = int.MinValue;
        /// <summary>
        /// The classification helpers below compare this column against TaskConstant.TYPE. Together
        /// with TargetType1 it is also the key for the TaskTypeVO lookups behind TypeIcoPath,
        /// NpcTaskTypeIconPath and TypeEffect.
        /// </summary>
        public int TaskClass
        {
            get
            {
                if (mTaskClass == int.MinValue)
                {
                    int o = __p.__offset(6); mTaskClass = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mTaskClass;
            }
        }

        /// <summary>
        /// Strings use null as the not-read marker. When a string column is missing, offset 0
        /// stores null, so the offset is looked up again on every access and each lookup gives the
        /// same null.
        /// </summary>
        public string mTitle = null;
        public string Title
        {
            get
            {
                if (mTitle == null)
                {
                    int o = __p.__offset(8); mTitle = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mTitle;
            }
        }

        public int mTargetType1 = int.MinValue;
        /// <summary>
        /// TargetType1 decides how the packed columns are read. COND_KILL_MONSTER enables
        /// MonsterPos parsing, COND_TALK makes Parameters an NPC list, COND_TASK_TEAM makes
        /// Parameters a list of child tasks, and COND_JIFEN sends TargetNum1New to the score table.
        /// </summary>
        public int TargetType1
        {
            get
            {
                if (mTargetType1 == int.MinValue)
                {
                    int o = __p.__offset(10); mTargetType1 = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mTargetType1;
            }
        }

        public int mPrevTask = int.MinValue;
        /// <summary>
        /// For CHILD tasks, GetParentTaskId returns this value as the parent id. A zero here, which
        /// an absent column also reads as, makes a BRANCH task need manual NPC access.
        /// </summary>
        public int PrevTask
        {
            get
            {
                if (mPrevTask == int.MinValue)
                {
                    int o = __p.__offset(12); mPrevTask = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mPrevTask;
            }
        }

        public int mNextTask = int.MinValue;
        public int NextTask
        {
            get
            {
                if (mNextTask == int.MinValue)
                {
                    int o = __p.__offset(14); mNextTask = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mNextTask;
            }
        }

        public int mMinOpenDay = int.MinValue;
        public int MinOpenDay
        {
            get
            {
                if (mMinOpenDay == int.MinValue)
                {
                    int o = __p.__offset(16); mMinOpenDay = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mMinOpenDay;
            }
        }

        public int mIsReceive = int.MinValue;
        public int IsReceive
        {
            get
            {
                if (mIsReceive == int.MinValue)
                {
                    int o = __p.__offset(18); mIsReceive = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mIsReceive;
            }
        }

        public int mMinLevel = int.MinValue;
        /// <summary>
        /// MinLevel and MaxLevel together form the inclusive range that LevelIsSuffice checks. When
        /// both are 0, including when both columns are absent, the check is skipped.
        /// </summary>
        public int MinLevel
        {
            get
            {
                if (mMinLevel == int.MinValue)
                {
                    int o = __p.__offset(20); mMinLevel = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mMinLevel;
            }
        }

        public int mMaxLevel = int.MinValue;
        public int MaxLevel
        {
            get
            {
                if (mMaxLevel == int.MinValue)
                {
                    int o = __p.__offset(22); mMaxLevel = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mMaxLevel;
            }
        }

        public string mLevelLimitGuide = null;
        /// <summary>
        /// Stored either as "type:message" or as a bare message. ParselLevelLimitGuide splits it,
        /// and LevelLimitOpenUIParams turns type-1 messages into int arrays.
        /// </summary>
        public string LevelLimitGuide
        {
            get
            {
                if (mLevelLimitGuide == null)
                {
                    int o = __p.__offset(24); mLevelLimitGuide = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mLevelLimitGuide;
            }
        }

        public int mLimitLevel = int.MinValue;
        public int LimitLevel
        {
            get
            {
                if (mLimitLevel == int.MinValue)
                {
                    int o = __p.__offset(26); mLimitLevel = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mLimitLevel;
            }
        }

        public string mMissionTarget = null;
        /// <summary>
        /// Holds the raw key. GetMissionTarget_Language passes it through MultiLangModule on every
        /// call to get the display text.
        /// </summary>
        public string MissionTarget
        {
            get
            {
                if (mMissionTarget == null)
                {
                    int o = __p.__offset(28); mMissionTarget = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mMissionTarget;
            }
        }

        public int mAcceptTalk = int.MinValue;
        public int AcceptTalk
        {
            get
            {
                if (mAcceptTalk == int.MinValue)
                {
                    int o = __p.__offset(30); mAcceptTalk = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mAcceptTalk;
            }
        }

        public string mDoingTalk = null;
        public string DoingTalk
        {
            get
            {
                if (mDoingTalk == null)
                {
                    int o = __p.__offset(32); mDoingTalk = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mDoingTalk;
            }
        }

        public int mCompleteTalk = int.MinValue;
        public int CompleteTalk
        {
            get
            {
                if (mCompleteTalk == int.MinValue)
                {
                    int o = __p.__offset(34); mCompleteTalk = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mCompleteTalk;
            }
        }

        public int mSourceNPC = int.MinValue;
        public int SourceNPC
        {
            get
            {
                if (mSourceNPC == int.MinValue)
                {
                    int o = __p.__offset(36); mSourceNPC = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mSourceNPC;
            }
        }

        public int mDestNPC = int.MinValue;
        /// <summary>
        /// When DestNPC is -1 and IsComplete is anything other than 1, IsClickItemUISubmitTask
        /// returns true.
        /// </summary>
        public int DestNPC
        {
            get
            {
                if (mDestNPC == int.MinValue)
                {
                    int o = __p.__offset(38); mDestNPC = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mDestNPC;
            }
        }

        public int mTargetNPC1 = int.MinValue;
        public int TargetNPC1
        {
            get
            {
                if (mTargetNPC1 == int.MinValue)
                {
                    int o = __p.__offset(40); mTargetNPC1 = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mTargetNPC1;
            }
        }

        public int[] mShowNpcList = null;
        /// <summary>
        /// The vector at offset 42 is read once into mShowNpcList when it exists. The ShowNpcList
        /// property returns the public _ShowNpcList override instead of this array whenever that
        /// override is non-null.
        /// </summary>
        public int[] GetShowNpcListArray() { if (mShowNpcList == null) { mShowNpcList = __p.__vector_as_array<int>(42); } return mShowNpcList; }

        public string mPropsName1 = null;
        public string PropsName1
        {
            get
            {
                if (mPropsName1 == null)
                {
                    int o = __p.__offset(44); mPropsName1 = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mPropsName1;
            }
        }

        public string mMoneyType = null;
        public string MoneyType
        {
            get
            {
                if (mMoneyType == null)
                {
                    int o = __p.__offset(46); mMoneyType = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mMoneyType;
            }
        }

        public int mInteract2D = int.MinValue;
        public int Interact2D
        {
            get
            {
                if (mInteract2D == int.MinValue)
                {
                    int o = __p.__offset(48); mInteract2D = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mInteract2D;
            }
        }

        public int mParentTaskId = int.MinValue;
        /// <summary>
        /// GetParentTaskId does not read this column; for CHILD tasks it returns PrevTask instead.
        /// </summary>
        public int ParentTaskId
        {
            get
            {
                if (mParentTaskId == int.MinValue)
                {
                    int o = __p.__offset(50); mParentTaskId = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mParentTaskId;
            }
        }

        public string mParameters = null;
        /// <summary>
        /// A comma-separated list whose meaning depends on the task. It holds child ids for
        /// COND_TASK_TEAM tasks, NPC ids for COND_TALK tasks, and one good id per occupation for
        /// TradeBankFakeGoodId.
        /// </summary>
        public string Parameters
        {
            get
            {
                if (mParameters == null)
                {
                    int o = __p.__offset(52); mParameters = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mParameters;
            }
        }

        public string mFubenGuide = null;
        public string FubenGuide
        {
            get
            {
                if (mFubenGuide == null)
                {
                    int o = __p.__offset(54); mFubenGuide = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mFubenGuide;
            }
        }

        public int mClickInteract = int.MinValue;
        public int ClickInteract
        {
            get
            {
                if (mClickInteract == int.MinValue)
                {
                    int o = __p.__offset(56); mClickInteract = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mClickInteract;
            }
        }

        public int mFallPercent1 = int.MinValue;
        public int FallPercent1
        {
            get
            {
                if (mFallPercent1 == int.MinValue)
                {
                    int o = __p.__offset(58); mFallPercent1 = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mFallPercent1;
            }
        }

        public int mTargetNum1 = int.MinValue;
        /// <summary>
        /// Holds the configured count. For JiFen tasks, TargetNum1New may overwrite mTargetNum1,
        /// and after that this accessor returns the overwritten value too.
        /// </summary>
        public int TargetNum1
        {
            get
            {
                if (mTargetNum1 == int.MinValue)
                {
                    int o = __p.__offset(60); mTargetNum1 = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mTargetNum1;
            }
        }

        public int mTargetMapCode1 = int.MinValue;
        public int TargetMapCode1
        {
            get
            {
                if (mTargetMapCode1 == int.MinValue)
                {
                    int o = __p.__offset(62); mTargetMapCode1 = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mTargetMapCode1;
            }
        }

        public string mTargetPos1 = null;
        /// <summary>
        /// Packed as "x,y" with an optional third part for the radius. TargetCoord1 reads the first
        /// two parts and TargetR reads the third, each parsing the string separately.
        /// </summary>
        public string TargetPos1
        {
            get
            {
                if (mTargetPos1 == null)
                {
                    int o = __p.__offset(64); mTargetPos1 = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mTargetPos1;
            }
        }

        public string mMonsterPos = null;
        /// <summary>
        /// Packed as "x,y|x,y|..." and turned into points only for kill-monster tasks, by
        /// KillMonsterPositionForList.
        /// </summary>
        public string MonsterPos
        {
            get
            {
                if (mMonsterPos == null)
                {
                    int o = __p.__offset(66); mMonsterPos = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mMonsterPos;
            }
        }

        public int mIsShowLine = int.MinValue;
        /// <summary>
        /// Any positive value turns IsShowLineNew on. Zero or a negative value, including an absent
        /// column, turns it off.
        /// </summary>
        public int IsShowLine
        {
            get
            {
                if (mIsShowLine == int.MinValue)
                {
                    int o = __p.__offset(68); mIsShowLine = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mIsShowLine;
            }
        }

        public string mClickTips = null;
        public string ClickTips
        {
            get
            {
                if (mClickTips == null)
                {
                    int o = __p.__offset(70); mClickTips = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mClickTips;
            }
        }

        public int[] mOpenUI = null;
        /// <summary>
        /// Read through OpenUIParams. IsNeedOpenUI is true only when this vector exists and holds
        /// at least one element.
        /// </summary>
        public int[] GetOpenUIArray() { if (mOpenUI == null) { mOpenUI = __p.__vector_as_array<int>(72); } return mOpenUI; }

        public int mFindPathTeleportIsUseLoopMode = int.MinValue;
        /// <summary>
        /// FindPathTeleportIsUseLoopModeNew treats any positive value as true.
        /// </summary>
        public int FindPathTeleportIsUseLoopMode
        {
            get
            {
                if (mFindPathTeleportIsUseLoopMode == int.MinValue)
                {
                    int o = __p.__offset(74); mFindPathTeleportIsUseLoopMode = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mFindPathTeleportIsUseLoopMode;
            }
        }

        public int mAwardShow = int.MinValue;
        /// <summary>
        /// IsAwardShow is true only for exactly 1; any other value, such as 2, counts as not shown.
        /// </summary>
        public int AwardShow
        {
            get
            {
                if (mAwardShow == int.MinValue)
                {
                    int o = __p.__offset(76); mAwardShow = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mAwardShow;
            }
        }

        public int mExperienceaward = int.MinValue;
        public int Experienceaward
        {
            get
            {
                if (mExperienceaward == int.MinValue)
                {
                    int o = __p.__offset(78); mExperienceaward = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mExperienceaward;
            }
        }

        public int mBindMoneyaward = int.MinValue;
        public int BindMoneyaward
        {
            get
            {
                if (mBindMoneyaward == int.MinValue)
                {
                    int o = __p.__offset(80); mBindMoneyaward = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mBindMoneyaward;
            }
        }

        public int mAward = int.MinValue;
        public int Award
        {
            get
            {
                if (mAward == int.MinValue)
                {
                    int o = __p.__offset(82); mAward = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mAward;
            }
        }

        public int mShowMojing = int.MinValue;
        public int ShowMojing
        {
            get
            {
                if (mShowMojing == int.MinValue)
                {
                    int o = __p.__offset(84); mShowMojing = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mShowMojing;
            }
        }

        public string mTaskaward = null;
        public string Taskaward
        {
            get
            {
                if (mTaskaward == null)
                {
                    int o = __p.__offset(86); mTaskaward = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mTaskaward;
            }
        }

        public string mOtherTaskaward = null;
        public string OtherTaskaward
        {
            get
            {
                if (mOtherTaskaward == null)
                {
                    int o = __p.__offset(88); mOtherTaskaward = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mOtherTaskaward;
            }
        }

        public int mFinishCG = int.MinValue;
        public int FinishCG
        {
            get
            {
                if (mFinishCG == int.MinValue)
                {
                    int o = __p.__offset(90); mFinishCG = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mFinishCG;
            }
        }

        public int mIsComplete = int.MinValue;
        /// <summary>
        /// IsAutoComplete requires exactly 1, and IsClickItemUISubmitTask reads that flag, so a
        /// value of 2 behaves like 0 in both places.
        /// </summary>
        public int IsComplete
        {
            get
            {
                if (mIsComplete == int.MinValue)
                {
                    int o = __p.__offset(92); mIsComplete = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mIsComplete;
            }
        }

        public int mCDTime = int.MinValue;
        public int CDTime
        {
            get
            {
                if (mCDTime == int.MinValue)
                {
                    int o = __p.__offset(94); mCDTime = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mCDTime;
            }
        }

        public string mCDTimeTips = null;
        /// <summary>
        /// Raw key. CDTimeTips_Language looks it up through MultiLangModule on every read.
        /// </summary>
        public string CDTimeTips
        {
            get
            {
                if (mCDTimeTips == null)
                {
                    int o = __p.__offset(96); mCDTimeTips = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mCDTimeTips;
            }
        }

        public int mIsSpeed = int.MinValue;
        /// <summary>
        /// IsTaskSpeed is true for any positive value; an absent column reads as 0 and gives false.
        /// </summary>
        public int IsSpeed
        {
            get
            {
                if (mIsSpeed == int.MinValue)
                {
                    int o = __p.__offset(98); mIsSpeed = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mIsSpeed;
            }
        }

        public int mIsAuto = int.MinValue;
        /// <summary>
        /// IsAutoRun is true for any positive value.
        /// </summary>
        public int IsAuto
        {
            get
            {
                if (mIsAuto == int.MinValue)
                {
                    int o = __p.__offset(100); mIsAuto = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mIsAuto;
            }
        }

        public string mTransmitPos = null;
        /// <summary>
        /// Packed as "mapCode,x,y". Any non-empty value makes IsTransmitTask true, even when it
        /// does not split into three parts.
        /// </summary>
        public string TransmitPos
        {
            get
            {
                if (mTransmitPos == null)
                {
                    int o = __p.__offset(102); mTransmitPos = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mTransmitPos;
            }
        }

        public int mIsButtonComplete = int.MinValue;
        /// <summary>
        /// IsDirectOpenSubmitTaskFinishUI is true only when this value is exactly 1.
        /// </summary>
        public int IsButtonComplete
        {
            get
            {
                if (mIsButtonComplete == int.MinValue)
                {
                    int o = __p.__offset(104); mIsButtonComplete = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mIsButtonComplete;
            }
        }

        public int mTaskTrack = int.MinValue;
        /// <summary>
        /// Zero, which is also what an absent column reads as, makes IsHideTask true. A task is
        /// therefore hidden unless this column holds a nonzero value.
        /// </summary>
        public int TaskTrack
        {
            get
            {
                if (mTaskTrack == int.MinValue)
                {
                    int o = __p.__offset(106); mTaskTrack = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mTaskTrack;
            }
        }

        public int[] mTaskChoose = null;
        /// <summary>
        /// Read through the TaskChoose property, where a non-null _TaskChoose takes precedence. A
        /// first element of -1 marks the task as not a branch-choice task in IsFenZhiChooseTask.
        /// </summary>
        public int[] GetTaskChooseArray() { if (mTaskChoose == null) { mTaskChoose = __p.__vector_as_array<int>(108); } return mTaskChoose; }

        public int mChangeCam = int.MinValue;
        public int ChangeCam
        {
            get
            {
                if (mChangeCam == int.MinValue)
                {
                    int o = __p.__offset(110); mChangeCam = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mChangeCam;
            }
        }

        public int mFubenTaskClickType = int.MinValue;
        /// <summary>
        /// FubenTaskClickTypeNew exposes this value narrowed to a byte, so only values from 0 to
        /// 255 come through unchanged.
        /// </summary>
        public int FubenTaskClickType
        {
            get
            {
                if (mFubenTaskClickType == int.MinValue)
                {
                    int o = __p.__offset(112); mFubenTaskClickType = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mFubenTaskClickType;
            }
        }

        public int mTaskTime = int.MinValue;
        public int TaskTime
        {
            get
            {
                if (mTaskTime == int.MinValue)
                {
                    int o = __p.__offset(114); mTaskTime = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mTaskTime;
            }
        }

        public int mTaketime = int.MinValue;
        public int Taketime
        {
            get
            {
                if (mTaketime == int.MinValue)
                {
                    int o = __p.__offset(116); mTaketime = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mTaketime;
            }
        }

        public int mMinZhuanSheng = int.MinValue;
        public int MinZhuanSheng
        {
            get
            {
                if (mMinZhuanSheng == int.MinValue)
                {
                    int o = __p.__offset(118); mMinZhuanSheng = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mMinZhuanSheng;
            }
        }

        public int mMaxZhuanSheng = int.MinValue;
        public int MaxZhuanSheng
        {
            get
            {
                if (mMaxZhuanSheng == int.MinValue)
                {
                    int o = __p.__offset(120); mMaxZhuanSheng = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mMaxZhuanSheng;
            }
        }

        public int mSexCondition = int.MinValue;
        public int SexCondition
        {
            get
            {
                if (mSexCondition == int.MinValue)
                {
                    int o = __p.__offset(122); mSexCondition = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mSexCondition;
            }
        }

        public int mOccupCondition = int.MinValue;
        public int OccupCondition
        {
            get
            {
                if (mOccupCondition == int.MinValue)
                {
                    int o = __p.__offset(124); mOccupCondition = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mOccupCondition;
            }
        }

        public int mMaxRedoing = int.MinValue;
        public int MaxRedoing
        {
            get
            {
                if (mMaxRedoing == int.MinValue)
                {
                    int o = __p.__offset(126); mMaxRedoing = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mMaxRedoing;
            }
        }

        public int mLimitZhuanSheng = int.MinValue;
        public int LimitZhuanSheng
        {
            get
            {
                if (mLimitZhuanSheng == int.MinValue)
                {
                    int o = __p.__offset(128); mLimitZhuanSheng = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mLimitZhuanSheng;
            }
        }

        public int mTargetType2 = int.MinValue;
        public int TargetType2
        {
            get
            {
                if (mTargetType2 == int.MinValue)
                {
                    int o = __p.__offset(130); mTargetType2 = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mTargetType2;
            }
        }

        public int mTargetNPC2 = int.MinValue;
        public int TargetNPC2
        {
            get
            {
                if (mTargetNPC2 == int.MinValue)
                {
                    int o = __p.__offset(132); mTargetNPC2 = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mTargetNPC2;
            }
        }

        public int mFallPercent2 = int.MinValue;
        public int FallPercent2
        {
            get
            {
                if (mFallPercent2 == int.MinValue)
                {
                    int o = __p.__offset(134); mFallPercent2 = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mFallPercent2;
            }
        }

        public int mTargetNum2 = int.MinValue;
        public int TargetNum2
        {
            get
            {
                if (mTargetNum2 == int.MinValue)
                {
                    int o = __p.__offset(136); mTargetNum2 = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mTargetNum2;
            }
        }

        public int mTargetMapCode2 = int.MinValue;
        public int TargetMapCode2
        {
            get
            {
                if (mTargetMapCode2 == int.MinValue)
                {
                    int o = __p.__offset(138); mTargetMapCode2 = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mTargetMapCode2;
            }
        }

        public string mSoundID = null;
        public string SoundID
        {
            get
            {
                if (mSoundID == null)
                {
                    int o = __p.__offset(140); mSoundID = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mSoundID;
            }
        }

        public int mBuffID = int.MinValue;
        public int BuffID
        {
            get
            {
                if (mBuffID == int.MinValue)
                {
                    int o = __p.__offset(142); mBuffID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mBuffID;
            }
        }

        public string mRandomTaskaward = null;
        public string RandomTaskaward
        {
            get
            {
                if (mRandomTaskaward == null)
                {
                    int o = __p.__offset(144); mRandomTaskaward = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mRandomTaskaward;
            }
        }

        public int mMoneyaward = int.MinValue;
        public int Moneyaward
        {
            get
            {
                if (mMoneyaward == int.MinValue)
                {
                    int o = __p.__offset(146); mMoneyaward = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mMoneyaward;
            }
        }

        public int mBindYuanBao = int.MinValue;
        public int BindYuanBao
        {
            get
            {
                if (mBindYuanBao == int.MinValue)
                {
                    int o = __p.__offset(148); mBindYuanBao = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mBindYuanBao;
            }
        }

        public string mExpLua = null;
        public string ExpLua
        {
            get
            {
                if (mExpLua == null)
                {
                    int o = __p.__offset(150); mExpLua = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mExpLua;
            }
        }

        public int mZhenQi = int.MinValue;
        public int ZhenQi
        {
            get
            {
                if (mZhenQi == int.MinValue)
                {
                    int o = __p.__offset(152); mZhenQi = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mZhenQi;
            }
        }

        public string mZhenQiLua = null;
        public string ZhenQiLua
        {
            get
            {
                if (mZhenQiLua == null)
                {
                    int o = __p.__offset(154); mZhenQiLua = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mZhenQiLua;
            }
        }

        public int mLieSha = int.MinValue;
        public int LieSha
        {
            get
            {
                if (mLieSha == int.MinValue)
                {
                    int o = __p.__offset(156); mLieSha = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mLieSha;
            }
        }

        public string mLieShaLua = null;
        public string LieShaLua
        {
            get
            {
                if (mLieShaLua == null)
                {
                    int o = __p.__offset(158); mLieShaLua = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mLieShaLua;
            }
        }

        public int mWuXing = int.MinValue;
        public int WuXing
        {
            get
            {
                if (mWuXing == int.MinValue)
                {
                    int o = __p.__offset(160); mWuXing = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mWuXing;
            }
        }

        public string mWuXingLua = null;
        public string WuXingLua
        {
            get
            {
                if (mWuXingLua == null)
                {
                    int o = __p.__offset(162); mWuXingLua = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mWuXingLua;
            }
        }

        public int mJunGong = int.MinValue;
        public int JunGong
        {
            get
            {
                if (mJunGong == int.MinValue)
                {
                    int o = __p.__offset(164); mJunGong = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mJunGong;
            }
        }

        public int mMoJing = int.MinValue;
        public int MoJing
        {
            get
            {
                if (mMoJing == int.MinValue)
                {
                    int o = __p.__offset(166); mMoJing = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mMoJing;
            }
        }

        public int mXinghun = int.MinValue;
        public int Xinghun
        {
            get
            {
                if (mXinghun == int.MinValue)
                {
                    int o = __p.__offset(168); mXinghun = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mXinghun;
            }
        }

        public string mPubStartTime = null;
        public string PubStartTime
        {
            get
            {
                if (mPubStartTime == null)
                {
                    int o = __p.__offset(170); mPubStartTime = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mPubStartTime;
            }
        }

        public string mPubEndTime = null;
        public string PubEndTime
        {
            get
            {
                if (mPubEndTime == null)
                {
                    int o = __p.__offset(172); mPubEndTime = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mPubEndTime;
            }
        }

        public string mGoodsEndTime = null;
        public string GoodsEndTime
        {
            get
            {
                if (mGoodsEndTime == null)
                {
                    int o = __p.__offset(174); mGoodsEndTime = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mGoodsEndTime;
            }
        }

        public string mForceNoPub = null;
        public string ForceNoPub
        {
            get
            {
                if (mForceNoPub == null)
                {
                    int o = __p.__offset(176); mForceNoPub = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mForceNoPub;
            }
        }

        public int mJingMaiID = int.MinValue;
        public int JingMaiID
        {
            get
            {
                if (mJingMaiID == int.MinValue)
                {
                    int o = __p.__offset(178); mJingMaiID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mJingMaiID;
            }
        }

        public int mWuXueID = int.MinValue;
        public int WuXueID
        {
            get
            {
                if (mWuXueID == int.MinValue)
                {
                    int o = __p.__offset(180); mWuXueID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mWuXueID;
            }
        }

        public int mTeleports = int.MinValue;
        public int Teleports
        {
            get
            {
                if (mTeleports == int.MinValue)
                {
                    int o = __p.__offset(182); mTeleports = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mTeleports;
            }
        }

        public int mYuanBaoComplete = int.MinValue;
        public int YuanBaoComplete
        {
            get
            {
                if (mYuanBaoComplete == int.MinValue)
                {
                    int o = __p.__offset(184); mYuanBaoComplete = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mYuanBaoComplete;
            }
        }

        public string mDoubleAwardLua = null;
        public string DoubleAwardLua
        {
            get
            {
                if (mDoubleAwardLua == null)
                {
                    int o = __p.__offset(186); mDoubleAwardLua = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mDoubleAwardLua;
            }
        }

        public int mNeedTargetNum = int.MinValue;
        public int NeedTargetNum
        {
            get
            {
                if (mNeedTargetNum == int.MinValue)
                {
                    int o = __p.__offset(188); mNeedTargetNum = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mNeedTargetNum;
            }
        }

        public string mFallGoods = null;
        public string FallGoods
        {
            get
            {
                if (mFallGoods == null)
                {
                    int o = __p.__offset(190); mFallGoods = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mFallGoods;
            }
        }

        public string mPropsName2 = null;
        public string PropsName2
        {
            get
            {
                if (mPropsName2 == null)
                {
                    int o = __p.__offset(192); mPropsName2 = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mPropsName2;
            }
        }

        public string mTargetPos2 = null;
        public string TargetPos2
        {
            get
            {
                if (mTargetPos2 == null)
                {
                    int o = __p.__offset(194); mTargetPos2 = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mTargetPos2;
            }
        }

        public string mGuideText = null;
        public string GuideText
        {
            get
            {
                if (mGuideText == null)
                {
                    int o = __p.__offset(196); mGuideText = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mGuideText;
            }
        }

        public string mDescription = null;
        public string Description
        {
            get
            {
                if (mDescription == null)
                {
                    int o = __p.__offset(198); mDescription = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mDescription;
            }
        }

        public string mDescription2 = null;
        public string Description2
        {
            get
            {
                if (mDescription2 == null)
                {
                    int o = __p.__offset(200); mDescription2 = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mDescription2;
            }
        }

        public string mExpGetTips = null;
        /// <summary>
        /// Comma-separated text that ExpGetTipsInt parses into an int array once and then caches.
        /// </summary>
        public string ExpGetTips
        {
            get
            {
                if (mExpGetTips == null)
                {
                    int o = __p.__offset(202); mExpGetTips = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mExpGetTips;
            }
        }

        public int mToppingTask = int.MinValue;
        public int ToppingTask
        {
            get
            {
                if (mToppingTask == int.MinValue)
                {
                    int o = __p.__offset(204); mToppingTask = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mToppingTask;
            }
        }

        public string mIsOpenSystem = null;
        public string IsOpenSystem
        {
            get
            {
                if (mIsOpenSystem == null)
                {
                    int o = __p.__offset(206); mIsOpenSystem = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mIsOpenSystem;
            }
        }

        public string mSharePicPath = null;
        /// <summary>
        /// Offset 208 is the last vtable slot read by this class. It follows the same
        /// missing-means-null rule as the other string columns.
        /// </summary>
        public string SharePicPath
        {
            get
            {
                if (mSharePicPath == null)
                {
                    int o = __p.__offset(208); mSharePicPath = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mSharePicPath;
            }
        }

        #endregion

        #region ICfg function
        /// <summary>
        /// The _Language accessors below call MultiLangModule on every read and cache nothing, so
        /// this body has no per-language state to refresh.
        /// </summary>
        public void OnSwitchLangue()
        {
        }

        //获得多语言的名称
        public string GetTitle_Language()
        {
            // The result is resolved on each call rather than stored, so the text follows
            // whichever language MultiLangModule has active at that moment.
            return MultiLangModule.GetLangConfig(Title);
        }
        public string GetMissionTarget_Language()
        {
            return MultiLangModule.GetLangConfig(MissionTarget);
        }
        public string CDTimeTips_Language
        {
            get
            {
                // Uses the same per-call lookup as GetTitle_Language, applied to the CDTimeTips
                // column.
                return MultiLangModule.GetLangConfig(CDTimeTips);
            }
        }

        #endregion function

        public bool IsTransmitTask()
        {
            // Checks only that the text exists. It does not check the "mapCode,x,y" form that
            // parTransmitPos expects.
            return !string.IsNullOrEmpty(TransmitPos);
        }

        /// <summary>
        /// Parses TransmitPos on first access. The value stays 0 when TransmitPos is empty or has
        /// fewer than three comma parts.
        /// </summary>
        public int TransmitMapCode
        {
            get
            {
                parTransmitPos();
                return _TransmitMapCode;
            }
        }

        /// <summary>
        /// Shares the single parse with TransmitMapCode. Whichever property is read first fills
        /// both fields.
        /// </summary>
        public Point TransmitPosP
        {
            get
            {
                parTransmitPos();
                return _TransmitPosP;
            }
        }

        /// <summary>
        /// Set after the first parse attempt, whether or not it succeeded, so TransmitPos is split
        /// at most once per instance.
        /// </summary>
        public bool isParTransmit = false;

        public int _TransmitMapCode;
        public Point _TransmitPosP;
        public void parTransmitPos()
        {
            if (!isParTransmit)
            {
                if (!string.IsNullOrEmpty(TransmitPos))
                {
                    // Example: "12,340,560" gives map code 12 and the point (340, 560). Any parts
                    // after the third are ignored.
                    string[] fields = TransmitPos.Split(',');
                    // string.Split always returns an array. The length check drops values with
                    // fewer than three parts, which leaves the map code at 0 and the point at its
                    // default.
                    if (fields != null && fields.Length >= 3)
                    {
                        _TransmitMapCode = Global.SafeConvertToInt32(fields[0]);
                        int x = Global.SafeConvertToInt32(fields[1]);
                        int y = Global.SafeConvertToInt32(fields[2]);
                        _TransmitPosP = new Point(x, y);
                    }
                }
                isParTransmit = true;
            }
        }


        // 当该玩家在任务的传送地点附近时触发
        public bool IsInNearTransmitPos(int r)
        {
            // Returns false when there is no scene, no leader, or the role's map differs from the
            // transmit map. The distance is compared only after all three checks pass.
            if (GameInstance.Game.GameScene == null)
            {
                return false;
            }
            LeaderSprite player = GameInstance.Game.GameScene.Leader;
            if (player == null)
            {
                return false;
            }
            // For a task without TransmitPos the target map code is 0, so the distance test is
            // reached only when the role's MapCode is also 0.
            if (Global.Data.roleData.MapCode != TransmitMapCode)
            {
                return false;
            }

            // A distance exactly equal to r still counts as near.
            return Point.Distance(player.Coordinate, TransmitPosP) <= r;
        }

        public int[] _mExpGetTipsInt = null;
        /// <summary>
        /// Never returns null. When ExpGetTips is empty, or String2IntArray yields null, an empty
        /// array is cached instead, so parsing is not retried on later reads.
        /// </summary>
        public int[] ExpGetTipsInt
        {
            get
            {
                if (_mExpGetTipsInt ==null)
                {
                    if (!string.IsNullOrEmpty(ExpGetTips))
                    {
                        _mExpGetTipsInt = Mellalia.Xml.XElement.String2IntArray(ExpGetTips, ',');
                    }
                    if (_mExpGetTipsInt == null)
                    { _mExpGetTipsInt = new int[0]; }
                }
                return _mExpGetTipsInt; 
            }
        }

        public bool IsTaskSpeed
        {
            get
            {
                return IsSpeed > 0;
            }
        }

        /// <summary>
        /// For JiFen tasks this looks up TaskActivityScoreVO by this task's ID and writes
        /// TotalScore into mTargetNum1, so TargetNum1 itself returns the score from then on. The
        /// lookup repeats on every access. When no score record exists, the configured TargetNum1
        /// is returned unchanged.
        /// </summary>
        public int TargetNum1New
        {
            get
            {
                if (IsJiFenTask())
                {
                    TaskActivityScoreVO temp = ConfigVO<TaskActivityScoreVO>.Instance.GetData(ID);
                    if (temp != null)
                    {
                        mTargetNum1 = (int)temp.TotalScore;
                    }
                }
                return TargetNum1;
            }
        }

        public bool IsDirectOpenSubmitTaskFinishUI()
        {
            return IsButtonComplete == 1;
        }

        /// <summary>
        /// Caches the x and y parsed from TargetPos1.
        /// </summary>
        public Point _TargetCoord1; // 任务目标场景坐标转换
        public Point TargetCoord1
        {
            get
            {
                // Parses again while either component is still 0, so a target whose configured x
                // or y is 0 splits TargetPos1 on every access. A part that fails TryParse leaves
                // that component as it was. Example: "120,45,300" yields (120, 45) and ignores the
                // third part.
                if (!string.IsNullOrEmpty(TargetPos1) && (_TargetCoord1.X == 0 || _TargetCoord1.Y == 0))
                {
                    string[] args = TargetPos1.Split(',');
                    int val = 0;
                    if (args.Length > 0 && Int32.TryParse(args[0], out val)) _TargetCoord1.X = val;
                    if (args.Length > 1 && Int32.TryParse(args[1], out val)) _TargetCoord1.Y = val;
                }
                return _TargetCoord1;
            }
        }
        
        public bool FindPathTeleportIsUseLoopModeNew
        {
            get
            {
                return FindPathTeleportIsUseLoopMode > 0;
            }
        }

        public bool IsShowLineNew
        {
            get {
                return IsShowLine > 0;
            }
        }

        public bool IsAutoRun
        {
            get
            {
                return IsAuto > 0;
            }
        }

        public bool IsAutoComplete
        {
            get {
                return IsComplete == 1;
            }
        }

        /// <summary>
        /// The cast narrows FubenTaskClickType to a byte.
        /// </summary>
        public byte FubenTaskClickTypeNew
        {
            get {
                return (byte)FubenTaskClickType;
            }
        }

        /// <summary>
        /// Example: "2:Go level up" gives type 2 and the message "Go level up". "5,2" has no colon,
        /// so it gives type 1 and the message "5,2". An empty or missing guide gives type 0 and a
        /// null message.
        /// </summary>
        public string ParselLevelLimitGuide(out int levelLimitType)
        {
            levelLimitType = 0;
            string msg = null;
            if (string.IsNullOrEmpty(LevelLimitGuide))
            {
                return msg;
            }
            string[] ss = LevelLimitGuide.Split(':');
            if (ss != null)
            {
                if (ss.Length > 1)
                {
                    // The first part becomes the type through SafeConvertToInt32 and a byte
                    // narrowing. Only ss[1] is kept as the message, so "2:a:b" gives the message
                    // "a".
                    levelLimitType = (byte)Global.SafeConvertToInt32(ss[0]);
                    msg = ss[1];
                }
                // Without any colon, the whole text is the message and the type defaults to 1.
                // Type 1 is the only type that LevelLimitOpenUIParams turns into a UI parameter
                // list.
                if (ss.Length == 1)
                {
                    levelLimitType = 1;
                    msg = ss[0];
                }
            }
            return msg;
        }

        /// <summary>
        /// Only type 1 yields an array, parsed from the message by commas. Any other type,
        /// including 0 for an empty guide, gives null. Example: both "1:5,2" and "5,2" pass "5,2"
        /// to String2IntArray.
        /// </summary>
        public int[] LevelLimitOpenUIParams
        {
            get
            {
                int levelLimitType; 
                string msg = ParselLevelLimitGuide(out levelLimitType);
                if (levelLimitType == 1)
                {
                    return XElement.String2IntArray(msg, ',');
                }
                return null;
            }
        }
        /// <summary>
        /// Returns the lazily read OpenUI vector. Unlike ShowNpcList and TaskChoose, it has no
        /// override field.
        /// </summary>
        public int[] OpenUIParams
        {
            get {
                return GetOpenUIArray();
            }
        }

        /// <summary>
        /// A non-null _ShowNpcList set by other code replaces the buffer vector. Setting it back to
        /// null restores the buffer value.
        /// </summary>
        public int[] ShowNpcList
        {
            get
            {
                if (_ShowNpcList == null) return GetShowNpcListArray();
                else return _ShowNpcList;
            }
        }

        /// <summary>
        /// Uses the same override rule as ShowNpcList, with _TaskChoose taking precedence over the
        /// buffer vector at offset 108.
        /// </summary>
        public int[] TaskChoose
        {
            get
            {
                if (_TaskChoose == null) return GetTaskChooseArray();
                else return _TaskChoose;
            }
        }

        public int[] _ShowNpcList = null;
        public int[] _TaskChoose = null;

        public int _TargetR = -1; // 对应坐标（x,y）后的第3个参数，如果没有，那就表示用公共的半径
        /// <summary>
        /// -1 marks the radius as not computed. Examples: "120,45,300" gives 300, "120,45" or
        /// "120,45,abc" gives 200, and "120,45,0" gives 0.
        /// </summary>
        public int TargetR
        {
            get
            {
                // When TargetPos1 is empty the field stays -1, so callers get -1 and the check
                // runs again on the next access.
                if (_TargetR == -1)
                {
                    if (!string.IsNullOrEmpty(TargetPos1))
                    {
                        string[] args = TargetPos1.Split(',');
                        int val = 0;
                        if (args.Length > 2 && Int32.TryParse(args[2], out val))
                        {
                            if (val < 0)
                            {
                                // Negative radii also fall back to 200, so any cached result is at
                                // least 0.
                                val = 200;
                            }
                            _TargetR = val;
                        }
                        else
                        {
                            _TargetR = 200;
                        }
                    }
                }
                return _TargetR;
            }
        }

        public List<Point> _KillMonsterPositionForList = null;
        public List<Point> KillMonsterPositionForList
        {
            get
            {
                if (_KillMonsterPositionForList == null)
                {
                    // The list is created before the type check, so non-kill tasks cache an empty
                    // list and never parse MonsterPos. Later reads return the same list instance.
                    _KillMonsterPositionForList = new List<Point>();
                    if (TargetType1 == TaskConstant.COND_KILL_MONSTER)
                    {
                        if (!string.IsNullOrEmpty(MonsterPos))
                        {
                            string[] vec1 = MonsterPos.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                            if (vec1 != null && vec1.Length > 0)
                            {
                                for (int i = 0; i < vec1.Length;i++ )
                                {
                                    // Each entry must have exactly two non-empty comma parts, so
                                    // entries such as "5" or "1,2,3" are skipped. Example:
                                    // "10,20|30,40|5" gives (10, 20) and (30, 40).
                                    string[] vec = vec1[i].Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                                    if (vec != null && vec.Length == 2)
                                    {
                                        Point ptGrid = new Point(Global.SafeConvertToInt32(vec[0]), Global.SafeConvertToInt32(vec[1]));
                                        _KillMonsterPositionForList.Add(ptGrid);
                                    }
                                }
                            }
                        }
                    }
                }
                return _KillMonsterPositionForList;
            }
        }


        public List<long> _TargetNpcList = null;
        public List<long> TargetNpcList
        {
            get
            {
                if (_TargetNpcList == null)
                {
                    // Built once. For COND_TALK tasks each int from Parameters is widened to long
                    // and added in order; other target types keep an empty list.
                    _TargetNpcList = new List<long>();
                    if (TargetType1 == TaskConstant.COND_TALK)
                    {
                        int[] q = XElement.String2IntArray(Parameters, ',');
                        for (int j = 0; j < q.Length; ++j)
                        {
                            _TargetNpcList.Add(q[j]);
                        }
                    }
                }
                return _TargetNpcList;
            }
        }

        /**
         * 日常跑商任务-按职业选取参数中对应的编号，多个以逗号隔开
         */
        public int TradeBankFakeGoodId()
        {
            // Parameters is indexed by the role's occupation. Example: with "101,102,103",
            // occupation 1 gives 102.
            if (!string.IsNullOrEmpty(Parameters))
            {
                string[] occupationParams = Parameters.Split(',');
                if (occupationParams != null && occupationParams.Length > 0)
                {
                    int occ = Global.Data.roleData.Occupation;
                    // An occupation index equal to or greater than the number of parts returns 0,
                    // as does an empty Parameters. For example, occupation 3 with three parts
                    // gives 0.
                    if (occ < occupationParams.Length)
                    {
                        return Global.SafeConvertToInt32(occupationParams[occ]);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Both conditions must hold, so an auto-completing task never submits through the item UI,
        /// even when DestNPC is -1.
        /// </summary>
        public bool IsClickItemUISubmitTask()
        {
            return DestNPC == -1 && IsAutoComplete == false;
        }

        public Point RandomGetMonsterPosition()
        {
            // The log line reads KillMonsterPositionForList.Count, so the list is built here on
            // the first call.
            DebugTextLog.Log("------------------RandomGetMonsterPosition----| " + (KillMonsterPositionForList != null).ToString() + " |---| " + KillMonsterPositionForList.Count + " |---------------");
            if (KillMonsterPositionForList != null && KillMonsterPositionForList.Count > 0)
            {
                // A new Random is created on each call, and Next(Count) picks an index from 0 to
                // Count - 1 with equal chance. An empty list returns the marker point (-1, -1)
                // instead.
                System.Random rnd = new System.Random();
                int n = rnd.Next(KillMonsterPositionForList.Count);
                return KillMonsterPositionForList[n];
            }
            return new Point(-1, -1);
        }

        public bool IsHideTask()
        {
            return TaskTrack == 0;
        }

        public bool IsAwardShow()
        {
            return AwardShow == 1;
        }

        public bool IsNeedFindNpcManualAccess()
        {
            // Only BRANCH tasks with no predecessor (PrevTask 0) qualify. A BRANCH task chained
            // after another task returns false.
            if (TaskClass == (int)TaskConstant.TYPE.BRANCH && PrevTask == 0)
            {
                return true;
            }
            return false;
        }

        public bool LevelIsSuffice(int roleLevel)
        {
            // Example: Min 10 and Max 50 accept levels 10 through 50 inclusive. Min 10 with Max 0
            // is still checked against 0 as the upper bound, so no positive level passes.
            if (MinLevel == 0 && MaxLevel == 0)
                return true;

            return MinLevel <= roleLevel && roleLevel <= MaxLevel;
        }

        public string TypeIcoPath
        {
            get
            {
                // Lookup order is the task's own class first, then TaskConstant.TYPE.OTHER with
                // the same TargetType1, and MAIN_TYPE_ICON_PATH when both lookups fail.
                TaskTypeVO temp = TaskTypeVO.GetTaskTypeVO(TaskClass, TargetType1);
                if (temp == null)
                {
                    temp = TaskTypeVO.GetTaskTypeVO((int)TaskConstant.TYPE.OTHER,TargetType1);
                }
                if (temp != null)
                {
                    return temp.TypeIcon;
                }
                else
                {
                    return MAIN_TYPE_ICON_PATH;
                }
            }
        }

        public string NpcTaskTypeIconPath(int npcTaskState)
        {
            // Uses the same two-step TaskTypeVO lookup as TypeIcoPath. The NPC task state then
            // chooses between the accept, doing and complete icons.
            TaskTypeVO temp = TaskTypeVO.GetTaskTypeVO(TaskClass, TargetType1);
            if (temp == null)
            {
                temp = TaskTypeVO.GetTaskTypeVO((int)TaskConstant.TYPE.OTHER, TargetType1);
            }
            if (temp != null)
            {
                switch ((NPCTaskStates)npcTaskState)
                {
                    case NPCTaskStates.NEWTASK:
                        {
                            return temp.AcceptIcon;
                        }
                    case NPCTaskStates.DOINGTASK:
                        {
                            return temp.DoingIcon;
                        }
                    case NPCTaskStates.OKTASK:
                        {
                            return temp.CompleteIcon;
                        }
                }
            }
            // States other than the three handled, or the absence of any TaskTypeVO, give an empty
            // string rather than null or MAIN_TYPE_ICON_PATH.
            return string.Empty;
        }

        public string TypeEffect
        {
            get 
            {
                // Uses the same two-step lookup as TypeIcoPath; the effect comes from the
                // TaskTypeVO whenever one exists.
                TaskTypeVO temp = TaskTypeVO.GetTaskTypeVO(TaskClass, TargetType1);
                if (temp == null)
                {
                    temp = TaskTypeVO.GetTaskTypeVO((int)TaskConstant.TYPE.OTHER, TargetType1);
                }
                if (temp != null)
                {
                    return temp.Effect;
                }else
                {
                    // This branch runs only when neither class has a TaskTypeVO. MAIN and
                    // TREASUREHUNT get their own effect names, and every other class gets the last
                    // one.
                    switch (TaskClass)
                    {
                        case (int)TaskConstant.TYPE.MAIN:
                        {
                            return "HuangSe_Ainm";
                        }

                        case (int)TaskConstant.TYPE.TREASUREHUNT:
                        {
                            return "ZiSe_Ainm";
                        }
                    }
                    return "LanSe_Ainm";
                }
            }
        }

        public bool IsCopyTask() 
        {
            // A task counts when its class is either of the two ATTR classes.
            return TaskClass == (int)TaskConstant.TYPE.ATTR_TASK || TaskClass == (int)TaskConstant.TYPE.ATTR_AINMTASK;
        }

        /**
         * 是支线任务
         */
        public bool IsSubTask()
        {
            // GetParentTaskId relies on this check to decide whether PrevTask is returned.
            return TaskClass == (int)TaskConstant.TYPE.CHILD;
        }

        // 是父任务
        public bool IsParentTask()
        {
            // When the target type is COND_TASK_TEAM, Parameters holds a list of child task ids,
            // which GetSubTask reads.
            return TargetType1 == TaskConstant.COND_TASK_TEAM;
        }

        /**
         * 判断是不是"父任务"
         */
        public static bool IsParentTask(int taskId)
        {
            // Unknown ids return false.
            TaskVO task = FlatBufferVO<TaskVO>.Instance.GetData(taskId);
            if (task != null)
            {
                return task.IsParentTask();
            }
            return false;
        }

        public bool IsJiFenTask()
        {
            // TargetNum1New uses this check to switch the target count to the activity score.
            return TargetType1 == TaskConstant.COND_JIFEN;
        }

        // 战力任务
        public bool IsCombatPowerTask()
        {
            return TargetType1 == TaskConstant.COND_COMBAT_POWER;
        }

        public bool IsFirstDayGuideTask()
        {
            return TaskClass == (int)TaskConstant.TYPE.FIRST_DAY_TASK;
        }

        // 是热更新下来的自定义任务，由代码控制
        public bool IsHotfixCustomTask()
        {
            return TaskClass == (int)TaskConstant.TYPE.CLIENT_CUSTOM;
        }

        // 是一条龙任务
        public bool IsYiTiaoLongTask()
        {
            return TaskClass == (int)TaskConstant.TYPE.BRANCH_FOR_TYPE;
        }

        // 是一条龙的支线任务
        public bool IsYiTiaoLongSubTask()
        {
            return TaskClass == (int)TaskConstant.TYPE.BRANCH_FOR_CHILD;
        }

        // 是分支选择任务
        public bool IsFenZhiChooseTask()
        {
            // Reads the TaskChoose property, so a non-null _TaskChoose override decides the
            // answer. A null or empty array, or a leading -1, means the task offers no choice.
            return TaskChoose != null && TaskChoose.Length > 0 && TaskChoose[0] != -1;
        }

        // 是父任务, 就返回孩子节点的任务ID。
        public int[] GetSubTask()
        {
            // Returns null for non-parent tasks or an empty Parameters. Otherwise it parses the
            // comma list each time it is called, with no caching.
            if (IsParentTask())
            {
                if (!string.IsNullOrEmpty(Parameters))
                {
                    int[] ids = XElement.String2IntArray(Parameters, ',');
                    return ids;
                }
            }

            return null;
        }
        public int GetSubTaskSize()
        {
            // 0 covers both non-parent tasks and a parent whose Parameters is empty.
            if(IsParentTask())
            {
                int[] ids = GetSubTask();
                if (ids != null)
                {
                    return ids.Length;
                }
            }
            return 0;
        }

        public int GetParentTaskId()
        {
            // Uses PrevTask for CHILD tasks. Every other class returns 0, even when the
            // ParentTaskId column is set.
            if (IsSubTask())
            {
                return PrevTask;
            }

            return 0;
        }

        public bool IsNeedOpenUI()
        {
            // Calls OpenUIParams twice. Once the vector exists it is cached after the first read,
            // so the second call does not touch the buffer.
            return OpenUIParams != null && OpenUIParams.Length > 0;
        }

    }
}
