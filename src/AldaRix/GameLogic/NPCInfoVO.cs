/*
 * Reads one character-configuration record out of a FlatBuffers table and exposes its fields as
 * properties that are read lazily and cached. __init must run first: it points the shared Table
 * __p at the record's position in the buffer. After that, each accessor looks up its vtable slot,
 * reads the value once and stores it in the matching public m-field. Those fields use
 * int.MinValue, float.MinValue or null to mean "not read yet". The extension region builds derived
 * views on top of the raw fields: boolean flags from integer switches, and parsers that turn
 * comma- and pipe-separated strings into arrays, dictionaries, a Vector3 and a Color, each cached
 * in its own underscore field. GetVO fetches a record by key through a shared
 * FlatBufferVO<NPCInfoVO> instance.
 */
using System;
using System.Collections.Generic;
using FlatBuffers;
using ZalbeRia;
using AldaRix.GameFramework;
using Mellalia.Xml;
using AldaRix.GameLogic;

namespace AldaRix.GameLogic
{
/// <summary>
/// Implements IFlatbufferObject so that a generic loader such as FlatBufferVO can create instances
/// and bind them with __init. Apart from the table cursor, each instance holds only caches of
/// values already read from the buffer.
/// </summary>
public class NPCInfoVO : IFlatbufferObject
{
  /// <summary>
  /// Table view shared by every accessor below; its bb and bb_pos are meaningful only after __init
  /// has been called.
  /// </summary>
  public Table __p;
  /// <summary>
  /// Binds this object to the record that starts at _i in _bb. The m-field caches are not reset
  /// here, so if one instance is rebound to another record, any field already read keeps the
  /// earlier record's value.
  /// </summary>
  public void __init(int _i, ByteArrayFileStream _bb) { __p.bb_pos = _i; __p.bb = _bb; }

