/*
 * Holds the game scene's shared state and the methods that act on it. The state covers leader
 * movement flags, auto-fight and pick-up lists, targeting, fly-game mode, photo-mode visibility
 * switches and red-dot timer intervals. The methods open link lines and barriers (光幕) in the
 * current map's 2D grid and 3D air space. They also switch between normal and fly play modes and
 * answer scene events. Barrier updates go through SetGuangMuState to set2dGuangMuData and
 * set3dGuangMuData, which keep each cell's first value in CurrentMapData's old-value dictionaries
 * so that hiding a barrier can restore it. The intervals start at -1, so InitRedDotIntervalTime
 * needs to run before anything copies them into mCheckRedDotTimer.
 */
using System;
using System.Collections.Generic;
using Server.Data;
using ZalbeRia;
using AldaRix.GameData;
using AldaRix.Grid;
using AldaRix.GameFramework;
using AldaRix.GameLogic;

using AldaRix.Network;
using AldaRix.FlyGame;
using AldaRix.SceneNav3D;

namespace AldaRix.GameCore
{
    public partial class GameScene
    {
        #region 成员变量

        /// <summary>
        /// Read through PlayMode. StartFlyGame and StartNormalGame use it as a guard, so calling
        /// either one again in the same mode does nothing.
        /// </summary>
        public GamePlayMode mGamePlayMode = GamePlayMode.Normal;
        /// <summary>
        /// Holds the grid arrays, barrier tables and old-value caches that InitLinkLine and the
        /// barrier methods below read and write. Most of those methods dereference it without a
        /// null check.
        /// </summary>
        public GMapData CurrentMapData = new GMapData();

        public bool LeaderTeleporting = false;
        public int LeaderTransportCount = 0;
        public bool LeaderTeleportJumping = false;
        public bool LeaderSkillMoving = false;
        public bool IsLeaderStartTraining = false;
        public bool LeaderLLIsTeleporting = false;
        public bool mEnableChangMap = false;
        public bool mStarted = false;
        public bool LeaderCanMove = true;

        public GamePlayMode PlayMode { get { return mGamePlayMode; } }
        public bool EnableChangMap { get { return mEnableChangMap; } set { mEnableChangMap = value; } }
        public bool Started { get { return mStarted; } }
        /// <summary>
        /// Wraps mDisableInput, which is not declared in this part of the class.
        /// </summary>
        public bool DisableInput { get { return mDisableInput; } set { mDisableInput = value; } }
        /// <summary>
        /// Returns the live dictionary and not a copy, so callers that change it change the scene's
        /// own NPC table.
        /// </summary>
        public Dictionary<int, MapNPCVO> MapNPCs { get { return mMapNPCs; } }
        /// <summary>
        /// Like MapNPCs, this hands out the mMapTeleports dictionary itself.
        /// </summary>
        public Dictionary<int, TeleportVO> MapTeleports { get { return mMapTeleports; } }

        public bool mDisableAutoUseGoldHint = false;
        public List<string> DisableAutoUseGoldHintFuncs = new List<string>();////用来标记自动弹出金币购买提示使用的功能模块（熔炼、强化，转生等），主要用于自动弹出金币购买关闭后，用来回调对应功能模块的逻辑

        /// <summary>
        /// These timers start null. OnBossAddOrDeletePKBuffEvent writes
        /// mCheckRedDotTimer.IntervalSeconds without a null check, so that timer must exist before
        /// that event arrives. SetCheckRedDotIntervalTime does check for null.
        /// </summary>
        public DispatcherTimer mPingTimer = null;
        public DispatcherTimer mTraceEnemyTimer = null;
        public DispatcherTimer mCheckRedDotTimer = null;

        public bool IsAutoCollect = false;

        public Point StartCollectPoint = Point.zero;
        public int NextCheckTime = 0;
        
        public int m_CollectRange = -1;
        public int m_SeekRange = -1;
        public int m_MaxCollectNum = -1;

        public float defaultLastYaw = 0.0f;
        public bool isDefaultCamera = true;
        
        public Action<float, float> OnDisplayUI = null;

        public int Index = 0;
        public bool lastSign = true;
        public bool xPrior = true;

        
        public bool UseMonsterRadius = true;
        public int AutoUseUniqueSkill = -1;
        public int ExternalQueueSkillID = -1;
        //专业拾取时间
        public int mPickUpOverTime = 0;
        public List<GSprite> mAutoSeekBossSprites = new List<GSprite>();
        public DispatcherTimer mkuaTianTimer = null;

        #endregion

        #region 自动拾取

        //自动寻找可拾取Npc的列表
        public List<GSprite> mAutoSeekCallMonsterAndPeople = new List<GSprite>();

        //自动寻找怪物的列表
        public List<GSprite> mAutoSeekMonsters = new List<GSprite>();

        //自动寻找的目标列表
        public List<GSprite> mAutoSeekTargetSprites = new List<GSprite>();
        #endregion

		#region 自动打怪

        ///是否完成
        public bool isEndAutoFight = false;
        ///打断标志，标识正在结束自动战斗
        public bool mCancellingAutoFight = false;
        ///自动战斗结束的异步通知
        public Action mAutoFightEndEvent = null;

        public bool isWaitingMagicActionToCancelAutoFight = false;

         public int LastCheckAutoFindEnemy = 0;
        public bool ContinueAutoFindEnemy = false;
        public Point EnemyPoint = Point.zero;
	    public int LastCheckTime = 0;
	    public long LastNoEnemyTime = 0;
	    public int WaittingTime = 0;
	    public int NextRecheckAreaFight = 0;
	
        public MonsterSprite mPetSprite = null;


        #endregion

        #region 拾取

        public Dictionary<int, List<GGoodsPack>> PreparePickUpGoodsPacks = new Dictionary<int, List<GGoodsPack>>();
        public List<GGoodsPack> CanPickUpGoodsPacks = new List<GGoodsPack>();

        #endregion

        #region 寻路

