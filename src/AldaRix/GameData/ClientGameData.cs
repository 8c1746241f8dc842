/*
 * Holds the local client's session state: lazily cached config values, travel and auto-pathing
 * flags, task and NPC targets, and equipped-goods tables. Each cached getter treats a negative
 * number or a null backing field as not loaded. On first access it reads
 * UnifiedConfig.SpecialPara, TaraTrialVOData or the settings XML, and afterwards it returns the
 * stored value. The backing fields are public, so writing -1 or null back to one makes the next
 * read load it again. Only IsPlayingSequence does extra work on write: it clears the
 * sequence-binding flag and raises a UI event.
 */
using System;
using System.Collections.Generic;
using Mellalia.Contract;
using RoleData = Server.Data.RoleData;
using AldaRix.GameLogic;

namespace AldaRix.GameData
{
    public class ClientGameData
    {
        /// <summary>
        /// Static, so one value is shared by every instance; it starts true.
        /// </summary>
        public static bool IsNeedClearAutoRoadData = true;

        public int MaxDungeonIdleTime
        {
            // Loads once while the field is still below zero, scaling the config value by 1000, so
            // 30 becomes 30000. If the scaled result is itself negative, the config is read again
            // on every access.
            get
            {
                if (mMaxDungeonIdleTime < 0)
                    mMaxDungeonIdleTime = UnifiedConfig.SpecialPara.GetIntData("MaxDungeonIdleTime") * 1000;

                return mMaxDungeonIdleTime;
            }
        }
        
        public int TaraTrialOpenTime
        {
            // Same lazy pattern as MaxDungeonIdleTime, but the source is
            // TaraTrialVOData.Data.DefaultOpenTime, also scaled by 1000 (45 gives 45000).
            get
            {
                if (mTaraTrialOpenTime < 0)
                    mTaraTrialOpenTime = TaraTrialVOData.Data.DefaultOpenTime * 1000;

                return mTaraTrialOpenTime;
            }
        }

        public bool IsPlayingSequence
        {
            get
            {
                return isPlayingSequence;
            }
            // Order matters: the value is stored first, the leader-binding flag is dropped only
            // when playback stops, and the event then fires with the new value. It fires on every
            // write, even when the value did not change.
            set
            {
                isPlayingSequence = value;

                if (!value)
                    IsLeaderBindToSequence = false;

                UIEventCenter.Instance.Execute(EventType.OnSwitchIsPlayingSequence, value);
            }
        }

        public int SelectSpriteMaxClearDistance
        {
            get
            {
                // Scaled by 10000, so a config value of 3 gives 30000; a negative result leaves
                // the field unloaded and the config is read again next time.
                if (mSelectSpriteMaxClearDistance < 0)
                    mSelectSpriteMaxClearDistance = UnifiedConfig.SpecialPara.GetIntData("SelectMaxClearDis") * 10000;

                return mSelectSpriteMaxClearDistance;
            }
        }
        
        public int GoodsDestroytimeTick
        {
            get
            {
                // Unlike the other cached values this one comes from Config/SettingsConfig.xml,
                // falling back to 90 when that XML cannot be loaded; no scaling is applied.
                if (mGoodsDestroytimeTick < 0)
                {
                    var xd = XmlDataManager.GetXmlData("Config/SettingsConfig.xml");

                    if (xd != null)
                    {
                        mGoodsDestroytimeTick = xd.GetInt("PackDestroyTimeTick");
                    }
                    else
                    {
                        mGoodsDestroytimeTick = 90;
                    }
                }

                return mGoodsDestroytimeTick;
            }
        }

        public int AutoFightRecoverTimeForJoystick
        {
            get
            {
                // Read unscaled from config, using the SpecialParamsID key instead of a string
                // key.
                if (m_AutoFightRecoverForJoystick < 0)
                {
                    m_AutoFightRecoverForJoystick = UnifiedConfig.SpecialPara.GetIntData(SpecialParamsID.AutoFightRecoverTime);
                }

                return m_AutoFightRecoverForJoystick;
            }
        }
        
        public int AutoRunTimeInSafeRegion
        {
            get
            {
                if (mAutoRunTimeInSafeRegion < 0)
                {
                    mAutoRunTimeInSafeRegion = UnifiedConfig.SpecialPara.GetIntData("SafeRunTriggerTime");
                }
                
                return mAutoRunTimeInSafeRegion;
            }
        }
        // 摇杆低于此值时，执行慢跑
        public int AutoSlowRunValue
        {
            // Raw config value with no scaling, cached after the first non-negative read.
            get
            {
                if (mAutoSlowRunValue < 0)
                {
                    mAutoSlowRunValue = UnifiedConfig.SpecialPara.GetIntData("SlowRunRockerUIRange");
                }
                
                return mAutoSlowRunValue;
            }
        }