  /// <summary>
  /// This is the pattern for every scalar accessor. __offset(4) returns the field's position within
  /// the table, or 0 when the record did not write that field, in which case the default 0 is
  /// cached. Slots step by 2 from 4 in schema order, so ID is field 0 and Obstacle at slot 172 is
  /// field 84. Because int.MinValue means "unread", a stored value equal to int.MinValue is read
  /// from the buffer again on every access.
  /// </summary>
  public int ID { get { if (mID==int.MinValue){int o = __p.__offset(4); mID=o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }return mID;} }
  /// <summary>
  /// String accessors cache null for an absent field, which is also the "unread" marker, so an
  /// absent string is looked up again each time it is requested.
  /// </summary>
  public string SName { get { if (mSName==null){int o = __p.__offset(6); mSName=o != 0 ? __p.__string(o + __p.bb_pos) : null;}return mSName;} }
  public string Function { get { if (mFunction==null){int o = __p.__offset(8); mFunction=o != 0 ? __p.__string(o + __p.bb_pos) : null;}return mFunction;} }
  public int Type { get { if (mType==int.MinValue){int o = __p.__offset(10); mType=o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }return mType;} }
  public string ResName { get { if (mResName==null){int o = __p.__offset(12); mResName=o != 0 ? __p.__string(o + __p.bb_pos) : null;}return mResName;} }
  public int MapCode { get { if (mMapCode==int.MinValue){int o = __p.__offset(14); mMapCode=o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }return mMapCode;} }
  /// <summary>
  /// Float fields use float.MinValue as the unread marker and fall back to 0 when the field is
  /// absent.
  /// </summary>
  public float Scale { get { if (mScale==float.MinValue){int o = __p.__offset(16); mScale=o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : 0; }return mScale;} }
  public int Hideable { get { if (mHideable==int.MinValue){int o = __p.__offset(18); mHideable=o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }return mHideable;} }
  public int Importance { get { if (mImportance==int.MinValue){int o = __p.__offset(20); mImportance=o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }return mImportance;} }
  public int HomeShow { get { if (mHomeShow==int.MinValue){int o = __p.__offset(22); mHomeShow=o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }return mHomeShow;} }
  public int Clickable { get { if (mClickable==int.MinValue){int o = __p.__offset(24); mClickable=o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }return mClickable;} }
  public int Turn { get { if (mTurn==int.MinValue){int o = __p.__offset(26); mTurn=o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }return mTurn;} }
  public int ShowName { get { if (mShowName==int.MinValue){int o = __p.__offset(28); mShowName=o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }return mShowName;} }
  public int Focus { get { if (mFocus==int.MinValue){int o = __p.__offset(30); mFocus=o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }return mFocus;} }
  public int MapShow { get { if (mMapShow==int.MinValue){int o = __p.__offset(32); mMapShow=o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }return mMapShow;} }
  public int Display { get { if (mDisplay==int.MinValue){int o = __p.__offset(34); mDisplay=o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }return mDisplay;} }
  public int PriorityDisplay { get { if (mPriorityDisplay==int.MinValue){int o = __p.__offset(36); mPriorityDisplay=o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }return mPriorityDisplay;} }
  public int RadarDisplay { get { if (mRadarDisplay==int.MinValue){int o = __p.__offset(38); mRadarDisplay=o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }return mRadarDisplay;} }
  public string MinniIcon { get { if (mMinniIcon==null){int o = __p.__offset(40); mMinniIcon=o != 0 ? __p.__string(o + __p.bb_pos) : null;}return mMinniIcon;} }
  /// <summary>
  /// Vector fields are copied into a managed int array on the first call and that same array is
  /// returned afterwards. If the lookup yields null, nothing is cached and the next call repeats
  /// it.
  /// </summary>
  public int[] GetNormalChatArray() { if (mNormalChat==null){mNormalChat=__p.__vector_as_array<int>(42);}return mNormalChat; }
  public int[] GetBubbleChatArray() { if (mBubbleChat==null){mBubbleChat=__p.__vector_as_array<int>(44);}return mBubbleChat; }
  /// <summary>
  /// Raw "x,y" text; NpcBubbleOffset parses it into a two-element int array.
  /// </summary>
  public string BubbleOffset { get { if (mBubbleOffset==null){int o = __p.__offset(46); mBubbleOffset=o != 0 ? __p.__string(o + __p.bb_pos) : null;}return mBubbleOffset;} }
  public int[] GetCollideChatArray() { if (mCollideChat==null){mCollideChat=__p.__vector_as_array<int>(48);}return mCollideChat; }
  /// <summary>
  /// Raw "distance|id,id,..." text; InitBubbleInfo splits it into BubbleCovrsDis and
  /// BubbleConversions.
  /// </summary>
  public string BubbleTalk { get { if (mBubbleTalk==null){int o = __p.__offset(50); mBubbleTalk=o != 0 ? __p.__string(o + __p.bb_pos) : null;}return mBubbleTalk;} }
  public int CollisionDis { get { if (mCollisionDis==int.MinValue){int o = __p.__offset(52); mCollisionDis=o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }return mCollisionDis;} }
  public int TalkDis { get { if (mTalkDis==int.MinValue){int o = __p.__offset(54); mTalkDis=o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }return mTalkDis;} }
  public int TalkDisMin { get { if (mTalkDisMin==int.MinValue){int o = __p.__offset(56); mTalkDisMin=o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }return mTalkDisMin;} }
  public int Npcangle { get { if (mNpcangle==int.MinValue){int o = __p.__offset(58); mNpcangle=o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }return mNpcangle;} }
  public int InteractDis { get { if (mInteractDis==int.MinValue){int o = __p.__offset(60); mInteractDis=o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }return mInteractDis;} }
  public int InteractCamDis { get { if (mInteractCamDis==int.MinValue){int o = __p.__offset(62); mInteractCamDis=o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }return mInteractCamDis;} }
  public int InteractHeight { get { if (mInteractHeight==int.MinValue){int o = __p.__offset(64); mInteractHeight=o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }return mInteractHeight;} }
  public float VerticalAngle { get { if (mVerticalAngle==float.MinValue){int o = __p.__offset(66); mVerticalAngle=o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : 0; }return mVerticalAngle;} }
  public int HorizonAngle { get { if (mHorizonAngle==int.MinValue){int o = __p.__offset(68); mHorizonAngle=o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }return mHorizonAngle;} }
  public int TalkRotation { get { if (mTalkRotation==int.MinValue){int o = __p.__offset(70); mTalkRotation=o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }return mTalkRotation;} }
  /// <summary>
  /// Raw "x,y,z" text that CameraFocusOffset turns into a Vector3 before adding the occupation
  /// adjustment.
  /// </summary>
  public string FocusOffset { get { if (mFocusOffset==null){int o = __p.__offset(72); mFocusOffset=o != 0 ? __p.__string(o + __p.bb_pos) : null;}return mFocusOffset;} }
  /// <summary>
  /// Indexed by the current role's occupation inside CameraFocusOffset to shift the camera's z
  /// offset.
  /// </summary>
  public int[] GetOccupationOffsetArray() { if (mOccupationOffset==null){mOccupationOffset=__p.__vector_as_array<int>(74);}return mOccupationOffset; }
  public int MoveInteractCam { get { if (mMoveInteractCam==int.MinValue){int o = __p.__offset(76); mMoveInteractCam=o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }return mMoveInteractCam;} }
  public int FocusDepth { get { if (mFocusDepth==int.MinValue){int o = __p.__offset(78); mFocusDepth=o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }return mFocusDepth;} }
  /// <summary>
  /// Raw "focal,near,far" text read by InitTranslationRegion.
  /// </summary>
  public string DepthParam { get { if (mDepthParam==null){int o = __p.__offset(80); mDepthParam=o != 0 ? __p.__string(o + __p.bb_pos) : null;}return mDepthParam;} }
  public int[] GetPeriodShowArray() { if (mPeriodShow==null){mPeriodShow=__p.__vector_as_array<int>(82);}return mPeriodShow; }
  public int[] GetWeatherShowArray() { if (mWeatherShow==null){mWeatherShow=__p.__vector_as_array<int>(84);}return mWeatherShow; }
  public int[] GetTaskShowArray() { if (mTaskShow==null){mTaskShow=__p.__vector_as_array<int>(86);}return mTaskShow; }
  public int TaskHide { get { if (mTaskHide==int.MinValue){int o = __p.__offset(88); mTaskHide=o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }return mTaskHide;} }
  public int InteractHide { get { if (mInteractHide==int.MinValue){int o = __p.__offset(90); mInteractHide=o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }return mInteractHide;} }
  public int CollideDis { get { if (mCollideDis==int.MinValue){int o = __p.__offset(92); mCollideDis=o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }return mCollideDis;} }
  public string CollideActL { get { if (mCollideActL==null){int o = __p.__offset(94); mCollideActL=o != 0 ? __p.__string(o + __p.bb_pos) : null;}return mCollideActL;} }
  public string CollideActR { get { if (mCollideActR==null){int o = __p.__offset(96); mCollideActR=o != 0 ? __p.__string(o + __p.bb_pos) : null;}return mCollideActR;} }
  public int CollideTime { get { if (mCollideTime==int.MinValue){int o = __p.__offset(98); mCollideTime=o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }return mCollideTime;} }
  /// <summary>
  /// Pipe-separated "key,action" pairs; PeriodActs parses them, and WeatherAct below uses the same
  /// format.
  /// </summary>
  public string PeriodAct { get { if (mPeriodAct==null){int o = __p.__offset(100); mPeriodAct=o != 0 ? __p.__string(o + __p.bb_pos) : null;}return mPeriodAct;} }
  public string WeatherAct { get { if (mWeatherAct==null){int o = __p.__offset(102); mWeatherAct=o != 0 ? __p.__string(o + __p.bb_pos) : null;}return mWeatherAct;} }
  /// <summary>
  /// Pipe-separated "condition,action" pairs, split by InitWelComeInfo into two parallel arrays.
  /// </summary>
  public string WelcomeAct { get { if (mWelcomeAct==null){int o = __p.__offset(104); mWelcomeAct=o != 0 ? __p.__string(o + __p.bb_pos) : null;}return mWelcomeAct;} }
  public int WelcomeDis { get { if (mWelcomeDis==int.MinValue){int o = __p.__offset(106); mWelcomeDis=o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }return mWelcomeDis;} }
  /// <summary>
  /// Exposed as MovePath; IsMoveNpc depends on this vector being present and non-empty.
  /// </summary>
  public int[] GetPathArray() { if (mPath==null){mPath=__p.__vector_as_array<int>(108);}return mPath; }
  public int Broadcast { get { if (mBroadcast==int.MinValue){int o = __p.__offset(110); mBroadcast=o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }return mBroadcast;} }
  public int InteractRange { get { if (mInteractRange==int.MinValue){int o = __p.__offset(112); mInteractRange=o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }return mInteractRange;} }
  public string MountID { get { if (mMountID==null){int o = __p.__offset(114); mMountID=o != 0 ? __p.__string(o + __p.bb_pos) : null;}return mMountID;} }
  public int ShowLG { get { if (mShowLG==int.MinValue){int o = __p.__offset(116); mShowLG=o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }return mShowLG;} }
  /// <summary>
  /// Colour text passed to NGUIText.ParseColor24 by N_ColorLG.
  /// </summary>
  public string ColorLG { get { if (mColorLG==null){int o = __p.__offset(118); mColorLG=o != 0 ? __p.__string(o + __p.bb_pos) : null;}return mColorLG;} }
  public string Talk { get { if (mTalk==null){int o = __p.__offset(120); mTalk=o != 0 ? __p.__string(o + __p.bb_pos) : null;}return mTalk;} }
  public float RotationSpeed { get { if (mRotationSpeed==float.MinValue){int o = __p.__offset(122); mRotationSpeed=o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : 0; }return mRotationSpeed;} }
  /// <summary>
  /// Only tested for non-blank content by IsGatherNPC; the text itself is not parsed in this class.
  /// </summary>
  public string GatherCondition { get { if (mGatherCondition==null){int o = __p.__offset(124); mGatherCondition=o != 0 ? __p.__string(o + __p.bb_pos) : null;}return mGatherCondition;} }
  public string DefaultAct { get { if (mDefaultAct==null){int o = __p.__offset(126); mDefaultAct=o != 0 ? __p.__string(o + __p.bb_pos) : null;}return mDefaultAct;} }
  public float DefaultActTime { get { if (mDefaultActTime==float.MinValue){int o = __p.__offset(128); mDefaultActTime=o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : 0; }return mDefaultActTime;} }
  public int Printable { get { if (mPrintable==int.MinValue){int o = __p.__offset(130); mPrintable=o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }return mPrintable;} }
  public string PicCode { get { if (mPicCode==null){int o = __p.__offset(132); mPicCode=o != 0 ? __p.__string(o + __p.bb_pos) : null;}return mPicCode;} }
  public string Code { get { if (mCode==null){int o = __p.__offset(134); mCode=o != 0 ? __p.__string(o + __p.bb_pos) : null;}return mCode;} }
  public string Sex { get { if (mSex==null){int o = __p.__offset(136); mSex=o != 0 ? __p.__string(o + __p.bb_pos) : null;}return mSex;} }
  public string Tasks { get { if (mTasks==null){int o = __p.__offset(138); mTasks=o != 0 ? __p.__string(o + __p.bb_pos) : null;}return mTasks;} }
  public string Operations { get { if (mOperations==null){int o = __p.__offset(140); mOperations=o != 0 ? __p.__string(o + __p.bb_pos) : null;}return mOperations;} }
  public string SaleID { get { if (mSaleID==null){int o = __p.__offset(142); mSaleID=o != 0 ? __p.__string(o + __p.bb_pos) : null;}return mSaleID;} }
  public string Scripts { get { if (mScripts==null){int o = __p.__offset(144); mScripts=o != 0 ? __p.__string(o + __p.bb_pos) : null;}return mScripts;} }
  public int IsSafe { get { if (mIsSafe==int.MinValue){int o = __p.__offset(146); mIsSafe=o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }return mIsSafe;} }
  public string YouShou { get { if (mYouShou==null){int o = __p.__offset(148); mYouShou=o != 0 ? __p.__string(o + __p.bb_pos) : null;}return mYouShou;} }
  public string ZuoShou { get { if (mZuoShou==null){int o = __p.__offset(150); mZuoShou=o != 0 ? __p.__string(o + __p.bb_pos) : null;}return mZuoShou;} }
  public string Wing { get { if (mWing==null){int o = __p.__offset(152); mWing=o != 0 ? __p.__string(o + __p.bb_pos) : null;}return mWing;} }
  public string FlyPet { get { if (mFlyPet==null){int o = __p.__offset(154); mFlyPet=o != 0 ? __p.__string(o + __p.bb_pos) : null;}return mFlyPet;} }
  public int ShaderID { get { if (mShaderID==int.MinValue){int o = __p.__offset(156); mShaderID=o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }return mShaderID;} }
  public string GuaJieDian { get { if (mGuaJieDian==null){int o = __p.__offset(158); mGuaJieDian=o != 0 ? __p.__string(o + __p.bb_pos) : null;}return mGuaJieDian;} }
  public string GuaJieTeXiao { get { if (mGuaJieTeXiao==null){int o = __p.__offset(160); mGuaJieTeXiao=o != 0 ? __p.__string(o + __p.bb_pos) : null;}return mGuaJieTeXiao;} }
  public string LuaScriptFile { get { if (mLuaScriptFile==null){int o = __p.__offset(162); mLuaScriptFile=o != 0 ? __p.__string(o + __p.bb_pos) : null;}return mLuaScriptFile;} }
  public string PlaySound { get { if (mPlaySound==null){int o = __p.__offset(164); mPlaySound=o != 0 ? __p.__string(o + __p.bb_pos) : null;}return mPlaySound;} }
  public float Interval { get { if (mInterval==float.MinValue){int o = __p.__offset(166); mInterval=o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : 0; }return mInterval;} }
  public string TakeSound { get { if (mTakeSound==null){int o = __p.__offset(168); mTakeSound=o != 0 ? __p.__string(o + __p.bb_pos) : null;}return mTakeSound;} }
  public string Collide { get { if (mCollide==null){int o = __p.__offset(170); mCollide=o != 0 ? __p.__string(o + __p.bb_pos) : null;}return mCollide;} }
  public string Obstacle { get { if (mObstacle==null){int o = __p.__offset(172); mObstacle=o != 0 ? __p.__string(o + __p.bb_pos) : null;}return mObstacle;} }