        private int leaderX = 0;
        private int leaderY = 0;
        private long EndPickTime = 0;
        private long lastPickTime = 0;



        #endregion

        #region 地图传送

        //最后一次，传送阵特效所在的地图
        public int mLastMapTravelTime = 0;
        //传送龙
        public int TravelEffectCount = 0;
        public MapTravelDragonNew TravelDragon = new MapTravelDragonNew();

        #endregion

        #region 技能

        /// <summary>
        /// The numbers are only initial capacities, and both lists grow past them when more entries
        /// are added.
        /// </summary>
        public List<LeaderSkillActions> mActiveSkills = new List<LeaderSkillActions>(4);
        public List<LeaderSkillActions> mSkillActionsPool = new List<LeaderSkillActions>(8);
        
        //精灵id =>伤害信息
        public Dictionary<int, Server.Data.SpriteAttackResultData> mWaitingShowDamageInfoDataDic = new Dictionary<int, Server.Data.SpriteAttackResultData>();
        
        #endregion

        #region 其他玩家

        public bool mLeaderJustLoadedInNewScene = true;
        public int mLastTeleportKey = -1;
        public Point mLastCheckOtherRolePoint = Point.zero;

        public Dictionary<long, int> mLeaderRivalList = new Dictionary<long, int>();
        public List<long> tempRemoveList = new List<long>();
        #endregion

        #region 异步加载qiyi怪物

        public List<BurstMonsterItem> mMonsterLoadingList = new List<BurstMonsterItem>();
        //加载中的怪物
        public long CallMonsterID = 0; //正在异步加载的召唤怪物
        #endregion

        #region 寻路相关

        public List<int> abPath = new List<int>();

        #endregion

        #region 异步加载其他玩家

        public List<OtherRoleItem> mOtherRoleLoadingList = new List<OtherRoleItem>();
        /// <summary>
        /// The capacity of 32 is a starting size, not a limit.
        /// </summary>
        public List<OtherRoleSprite> mDeleteList = new List<OtherRoleSprite>(32);

        #endregion

        #region 飞行相关

        //飞行状态下，服务器正常情况下每5秒过来一次
        public int mNextSyncFlyStateTime = 0;
        //用于检测没有任何操作时，发送方向包
        public int mNextFlyDirStateTime = 0;
        public Vector3Int mLastSyncVelocity = Vector3Int.zero;

        //lerp飞行角度了
        public Quaternion mCameraRotation = Quaternion.identity;

        #endregion

        #region 游标移动相关

        public bool isDefaultMoving = false;    //是否正在原地假三维移动
        public bool isDefaultClamp = false;     //假三维摄像机建议2d夹紧

        //可能会从跳板 or 魔晶过来，故保存上一次的方向，从而保证不断
        public Vector2 mLastJoyDir = Vector2.zero;
        
        public Vector2 mLastStraightMoveInputDir = Vector2.zero;
        public Vector2 mCurStraightMoveDir = Vector2.zero;
        //坐标，用于判断位置相同否
        public Point mLastSyncStraightMoveDest = new Point();        
        public Point mWaitToSyncStraightMoveDest = new Point();
        public long mNextSyncStraightMoveTime = 0;
        public int mLastFlyDir = -1;
        public bool mClick = false;
        public bool mPressed = false;

        public int mNextHintCantInWaterTime = 0;  // 下次提示不能在水中飞行的时间

        #endregion
        #region 是不是暂停了寻路
        public bool mIsPauseAutoFindRoad = false;
        public bool mPauseAutoFindRoadIsFromTask = false;
        #endregion


        #region 锁定目标

        //反击列表
        public List<long> StrikeBackEnemyList = new List<long>();
        //记录被反击的敌人ID
        public long StrikeBackEnemyDirectId = 0;

        //自动选择的目标精灵ID
        public long mAutoTargetSpriteID = 0;
        //手动选择的目标精灵收到
        public long mManualSelectedSpriteID = 0;

        public GSprite mEnemyTarget = null;

        //选中NPC的扩展表ID
        public int mLastSelectNpcExtenionID = 0;
        //选择NPC的精灵ID
        public long mSelectNpcSpriteID = 0;

        //搜寻到的精灵列表
        public List<GSprite> mTempSeekList = new List<GSprite>();

        //杀怪类FlyGame中，被选中的目标列表
        public List<FlyGameMonster> SelectedFlyMonsterList = new List<FlyGameMonster>();
        //被锁定的飞行怪
        public FlyGameMonster LockedFlyMonster = null;

        #endregion


        #region 强制安全区

        //点击匹配选择半径
        public int m_selectRadius = -1;
        public int m_selectOtherRadius = -1;
        public long MoWangRoleID = 0; ///召唤世界Boss的魔王ID

        public int LastSeletTime = 0;
        public Dictionary<uint, Point> mCachedTelePoints = new Dictionary<uint, Point>();

        #endregion



        #region 飞行游戏

       

        #endregion


        #region 传送

        //传送点映射
        public Dictionary<int, uint> mTeleportConnection = new Dictionary<int, uint>();

        //传送点列表
        public Dictionary<int, TeleportVO> mMapTeleports = new Dictionary<int, TeleportVO>();


        #endregion

        #region NPC相关

        public Dictionary<int, MapNPCVO> mMapNPCs = new Dictionary<int, MapNPCVO>();

        #endregion

        #region 拍照模式

        public bool mIsInPhotoViewMode = false;
        public bool mIsOtherRoleVisible = true;
        public bool mIsLeaderVisible = true;
        public bool mIsNPCSpriteVisible = true;
        public bool mIsMonsterSpriteVisible = true;
        public bool mIsPetSpriteVisible = true;
        public bool mIsAllNameVisible = true;
        public bool mIsNpcNameVisible = true;
        public bool mIsOtherNameVisible = true;
        public bool mIsGTeleportVisible = true;
        public bool mIsInScreenShotOtherVisible = false;