        public float FlySprintJoySpeed
        {
            // Not read from config: the first access sets the fixed value 0.02, and the negative
            // sentinel only matters again if the field is reset.
            get
            {
                if (mFlySprintJoySpeed < 0)
                {
                    mFlySprintJoySpeed = 0.02f;
                }
                
                return mFlySprintJoySpeed;
            }
        }

        public bool IsHitEffectID(int id)
        {
            // The list is fetched once. If config returns null, the field stays null, the fetch is
            // retried on the next call and the result is false; otherwise a linear search decides.
            if (mHitEffectIDs == null)
                mHitEffectIDs = UnifiedConfig.SpecialPara.GetIntArrData("CanNotScaleHitEffect");

            return mHitEffectIDs != null && Array.IndexOf(mHitEffectIDs, id) >= 0;
        }

        public bool IsSpHitEffectID(int id)
        {
            // Same caching and null handling as IsHitEffectID, over a separate config list.
            if (mSpHitEffectIDs == null)
                mSpHitEffectIDs = UnifiedConfig.SpecialPara.GetIntArrData("TraceParticleHitEffect");

            return mSpHitEffectIDs != null && Array.IndexOf(mSpHitEffectIDs, id) >= 0;
        }

        public long JunTuanGoddessHPDistance
        {
            get
            {
                if (mJunTuanGoddessHPDistance < 0)
                {
                    // Stores the square of the configured value, so 15 becomes 225. The multiply
                    // runs in long, so 50000 gives 2500000000 without overflowing an int.
                    mJunTuanGoddessHPDistance =
                     UnifiedConfig.SpecialPara.GetIntData("JunTuanGoddessHPDistance");
                    mJunTuanGoddessHPDistance *= mJunTuanGoddessHPDistance;
                }
                return mJunTuanGoddessHPDistance;
            }
        }



        /// <summary>
        /// Public backing field; null means the array has not been built yet.
        /// </summary>
        public int[] m_GoodsPackJinBiKey = null;
        public int[] GoodsPackJinBiKey
        {
            get
            {
                if (m_GoodsPackJinBiKey == null)
                {
                    // The comma-separated config string is split and shifted one slot right behind
                    // a leading 0. For example, "100,500,1000" yields [0, 100, 500, 1000], so the
                    // array is always one longer than the entry count.
                    string[] strKey = UnifiedConfig.SpecialPara.GetStringData("DropCoinIdMinToMax").Split(',');
                    m_GoodsPackJinBiKey = new int[strKey.Length+1];
                    m_GoodsPackJinBiKey[0] = 0;
                    for (int i = 0; i < strKey.Length; i++)
                    {
                        m_GoodsPackJinBiKey[i + 1] = ConvertExt.SafeConvertToInt32(strKey[i]);
                    }
                }
                return m_GoodsPackJinBiKey;
            }
        }
        public int[] m_GoodsPackJinBiValue = null;
        public int[] GoodsPackJinBiValue
        {
            get
            {
                if (m_GoodsPackJinBiValue == null)
                {
                    // Taken straight from config with no leading 0, so it is one element shorter
                    // than GoodsPackJinBiKey when both lists hold the same number of entries.
                    m_GoodsPackJinBiValue = UnifiedConfig.SpecialPara.GetIntArrData("DropCoinId");
                }
                return m_GoodsPackJinBiValue;
            }
        }
        
        public int[] m_GoodsPackJinMangKey = null;
        public int[] GoodsPackJinMangKey
        {
            get
            {
                if (m_GoodsPackJinMangKey == null)
                {
                    // Built the same way as GoodsPackJinBiKey: split on commas with a 0 prepended,
                    // so "20,80" gives [0, 20, 80].
                    string[] strKey = UnifiedConfig.SpecialPara.GetStringData("DropJinMangIdMinToMax").Split(',');
                    m_GoodsPackJinMangKey = new int[strKey.Length+1];
                    m_GoodsPackJinMangKey[0] = 0;
                    for (int i = 0; i < strKey.Length; i++)
                    {
                        m_GoodsPackJinMangKey[i + 1] = ConvertExt.SafeConvertToInt32(strKey[i]);
                    }
                }
                return m_GoodsPackJinMangKey;
            }
        }
        public int[] m_GoodsPackJinMangValue = null;
        public int[] GoodsPackJinMangValue
        {
            get
            {
                if (m_GoodsPackJinMangValue == null)
                {
                    // Raw config array without the leading 0 that GoodsPackJinMangKey adds.
                    m_GoodsPackJinMangValue = UnifiedConfig.SpecialPara.GetIntArrData("DropJinMangId");
                }
                return m_GoodsPackJinMangValue;
            }
        }

