/*
 * Drives a scene's life: LoadScene reads the map and leader and then marks the scene started,
 * ExitScene tears the sprites down, and StartGamePlay and EndGamePlay create and release the
 * timers and UI event observers. LoadMapData builds the grid, connected-region marks, air map,
 * teleport areas and same-map teleport links from files under streaming assets and from map
 * configs. Update runs per-frame logic only while mStarted is true and a Leader exists. The rest
 * handle server-driven moves: NPC teleport requests, hit positions, knock-back movement and photo
 * task points.
 */
using System;
using AldaRix.GameData;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using AldaRix.Grid;
using AldaRix.SceneNav3D;
using ZalbeRia;

namespace AldaRix.GameCore
{
    public partial class GameScene
    {
        /// <summary>
        /// 确认进入任务副本（组队时由确认框回调）
        /// </summary>
        public class EnterTaskFuBenConfirm
        {
            public int taskId;

            public void OnConfirm(MessageBoxView messageBoxView)
            {
                // The box is closed before entering the instance. The world boss guide flags are
                // then cleared so the guide does not fire again after confirmation.
                messageBoxView.CloseWindow();
                GameInstance.Game.SpriteEnterTaskFuBen(taskId);
                GameInstance.LocalData.IsTriggerWorldBossTaskGuide = false;
                GameInstance.LocalData.OpenWorldBossSelectTaskId = 0;
            }
        }

        #region 场景生命周期

        public void LoadScene(int mapCode, int x, int y, int direction)
        {
            MapCode = mapCode;
            SettingMapVO mapVO = FlatBufferVO<SettingMapVO>.Instance.GetData(mapCode);
            // A map missing from SettingMapVO is treated as Normal mode.
            MapModeReadOnly = mapVO != null ? (MapGameMode)mapVO.MapType : MapGameMode.Normal;

            LoadMapData(mapCode);
            InitLinkLine();
            UpdateAllGuangMuState();

            EnableChangMap = true;
            RoleVisibleManager.Instance.InitConfigs();
            LoadLeader(x, y, direction);

            // Set last, so Update stays idle until map data and the leader have been loaded.
            mStarted = true;
        }