  /** id*/
  public int mID  = int.MinValue;
  /** 服务器名称*/
  public string mSName  = null;
  /** 功能*/
  public string mFunction  = null;
  /** 控制器类型*/
  public int mType  = int.MinValue;
  /** 加载名称*/
  public string mResName  = null;
  /** 所在地图*/
  public int mMapCode  = int.MinValue;
  /** 缩放*/
  public float mScale  = float.MinValue;
  /** 是否剔除*/
  public int mHideable  = int.MinValue;
  /** 加载优先级*/
  public int mImportance  = int.MinValue;
  /** 是否进入室内隐藏*/
  public int mHomeShow  = int.MinValue;
  /** 是否可点击*/
  public int mClickable  = int.MinValue;
  /** 是否可转向*/
  public int mTurn  = int.MinValue;
  /** 是否显示名称*/
  public int mShowName  = int.MinValue;
  /** 聚焦*/
  public int mFocus  = int.MinValue;
  /** 小地图显示*/
  public int mMapShow  = int.MinValue;
  /** 客户端NPC显示*/
  public int mDisplay  = int.MinValue;
  /** 优先显示*/
  public int mPriorityDisplay  = int.MinValue;
  /** 小雷达显示*/
  public int mRadarDisplay  = int.MinValue;
  /** 小地图图标ID*/
  public string mMinniIcon  = null;
  /** 普通对话ID*/
  public int[] mNormalChat  = null;
  /** 循环气泡对话ID*/
  public int[] mBubbleChat  = null;
  /** 气泡偏移*/
  public string mBubbleOffset  = null;
  /** 碰撞气泡对话ID*/
  public int[] mCollideChat  = null;
  /** 气泡距离对话ID*/
  public string mBubbleTalk  = null;
  /** NPC碰撞体半径，单位厘米*/
  public int mCollisionDis  = int.MinValue;
  /** 触发对话距离*/
  public int mTalkDis  = int.MinValue;
  /** 最小触发对话距离*/
  public int mTalkDisMin  = int.MinValue;
  /** NPC正面角度，客户端自动触发*/
  public int mNpcangle  = int.MinValue;
  /** 功能交互范围，单位厘米*/
  public int mInteractDis  = int.MinValue;
  /** 功能交互摄像机距离，单位厘米*/
  public int mInteractCamDis  = int.MinValue;
  /** 交互UI显示高度，单位厘米*/
  public int mInteractHeight  = int.MinValue;
  /** 交互镜头俯仰角*/
  public float mVerticalAngle  = float.MinValue;
  /** 交互镜头轴向角*/
  public int mHorizonAngle  = int.MinValue;
  /** 交互镜头转向角度*/
  public int mTalkRotation  = int.MinValue;
  /** 交互镜头焦点偏移*/
  public string mFocusOffset  = null;
  /**  职业焦点偏移  */
  public int[] mOccupationOffset  = null;
  /** 交互镜头轴拖拽*/
  public int mMoveInteractCam  = int.MinValue;
  /** 交互焦点景深*/
  public int mFocusDepth  = int.MinValue;
  /** 景深参数*/
  public string mDepthParam  = null;
  /** 指定时段出现*/
  public int[] mPeriodShow  = null;
  /** 指定天气环境出现*/
  public int[] mWeatherShow  = null;
  /** 任务显示*/
  public int[] mTaskShow  = null;
  /** 接取任务后消失*/
  public int mTaskHide  = int.MinValue;
  /** 交互后消失*/
  public int mInteractHide  = int.MinValue;
  /** 碰撞距离*/
  public int mCollideDis  = int.MinValue;
  /** 碰撞左向*/
  public string mCollideActL  = null;
  /** 碰撞右向*/
  public string mCollideActR  = null;
  /** 碰撞方向保持时长*/
  public int mCollideTime  = int.MinValue;
  /** 时段动作*/
  public string mPeriodAct  = null;
  /** 天气动作*/
  public string mWeatherAct  = null;
  /** 见面动作*/
  public string mWelcomeAct  = null;
  /** 见面触发动作范围*/
  public int mWelcomeDis  = int.MinValue;
  /** 行走路线*/
  public int[] mPath  = null;
  /** 外观广播*/
  public int mBroadcast  = int.MinValue;
  /** 按F显示依据*/
  public int mInteractRange  = int.MinValue;
  /** 坐骑ID*/
  public string mMountID  = null;
  /** 等级显示*/
  public int mShowLG  = int.MinValue;
  /** 等级颜色*/
  public string mColorLG  = null;
  /** 对话无限播放*/
  public string mTalk  = null;
  /** NPC旋转*/
  public float mRotationSpeed  = float.MinValue;
  /** 采集条件*/
  public string mGatherCondition  = null;
  /** 默认动作*/
  public string mDefaultAct  = null;
  /** 默认动作间隔时间*/
  public float mDefaultActTime  = float.MinValue;
  /** 是否显示快捷入口*/
  public int mPrintable  = int.MinValue;
  /** 图标资源，ID或路径*/
  public string mPicCode  = null;
  /** 是否显示关联按钮*/
  public string mCode  = null;
  /** 性别区分*/
  public string mSex  = null;
  /** 任务ID集合*/
  public string mTasks  = null;
  /** 按钮ID集合*/
  public string mOperations  = null;
  /** 交易模板ID*/
  public string mSaleID  = null;
  /** 栏位对应脚本ID*/
  public string mScripts  = null;
  /** 是否安全区*/
  public int mIsSafe  = int.MinValue;
  /** 右手挂件*/
  public string mYouShou  = null;
  /** 左手挂件*/
  public string mZuoShou  = null;
  /** 翅膀*/
  public string mWing  = null;
  /** 飞行宠物*/
  public string mFlyPet  = null;
  /** 挂件UV动画ShaderID*/
  public int mShaderID  = int.MinValue;
  /** 挂接点*/
  public string mGuaJieDian  = null;
  /** 挂接特效*/
  public string mGuaJieTeXiao  = null;
  /** LUA脚本文件*/
  public string mLuaScriptFile  = null;
  /** 随机音效*/
  public string mPlaySound  = null;
  /** 随机音效播放频率*/
  public float mInterval  = float.MinValue;
  /** 交互音效*/
  public string mTakeSound  = null;
  /** 碰撞音效*/
  public string mCollide  = null;
  /** 障碍物体生成地址*/
  public string mObstacle  = null;
  