        /// <summary>
        /// Each visibility setter first stores the flag and then walks every sprite in
        /// ObjectsManager, showing or hiding the ones that match. Sprites created after the setter
        /// runs are not touched here, and the getter only returns the stored flag.
        /// </summary>
        public bool IsOtherRoleVisible
        {
            get { return mIsOtherRoleVisible; }
            set
            {
                mIsOtherRoleVisible = value;
                SetSpritesVisible(sp => sp is OtherRoleSprite, value);
            }
        }

        public bool IsLeaderVisible
        {
            get { return mIsLeaderVisible; }
            set
            {
                mIsLeaderVisible = value;
                // The match is by reference to Leader. SetSpritesVisible skips null sprites, so
                // when Leader is null nothing changes apart from the stored flag.
                SetSpritesVisible(sp => sp == Leader, value);
            }
        }

        public bool IsNPCSpriteVisible
        {
            get { return mIsNPCSpriteVisible; }
            set
            {
                mIsNPCSpriteVisible = value;
                SetSpritesVisible(sp => sp is NpcSprite, value);
            }
        }

        public bool IsMonsterSpriteVisible
        {
            get { return mIsMonsterSpriteVisible; }
            set
            {
                mIsMonsterSpriteVisible = value;
                SetSpritesVisible(sp => sp is MonsterSprite, value);
            }
        }

        public bool IsPetSpriteVisible
        {
            get { return mIsPetSpriteVisible; }
            set
            {
                mIsPetSpriteVisible = value;
                SetSpritesVisible(sp => sp is PetSprite, value);
            }
        }

        /// <summary>
        /// While set, other roles follow the photo filters (team, guild, friends) instead of the
        /// visible-count cap.
        /// </summary>
        public bool IsInScreenShotOtherVisible
        {
            get { return mIsInScreenShotOtherVisible; }
            set
            {
                mIsInScreenShotOtherVisible = value;
                // Turning the flag off only stores it. No role is refreshed here, so each role
                // keeps the visibility that Private_SetOtherRoleVisibleInPhoto last gave it.
                if (!value)
                    return;
                // Turning the flag on re-applies the photo rule to every OtherRoleSprite currently
                // in ObjectsManager. Other sprite types fail the as-cast and are passed over.
                var iter = ObjectsManager.GetSpriteEnumerator();
                while (iter.MoveNext())
                {
                    OtherRoleSprite role = iter.Current.Value as OtherRoleSprite;
                    if (role != null)
                        Private_SetOtherRoleVisibleInPhoto(role);
                }
            }
        }

        public bool IsGTeleportVisible
        {
            get { return mIsGTeleportVisible; }
            // Unlike the other switches, this setter only stores the flag and updates no sprite.
            set { mIsGTeleportVisible = value; }
        }

        public bool IsAllNameVisible
        {
            get { return mIsAllNameVisible; }
            set
            {
                mIsAllNameVisible = value;
                // Every name switch calls RefreshHeadInfos, which recomputes from all three name
                // flags, so the order in which they are set does not change the result.
                RefreshHeadInfos();
            }
        }

        public bool IsNpcNameVisible
        {
            get { return mIsNpcNameVisible; }
            set
            {
                mIsNpcNameVisible = value;
                RefreshHeadInfos();
            }
        }

        public bool IsOtherNameVisible
        {
            get { return mIsOtherNameVisible; }
            set
            {
                mIsOtherNameVisible = value;
                RefreshHeadInfos();
            }
        }

        /// <summary>
        /// Goes through the enumerator's values. Null entries are skipped before match is called,
        /// so predicates such as the type tests above never receive null.
        /// </summary>
        private void SetSpritesVisible(Func<GSprite, bool> match, bool visible)
        {
            var iter = ObjectsManager.GetSpriteEnumerator();
            while (iter.MoveNext())
            {
                GSprite sprite = iter.Current.Value;
                if (sprite == null || !match(sprite))
                    continue;
                if (visible)
                    sprite.ShowObject();
                else
                    sprite.HideObject();
            }
        }

        /// <summary>
        /// Names show only while all names are on, and for NPCs and other roles only while their
        /// own switch is on too.
        /// </summary>
        private void RefreshHeadInfos()
        {
            var iter = ObjectsManager.GetSpriteEnumerator();
            while (iter.MoveNext())
            {
                GSprite sprite = iter.Current.Value;
                if (sprite == null)
                    continue;
                // For example, with all names on and NPC names off, NPCs hide their head info
                // while monsters and other roles show it. With all names off, every sprite hides
                // it whatever the other two flags say.
                bool visible = mIsAllNameVisible;
                if (sprite is NpcSprite)
                    visible = visible && mIsNpcNameVisible;
                else if (sprite is OtherRoleSprite)
                    visible = visible && mIsOtherNameVisible;
                // Head infos are addressed by the sprite's RoleID, not by the sprite object.
                SpriteHeadInfoManager.ShowHeadInfo(sprite.RoleID, visible);
            }
        }

        #endregion

        #region 红点刷新间隔

        public float NormalMapInterval = -1f;
        public float SpecialMapInterval = -1f;

        #endregion

        #region 安全区值

        public bool FirstJugeSafeRegion = true;
        public bool InitLimitValue = false;
        public string LimitSafeValueKey = "";

        #endregion

        #region 玩家在线情况上报时间
        public int reportTimeStamp = 0;
        #endregion

        #region 飞行相关

        //服务器是否同意起飞
        public ExtActionTypes mFlyExtAction = ExtActionTypes.EXTACTION_NONE;

        #endregion

        #region 寻路
        /// <summary>
        /// A* set up with a Manhattan heuristic scaled by 2, diagonal steps allowed and closed
        /// nodes allowed to reopen. Punishment is switched off, and no punish data is given.
        /// </summary>
        public PathFinderFast pathFinderFast = new PathFinderFast()
        {
            Formula = HeuristicFormula.Manhattan,
            Diagonals = true,
            HeuristicEstimate = 2,
            ReopenCloseNodes = true,
            Punish = null,
            EnablePunish = false
        };
        public AStart3DPathFinder mPathFinder3DAStar = new AStart3DPathFinder();
        #endregion