        /// <summary>
        /// 读取地图数据：MapConfigs/{mapCode}/ 下的 obs.data（二维格子）、air.data（空中高度）和 air.obs（空中障碍），以及传送点与NPC配置
        /// </summary>
        public void LoadMapData(int mapCode)
        {
            // Gives {streamingAssetsPath}/GameRes_HK/MapConfigs/{mapCode}/; the three data files
            // below are read from this folder.
            string dir = new System.Text.StringBuilder(Application.streamingAssetsPath)
                .Append("/GameRes_HK/MapConfigs/").Append(mapCode).Append("/").ToString();

            CurrentMapData = new GMapData();
            // obs.data: 宽、高（格子数，ushort），之后每格一个ushort，按行排列
            byte[] obs = AssetManager.LoadBinaryDataFromFile(dir + "obs.data");
            // At least the 4-byte header, width then height, must be present. Otherwise the grid
            // is left empty.
            if (obs != null && obs.Length >= 4)
            {
                CurrentMapData.GridSizeXNum = BitConverter.ToUInt16(obs, 0);
                CurrentMapData.GridSizeYNum = BitConverter.ToUInt16(obs, 2);
                CurrentMapData.MapGrids = new ushort[CurrentMapData.GridSizeXNum * CurrentMapData.GridSizeYNum];
                // BitConverter reads in the machine's byte order. The copy takes the smaller of
                // the payload and the grid size, so a short file leaves the remaining cells 0 and
                // extra bytes are ignored. For example, 100 × 80 cells need 16000 bytes after the
                // header.
                Buffer.BlockCopy(obs, 4, CurrentMapData.MapGrids, 0, Math.Min(obs.Length - 4, CurrentMapData.MapGrids.Length * 2));
            }
            else
            {
                CurrentMapData.MapGrids = new ushort[0];
            }
            CurrentMapData.MapWidth = CurrentMapData.GridSizeXNum * CurrentMapData.GridSizeX;
            CurrentMapData.MapHeight = CurrentMapData.GridSizeYNum * CurrentMapData.GridSizeY;
            // The region marks have exactly one entry per grid cell and must be built before the
            // teleport loop below reads them.
            CurrentMapData.ContinueRegionMarks = new ushort[CurrentMapData.MapGrids.Length];
            ContinueRegionBuilder.Build(CurrentMapData.MapGrids, CurrentMapData.ContinueRegionMarks, CurrentMapData.GridSizeXNum, CurrentMapData.GridSizeYNum);

            // The air map is always created, so it is non-null even when air.data and air.obs are
            // missing.
            CurrentMapData.AirSpaceMap = new MapData3D();
            byte[] air = AssetManager.LoadBinaryDataFromFile(dir + "air.data");
            if (air != null)
                CurrentMapData.AirSpaceMap.Parse(air);
            byte[] airOBS = AssetManager.LoadBinaryDataFromFile(dir + "air.obs");
            if (airOBS != null)
                CurrentMapData.AirSpaceMap.SetAirOBS(airOBS);

            MapConfigVO mapConfig = ConfigMap.GetMapConfig(mapCode);
            if (mapConfig != null)
                CurrentMapData.PKMode = mapConfig.PKMode;

            // A map with no NPC config gets an empty dictionary instead of null.
            mMapNPCs = ConfigMap.GetMapNPCConfigs(mapCode) ?? new System.Collections.Generic.Dictionary<int, MapNPCVO>();
            mMapTeleports = ConfigMap.GetMapTeleportConfigs(mapCode);
            // Both teleport caches are cleared so that entries from the previous map do not carry
            // over.
            mTeleportConnection.Clear();
            mCachedTelePoints.Clear();
            foreach (var kv in mMapTeleports)
            {
                TeleportVO vo = kv.Value;
                // 传送区：传送点半径内的格子记下传送点Key
                Point center = CurrentMapData.CentiMeter2Grid(vo.X, vo.Y);
                // The centimetre radius becomes a radius in cells by integer division. For
                // example, Radius 250 with GridSizeX 100 gives r = 2, which marks the 13 cells
                // with dx² + dy² ≤ 4. Cells off the map are skipped, and where areas overlap a
                // later teleport overwrites an earlier key.
                int r = vo.Radius / CurrentMapData.GridSizeX;
                for (int gy = center.Y - r; gy <= center.Y + r; gy++)
                {
                    for (int gx = center.X - r; gx <= center.X + r; gx++)
                    {
                        if (gx < 0 || gy < 0 || gx >= CurrentMapData.GridSizeXNum || gy >= CurrentMapData.GridSizeYNum)
                            continue;
                        if ((gx - center.X) * (gx - center.X) + (gy - center.Y) * (gy - center.Y) <= r * r)
                            CurrentMapData.TeleportAreas[gx + gy * CurrentMapData.GridSizeXNum] = kv.Key;
                    }
                }
                // 同图传送点连接两个连通区域
                if (vo.To == mapCode)
                {
                    Point to = CurrentMapData.CentiMeter2Grid(vo.ToX, vo.ToY);
                    int fromIndex = center.X + center.Y * CurrentMapData.GridSizeXNum;
                    int toIndex = to.X + to.Y * CurrentMapData.GridSizeXNum;
                    if (fromIndex >= 0 && fromIndex < CurrentMapData.ContinueRegionMarks.Length && toIndex >= 0 && toIndex < CurrentMapData.ContinueRegionMarks.Length)
                        mTeleportConnection[kv.Key] = ((uint)CurrentMapData.ContinueRegionMarks[fromIndex] << 16) + CurrentMapData.ContinueRegionMarks[toIndex];
                }
            }
        }

        public void ExitScene()
        {
            // These flags are cleared first, so Update and ServerHited ignore the scene from this
            // point on.
            EnableChangMap = false;
            mStarted = false;

            StopFollow();
            RemoveAllMercenary();
            mOtherRoleLoadingList.Clear();
            mMonsterLoadingList.Clear();
            mLeaderRivalList.Clear();
            mActiveSkills.Clear();
            ObjectsManager.Clear();
            Leader = null;
            mLeaderJustLoadedInNewScene = true;
        }