  /// <summary>
  /// Returns the ID property, which reads slot 4 on first use and the cached value afterwards.
  /// </summary>
  public int GetID()
  {
    return ID;
  }

  /// <summary>
  /// Has an empty body. Cached strings keep the values read earlier, while the _Language methods
  /// below call MultiLangModule.GetLangConfig on every invocation.
  /// </summary>
  public void OnSwitchLangue() { }

  /** 服务器名称配置的语言项编号 */
  public string SName_Language ()
  {
    // Passes the raw SName text, which is null when the field is absent, straight to
    // MultiLangModule.GetLangConfig; what comes back is decided by that module.
    return MultiLangModule.GetLangConfig(SName);
  }

  /** 功能配置的语言项编号 */
  public string Function_Language ()
  {
    // Same lookup as SName_Language, applied to the Function text.
    return MultiLangModule.GetLangConfig(Function);
  }

  /// <summary>
  /// 定义一个获取数据的静态方法
  /// </summary>
  /// <returns>The vo.</returns>
  /// <param name="exID">Ex I.</param>
  public static NPCInfoVO GetVO(int exID)
  {
    // Delegates to the shared FlatBufferVO<NPCInfoVO> instance; how exID is matched and what an
    // unknown key returns are decided there.
    return FlatBufferVO<NPCInfoVO>.Instance.GetData(exID);
  }

