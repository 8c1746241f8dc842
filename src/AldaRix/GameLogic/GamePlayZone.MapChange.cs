/*
 * Handles server messages that move the local player between maps, keep the counterattack list
 * current, and update sprites' life, mana, movement, attacks and cooldowns. A map change message
 * is checked first: it must be for the local role and must not repeat the last accepted one, which
 * is kept in mLastReceiveMapChange. Accepted messages go to HandleMapChange, at once or after the
 * team entry effect ends. HandleMapChange updates role data and closes UI, then either switches in
 * place through ChangeMapWithoutLoading or shows a loading screen through ShowLoadingMap; both
 * paths end in OnMapConversionCompleted, which reloads the scene and camera. The other callbacks
 * read a payload and pass it to the scene or a manager, and some of them skip the fly game mode.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using AldaRix.Network;
using Server.Data;
using Server.Tools;
using ZalbeRia.MSDK;
using Debug = ZalbeRia.Debug;
namespace AldaRix.GameLogic
{
    public partial class GamePlayZone
    {
        /// <summary>
        /// Applies an incremental or full update to StrikeBackEnemyList, refreshes name colours of
        /// guarding sprites whose membership changed, and keeps StrikeBackEnemyDirectId and the
        /// current selections consistent with the new list.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SC_REFRESH_COUNTERATTACKLIST)]
        public void COUNTERATTACKLISTRespond(SocketConnectEventArgs e)
        {
            CounterAttackList data = DataHelper.BytesToObject<CounterAttackList>(e.bytesData, 0, e.bytesData.Length);
            if (null == data) return;
            // Membership of the manual and auto targets is captured before any change so it can be
            // compared afterwards; with no manual selection the id is 0.
            long ManualSelectId = mGameScene.ManualSelectedSprite == null ? 0 : mGameScene.ManualSelectedSprite.RoleID;
            bool contains0 = mGameScene.StrikeBackEnemyList.Contains(ManualSelectId);
            long AutoSelectId = mGameScene.AutoTargetSpriteID;
            bool contains1 = mGameScene.StrikeBackEnemyList.Contains(AutoSelectId);
            // When isInit is positive the list is cleared first, so the removals and additions
            // from the same message rebuild it from empty.
            if (data.isInit > 0)
            {
                mGameScene.StrikeBackEnemyList.Clear();
            }
            if (null != data.redRoleIDs && data.redRoleIDs.Count > 0)
            {
                for (int i = 0; i < data.redRoleIDs.Count; i++)
                {
                    // Remove returns false for ids that were not in the list, so only real
                    // removals refresh colours; if the removed id was the direct id, that id is
                    // reset to 0 so a later addition can take its place.
                    if (mGameScene.StrikeBackEnemyList.Remove(data.redRoleIDs[i]))
                    {
                        if (mGameScene.StrikeBackEnemyDirectId == data.redRoleIDs[i])
                            mGameScene.StrikeBackEnemyDirectId = 0;
                        // Only sprites that exist in the scene and are guarding get their own name
                        // colour and head info colour refreshed.
                        var sprite = ObjectsManager.FindSprite(data.redRoleIDs[i]) as RoleSpriteBase;
                        if (null != sprite && sprite.IsGuarding)
                        {
                            sprite.UpdateNameColor();
                            SpriteHeadInfoManager.UpdateNameColor(sprite.RoleID);
                        }
                    }
                }
            }
            if (null != data.addRoleIDs && data.addRoleIDs.Count > 0)
            {
                for (int i = 0; i < data.addRoleIDs.Count; i++)
                {
                    // The Contains check keeps the list free of duplicates, so an id repeated in
                    // addRoleIDs is added once; the direct id is taken from the first added id
                    // when none is set, e.g. direct id 0 and adds [5, 7] gives direct id 5.
                    if (!mGameScene.StrikeBackEnemyList.Contains(data.addRoleIDs[i]))
                    {
                        mGameScene.StrikeBackEnemyList.Add(data.addRoleIDs[i]);
                        if (!(mGameScene.StrikeBackEnemyDirectId > 0))
                            mGameScene.StrikeBackEnemyDirectId = data.addRoleIDs[i];
                        var sprite = ObjectsManager.FindSprite(data.addRoleIDs[i]) as RoleSpriteBase;
                        if (null != sprite && sprite.IsGuarding)
                        {
                            sprite.UpdateNameColor();
                            SpriteHeadInfoManager.UpdateNameColor(sprite.RoleID);
                        }
                    }
                }
            }
            bool contains0_Now = mGameScene.StrikeBackEnemyList.Contains(ManualSelectId);
            // When the manual target's membership flipped, e.g. role 9 was not listed before and
            // is now, the selection is cleared and found again so the selection is set anew for
            // the same sprite.
            if (ManualSelectId > 0 && contains0 != contains0_Now)
            {
                mGameScene.ManualSelectedSprite = null;
                mGameScene.ManualSelectedSprite = ObjectsManager.FindSprite(ManualSelectId);
            }
            bool contains1_Now = mGameScene.StrikeBackEnemyList.Contains(AutoSelectId);
            // The auto target is dropped only when it just left the list and IsOpposition no
            // longer counts it as hostile to the leader; a target that stays hostile is kept.
            if (contains1 && !contains1_Now && !Global.IsOpposition(mGameScene.Leader, mGameScene.AutoTargetSprite, false))
            {
                mGameScene.AutoTargetSprite = null;
            }
            // Only with StrikeBackTest set, this joins every listed enemy with " | ", using the
            // sprite's VSName or the raw id when no sprite is found.
            if (GameScene.StrikeBackTest && mGameScene.StrikeBackEnemyList.Count >= 0)
            {
                string id = "";
                for (int i = 0; i < mGameScene.StrikeBackEnemyList.Count; i++)
                {
                    if (!string.IsNullOrEmpty(id))
                        id += " | ";
                    var enemy = ObjectsManager.FindSprite(mGameScene.StrikeBackEnemyList[i]);
                    id += enemy == null ? mGameScene.StrikeBackEnemyList[i].ToString() : enemy.VSName;
                }
            }
        }
        /// <summary>
        /// Entry point for a map change result: for non-negative states it records the message and
        /// starts the transfer, and for negative states it clears the waiting flags and reacts to
        /// the specific state.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_MAPCHANGE)]
        public void MAPCHANGERespond(SocketConnectEventArgs e)
        {
            SCMapChange mapChangeData = new SCMapChange();
            mapChangeData.fromBytes(e.bytesData, 0, e.bytesData.Length);
            // Messages for any role other than the local one are ignored.
            if (Global.Data.RoleID != mapChangeData.RoleID)
                return;
            // A message matching the last accepted one in map code, instance, state and target X
            // and Y is dropped, so the same change is not handled twice; direction is not
            // compared.
            if (mLastReceiveMapChange.NewMapCode == mapChangeData.NewMapCode &&
                mLastReceiveMapChange.NewMapInstID == mapChangeData.NewMapInstID &&
                mLastReceiveMapChange.State == mapChangeData.State &&
                mLastReceiveMapChange.ToNewMapX == mapChangeData.ToNewMapX &&
                mLastReceiveMapChange.ToNewMapY == mapChangeData.ToNewMapY)
            {
                return;
            }
            int state = mapChangeData.State;
            // Only non-negative states are recorded, so a failure never blocks a later identical
            // success. For example, after an accepted change to map 1 at (10, 20) with state 0, a
            // second identical message is dropped.
            if (state >= 0)
            {
                mLastReceiveMapChange.NewMapCode = mapChangeData.NewMapCode;
                mLastReceiveMapChange.NewMapInstID = mapChangeData.NewMapInstID;
                mLastReceiveMapChange.State = mapChangeData.State;
                mLastReceiveMapChange.ToNewMapX = mapChangeData.ToNewMapX;
                mLastReceiveMapChange.ToNewMapY = mapChangeData.ToNewMapY;
            }
            if (state >= 0)
            {
                // MapChangeIng is set before the transfer starts, including when the transfer is
                // deferred to the effect end.
                GameInstance.LocalData.MapChangeIng = true;
                if (GameInstance.LocalData.IsNeedDealyLoading)
                {
                    // With a delayed load, the transfer starts only when the team entry effect
                    // next ends (the observer then removes itself), and the flag is reset so the
                    // next map change runs at once.
                    Action<EventObject> onEffectEnd = null;
                    onEffectEnd = (EventObject a) => { UIEventCenter.Instance.UnRegisterObserver(EventType.TeamEnterFuBenEffectPlayEnd, onEffectEnd); HandleMapChange(mapChangeData); };
                    UIEventCenter.Instance.RegisterObserver(EventType.TeamEnterFuBenEffectPlayEnd, onEffectEnd);
                    GameInstance.LocalData.IsNeedDealyLoading = false;
                }
                else
                {
                    HandleMapChange(mapChangeData);
                }
            }
            else
            {
                // Any negative state ends the pending change: the waiting flag, the teleport flag
                // and the input block are all cleared before state-specific handling.
                GameInstance.LocalData.WaitingForMapChange = false;
                GameScene.LeaderTeleporting = false;
                GameInstance.Game.GameScene.DisableInput = false;
                // Every negative state except -102 and -3000 cancels auto pathing and is logged as
                // a failed change.
                if (state != -102 && state != -3000)
                {
                    GameInstance.Game.GameScene.CancelAutoFindRoad(true);
                    Debug.LogError("ChangeMapFailed" + state);
                }
                if (-1000 == state)
                {
                    Super.HintMainText("LLCZ_Message139");
                }
                if (-3000 == state)
                {
                    // 落地
                    mGameScene.Leader.RoleAction.SetAction(GActions.GroundSubState);
                }
                else if (-102 == state)
                {
                    // For -102, auto moving resumes only while route items remain, and the path
                    // guide for the current map is shown after a 0.5 second delay when the tracked
                    // task has IsShowLineNew set.
                    if (GameInstance.LocalData.AutoRoadMapItems.Count > 0)
                    {
                        GameInstance.Game.GameScene.ContinueAutoMoving(true);
                        TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData(BaseTask.TrackingTaskId);
                        if (taskVO != null && taskVO.IsShowLineNew)
                        {
                            UIHelper.DelayInvoke(0.5f, (object oo, EventArgs eee) =>
                            {
                                Super.StartShowAutoFindPathGuide(Global.Data.roleData.MapCode);
                            });
                        }

                    }
                    // The teleport finish event fires for -102 whether or not moving resumed; the
                    // camera controller is rebuilt only when the leader is not teleport jumping.
                    UIEventCenter.Instance.Execute(EventType.MapTeleportFinish);
                    if(!GameInstance.Game.GameScene.LeaderTeleportJumping)
                        CameraManager.Instance.InitCameraController(false, false);
                }
                else if (-108 == state)
                {
                    Super.HintMainText("NoServerLegion_GoIntoText");
                }
            }
        }
        /// <summary>
        /// Switches the role data to the new map and chooses how the scene is rebuilt: in place
        /// without a loading screen for the listed map type pairs, or through the loading screen
        /// otherwise, unless the game mode handles it.
        /// </summary>
        public void HandleMapChange(SCMapChange mapChangeData)
        {
            // The old instance id is kept before it is overwritten, because the branch chain below
            // tells a line change (same map, new instance) apart from a real map change.
            int oldMapInstID = Global.Data.roleData.MapInstID;
            Global.Data.roleData.MapInstID = mapChangeData.NewMapInstID;
            // The role is checked again here because this method is public and can be called
            // without the check in MAPCHANGERespond.
            if (mapChangeData.RoleID == Global.Data.RoleID)
            {
                GameScene.Leader.HideObject();
                // LastMapCode takes the map being left, and the config lookups and branch tests
                // below compare it with the new map code.
                GameInstance.LocalData.LastMapCode = Global.Data.roleData.MapCode;
                Global.Data.roleData.MapCode = mapChangeData.NewMapCode;
                Global.FastIsKuaFuMap = Global.IsKuaFuMap();
                // The old position is kept so the dream dungeon branches can tell whether the role
                // moved; moving turns off camera inheritance.
                int fromRoleX = Global.Data.roleData.PosX;
                int fromRoleY = Global.Data.roleData.PosY;
                Global.Data.roleData.PosX = mapChangeData.ToNewMapX;
                Global.Data.roleData.PosY = mapChangeData.ToNewMapY;
                Global.Data.roleData.CurrLayer = 0; //临时处理, 中服需求，传送到指定地方总是在第一层, 第二层

                Global.Data.roleData.RoleDirection = mapChangeData.ToNewDiection;
                OnHotfixGamePlayZone_MAPCHANGERespond();
                ModuleManager.Instance.CloseAllUILogic();
                PaiMaiHangGameInterface.IsReOpen(1);
                UIViewManager.Instance.SetAllNoCloseViewToLoadingTopZOrder();
                List<int> keepWinListId;
                // Both lists are copied into a new list when both hold entries. Otherwise one of
                // the shared static lists is copied into a new list, so the AddRange below never
                // changes a shared list.
                if (UIViewManager.ListNoCloseViewId.Count > 0 && UIViewManager.ListChatModuleNoCloseViewId.Count > 0)
                {
                    keepWinListId = new List<int>();
                    keepWinListId.AddRange(UIViewManager.ListNoCloseViewId);
                    keepWinListId.AddRange(UIViewManager.ListChatModuleNoCloseViewId);
                }
                else if (UIViewManager.ListChatModuleNoCloseViewId.Count > 0)
                {
                    keepWinListId = new List<int>(UIViewManager.ListChatModuleNoCloseViewId);
                }
                else
                {
                    keepWinListId = new List<int>(UIViewManager.ListNoCloseViewId);
                }
                // The function-module ids are appended in every case, so those windows also stay
                // open.
                keepWinListId.AddRange(UIViewManager.ListFunctionNoCloseViewId);
                // Every window is closed except the cached views and the ids gathered in
                // keepWinListId.
                UIViewManager.Instance.CloseAllWindow(UIViewManager.ListCacheViewId, keepWinListId);
                UIViewManager.Instance.Clear3DModelObject();
                ActEffectManager.Instance.StopAll();
                SkillDrawRangeManager.Instance.StopAll();

                UIViewManager.ClearGlobalPreUIViewData();

                // Configs for both maps are looked up, and any of them may be null, so each branch
                // below checks for null before reading MapType or Scene.
                SettingMapVO lastMapVO = FlatBufferVO<SettingMapVO>.Instance.GetData(GameInstance.LocalData.LastMapCode);
                SettingMapVO curMapVO = FlatBufferVO<SettingMapVO>.Instance.GetData(Global.Data.roleData.MapCode);
                DreamFuBenDetailVO lastDreamData = ConfigVO<DreamFuBenDetailVO>.Instance.GetData(GameInstance.LocalData.LastMapCode);
                DreamFuBenDetailVO curDreamData = ConfigVO<DreamFuBenDetailVO>.Instance.GetData(Global.Data.roleData.MapCode);

                ArenaMainModule.ArenaIsSettleAccounts = false;

                GameInstance.LocalData.MapChangeIsFromChangeLine = false;


                // Only the first matching branch runs. Same map code with a different instance is
                // a line change: it switches in place, MapChangeIsFromChangeLine is true only
                // during that switch, and the parallel hint is shown when the UI applies.
                if (Global.Data.roleData.MapCode == GameInstance.LocalData.LastMapCode && oldMapInstID != Global.Data.roleData.MapInstID)
                {
                    bool isNeedShow = ParallelGameInterface.GetIsNeedShowParallerUI(Global.Data.roleData.MapCode);
                    GameInstance.LocalData.MapChangeIsFromChangeLine = isNeedShow;
                    this.ChangeMapWithoutLoading();
                    if (isNeedShow)
                    {
                        Super.HintMainText(string.Format(Global.GetLang("Parallel_4"), ParallelGameInterface.GetParallelName(0)));
                    }
                    GameInstance.LocalData.MapChangeIsFromChangeLine = false;
                }
                else if (Global.Data.roleData.MapCode == GameInstance.LocalData.LastMapCode && oldMapInstID == Global.Data.roleData.MapInstID)
                {
                    // Same map code and same instance: the message is only logged and no scene is
                    // reloaded.
                    Debug.LogError("服务器可能发送两条相同的MAPCHANGE,联系服务器：zhangsan,lisi");
                }
                else if (curMapVO != null && curMapVO.MapType == (int)MapGameMode.HeroRushWings_NewDreamFuBen && curDreamData != null &&
                         curDreamData.Scene == GameInstance.LocalData.LastMapCode)
                {
                    ModuleManager.Instance.GetUILogic<DreamFuBenModule>().DontInheritCamera = (fromRoleX != Global.Data.roleData.PosX || fromRoleY != Global.Data.roleData.PosY);
                    ChangeMapWithoutLoading();
                    ModuleManager.Instance.GetUILogic<DreamFuBenModule>().EnterDreamFunBen();
                    ModuleManager.Instance.GetUILogic<DreamFuBenModule>().DontInheritCamera = true;
                }
                else if (lastMapVO != null && lastMapVO.MapType == (int)MapGameMode.HeroRushWings_NewDreamFuBen && lastDreamData != null &&
                         lastDreamData.Scene == Global.Data.roleData.MapCode)
                {
                    ModuleManager.Instance.GetUILogic<DreamFuBenModule>().DontInheritCamera = (fromRoleX != Global.Data.roleData.PosX || fromRoleY != Global.Data.roleData.PosY);
                    ChangeMapWithoutLoading();
                    ModuleManager.Instance.GetUILogic<DreamFuBenModule>().ExitDreamFunBen();
                    ModuleManager.Instance.GetUILogic<DreamFuBenModule>().DontInheritCamera = true;
                }
                else if (curMapVO != null && curMapVO.MapType == (int)MapGameMode.HeroExtremeElimination)
                {
                    ChangeMapWithoutLoading();
                    DreamFuBenModule module = ModuleManager.Instance.GetUILogic<DreamFuBenModule>();
                    module.BeginChangeMapPost(true);
                }
                else if (lastMapVO != null && lastMapVO.MapType == (int)MapGameMode.HeroExtremeElimination)
                {
                    ChangeMapWithoutLoading();
                }
                else if (lastMapVO != null && lastMapVO.MapType == (int)MapGameMode.ZhenMoTrial && curMapVO != null && curMapVO.MapType == (int)MapGameMode.FoolsDayCarnival)
                {
                    ChangeMapWithoutLoading();
                    DreamFuBenModule module = ModuleManager.Instance.GetUILogic<DreamFuBenModule>();
                    module.BeginChangeMapPost(true);
                }
                else if (lastMapVO != null && lastMapVO.MapType == (int)MapGameMode.FoolsDayCarnival && curMapVO != null && curMapVO.MapType == (int)MapGameMode.ZhenMoTrial)
                {
                    ChangeMapWithoutLoading();
                    DreamFuBenModule module = ModuleManager.Instance.GetUILogic<DreamFuBenModule>();
                    module.BeginChangeMapPost(true);
                }
                else if (lastMapVO != null && lastMapVO.MapType == 47 && curMapVO != null && curMapVO.MapType == 47)
                {
                    ChangeMapWithoutLoading();
                }
                else if (curMapVO != null && curMapVO.MapType == (int)MapGameMode.HeroCenter)
                {
                    ChangeMapWithoutLoading();
                }
                else if (lastMapVO != null && lastMapVO.MapType == (int)MapGameMode.HeroCenter)
                {
                    ChangeMapWithoutLoading();
                }
                else if (!GameModeBehaviour.OverrideMapChangeEvent())
                {
                    ShowLoadingMap();
                }

                // The exit notifications run only when both map configs were found, after the
                // scene switch above has begun.
                if (null != lastMapVO && null != curMapVO)
                {
                    ArenaMainModule.ExitArenaCopyOpenArenaUI((MapGameMode)lastMapVO.MapType, (MapGameMode)curMapVO.MapType);
                    UIEventCenter.Instance.Execute(EventType.ExitMapOperationa, lastMapVO.MapType, curMapVO.MapType);

                    // Constellation dungeon data is reset only when leaving that mode for a
                    // different map type.
                    if (lastMapVO.MapType == (int)MapGameMode.StarConstellation && curMapVO.MapType != (int)MapGameMode.StarConstellation)
                    {
                        ConstellationHotfixGameInterface.ResetDungeonData();
                    }
                }
            }
            else
            {
                Debug.LogError("mapChangeData role id != player role id " + mapChangeData.RoleID + " | " + Global.Data.RoleID);
            }
        }
        /// <summary>
        /// Loading path used on first entry: it closes any cross-server loading screen first and
        /// returns early if the loading window is already open, so an open window keeps its
        /// callback.
        /// </summary>
        public void ShowLoadingMapFromRoleManager()
        {
            CloseKuaFuLoadingMap();
            var loadingMapUIWindow = ModuleManager.Instance.GetUILogic<LoadingMapModule>();
            if (loadingMapUIWindow.IsOpened)
                return;
            loadingMapUIWindow.Open();
            loadingMapUIWindow.MapCode = Global.Data.roleData.MapCode;
            loadingMapUIWindow.LoadType = 2;
            // The callback is set before StartLoadingMap and runs the first-entry steps, then the
            // scene rebuild, then the first-entry message, in that order.
            loadingMapUIWindow.OnMapChangeFinished = () =>
            {
                GallenexAdjustReportMgr.AdjustNormalReport("custom121");
                this.OnFirstEnterGameScene();
                this.OnMapConversionCompleted();
                OnFirstEnterGameSceneSendMessage();
            };
            loadingMapUIWindow.StartLoadingMap();
        }

        /// <summary>
        /// Standard loading path: it opens the loading window with LoadType 0 and rebuilds the
        /// scene through OnMapConversionCompleted when loading finishes; an already open window is
        /// left untouched.
        /// </summary>
        public void ShowLoadingMap()
        {
            var loadingMapUIWindow = ModuleManager.Instance.GetUILogic<LoadingMapModule>();
            if (loadingMapUIWindow.IsOpened)
                return;
            loadingMapUIWindow.Open();
            loadingMapUIWindow.MapCode = Global.Data.roleData.MapCode;
            loadingMapUIWindow.LoadType = 0;
            loadingMapUIWindow.OnMapChangeFinished = () =>
            {
                this.OnMapConversionCompleted();
            };
            loadingMapUIWindow.StartLoadingMap();
        }
        /// <summary>
        /// Opens the loading window as a cross-server scene with no completion callback and sets
        /// ShowLoadingIsByKuaFu, which CloseKuaFuLoadingMap uses to know the window was opened
        /// here.
        /// </summary>
        public static void ShowKuaFuLoadingMap()
        {
            LoadingMapModule loadingMapUIWindow = ModuleManager.Instance.GetUILogic<LoadingMapModule>();
            if (loadingMapUIWindow.IsOpened)
                return;
            // IsKuaFuScene is set before Open.
            loadingMapUIWindow.IsKuaFuScene = true;
            loadingMapUIWindow.Open();

            loadingMapUIWindow.MapCode = 20;
            loadingMapUIWindow.LoadType = 0;

            loadingMapUIWindow.StartLoadingMap();
            Global.ShowLoadingIsByKuaFu = true;
        }

        /// <summary>
        /// Closes both the loading module and its window only when ShowLoadingIsByKuaFu is set,
        /// then clears the flag, so repeated calls do nothing.
        /// </summary>
        public static void CloseKuaFuLoadingMap()
        {
            if (Global.ShowLoadingIsByKuaFu == false)
            {
                return;
            }
            ModuleManager.Instance.CloseUILogic(typeof (LoadingMapModule));
            UIViewManager.Instance.CloseWindow(UIViewID.LoadingMap);

            Global.ShowLoadingIsByKuaFu = false;
        }

        /// <summary>
        /// Switches maps with no loading screen: it fills in the loading module's map code and type
        /// without opening it and runs the scene rebuild directly. It does nothing while the
        /// loading window is open, because that path finishes the change itself.
        /// </summary>
        public void ChangeMapWithoutLoading()
        {
            LoadingMapModule loadingMapUIWindow = ModuleManager.Instance.GetUILogic<LoadingMapModule>();
            if (loadingMapUIWindow.IsOpened) return;
            loadingMapUIWindow.MapCode = Global.Data.roleData.MapCode;
            loadingMapUIWindow.LoadType = 0;
            OnMapConversionCompleted();
            ParticleEffectManager.ClearCache();
        }

        /// <summary>
        /// Rebuilds play state for the current role data: it starts play, clears waiting and
        /// sequence flags, resets the camera, leaves the old scene, and loads the new one at the
        /// stored position and direction before reinitialising the game interface.
        /// </summary>
        public void OnMapConversionCompleted()
        {
            GameInstance.Game.StartPlayGame();
            GameInstance.LocalData.WaitingForMapChange = false;
            GameInstance.LocalData.IsPlayingSequence = false;
            GameInstance.LocalData.IsOnClickTaskView = 0;
            GameInstance.LocalData.TravelMapIsTeamFollowState = 0;
            // The dream dungeon DontInheritCamera flag, set by HandleMapChange or left true,
            // decides whether the camera keeps its previous state.
            CameraManager.Instance.OnGameMapLoaded(ModuleManager.Instance.GetUILogic<DreamFuBenModule>().DontInheritCamera);
            CameraManager.Instance.IsFollowLeader = true;
            CameraManager.Instance.SwitchController(CameraManager.Instance.Use3DCamera
               ? CameraManager.Instance.DefaultFreeRotateController
               : CameraManager.Instance.DefaultTopDownController);
            // The old scene is exited before the new one is loaded; LoadScene reads the map code,
            // position and direction that HandleMapChange wrote.
            mGameScene.ExitScene();
            mGameScene.LoadScene(Global.Data.roleData.MapCode,
                                 Global.Data.roleData.PosX,
                                 Global.Data.roleData.PosY,
                                 Global.Data.roleData.RoleDirection);

            InitializeGameInterface();

            SettingMapVO lastMapVO = FlatBufferVO<SettingMapVO>.Instance.GetData(GameInstance.LocalData.LastMapCode);
            SettingMapVO curMapVO = FlatBufferVO<SettingMapVO>.Instance.GetData(Global.Data.roleData.MapCode);

            // The camera controller is initialised unless the new or the previous map is
            // HeroCenter.
            if (!((null != curMapVO && curMapVO.MapType == (int)MapGameMode.HeroCenter) || (lastMapVO != null && lastMapVO.MapType == (int)MapGameMode.HeroCenter)))
            {
                bool dontInheritCamera = ModuleManager.Instance.GetUILogic<DreamFuBenModule>().DontInheritCamera;
                CameraManager.Instance.InitCameraController(dontInheritCamera, true);
            }
        }

        /// <summary>
        /// 别人属性变化
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_CHG_LIFE)]
        public void UPDATE_ROLELifeDATARespond(SocketConnectEventArgs e)
        {
            // Payloads with roleID 0 are ignored. Cached life for other roles is updated first;
            // then the id is resolved as another role, a monster or a mercenary, in that order.
            SpriteLifeChangeData Data = e.objectData as SpriteLifeChangeData;
            if (null == Data || Data.roleID == 0)
                return;
            if (Global.Data.OtherRoles.ContainsKey(Data.roleID))
            {
                Global.Data.OtherRoles[Data.roleID].MaxLifeV = Data.lifeV;
                Global.Data.OtherRoles[Data.roleID].LifeV = Data.currentLifeV;
            }
            RoleData roledata = null;
            MonsterData monsterdata = null;
            if (Global.Data.OtherRoles.TryGetValue(Data.roleID, out roledata))
            {
                GSprite sprite = ObjectsManager.FindSprite(Data.roleID);
                if (null != sprite)
                    sprite.UpdateLifeBar();
            }
            else if (Global.Data.SystemMonsters.TryGetValue(Data.roleID, out monsterdata))
            {
                // For monsters, the life display goes through MonsterInfoManager and the method
                // returns, so the local player check below is not reached.
                MonsterSprite sprite = ObjectsManager.FindSprite(Data.roleID) as MonsterSprite;
                MonsterInfoManager.UpdateMonsterLife(sprite, false);
                return;
            }
            else if (Global.Data.Mercenarys.TryGetValue(Data.roleID, out roledata))
            {
                GSprite sprite = ObjectsManager.FindSprite(Data.roleID);
                if (null != sprite)
                    sprite.UpdateLifeBar();
                return;
            }
            // The local player's values are updated only when the id matched none of the monster
            // or mercenary cases above, and the top-left UI is told that life changed.
            if (Data.roleID == Global.Data.roleData.RoleID)
            {
                Global.Data.roleData.MaxLifeV = Data.lifeV;
                Global.Data.roleData.LifeV = Data.currentLifeV;
                UIEventCenter.Instance.Execute(EventType.MainUILeftTopMsg, (int)EMainUILeftTopMsgType.LifeChange);
            }
        }

        /// <summary>
        /// 别人魔法值变化
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_CHG_MANA)]
        public void UPDATE_ROLEMagicDATARespond(SocketConnectEventArgs e)
        {
            // Only the local player's mana is stored; payloads for any other role are read and
            // ignored.
            SpriteManaChangeData Data = e.objectData as SpriteManaChangeData;
            if (null == Data || Data.roleID == 0)
                return;
            if (Data.roleID == Global.Data.roleData.RoleID)
            {
                Global.Data.roleData.MaxMagicV = Data.magicV;
                Global.Data.roleData.MagicV = Data.currentMagicV;
                UIEventCenter.Instance.Execute(EventType.MainUILeftTopMsg, (int)EMainUILeftTopMsgType.ManaChange);
            }
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_UPDATE_ROLEDATA)]
        public void UPDATE_ROLEDATARespond(SocketConnectEventArgs e)
        {
            // Payloads with roleID 0 are ignored, and in the fly game mode the values go to the
            // fly game scene instead of the normal scene.
            SpriteLifeManaChangeData spriteData = e.objectData as SpriteLifeManaChangeData;
            if (null == spriteData || spriteData.roleID == 0)
                return;
            if (!AssertNetworkException(null != spriteData, e.CmdID)) return;
            if (mGameScene.PlayMode==GamePlayMode.FlyGame)
            {
                AldaRix.FlyGame.FlyGameScene.Instance.OnServerUpdateRoleLifeManaData(spriteData);
                return;
            }
            long roleID = spriteData.roleID;
            long lifeV = spriteData.lifeV;
            int magicV = spriteData.magicV;
            long currentLifeV = spriteData.currentLifeV;
            int currentMagicV = spriteData.currentMagicV;
            mGameScene.ServerUpdateRoleData(roleID, lifeV, magicV, currentLifeV, currentMagicV);
            // Both boss records are checked in turn, so the boss health bar event fires at most
            // once, with the current life as a float.
            if (BossDamage.m_Bossmd_HP != null && roleID == BossDamage.m_Bossmd_HP.RoleID)
            {
                UIEventCenter.Instance.Execute(EventType.BossHealthBarHPRefresh, (float)currentLifeV);
            }
            else if (BossDamage.BossMonsterData != null && roleID == BossDamage.BossMonsterData.RoleID)
            {
                UIEventCenter.Instance.Execute(EventType.BossHealthBarHPRefresh, (float)currentLifeV);
            }

        }

        /// <summary>
        /// 移动逻辑
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_MOVE)]
        public void MOVERespond(SocketConnectEventArgs e)
        {
            // Movement updates are ignored in the fly game mode; otherwise the full from and to
            // positions and path string go to the scene.
            SCSpriteNotifyOtherMoveData spriteData = e.objectData as SCSpriteNotifyOtherMoveData;
            if (!AssertNetworkException(null != spriteData, e.CmdID)) return;
            if (mGameScene.PlayMode == GamePlayMode.FlyGame)
            {
                return;
            }
            mGameScene.ServerLinearMove(spriteData.roleID,
                                        spriteData.mapCode,
                                        spriteData.action,
                                        spriteData.toX,
                                        spriteData.toY,
                                        spriteData.moveCost,
                                        spriteData.extAction,
                                        spriteData.fromX,
                                        spriteData.fromY,
                                        spriteData.pathString);
        }

        [NetworkCallback(TCPGameServerCmds.CMD_NOTIFY_SPEED_DATA)]
        public void MOVEADDSPEEDRespond(SocketConnectEventArgs e)
        {
            // The payload is deserialised from raw bytes, and a null result drops the message.
            SpeedData data = DataHelper.BytesToObject<SpeedData>(e.bytesData, 0, e.bytesData.Length);
            if (null == data)
                return;
            mGameScene.MoveAddSpeedChange(data);
        }

        /// <summary>
        /// 攻击动作（只带动作，不带技能）
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_ATTACK)]
        public void ATTACKRespond(SocketConnectEventArgs e)
        {
            SpriteAttackResultData Data = e.objectData as SpriteAttackResultData;
            if (null == Data)
                return;
            mGameScene.ServerAttack(Data);
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_SKILL_CUT_CD)]
        public void SKILL_CUT_CDRespond(SocketConnectEventArgs e)
        {
            // The skill cooldown reduction is passed to the scene only when the bytes deserialise.
            SkillCutCdMsg data = DataHelper.BytesToObject<SkillCutCdMsg>(e.bytesData, 0, e.bytesData.Length);
            if (null == data)
                return;
            mGameScene.SKILL_CUT_CD(data);
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_GOODS_CUT_CD)]
        public void MEDICINE_CUT_CDRespond(SocketConnectEventArgs e)
        {
            // Only the cut time from the payload is used, to reduce goods cooldowns.
            GoodsCutCdMsg data = DataHelper.BytesToObject<GoodsCutCdMsg>(e.bytesData, 0, e.bytesData.Length);
            if (null == data)
                return;
            GoodsManager.RedGoodsCoolDown(data.cutCdTime);
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_ATTACK_MU3)]
        public void MU3StartAttackRespond(SocketConnectEventArgs e)
        {
            // Unlike ATTACKRespond, which plays only the action, this passes the attack data to
            // ServerActAttack.
            SpriteAttackData Data = e.objectData as SpriteAttackData;
            if (null == Data)
                return;
            mGameScene.ServerActAttack(Data);

        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_FIRE_PASSIVE_SKILL)]
        public void MU3PASSIVEAttackRespond(SocketConnectEventArgs e)
        {
            SpriteFirePassiveSkill Data = e.objectData as SpriteFirePassiveSkill;
            // Passive skill fires are applied only with a positive roleID.
            if (null != Data && Data.roleID > 0)
                mGameScene.ServerActPassiveAttack(Data);
        }

        /// <summary>
        /// 动作
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_ACTTION)]
        public void ACTIONRespond(SocketConnectEventArgs e)
        {
            // Action updates are ignored in the fly game mode; otherwise position, target, angle
            // and move-to data are passed to ServerRunAction.
            SpriteActionData Data = e.objectData as SpriteActionData;
            if (!AssertNetworkException(null != Data, e.CmdID)) return;
            if (mGameScene.PlayMode == GamePlayMode.FlyGame)
            {
                return;
            }
            mGameScene.ServerRunAction(Data.roleID, Data.mapCode, Data.direction, Data.action, Data.toX, Data.toY,Data.targetX,Data.targetY,Data.yAngle,Data.moveToX,Data.moveToY,Data.direction);
        }

    }
}