        public void StartGamePlay()
        {
            InitRedDotIntervalTime();

            // Each timer is created fresh here and released in EndGamePlay through DisposeTimer.
            // The two methods must be called as a pair.
            mPingTimer = new DispatcherTimer("PingTimer");
            mPingTimer.IntervalSeconds = 1;
            mPingTimer.Tick = PingTimeTick;
            mPingTimer.Start();

            mTraceEnemyTimer = new DispatcherTimer("TraceEnemyTimer");
            // LOGIC_TICK_CHECK_MILL is in milliseconds, and the timer takes seconds.
            mTraceEnemyTimer.IntervalSeconds = LOGIC_TICK_CHECK_MILL / 1000f;
            mTraceEnemyTimer.Tick = TraceEnemyTimer_Tick;
            mTraceEnemyTimer.Start();

            mCheckRedDotTimer = new DispatcherTimer("CheckRedDotTimer");
            mCheckRedDotTimer.IntervalSeconds = NormalMapInterval;
            mCheckRedDotTimer.Tick = CheckRedDot_Tick;
            mCheckRedDotTimer.Start();
            // Called after the timer starts, so it can replace the NormalMapInterval set just
            // above.
            SetCheckRedDotIntervalTime();

            calcKuaTianTime();
            mkuaTianTimer = new DispatcherTimer("KuaTianTimer");
            mkuaTianTimer.IntervalSeconds = 1;
            mkuaTianTimer.Tick = KuaTian_Tick;
            mkuaTianTimer.Start();

            // Every observer added here has a matching UnRegisterObserver in EndGamePlay. A new
            // handler must be added to both places, or it stays subscribed after gameplay ends.
            UIEventCenter.Instance.RegisterObserver(EventType.ChangeMap, OnChangeBarComplete);
            UIEventCenter.Instance.RegisterObserver(EventType.TeamStopFollowEvent, OnTeamStopFollowEvent);
            UIEventCenter.Instance.RegisterObserver(EventType.OnPlayerManualSwitchAutoFight, OnOnPlayerManualSwitchAutoFightEvent);
            UIEventCenter.Instance.RegisterObserver(EventType.RealJoyStickPressUp, OnRealJoyStickPressUp);
            UIEventCenter.Instance.RegisterObserver(EventType.ClickSkill, OnClickSkill);
            UIEventCenter.Instance.RegisterObserver(EventType.ClickFlyBtn, OnClickFlyBtn);
            UIEventCenter.Instance.RegisterObserver(EventType.ClickFlyUpBtn, OnClickFlyUpBtn);
            UIEventCenter.Instance.RegisterObserver(EventType.ClickFlyDownBtn, OnClickFlyDownBtn);
            UIEventCenter.Instance.RegisterObserver(EventType.PressedNormalAttack, OnPressedNormalAttack);
            UIEventCenter.Instance.RegisterObserver(EventType.ReleasedNormalAttack, OnReleasedNormalAttack);
            UIEventCenter.Instance.RegisterObserver(EventType.OnSwitchIsPlayingSequence, OnSwitchIsPlayingSequence);
            UIEventCenter.Instance.RegisterObserver(EventType.ForceGuideCloseContinueRunTaskEvent, OnForceGuideCloseContinueRunTaskEvent);
            UIEventCenter.Instance.RegisterObserver(EventType.BossAddOrDeletePKBuff, OnBossAddOrDeletePKBuffEvent);
            UIEventCenter.Instance.RegisterObserver(EventType.ReceivePlayGameMessageEvent, OnReceivePlayGameMessageEvent);
            UIEventCenter.Instance.RegisterObserver(EventType.ServerPushTaskDataList, OnPushTaskDataListEvent);
            UIEventCenter.Instance.RegisterObserver(EventType.AddTask, OnAddTaskEvent);
            UIEventCenter.Instance.RegisterObserver(EventType.SDKAwakeUpCallback, OnSDKAwakeUpCallbackEvent);
        }