  #region 扩展接口
  /// <summary>
  /// 播放音效
  /// </summary>
  public string TalkeSound
  {
    // Alias of TakeSound, so it returns null when that field is absent.
    get { return TakeSound; }
  }
  /// <summary>
  /// 是否是移动NPC
  /// </summary>
  public bool IsMoveNpc
  {
    get
    {
      // Counts as moving only when the Path vector exists and holds at least one entry. Because
      // MovePath reads GetPathArray, the array is cached after the first successful read.
      return MovePath != null && MovePath.Length > 0;
    }
  }
  /// <summary>
  /// 见面触发动作范围
  /// </summary>
  public int WelcomDis
  {
    // Alias of WelcomeDis, with 0 when the field is absent.
    get { return WelcomeDis; }
  }
  /// <summary>
  /// 是否采集类Npc
  /// </summary>
  public bool IsGatherNPC
  {
    get
    {
      // A missing GatherCondition, or one made only of whitespace, counts as not being
      // a gathering character.
      return GatherCondition != null && GatherCondition.Trim().Length > 0;
    }
  }

  /// <summary>
  /// 循环模式气泡对话Id
  /// </summary>
  public int[] BubbleChat
  {
    // This and the following array aliases return the same cached array on every call, so a caller
    // that writes into it changes what all later callers see.
    get { return GetBubbleChatArray(); }
  }
  /// <summary>
  /// 碰撞模式气泡对话Id
  /// </summary>
  public int[] CollideChat
  {
    get { return GetCollideChatArray(); }
  }
  /// <summary>
  /// 任务显示  数组
  /// </summary>
  public int[] TaskShow
  {
    get { return GetTaskShowArray(); }
  }
  /// <summary>
  /// 指定时段出现数组
  /// </summary>
  public int[] PeriodShow
  {
    get { return GetPeriodShowArray(); }
  }
  /// <summary>
  /// 指定天气环境出现数组
  /// </summary>
  public int[] WeatherShow
  {
    get { return GetWeatherShowArray(); }
  }
  /// <summary>
  /// 普通对话Id数据
  /// </summary>
  public int[] NormalChat
  {
    get { return GetNormalChatArray(); }
  }
  /// <summary>
  /// NPC碰撞体半径，单位厘米
  /// </summary>
  public int CollisionSize
  {
    // The three distance aliases here return the raw centimetre integers unchanged, with 0 for an
    // absent field.
    get { return CollisionDis; }
  }
  /// <summary>
  /// 功能交互摄像机距离，单位厘米
  /// </summary>
  public int InteractCamDist
  {
    get { return InteractCamDis; }
  }
  /// <summary>
  /// 功能交互范围，单位厘米
  /// </summary>
  public int InteractDist
  {
    get { return InteractDis; }
  }
  /// <summary>
  /// 是否显示快捷入口
  ///  1显示 
  /// </summary>
  public bool IsPrintable
  {
    // Any positive Printable enables the entry; 0, a negative value, or an absent field (read as
    // 0) all give false. The other "> 0" flags below follow the same rule.
    get { return Printable > 0; }
  }
  /// <summary>
  /// 交互后消失
  /// </summary>
  public bool IsInteractHide
  {
    get { return InteractHide > 0; }
  }
  /// <summary>
  /// 是否显示名称
  /// </summary>
  public bool IsShowName
  {
    get { return ShowName > 0; }
  }
  /// <summary>
  /// 是否剔除
  /// </summary>
  public bool Hideble
  {
    get { return Hideable > 0; }
  }
  /// <summary>
  /// 是否可点击
  /// </summary>
  public bool IsClickable
  {
    get { return Clickable > 0; }
  }
  /// <summary>
  /// 是否广播
  /// </summary>
  public bool IsSynch
  {
    // Unlike the other flags, only exactly 1 counts as true; 2 or any other value gives false.
    get { return Broadcast == 1; }
  }
  /// <summary>
  /// 碰撞左向
  /// </summary>
  public string CollideAct_l
  {
    get { return CollideActL; }
  }
  /// <summary>
  /// 碰撞右向
  /// </summary>
  public string CollideAct_r
  {
    get { return CollideActR; }
  }
  /// <summary>
  /// 气泡偏移
  /// </summary>
  public int[] _BubbleOffset = null;
  /// <summary>
  /// For example, "12,-30" gives [12,-30]. Both "12" and "1,2,3" leave [0,0], because only a split
  /// into exactly two parts is used. A part that LibExt.SafeToInt32 cannot convert falls back to
  /// the passed default 0. The array is created before parsing, so even an all-zero result is
  /// cached and never parsed again.
  /// </summary>
  public int[] NpcBubbleOffset
  {
    get
    {
      if (_BubbleOffset == null)
      {
        _BubbleOffset = new int[2];
        // A missing BubbleOffset leaves the offset at [0,0].
        string[] offsets = BubbleOffset != null ? BubbleOffset.Split(new char[] { ',' }) : null;
        if (offsets != null)
        {
          if (offsets.Length == 2)
          {
            _BubbleOffset[0] = LibExt.SafeToInt32(offsets[0], 0);
            _BubbleOffset[1] = LibExt.SafeToInt32(offsets[1], 0);
          }
        }
      }
      return _BubbleOffset;
    }
  }