        #region 坐骑事件
        //副本加速配置数据
        public List<int[]> mTaskAddSpeedDistance = null;
        #endregion

        #region API

        /// <summary>
        /// Reads the map's Link elements and opens a path along each one in MapGrids. Both ends are
        /// converted from centimetres to grid cells, and the segment between them is sampled,
        /// clearing bit 0 of every cell it touches. A missing settings file or an empty Link list
        /// leaves the grid unchanged.
        /// </summary>
        public void InitLinkLine()
        {
            string link = Server.Tools.StringUtil.substitute("link.xml");
            Mellalia.Xml.XElement xMapSettings = XmlManager.GetGameMapSettingsXml(MapCode, link);

            if (xMapSettings == null)
            {
                return;
            }
        
            List<Mellalia.Xml.XElement> xList = XmlManager.GetXElementList(xMapSettings, "Link");      
            if (xList == null || xList.Count == 0)
            {
                return;
            }           
            
            foreach (var elem in xList)
            {
                int toExAttr = XmlManager.GetXElementAttributeInt(elem, "ToX");
                int toEyAttr = XmlManager.GetXElementAttributeInt(elem, "ToY");

                // A link is skipped only when both ToX and ToY are negative. A link with just one
                // negative coordinate is still processed.
                if (toExAttr < 0 && toEyAttr < 0)
                {
                    continue;
                }

                Point ToPoint = CurrentMapData.CentiMeter2Grid(toExAttr, toEyAttr);
                Point SelfPoint = CurrentMapData.CentiMeter2Grid(XmlManager.GetXElementAttributeInt(elem, "X"),XmlManager.GetXElementAttributeInt(elem, "Y"));
                
                // The +1 keeps the divisor above zero when both ends are the same cell. For
                // example, if the distance is 3.0 this gives 4, and ii runs 0, 0.5, …, 4, which is
                // 9 samples with t going from 0 to 1 in steps of 0.125. Many of these samples
                // truncate to the same cell.
                int voxelTwoPointsNum = (int) MovingUtils.GetTwoPointDistance(ToPoint, SelfPoint) + 1;
                float ii;
                for (ii = 0; ii <= voxelTwoPointsNum; ii += 0.5f)
                {
                    // The walk runs from ToPoint toward SelfPoint. The int cast truncates, so a
                    // lerped 7.9 becomes cell 7.
                    int _x = (int) ZalbeRia.Mathf.Lerp(ToPoint.X, SelfPoint.X, ii/voxelTwoPointsNum);
                    int _y = (int) ZalbeRia.Mathf.Lerp(ToPoint.Y, SelfPoint.Y, (float)ii/voxelTwoPointsNum);
                    
                    // Row-major index. For example, x 5 and y 2 on a grid 100 cells wide give key
                    // 205.
                    int key = _x + _y*CurrentMapData.GridSizeXNum;

                    // The keys checked here are guarded by both bounds of MapGrids.
                    if (key >= 0 && CurrentMapData.MapGrids.Length > key && (CurrentMapData.MapGrids[key] & 0x1) > 0)
                    {
                        // The mask keeps every bit except bit 0, so other flags stored in the cell
                        // are left as they were.
                        CurrentMapData.MapGrids[key] &= 0xFE;
                    }
                    
                    // The four moves that follow visit (x+1,y), (x+1,y+1), (x,y+1) and finally
                    // (x,y) again. Each sample therefore covers the 2×2 block whose lowest corner
                    // is the sampled cell, which widens the opened line to two cells.
                    _x = _x + 1;
                    _y = _y;
                    key = _x + _y*CurrentMapData.GridSizeXNum;
                    if (key >= 0 && CurrentMapData.MapGrids.Length > key && (CurrentMapData.MapGrids[key] & 0x1) > 0)
                    {
                        CurrentMapData.MapGrids[key] &= 0xFE;
                    }
                    
                    _x = _x;
                    _y = _y + 1;
                    key = _x + _y*CurrentMapData.GridSizeXNum;
                    if (key >= 0 && CurrentMapData.MapGrids.Length > key && (CurrentMapData.MapGrids[key] & 0x1) > 0)
                    {
                        CurrentMapData.MapGrids[key] &= 0xFE;
                    }
                    
                    _x = _x - 1;
                    _y = _y;
                    key = _x + _y*CurrentMapData.GridSizeXNum;
                    if (key >= 0 && CurrentMapData.MapGrids.Length > key && (CurrentMapData.MapGrids[key] & 0x1) > 0)
                    {
                        CurrentMapData.MapGrids[key] &= 0xFE;
                    }
                    
                    _x = _x;
                    _y = _y - 1;
                    key = _x + _y*CurrentMapData.GridSizeXNum;
                    if (key >= 0 && CurrentMapData.MapGrids.Length > key && (CurrentMapData.MapGrids[key] & 0x1) > 0)
                    {
                        CurrentMapData.MapGrids[key] &= 0xFE;
                    }
                }
            }
        }

        /// <summary>
        /// Re-applies each barrier's stored Show through SetGuangMuState with guangMu3dIsSet left
        /// false. Only the 2D grid and the barrier objects are refreshed, and the 3D air space is
        /// not.
        /// </summary>
        public void UpdateAllGuangMuState()
        {
            if (null == CurrentMapData||null == CurrentMapData.GuangMuDict)
                return;
            
            var guangMuEnumerator = CurrentMapData.GuangMuDict.GetEnumerator();
            while (guangMuEnumerator.MoveNext())
            {
                var guangMuItem = guangMuEnumerator.Current.Value;
                SetGuangMuState(guangMuItem, guangMuItem.Show);
            }
        }

        //根据服务器停障变化（-1：之前无停障 0：关闭停障 1：开启停障）