        public void EndGamePlay()
        {
            DisposeTimer(ref mPingTimer);
            DisposeTimer(ref mTraceEnemyTimer);
            DisposeTimer(ref mCheckRedDotTimer);
            DisposeTimer(ref mkuaTianTimer);

            UIEventCenter.Instance.UnRegisterObserver(EventType.ChangeMap, OnChangeBarComplete);
            UIEventCenter.Instance.UnRegisterObserver(EventType.TeamStopFollowEvent, OnTeamStopFollowEvent);
            UIEventCenter.Instance.UnRegisterObserver(EventType.OnPlayerManualSwitchAutoFight, OnOnPlayerManualSwitchAutoFightEvent);
            UIEventCenter.Instance.UnRegisterObserver(EventType.RealJoyStickPressUp, OnRealJoyStickPressUp);
            UIEventCenter.Instance.UnRegisterObserver(EventType.ClickSkill, OnClickSkill);
            UIEventCenter.Instance.UnRegisterObserver(EventType.ClickFlyBtn, OnClickFlyBtn);
            UIEventCenter.Instance.UnRegisterObserver(EventType.ClickFlyUpBtn, OnClickFlyUpBtn);
            UIEventCenter.Instance.UnRegisterObserver(EventType.ClickFlyDownBtn, OnClickFlyDownBtn);
            UIEventCenter.Instance.UnRegisterObserver(EventType.PressedNormalAttack, OnPressedNormalAttack);
            UIEventCenter.Instance.UnRegisterObserver(EventType.ReleasedNormalAttack, OnReleasedNormalAttack);
            UIEventCenter.Instance.UnRegisterObserver(EventType.OnSwitchIsPlayingSequence, OnSwitchIsPlayingSequence);
            UIEventCenter.Instance.UnRegisterObserver(EventType.ForceGuideCloseContinueRunTaskEvent, OnForceGuideCloseContinueRunTaskEvent);
            UIEventCenter.Instance.UnRegisterObserver(EventType.BossAddOrDeletePKBuff, OnBossAddOrDeletePKBuffEvent);
            UIEventCenter.Instance.UnRegisterObserver(EventType.ReceivePlayGameMessageEvent, OnReceivePlayGameMessageEvent);
            UIEventCenter.Instance.UnRegisterObserver(EventType.ServerPushTaskDataList, OnPushTaskDataListEvent);
            UIEventCenter.Instance.UnRegisterObserver(EventType.AddTask, OnAddTaskEvent);
            UIEventCenter.Instance.UnRegisterObserver(EventType.SDKAwakeUpCallback, OnSDKAwakeUpCallbackEvent);
        }

        /// <summary>
        /// The timer is passed by ref so the caller's field becomes null. A null timer is skipped,
        /// so EndGamePlay is harmless when a timer was never created.
        /// </summary>
        private static void DisposeTimer(ref DispatcherTimer timer)
        {
            if (timer != null)
            {
                timer.Dispose();
                // Clearing Tick drops the delegate that refers back to the scene.
                timer.Tick = null;
                timer = null;
            }
        }

        /// <summary>
        /// 每帧由MainGame调用
        /// </summary>
        public void Update()
        {
            if (!mStarted || Leader == null)
                return;

            // The flag set by ManualRefreshCheckRoomDoor is consumed here, so the door check runs
            // at most once per request.
            if (isManualUpdateLogic)
            {
                isManualUpdateLogic = false;
                Leader.IsInDoorRegion = CurrentMapData.IsInDoorRegion(Leader.Coordinate, Leader.StandLayer);
            }

            AldaRix.FlyGame.FlyGameScene.Instance.UpdateGameLogic();
            UpdateLeaderDirection();
            Private_UpdateSelectedObject();
            Private_UpdateAutoTarget();
            UpdateLeaderSkills();
            UpdateLeaderRivalList();
            CreateRoleInLoadingList();
            Private_CreateMonsterInLoadingList();
            ObjectsManager.Update();

            // Other roles' effect visibility is refreshed only when requested and once
            // NextUpdateEffectTime has passed.
            if (NeedUpdateEffectVisibilities && Time.milliseconds > NextUpdateEffectTime)
                Private_UpdateOtherRoleEffectVisiblility();
            if (Time.milliseconds > NextUpdateShadowTime)
            {
                // The shadow count is recomputed at most once every 1000 ms.
                NextUpdateShadowTime = Time.milliseconds + 1000;
                Private_UpdateVisibleShadowCount();
            }
        }