  public Dictionary<int, string> _PeriodActs = null;
  /// <summary>
  /// Parses PeriodAct as pipe-separated "key,action" entries. For example, "1,idle|2,sleep" yields
  /// {1:"idle", 2:"sleep"}. Keys must be distinct, since Dictionary.Add throws ArgumentException on
  /// a repeat.
  /// </summary>
  public Dictionary<int, string> PeriodActs
  {
    get
    {
      if (_PeriodActs == null)
      {
        // Assigned before parsing, so an empty or absent PeriodAct caches an empty dictionary that
        // is returned from then on.
        _PeriodActs = new Dictionary<int, string>();
        if (!string.IsNullOrEmpty(PeriodAct))
        {
          string[] str_lines = Mellalia.Xml.XElement.String2StringArray(PeriodAct, '|');
          foreach (var item in str_lines)
          {
            string[] temp_arr = item.Split(new char[] { ',' });
            int key = ConvertExt.SafeConvertToInt32(temp_arr[0]);
            string value = temp_arr[1];

            _PeriodActs.Add(key, value);
          }
        }
      }
      return _PeriodActs;
    }
  }

  public Dictionary<int, string> _WeatherActs = null;
  /// <summary>
  /// Same parsing and caching as PeriodActs, applied to WeatherAct.
  /// </summary>
  public Dictionary<int, string> WeatherActs
  {
    get
    {
      if (_WeatherActs == null)
      {
        _WeatherActs = new Dictionary<int, string>();
        if (!string.IsNullOrEmpty(WeatherAct))
        {
          string[] str_lines = Mellalia.Xml.XElement.String2StringArray(WeatherAct, '|');
          foreach (var item in str_lines)
          {
            string[] temp_arr = item.Split(new char[] { ',' });
            int key = ConvertExt.SafeConvertToInt32(temp_arr[0]);
            string value = temp_arr[1];

            _WeatherActs.Add(key, value);
          }
        }
      }
      return _WeatherActs;
    }
  }