        public void SetGuangMuStateByServer(int id, int show, bool force = false, int mapCode = -1)
        {
            // The default of -1 skips the map check. Any non-negative code that differs from the
            // role's current map drops the update, and roleData is only read in that case.
            if (mapCode >= 0 && mapCode != Global.Data.roleData.MapCode)
            {
                return;
            }

            // An unknown id is ignored. A value equal to the stored Show is also ignored unless
            // force is set. For example, stored 1 and server 1 do nothing, while the same call
            // with force re-runs SetGuangMuState.
            GGuangMuData guangMuData = null;
            if (CurrentMapData.GuangMuDict.TryGetValue(id, out guangMuData))
            {
                if (force || show != guangMuData.Show)
                {
                    SetGuangMuState(guangMuData, show);
                }
            }
        }

        /// <summary>
        /// 设置光幕阻挡
        /// </summary>
        /// <param name="guangMuData"></param>
        /// <param name="show"></param>
        public void SetGuangMuState(GGuangMuData guangMuData, int show, bool guangMu3dIsSet = false)
        {
            // A null barrier returns before any state, grid or object is changed.
            if (null == guangMuData)
                return;

            // A barrier that belongs to a side is opened for roles on that side. For example, with
            // barrier side 2, role side 2 and server show 1, show becomes 0, the grid is restored
            // and the object is hidden. For a role on side 1 it stays 1.
            if (show > 0 && guangMuData.WhichSide > 0 && Global.Data.roleData != null && Global.Data.roleData.BattleWhichSide > 0
                && Global.Data.roleData.BattleWhichSide == guangMuData.WhichSide)
            {
                show = 0;
            }
            
            // The effective value is stored, after the side rule has been applied. Later
            // comparisons in SetGuangMuStateByServer and UpdateGuangMuStateByTLSLTheme therefore
            // see the forced 0, not the value the server sent.
            guangMuData.Show = show;            
            set2dGuangMuData(guangMuData, show);
            
            // The 3D air space changes only when the caller asks for it. The default call touches
            // just the 2D grid and the object.
            if (guangMu3dIsSet == true)
            {
                set3dGuangMuData(guangMuData, show);
            }

            // A barrier with no registered object, or an object that fails its own truth test,
            // skips only the visual step. The grid change above has already been made.
            GameObject objGuangMu = null;
            if (CurrentMapData.GuangMuObjDic.TryGetValue(guangMuData.ID, out objGuangMu))
            {
                if (objGuangMu)
                    objGuangMu.SetActive(show != 0);
            }
        }




        /// <summary>
        /// Works out a new Show for each barrier in the TaiLaShiLian theme. Only the chosen
        /// barriers on the role's own side in that mode and map get a value from the stone count.
        /// Every other barrier keeps its Show, matches it and is skipped. Unlike SetGuangMuState,
        /// it does not apply the side rule and does not touch the 3D air space.
        /// </summary>
        public void UpdateGuangMuStateByTLSLTheme()
        {
            if (null == CurrentMapData || null == CurrentMapData.GuangMuDict)
                return;

            bool isTaiLaShiLianPVPMap = MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.TaiLaShiLian
                && Global.Data.roleData != null && Global.Data.roleData.MapCode == 5101;
            var guangMuEnumerator = CurrentMapData.GuangMuDict.GetEnumerator();

            while (guangMuEnumerator.MoveNext())
            {
                var cfgGuangMuItem = guangMuEnumerator.Current.Value;

                if (cfgGuangMuItem == null)
                    return;

                int newShow = cfgGuangMuItem.Show;
                if (isTaiLaShiLianPVPMap && cfgGuangMuItem.WhichSide > 0
                    && Global.Data.roleData.BattleWhichSide == cfgGuangMuItem.WhichSide
                    && (cfgGuangMuItem.ID == LOGIC_TICK_CHECK_MILL || cfgGuangMuItem.ID == 200))
                {
                    // Both counts come back as objects from the hotfix module and are unboxed to
                    // int. For example, stone count 5 with limit 3 gives show 1, while 3 with
                    // limit 3 gives 0 because the test is strictly greater.
                    int mystoneNum = (int)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.HotfixTaiLaShiLianModule", "GetStoneNum");
                    int Passlimit = (int)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.HotfixTaiLaShiLianModule", "GetPassStoneLimit");
                    newShow = mystoneNum > Passlimit ? 1 : 0;

                }

                // Skipping unchanged barriers avoids rewriting the grid and saving old values
                // again.
                if (cfgGuangMuItem.Show == newShow)
                    continue;

                cfgGuangMuItem.Show = newShow;

                // Goes through the global GameInstance scene rather than this instance, and writes
                // the 2D grid with the new value.
                GameFramework.GameInstance.Game.GameScene.set2dGuangMuData(cfgGuangMuItem, newShow);
                GameObject objGuangMu = null;
                if (CurrentMapData.GuangMuObjDic.TryGetValue(cfgGuangMuItem.ID, out objGuangMu))
                {
                    if (objGuangMu)
                        objGuangMu.SetActive(newShow != 0);
                }
            }

        }