        /// <summary>
        /// 下一帧重新检查主角是否在屋内区域
        /// </summary>
        public void ManualRefreshCheckRoomDoor()
        {
            // Has effect only while the scene is started and the leader exists, because Update
            // returns before reading the flag otherwise.
            isManualUpdateLogic = true;
        }

        #endregion

        /// <summary>
        /// NPC传送：请求服务器从fromNpcId传送到toNpcId，结束后前往endPoint并执行extAction
        /// </summary>
        public void TeleportNpcToNpc(int fromNpcId, int toNpcId, Point endPoint, ExtActionTypes extAction, bool cancelAutoFindRoad)
        {
            if (Leader == null)
                return;
            if (cancelAutoFindRoad)
                CancelAutoFindRoad(true);

            // The end point and action are stored in LocalData so they survive until the teleport
            // completes. The request itself carries the destination NPC's configured coordinates
            // on this map.
            GameInstance.LocalData.NpcTeleportTargetPos = endPoint;
            GameInstance.LocalData.NpcTeleportTargetExtAction = extAction;
            Point to = ConfigMap.GetNPCPointByID(MapCode, toNpcId);
            GameInstance.Game.Request_CMD_SPR_TELEPORTS_NPC(fromNpcId, toNpcId, to.X, to.Y, Leader.Direction);
        }

        /// <summary>
        /// 精灵在不移动情况下被击中：被击者停在服务器给出的位置，攻击者朝向被击者
        /// </summary>
        public void ServerHited(long roleID, long enemyID, int enemyX, int enemyY, int magicCode)
        {
            if (!EnableChangMap)
                return;

            GSprite enemy = ObjectsManager.FindSprite(enemyID);
            if (enemy == null || enemy.IsDeath)
                return;
            // A coordinate is applied only when both values are positive; zero or negative means
            // the hit target keeps its position.
            if (enemyX > 0 && enemyY > 0)
                enemy.Coordinate = new Point(enemyX, enemyY);

            GSprite attacker = ObjectsManager.FindSprite(roleID);
            // Only other attackers are turned to face the hit target, and the leader's facing is
            // left unchanged.
            if (attacker != null && attacker != Leader)
                ChangeDirection(attacker, enemy.Coordinate);
        }

        /// <summary>
        /// 击飞：在hitTime毫秒内把精灵直线推到目标点
        /// </summary>
        public void HitFlySprite(GSprite sprite, Point to, int hitTime)
        {
            // A hitTime of zero or less falls back to 0.2 s. The speed is distance divided by
            // duration: a distance of 300 over hitTime 500 gives 0.5 s and speed 600.
            float seconds = hitTime > 0 ? hitTime * 0.001f : 0.2f;
            sprite.StartMove2D(to, Point.Distance(sprite.Coordinate, to) / seconds, EMoveType.ForceMove);
        }

        /// <summary>
        /// 为本地图的拍照任务创建任务点；taskId小于等于0时在已接任务中查找
        /// </summary>
        public void InitPaiZhaoTaskSprite(int taskId = 0)
        {
            if (Global.Data.roleData == null || Global.Data.roleData.TaskDataList == null)
                return;
            for (int i = 0; i < Global.Data.roleData.TaskDataList.Count; i++)
            {
                int id = Global.Data.roleData.TaskDataList[i].TaskID;
                // A positive taskId matches only that task. Otherwise every accepted task is tried
                // in list order.
                if (taskId > 0 && id != taskId)
                    continue;
                TaskVO vo = FlatBufferVO<TaskVO>.Instance.GetData(id);
                // Only tasks with target type 94 whose first target map is the current map
                // qualify.
                if (vo == null || vo.TargetType1 != 94 || vo.TargetMapCode1 != MapCode)
                    continue;
                PaiZhaoTaskSprite sprite = new PaiZhaoTaskSprite(vo);
                // The sprite is registered before Start, and the method returns after the first
                // match, so it creates at most one sprite per call.
                ObjectsManager.Add(sprite);
                sprite.Start();
                return;
            }
        }
    }
}