  public int[] _WelcomeCondition;

  public string[] _WelcomeActs;

  /// <summary>
  /// 见面动作触发条件数组
  /// </summary>
  public int[] WelcomeCondition
  {
    // Both properties call InitWelComeInfo, which fills both arrays in one pass, so reading either
    // one first also prepares the other.
    get
    {
      if (_WelcomeCondition == null)
      {
        InitWelComeInfo();
      }
      return _WelcomeCondition;
    }
  }

  /// <summary>
  /// 见面动作数组
  /// </summary>
  public string[] WelcomeActs
  {
    get
    {
      if (_WelcomeActs == null)
      {
        InitWelComeInfo();
      }
      return _WelcomeActs;
    }
  }

  /// <summary>
  /// 初始化见面动作
  /// </summary>
  public void InitWelComeInfo()
  {
    // For example, "1,wave|2,bow" gives conditions [1,2] and acts ["wave","bow"]. An entry without
    // a comma leaves 0 and null at its index but still advances i, so the two arrays stay aligned
    // by index with the pipe-separated entries.
    if (!string.IsNullOrEmpty(WelcomeAct))
    {
      string[] str_lines = Mellalia.Xml.XElement.String2StringArray(WelcomeAct, '|');
      this._WelcomeCondition = new int[str_lines.Length];
      this._WelcomeActs = new string[str_lines.Length];
      int i = 0;
      foreach (var item in str_lines)
      {
        string[] temp_arr = item.Split(new char[] { ',' });
        if (temp_arr.Length > 1)
        {
          _WelcomeCondition[i] = ConvertExt.SafeConvertToInt32(temp_arr[0]);
          _WelcomeActs[i] = temp_arr[1];
        }
        i++;
      }
    }
    else
    {
      // Empty arrays instead of null, so the properties treat the absent case as already
      // initialised and do not parse again.
      _WelcomeCondition = new int[0];
      _WelcomeActs = new string[0];
    }
  }

  /// <summary>
  /// 聚焦
  ///  1聚焦 
  /// </summary>
  public bool IsFocus
  {
    get { return Focus > 0; }
  }
  /// <summary>
  /// 气泡对话距离
  /// </summary>
  public int _BubbleCovrsDis = -1;
  /// <summary>
  /// -1 means "not parsed". If BubbleTalk's first part parses to -1, parsing repeats on every
  /// access.
  /// </summary>
  public int BubbleCovrsDis
  {
    get
    {
      if (_BubbleCovrsDis == -1)
      {
        InitBubbleInfo();
      }
      return _BubbleCovrsDis;
    }
  }
  /// <summary>
  /// 气泡对话Id
  /// </summary>
  public int[] _BubbleConversions;
  public int[] BubbleConversions
  {
    get
    {
      if (_BubbleConversions == null)
      {
        InitBubbleInfo();
      }
      return _BubbleConversions;
    }
  }

  /// <summary>
  /// 初始化气泡对话信息
  /// </summary>
  public void InitBubbleInfo()
  {
    // Expects "distance|id,id,...". For example, "300|11,12" gives distance 300 and ids [11,12].
    // Convert.ToInt32 is used, so non-numeric text throws FormatException rather than defaulting.
    if (!string.IsNullOrEmpty(BubbleTalk))
    {
      string[] str_lines = Mellalia.Xml.XElement.String2StringArray(BubbleTalk, '|');
      if (str_lines.Length > 0)
      {
        _BubbleCovrsDis = Convert.ToInt32(str_lines[0]);
        string[] conversionIds = str_lines[1].Split(new char[] { ',' });

        _BubbleConversions = new int[conversionIds.Length];
        for (int i = 0; i < conversionIds.Length; i++)
        {
          _BubbleConversions[i] = Convert.ToInt32(conversionIds[i]);
        }
      }
    }
    else
    {
      // A distance of 0 and an empty id array mark the absent case as parsed for both properties.
      _BubbleCovrsDis = 0;
      _BubbleConversions = new int[0];
    }
  }