        public bool IsTriggerWorldBossTaskGuide
        {
            get { return _isTriggerWorldBossTaskGuide; }
            set { _isTriggerWorldBossTaskGuide = value; }
        }

        public int LastMapCode = -1; //记录前一个地图编号
        public int ReconnectMapCode = -1; //记录断线的时候 地图编号
        public int IsOnClickTaskView = 0;
        public int WaitToTravelMapCode = -1; //!< 在角色精灵还没有创建时记录要选择的目标传送地图地图编号
        public int WaitToTravelMapInstID = -1; //!< 在角色精灵还没有创建时记录要选择的目标传送地图实例号

        //! 是否等待玩家切换地图完成, 
        //! 当角色精灵进入地图后, 检查是否是传送到指定的地图
        public bool WaitingForMapChange = false;
        
        public bool WaitingForSystemHelp = false;
        
        public bool MapChangeIsFromChangeLine;
        public ZalbeRia.Vector3Int ChangeLinePreWorldPos;
        
        public AldaRix.Grid.Point WaitingForMapChangeContinueFindRoad = new AldaRix.Grid.Point(-1,-1); // 传送后需要继续的路径上的点
        public ExtActionTypes WaitingForMapChangeContinueFindRoadExtAction = ExtActionTypes.EXTACTION_NONE; // 传送后需要继续的路径上的点 对应的额外动作
        public int TravelMapIsTeamFollowState;
        public bool IsOpenNpcDialog = false;                                                                // 是否打开了NPC的对话框
        public bool GlobalHideWing = false; // 临时用 是否在执行移动过程中隐藏翅膀
        
        

        public long CurDialogNpcRoleID = -1;                                                                // 当前NPC的对话框对应的NPCID
        public bool IsNeedDealyLoading = false;                                                             // 是否需要在加载地图前等待 停 (因为心跳协议先于角色数据更新,导致加载时间计算不对)
        public bool ShowGoodsPackTitle = true;                                               // 显示背包的标题,其它显示自己玩家的,这里用于记录当前是否显示自己玩家的背包

        public bool PauseBack = false;  // 回到游戏 没有恢复
        public bool IsInPauseing = false;  

        public GameLocalRoleData LocalRoleData = new GameLocalRoleData(); // 角色本地保存的相关数据

        // 节点缓存
        public List<int> RolePathCoordList = new List<int>();

        public List<double> LeaderPathStageDistance = new List<double>();
        public bool MapChangeIng = false;

        public int SpeedBuffID = 0;

        public FindDoorPosData FlyToDoorPosData = null;

        #region 玩家寻路相关内容

        public List<RoadItem> AutoRoadMapItems = new List<RoadItem>();        // 玩家自动寻路内容
        public AldaRix.Grid.Point NpcTeleportTargetPos = AldaRix.Grid.Point.zero;               // 自动寻路寻址到NPC传送时 传过来的值
        public ExtActionTypes NpcTeleportTargetExtAction = ExtActionTypes.EXTACTION_NONE;                 // 同上
        public AldaRix.GameCore.IPathModifier AutoRoadPathModifer = null;                       // 自动寻址过程中临时修改地表信息
        public ExtActionTypes AutoRoadExtAction = ExtActionTypes.EXTACTION_NONE;                               // 自动移动中 是否需要执行额外动作
        public AutoTaskContex AutoRoadTaskContex = new AutoTaskContex();                             // 用于检测可用道具
        public long PauseTicks;                                                                              // 用户暂停自动寻路的时间，防止自动寻路闪回
        public int AutoFindRoadTotalDistance;
        public TaskClasses CurrDoTask;
        public int CurrDoTaskId;                                                                             // 当前要做的任务ID
        public int CurrRunTaskId;                                                                            // 当前正在做的任务ID

        public LocalAutoFightData AutoFightData = new LocalAutoFightData();

        public bool FindPathTeleportIsCycleMode = false; // 是否为挂机传送循环模式
        public bool FindPathTeleportCycleModeIsHold = false; // 挂机传送 设置是什么状态
        public bool TaskIsStartTimerCaiJi = false; // 是否已经启动了定时采集  定时采集有主角主动发起 有AI控制的成员发起
        public bool AutoFindRoadIsToDest;                                                                    // 是否要求到达完成后执行对应的操作
        #endregion

        public NpcTeleportData NpcTeleportParam;

        public Server.Data.NPCData npcData = null;  //在对话Npc

        public int TargetExtensionID = -1;
        public int TargetNpcType = -1;
        public long TargetRoleID = -1;
        public int TaskTargetNpcID = -1;
        public int BossTreasureBoxCaiJiTargetExtID = -1;
        public InteractOption CurInteractOption = InteractOption.End;
        public bool IsFollowTeamRoleIng = false;//队伍成员跟随
        public long FollowTeamRoleID = 0;//跟随的队伍成员ID