        /// <summary>
        /// Samples the segment between ZuDangs[0] and ZuDangs[1] the same way InitLinkLine does. A
        /// show above 0 saves each touched cell's first value and clears its bit 0. A show of 0 or
        /// less puts back any saved value. Each sample touches (x,y), (x+1,y) and (x+1,y+1).
        /// </summary>
        public void set2dGuangMuData(GGuangMuData guangMuData, int show)
        {
            if (null == guangMuData.ZuDangs || guangMuData.ZuDangs.Length < 2)
                return;

            int voxelTwoPointsNum = (int)MovingUtils.GetTwoPointDistance(guangMuData.ZuDangs[0], guangMuData.ZuDangs[1]) + 1;

            float ii = 0;
            for (; ii <= voxelTwoPointsNum; ii += 0.5f)
            {
                int _x = (int)ZalbeRia.Mathf.Lerp(guangMuData.ZuDangs[0].X, guangMuData.ZuDangs[1].X, ii / voxelTwoPointsNum);
                int _y = (int)ZalbeRia.Mathf.Lerp(guangMuData.ZuDangs[0].Y, guangMuData.ZuDangs[1].Y, ii / voxelTwoPointsNum);

                // When this centre key is out of range, the continue below also skips the two
                // neighbour cells for this sample.
                int key = _x + _y * CurrentMapData.GridSizeXNum;
                // The first cell of each sample is skipped when it is out of range.
                if (key < 0 || key >= CurrentMapData.MapGrids.Length)
                    continue;

                if (show > 0)
                {
                    // The value is saved before it is cleared, and SaveGuangMuOldData keeps only
                    // the first value per key. For example, a cell holding 3 is saved as 3 and
                    // becomes 2. Showing the barrier again leaves the saved value at 3.
                    SaveGuangMuOldData(key, CurrentMapData.MapGrids[key]);
                    CurrentMapData.MapGrids[key] &= 0xFE;
                }
                else
                {
                    // -1 means the cell was never saved, and such a cell is left as it is. Saved
                    // entries are never removed here, so every later hide restores the first value
                    // that was recorded.
                    int v = GetGuangMuOldData(key);
                    if (v >= 0)
                    {
                        CurrentMapData.MapGrids[key] = (byte)v;
                    }
                }

                _x = _x + 1;
                _y = _y;
                key = _x + _y * CurrentMapData.GridSizeXNum;
                // Because the range test sits in both branches, an out-of-range neighbour is
                // neither saved, cleared nor restored.
                if (key >= 0 && key < CurrentMapData.MapGrids.Length && show > 0)
                {
                    SaveGuangMuOldData(key, CurrentMapData.MapGrids[key]);
                    CurrentMapData.MapGrids[key] &= 0xFE;
                }
                else if (key >= 0 && key < CurrentMapData.MapGrids.Length)
                {
                    int v = GetGuangMuOldData(key);
                    if (v >= 0)
                    {
                        CurrentMapData.MapGrids[key] = (byte)v;
                    }
                }

                _x = _x;
                _y = _y + 1;
                key = _x + _y * CurrentMapData.GridSizeXNum;
                if (key >= 0 && key < CurrentMapData.MapGrids.Length && show > 0)
                {
                    SaveGuangMuOldData(key, CurrentMapData.MapGrids[key]);
                    CurrentMapData.MapGrids[key] &= 0xFE;
                }
                else if (key >= 0 && key < CurrentMapData.MapGrids.Length)
                {
                    int v = GetGuangMuOldData(key);
                    if (v >= 0)
                    {
                        CurrentMapData.MapGrids[key] = (byte)v;
                    }
                }
            }
        }

        /// <summary>
        /// Does the same sampling for the 3D air space. A show above 0 saves each cell's first
        /// value and then turns it into an air wall. Otherwise saved values go back through
        /// SetAirOBS. An out-of-range centre is logged, and the whole sample is skipped.
        /// </summary>
        public void set3dGuangMuData(GGuangMuData guangMuData, int show)
        {
            if (null == guangMuData.ZuDangs || guangMuData.ZuDangs.Length < 2)
                return;

            int voxelTwoPointsNum = (int)MovingUtils.GetTwoPointDistance(guangMuData.ZuDangs[0], guangMuData.ZuDangs[1]) + 1;

            float ii = 0;
            for (; ii <= voxelTwoPointsNum; ii += 0.5f)
            {
                int _x = (int)ZalbeRia.Mathf.Lerp(guangMuData.ZuDangs[0].X, guangMuData.ZuDangs[1].X, ii / voxelTwoPointsNum);
                int _y = (int)ZalbeRia.Mathf.Lerp(guangMuData.ZuDangs[0].Y, guangMuData.ZuDangs[1].Y, ii / voxelTwoPointsNum);

                // The index is row-major on the air map's own width, XTitleCount. That width can
                // differ from the 2D GridSizeXNum.
                int key = _y * CurrentMapData.AirSpaceMap.XTitleCount + _x;
                if (key < 0 || key >= CurrentMapData.AirSpaceMap.GetAirOBSLength())
                {
                    ZalbeRia.Debug.LogError("3dMapGridsKEY invalid : " + guangMuData.ZuDangs[0].X + " | " + guangMuData.ZuDangs[1].X + " | " + guangMuData.ZuDangs[0].Y + " | " + guangMuData.ZuDangs[1].Y);
                    continue;
                }

                if (show > 0)
                {
                    // Saving before SetAirWall keeps the value the cell had before any barrier, as
                    // in the 2D version.
                    SaveGuangMuOld3dData(key, CurrentMapData.AirSpaceMap.GetAirOBS(key));
                    CurrentMapData.AirSpaceMap.SetAirWall(key);
                }
                else
                {
                    // GetGuangMuOld3dData returns 0 for a key that was never saved. In that case
                    // the cell is left as it is.
                    byte v = GetGuangMuOld3dData(key);
                    if (CurrentMapData.GuangMuOld3dGrids.ContainsKey(key))
                    {
                        CurrentMapData.AirSpaceMap.SetAirOBS(key, v);
                    }
                }

                // These are the same two neighbours as in 2D, (x+1,y) and then (x+1,y+1). Unlike
                // the centre key, these keys are not range-checked before use.
                _x = _x + 1;
                _y = _y;
                key = _y * CurrentMapData.AirSpaceMap.XTitleCount + _x;
                if (show > 0)
                {
                    SaveGuangMuOld3dData(key, CurrentMapData.AirSpaceMap.GetAirOBS(key));
                    CurrentMapData.AirSpaceMap.SetAirWall(key);
                }
                else
                {
                    byte v = GetGuangMuOld3dData(key);
                    if (CurrentMapData.GuangMuOld3dGrids.ContainsKey(key))
                    {
                        CurrentMapData.AirSpaceMap.SetAirOBS(key, v);
                    }
                }

                _x = _x;
                _y = _y + 1;
                key = _y * CurrentMapData.AirSpaceMap.XTitleCount + _x;
                if (show > 0)
                {
                    SaveGuangMuOld3dData(key, CurrentMapData.AirSpaceMap.GetAirOBS(key));
                    CurrentMapData.AirSpaceMap.SetAirWall(key);
                }
                else
                {
                    byte v = GetGuangMuOld3dData(key);
                    if (CurrentMapData.GuangMuOld3dGrids.ContainsKey(key))
                    {
                        CurrentMapData.AirSpaceMap.SetAirOBS(key, v);
                    }
                }
            }
        }