  /// <summary>
  /// 等级颜色
  /// </summary>
  public Color _ColorLG = Color.white;
  /// <summary>
  /// White doubles as the "unparsed" marker. The parse runs whenever the cached value is white, so
  /// an absent ColorLG, or one that parses to white, is checked again on each access.
  /// </summary>
  public Color N_ColorLG
  {
    get
    {
      if (_ColorLG.Equals(Color.white))
      {
        if (!string.IsNullOrEmpty(ColorLG))
        {
          // ParseColor24 reads the colour text starting at index 0; the value is kept only when
          // the string is non-empty.
          _ColorLG = NGUIText.ParseColor24(ColorLG, 0);
        }
      }
      return _ColorLG;
    }
  }
  /// <summary>
  /// 等级显示
  /// </summary>
  public bool IsShowLG
  {
    get { return ShowLG > 0; }
  }

  /// <summary>
  /// 是否进入室内隐藏
  /// 0，不隐藏 1，隐藏
  /// </summary>
  public bool IsInDoorShow
  {
    get { return HomeShow > 0; }
  }
  /// <summary>
  /// 重要元素，加载优先级最高
  /// </summary>
  public bool IsImportance
  {
    get { return Importance > 0; }
  }
  /// <summary>
  /// 行走路线
  /// </summary>
  public int[] MovePath
  {
    get { return GetPathArray(); }
  }
  /// <summary>
  /// NPC旋转速度
  /// </summary>
  public float RotateSpeed
  {
    get { return RotationSpeed; }
  }
  /// <summary>
  /// 是否小雷达显示
  /// </summary>
  public bool IsRadarDisplay
  {
    get { return RadarDisplay > 0; }
  }
  /// <summary>
  /// 交互镜头轴拖拽
  /// </summary>
  public bool IsMoveInteractCam
  {
    get { return MoveInteractCam > 0; }
  }

  public Vector3 _CameraFocusOffset = Vector3.zero;
  /// <summary>
  /// For example, FocusOffset "0,120,900" with OccupationOffset [0,50,-20] and Occupation 1 gives
  /// (0,120,950). An absent FocusOffset starts from (0,0,850). Text that does not split into
  /// exactly three parts starts from zero. The first non-zero result is cached, so a later change
  /// to the role's Occupation is not reflected.
  /// </summary>
  public Vector3 CameraFocusOffset
  {
    get
    {
      if (_CameraFocusOffset == Vector3.zero)
      {
        if (!string.IsNullOrEmpty(FocusOffset))
        {
          string[] vs = XElement.String2StringArray(FocusOffset, ',');
          if (vs != null && vs.Length == 3)
            _CameraFocusOffset = new Vector3(ConvertExt.SafeConvertToFloat(vs[0], 0), ConvertExt.SafeConvertToFloat(vs[1], 0), ConvertExt.SafeConvertToFloat(vs[2], 0));
        }
        else
        {
          _CameraFocusOffset = new Vector3(0, 0, 850);
        }

        //职业
        var zhiyeOffset = GetOccupationOffsetArray();
        // Occupation is used directly as an index into the vector, and the addition is applied
        // only when the vector is longer than that index.
        if (zhiyeOffset != null && zhiyeOffset.Length > Global.Data.roleData.Occupation)
        {
          // When the total is still zero after this addition, the whole calculation runs again on
          // the next access.
          _CameraFocusOffset.z += zhiyeOffset[Global.Data.roleData.Occupation];
        }
      }
      return _CameraFocusOffset;
    }
  }

  /// <summary>
  /// Returns TalkRotation unchanged, with 0 when the field is absent.
  /// </summary>
  public int NpcRotateYange
  {
    get
    {
      return TalkRotation;
    }
  }

  public float _FocalRegion = -1;
  /// <summary>
  /// All three region properties share InitTranslationRegion and use -1 as the "unparsed" marker,
  /// so a configured value of -1 causes a reparse on every read.
  /// </summary>
  public float FocalRegion
  {
    get
    {
      if (_FocalRegion == -1)
      {
        InitTranslationRegion();
      }
      return _FocalRegion;
    }
  }

  public float _NearTranslationRegion = -1;
  public float NearTranslationRegion
  {
    get
    {
      if (_NearTranslationRegion == -1)
      {
        InitTranslationRegion();
      }
      return _NearTranslationRegion;
    }
  }

  public float _FarTranslationRegion = -1;
  public float FarTranslationRegion
  {
    get
    {
      if (_FarTranslationRegion == -1)
      {
        InitTranslationRegion();
      }
      return _FarTranslationRegion;
    }
  }

  /// <summary>
  /// Expects "focal,near,far". For example, "40,20,10" sets the regions to 40, 20 and 10. An absent
  /// DepthParam gives the defaults 50, 30 and 0. A present string that does not split into exactly
  /// three parts leaves all three at -1, so every later read of the three properties parses again.
  /// </summary>
  public void InitTranslationRegion()
  {
    if (!string.IsNullOrEmpty(DepthParam))
    {
      string[] strs = XElement.String2StringArray(DepthParam, ',');
      if (strs != null && strs.Length == 3)
      {
        _FocalRegion = ConvertExt.SafeConvertToFloat(strs[0], 0);
        _NearTranslationRegion = ConvertExt.SafeConvertToFloat(strs[1], 0);
        _FarTranslationRegion = ConvertExt.SafeConvertToFloat(strs[2], 0);
      }
    }
    else
    {
      _FocalRegion = 50;
      _NearTranslationRegion = 30;
      _FarTranslationRegion = 0;
    }
  }
  /// <summary>
  /// 交互焦点景深
  /// </summary>
  public bool IsOpenDepthOfField
  {
    // Positive FocusDepth turns depth of field on; 0 or an absent field turns it off.
    get { return FocusDepth > 0; }
  }

  #endregion
}
}