        public RoleData OtherRoleData = null;
        public int ServerWeatherID = 0; //当前服务器上地图的天气 量身打造
        public Dictionary<long, Server.Data.GoodsData> RoleUsingGoodsDataList = new Dictionary<long, Server.Data.GoodsData>();  // 角色身上当前正在使用的所有装备
        public Dictionary<long, Server.Data.GoodsData> MountUsingGoodsDataList = new Dictionary<long, Server.Data.GoodsData>();  // 座骑上当前正在使用的所有装备

        /// <summary>
        /// Sentinel read by GoodsDestroytimeTick; setting it back to -1 forces the XML to be read
        /// again.
        /// </summary>
        public int mGoodsDestroytimeTick = -1;
        public List<Server.Data.GoodsData> PortableGoodsDataList = null;                                 // 捡掉落物携带的道具

        public Server.Data.ForbidFunInfoList forbidFunInfoList = null;

        public int TransferTargetNpcID = 0; //传送npc id
        public bool IsRequestTransferIng = false; //是否已经请求过传送

        public int LastHandleTime = 0;   //上次处理时间
        
        public bool _isTriggerWorldBossTaskGuide = false;
        public int OpenWorldBossSelectTaskId;
        public bool OpenKaLiMaMainUIIsFromTransferUI = false;

        /// <summary>
        /// 检测打开试卷调查
        /// </summary>
        public Dictionary<int, Server.Data.ForbidFunInfo> CacherFunInfoItems = new Dictionary<int, Server.Data.ForbidFunInfo>();

        public bool isOpenedWenJuanDiaoCha = false;
        public bool isTenDayClosed = false;
        public bool isShouChongClosed = false;
        public bool isShiWuJiangLiClosed = false;
        /// <summary>
        /// Sentinels for MaxDungeonIdleTime and TaraTrialOpenTime; -1 means not yet loaded.
        /// </summary>
        public int mMaxDungeonIdleTime = -1;
        public int mTaraTrialOpenTime = -1;
        public bool IsTopIconShrinking = false;                         //是否伸缩按钮收缩状态
        public bool IsOpenBagByQuickUse = false;                        //是否是从一键使用打开的背包页面 
        public int OpenActivityTipsActivityId;                          //记录之前打开活动公告的活动id
        public bool IsPlayingTransferSequence = false; // 是否正在视频传送
        public bool IsPickingUp = false; //主角是否在捡物 

        /// <summary>
        /// Backing field of IsPlayingSequence; writing it directly skips the flag reset and UI
        /// event that the property setter performs.
        /// </summary>
        public bool isPlayingSequence = false; // 是否正在播放剧情动画
        /// <summary>
        /// Stays negative until SelectSpriteMaxClearDistance loads it.
        /// </summary>
        public int mSelectSpriteMaxClearDistance = -1; //选中目标进行最大的角色精灵清除距离呢

        public bool IsLeaderPlayingSequenceWithWing = false; // 主角是否展翅
        /// <summary>
        /// Cleared automatically whenever IsPlayingSequence is set to false.
        /// </summary>
        public bool IsLeaderBindToSequence = false; // 主角是否被绑定了动画节点

        public bool IsFirstRunPlayGame = false; //是否是第一次运行游戏
        public bool IsFirstEnterFlyGame = false;  //是否第一次进入飞行游戏
        public bool IsFirstEnterThridStage = false;  //是否第一次进入第三阶段
        public bool isRunClickNpcLogic = false;     //是否执行NPC逻辑
        /// <summary>
        /// Negative sentinels for the joystick, safe-region and slow-run getters; each stays
        /// negative until its getter first runs.
        /// </summary>
        public int m_AutoFightRecoverForJoystick = -1;
        public int mAutoRunTimeInSafeRegion = -1;
        public int mAutoSlowRunValue = -1;
        /// <summary>
        /// Starts negative so FlySprintJoySpeed assigns 0.02 on first read.
        /// </summary>
        public float mFlySprintJoySpeed = -1f;
        /// <summary>
        /// Null until IsHitEffectID first runs, and still null afterwards if config returns no
        /// list.
        /// </summary>
        public int[] mHitEffectIDs = null;          //不放大的打击特效ID
        public int[] mSpHitEffectIDs = null;          //特殊打击特效ID，会随着角色移动而移动
        /// <summary>
        /// -1 until loaded; afterwards it holds the squared value, not the configured one.
        /// </summary>
        public long mJunTuanGoddessHPDistance = -1;
        public bool ForceGuideIsRunFinish = false;              //强制引导是否执行完毕
    }
}