        /// <summary>
        /// The first value saved for a key wins, and nothing in these methods removes an entry.
        /// This is what lets repeated shows keep the original cell.
        /// </summary>
        public void SaveGuangMuOldData(int key, ushort v)
        {
            if (!CurrentMapData.GuangMuOldGrids.ContainsKey(key))
            {
                CurrentMapData.GuangMuOldGrids[key] = v;
            }
        }

        /// <summary>
        /// The -1 sentinel lets callers tell a missing key apart from a stored value of 0.
        /// </summary>
        public int GetGuangMuOldData(int key)
        {
            if (CurrentMapData.GuangMuOldGrids.ContainsKey(key))
            {
                return CurrentMapData.GuangMuOldGrids[key];
            }
            return -1;
        }

        public void SaveGuangMuOld3dData(int key, byte v)
        {
            if (!CurrentMapData.GuangMuOld3dGrids.ContainsKey(key))
            {
                CurrentMapData.GuangMuOld3dGrids[key] = v;
            }
        }

        /// <summary>
        /// There is no sentinel here, so a missing key and a stored 0 both return 0.
        /// </summary>
        public byte GetGuangMuOld3dData(int key)
        {
            if (CurrentMapData.GuangMuOld3dGrids.ContainsKey(key))
            {
                return CurrentMapData.GuangMuOld3dGrids[key];
            }
            return 0;
        }
        #endregion

        #region Fly Game

        /// <summary>
        /// The server stage is recorded on FlyGameScene before the switch, so it stays updated even
        /// for stages that start nothing. For FlyFight, InitTraceOffset is set before StartFlyGame
        /// so the fly game starts with it. KillMonster returns to normal mode.
        /// </summary>
        public void OnFuBenStageChanged(FubenStageData rsp)
        {
            TeamFightState ntf = (TeamFightState)rsp.Stage;
            FlyGameScene.Instance.CurrentTeamFightState = ntf;

            switch (ntf)
            {
                case TeamFightState.FlyFight:
                    FlyGameScene.Instance.InitTraceOffset = rsp.ExtPara;
                    StartFlyGame();
                    break;
                case TeamFightState.KillMonster:
                    StartNormalGame();
                    break;
            }
        }

        // 开始飞行游戏
        public void StartFlyGame(int mapCode = -1)
        {
            // Prevents FlyGameScene.StartGame from running twice while already in fly mode.
            if (mGamePlayMode == GamePlayMode.FlyGame)
                return;

            mGamePlayMode = GamePlayMode.FlyGame;

            // A mapCode of 0 or less falls back to the scene's current MapCode.
            FlyGameScene.Instance.StartGame(mapCode > 0 ? mapCode : MapCode);
        }

        //开始正常游戏
        public void StartNormalGame(bool IsReportStage = false)
        {
            // Only leaves fly mode once. FinishGame receives the report flag.
            if (mGamePlayMode == GamePlayMode.Normal)
                return;

            mGamePlayMode = GamePlayMode.Normal;
            FlyGameScene.Instance.FinishGame(IsReportStage);
        }

        //结束飞行游戏
        public void FinishFlyGame()
        {
            // Unlike StartNormalGame, this has no mode guard. It releases the fly-game resources
            // instead of calling FinishGame.
            mGamePlayMode = GamePlayMode.Normal;

            FlyGameScene.ReleaseGameResources();
        }

        #endregion

        public void CheckMapSequence()
        {
            // Runs only the first time a map with a positive sequence number is entered in this
            // session. The map is added to listMapCodesVisited after sending, so a second call on
            // the same map sends nothing.
            if (Global.Data != null && Global.Data.roleData != null && Global.Data.listMapCodesVisited != null && !Global.Data.listMapCodesVisited.Contains(Global.Data.roleData.MapCode) && SettingMapVOLogic.GetSequenceByCode(Global.Data.roleData.MapCode) > 0)
            {
                CSRecordMapCode csRecordMapCode = new CSRecordMapCode();
                csRecordMapCode.roleId = Global.Data.roleData.RoleID;
                csRecordMapCode.mapcode = Global.Data.roleData.MapCode;

                // The request is serialized and wrapped in a packet from the client's pool with
                // the record-mapcode command id, then sent. The window opens without waiting for a
                // reply.
                byte[] bytesData = Server.Tools.DataHelper.ObjectToBytes<CSRecordMapCode>(csRecordMapCode);
		        TCPOutPacket tcpOutPacket = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, bytesData, 0, bytesData.Length, (int)TCPGameServerCmds.CMD_SPR_RECORD_MAPCODE);
                GameInstance.Game.GameClient.SendData(tcpOutPacket);

                Global.Data.listMapCodesVisited.Add(Global.Data.roleData.MapCode);
                UIViewManager.Instance.OpenWindow(UIViewID.MapSequence, true);
            }
        }

        /// <summary>
        /// 通过事件进行场景切换
        /// </summary>
        public void OnChangeBarComplete(EventObject obj)
        {
                    // A paused auto path is resumed first, before the map-sequence check and the
                    // new road search.
                    if (mIsPauseAutoFindRoad)
                    {
                        ContinueAutoMoving(false);
                    }
            CheckMapSequence();
            SJHJHotfixGameInterface.GoFindRoad();

            /////把地图界面以外的界面层级调正常
            UIViewManager.Instance.ReverAllNoCloseViewZOrder();

            UIEventCenter.Instance.Execute((int)EventType.OpenEraUI);

            // Cleared last, so the map-change flag stays set while every handler above runs.
            GameInstance.LocalData.MapChangeIng = false;

        }

        #region 是否在线路中
        public void OnSwitchIsPlayingSequence(EventObject obj)
        {
            DefaultEventObject eventObjct = obj as DefaultEventObject;

            // Param[0] is cast to bool, so a non-bool first parameter throws an invalid cast.
            if (eventObjct != null && eventObjct.Param != null && eventObjct.Param.Length >= 0 && Leader != null)
            {
                // true pauses the dungeon guide arrow. false resumes it at the leader's current
                // position and, in the angle-city dungeon mode, rechecks the fly-game guide.
                if ((bool)eventObjct.Param[0])
                {
                    if (Leader != null) GuideArrawManager.Instance.NotifyFuBenGuidePauseCuzSequence();
                }
                else
                {
                    if (Leader != null && Leader.RootTrans != null) GuideArrawManager.Instance.NotifyFuBenGuideResumeCuzSequence(Leader.RootTrans.position);

                    if (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.MultipPlayerFuBenAngleCity)
                    {
                        FlyGameScene.Instance.CheckForFlyGameGuide();
                    }
                }
            }
        }

        public void OnForceGuideCloseContinueRunTaskEvent(EventObject obj)
        {
            // The flag is consumed: the last clicked task is resumed once, and the flag is then
            // reset so the next event does nothing.
            if (GameInstance.LocalData.ForceGuideIsRunFinish == true)
            {
                TaskModule.Instance.ContinueRunLastClickTask(true);
                GameInstance.LocalData.ForceGuideIsRunFinish = false;
            }
        }
        #endregion 是否在线路中

        public void OnBossAddOrDeletePKBuffEvent(EventObject obj)
        {
            DefaultEventObject eventObjct = obj as DefaultEventObject;
            if (eventObjct != null && eventObjct.Param != null && eventObjct.Param.Length != 0)
            {
                bool state = (bool)eventObjct.Param[0];
                // true switches quality to battle mode and slows red-dot checks to
                // SpecialMapInterval. false restores NormalMapInterval and normal quality.
                if (state)
                {
                    ZalbeRia.Debug.LogError("age100 OnBossAddOrDeletePKBuffEvent  ToBattleScene:true");
                    QualityManager.ToBattleScene(true);
                    mCheckRedDotTimer.IntervalSeconds = SpecialMapInterval;
                }
                else
                {
                    ZalbeRia.Debug.LogError("age100 OnBossAddOrDeletePKBuffEvent  ToBattleScene:false");
                    mCheckRedDotTimer.IntervalSeconds = NormalMapInterval;
                    bool isExcuteBattleScene = true;
                    //跨服-普通地图
                    if (Global.IsKuaFuNormalMap(-1))
                    {
                        var ret = (bool)Framework.Hotfix.HotfixManager.Instance.InvokeStatic("HotfixGame.GameFramework.HotfixGlobal", "GetIsDebugZhanQuParam1");
                        if (ret)
                        {
                            isExcuteBattleScene = false;
                        }
                    }

                    if (isExcuteBattleScene)
                    {
                        QualityManager.ToBattleScene(false);
                    }
                }
            }
        }


        /// <summary>
        /// Quick-use display comes first, then continuing quick use, and finally the dungeon follow
        /// check.
        /// </summary>
        public void OnReceivePlayGameMessageEvent(EventObject obj)
        {
            //显示玩家存活时的快捷使用
            QuickUseHotfixGameInterface.ShowAliveQuickUseData();

            //继续快捷使用物品
            QuickUseHotfixGameInterface.ContinueQuickUse();

            CheckFuBenFollowLogic();
        }
        public void OnPushTaskDataListEvent(EventObject obj)
        {
            InitPaiZhaoTaskSprite();
        }

        public void OnAddTaskEvent(EventObject obj)
        {
            DefaultEventObject eventObjct = obj as DefaultEventObject;

            if (eventObjct != null && eventObjct.Param != null && eventObjct.Param.Length != 0)
            {
                int taskId = (int)eventObjct.Param[0];
                // Only the task in Param[0] is set up here, while OnPushTaskDataListEvent rebuilds
                // the task sprites for the whole list.
                InitPaiZhaoTaskSprite(taskId);
            }
        }

        public void OnSDKAwakeUpCallbackEvent(EventObject obj)
        {
            ZalbeRia.Debug.LogError("Global.Data.PlayGame:" + Global.Data.PlayGame);
            // Privilege data is set up only while the game is being played, and the log line is
            // written either way.
            if (Global.Data.PlayGame)
            {
                SDKManagement.MSDKHub.Instance.InitTencentPrivilegeData();
            }
        }


        /// <summary>
        /// 作用：根据策划的配置来区分不同地图的刷新率
        /// </summary>
        public void InitRedDotIntervalTime()
        {
            NormalMapInterval = UnifiedConfig.SpecialPara.GetFloatData("NormalMapInterval");
            SpecialMapInterval = UnifiedConfig.SpecialPara.GetFloatData("SpecialMapInterval");
            // Missing or non-positive values fall back to defaults. For example, a configured 0
            // gives NormalMapInterval 3 and SpecialMapInterval 120.
            if (NormalMapInterval <= 0)
                NormalMapInterval = 3;
            if (SpecialMapInterval <= 0)
                SpecialMapInterval = 120;
        }

        public void SetCheckRedDotIntervalTime()
        {
            // With no timer nothing happens. Otherwise maps where red-dot checks run use the short
            // interval, and all other maps use the long one.
            if (mCheckRedDotTimer != null)
            {
                if (UtilityFunctions.IsExcuteRedDotCheck())
                {
                    mCheckRedDotTimer.IntervalSeconds = NormalMapInterval;
                }
                else
                {
                    mCheckRedDotTimer.IntervalSeconds = SpecialMapInterval;
                }
            }
        }
    }
}
