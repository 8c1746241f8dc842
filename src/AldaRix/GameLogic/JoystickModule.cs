/*
 * Runs the in-game joystick module. It opens the joystick windows and starts a 0.2-second timer.
 * On each tick the timer picks the nearest tree or treasure box, the nearest NPC that can be
 * talked to, and any collectable monsters within range, then updates the cutting, interaction and
 * collection UI or requests. The module forwards skill, item and pet icon state to the joystick
 * view when that view is set. It handles three server messages: skill order, kill streak and
 * function preview. The static ReturnLogin tears down the game session and routes the client to
 * login, role selection, update or a cross-server transfer, depending on the BackLoginEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalbeRia;
using AldaRix.Grid;
using AldaRix.Network;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using AldaRix.GameData;
using Server.Data;


namespace AldaRix.GameLogic
{
    /// <summary>
    /// Module resolved through ModuleManager. The mJoystickUIView field is null until it is
    /// assigned elsewhere, so every view-forwarding method here first checks it and does nothing
    /// while it is unset.
    /// </summary>
    public class JoystickModule : LogicModuleBase
    {
        /// <summary>
        /// 状态改变时的回调方法
        /// </summary>
        public Action FlyStateChangeUIEvent;
        /// <summary>
        /// Raised by ShowChangeMapInfo with the map name, which may be null.
        /// </summary>
        public Action<string> ShowChangeMapName;

        public bool ShowPhoto = false;
        /// <summary>
        /// Backing field for the Pressing property.
        /// </summary>
        public bool mPressed = false;
        public bool KeyCodeDown = false;
        public long LastJoystickPressDownTime = 0;
        public long LastJoystickPressUpTime = 0;
        public int LastTipsShowGoodsId = 0;

        public JoystickUIView mJoystickUIView = null;
        /// <summary>
        /// Filled by GetHavaDoneFubenID; it can only hold the times IDs 1001 and 5000.
        /// </summary>
        public List<int> HavaDoneFubenList = new List<int>();
        DispatcherTimer mNearNPCDetectTimer;
        /// <summary>
        /// Tree interaction radius, read from special params when the module opens and compared
        /// against world distance in ShowNearestTreeOpUI.
        /// </summary>
        int mTreeDetectRange;
        /// <summary>
        /// Fallback collection radius for collider-collect monsters whose config has no positive
        /// ColliderDistance.
        /// </summary>
        int mCollectDetectDefaultRange;
        public static bool ShowFightPanel = false;
        public static Point SkillMonsterCenter = Point.zero;

        public Dictionary<int, string> dictTopIconNameContent = new Dictionary<int, string>();
        public Dictionary<int, string> dictTopIconTimeContent = new Dictionary<int, string>();

        public Action<bool> Action_UpdateSkillList;
        public SCGetSystemOpenState SCGetSystemOpenState;
        public long PetZhaoHuanNextFreeTime;
        /// <summary>
        /// Static list of constellation or golden-army monster RoleIDs that have been shown as the
        /// nearest target; Contains is checked before each Add so IDs are not repeated.
        /// </summary>
        public static List<long> GoldenArmyMonsterIds = new List<long>();
        public bool InitCheckRedDot;

        public Vector2 ThumbDir { get; set; }
        public float FlyDir { get; set; }
        public bool Pressing
        {
            get { return mPressed; }
            set { mPressed = value; }
        }

        /// <summary>
        /// Looked up from ModuleManager on every access rather than cached.
        /// </summary>
        public static JoystickModule Instance
        {
            get { return ModuleManager.Instance.GetUILogic<JoystickModule>(); }
        }


        /// <summary>
        /// The done-instance list and both detection ranges must be ready before the timer starts,
        /// because every tick reads them.
        /// </summary>
        protected internal override void InternalOpen(params object[] argument)
        {
            UIViewManager.Instance.OpenWindow(UIViewID.Joystick, true);
            UIViewManager.Instance.OpenWindow(UIViewID.RealJoystick, true);
            GetHavaDoneFubenID();
            mTreeDetectRange = UnifiedConfig.SpecialPara.GetIntData(SpecialParamsID.CuttingDownHalfRadio);
            mCollectDetectDefaultRange = UnifiedConfig.SpecialPara.GetIntData("ColliderCaiJiMonstgerDistance");
            // A missing or non-positive config value falls back to 200, so a monster config
            // without its own distance is still detected within 200 units.
            if (mCollectDetectDefaultRange <= 0)
                mCollectDetectDefaultRange = 200;

            mNearNPCDetectTimer = new DispatcherTimer("NpcTimer");
            // 0.2 seconds gives five detection passes per second.
            mNearNPCDetectTimer.IntervalSeconds = 0.2f;
            mNearNPCDetectTimer.Tick = UpdateNPCDetection;
            mNearNPCDetectTimer.Start();

            ZuoQiHotfixInterface.UpdateShouLanRed();
        }

        /// <summary>
        /// Timer callback, with defaults so it can also be called directly. The three passes are
        /// independent, and each one returns early on its own when the scene or the leader is
        /// missing.
        /// </summary>
        public void UpdateNPCDetection(object sender = null, EventArgs e = null)
        {
            //截图中，靠近NPC按钮不刷新
            if ((bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.ScreenShotModule", "GetIsInScreenShot")) return;
            
            ShowNearestTreeOpUI();
            ShowNearestNPCInteractUI();
            CheckColliderMonsterCaiJi();
        }


        /// <summary>
        /// Disposing and nulling the timer stops the periodic detection, so no tick runs against a
        /// closed module.
        /// </summary>
        protected override void InternalClose() 
        {
            if (mNearNPCDetectTimer != null)
            {
                mNearNPCDetectTimer.Dispose();
                mNearNPCDetectTimer = null;
            }
        }

        public override void Update() 
        {
        }

        /// <summary>
        /// Notifies the UI subscriber, if any, that the fly state changed.
        /// </summary>
        public void SyncFlyState()
        {
            if (FlyStateChangeUIEvent != null)
                FlyStateChangeUIEvent();
        }

        /// <summary>
        /// 检测是否可以飞行
        /// </summary>
        public bool IsCanFly()
        {
            // True when a wing is equipped (equiped > 0), or the leader is on a flying mount, or
            // the current transformation can fly. For example, with no wing data, not on a flying
            // mount and BianShenCanFly false, the inner test is true, its negation is false, and
            // the result is false.
            if (!((Global.Data.roleData.MyWingData == null || Global.Data.roleData.MyWingData.equiped <= 0) && !GameInstance.Game.GameScene.Leader.OnFlyHorse) || GameInstance.Game.GameScene.Leader.BianShenCanFly)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 地图切换信息界面
        /// </summary>
        public void ShowChangeMapInfo(string name = null)
        {
            if (ShowChangeMapName != null)
                ShowChangeMapName(name);
        }

        /// <summary>
        /// Ends any running fly game after a reconnect.
        /// </summary>
        public override void OnReconnect()
        {
            base.OnReconnect();
            GameInstance.Game.GameScene.FinishFlyGame();
        }

        /// <summary>
        /// Tears down the running game and hands control to UpdateGameModule. The BackLoginEvent
        /// decides how much state survives. Transfers between the game server and the cross-server
        /// keep local data, session basic info and the command log, and show the cross-server
        /// loading map. The other events clear more and log out of Pandora. The order matters:
        /// windows and the scene close before GameInstance and Global.Data are reset, and modules
        /// are reset before UpdateGameModule is opened.
        /// </summary>
        public static void ReturnLogin(BackLoginEvent backEvent, bool isNeedSave = false)
        {
            // Only a full return to login clears the event frames and frame logic.
            if (backEvent == BackLoginEvent.GameToLogin)
            {
                EventFrameManager.OnClear();
                MainGame.ClearFrameLogic();
            }
            GamePlayZone.CloseKuaFuLoadingMap();
            //断线重连于服的时候不清理寻路数据
            if (backEvent == BackLoginEvent.KuaFuServerToGameServer)
            {
                // This value is in effect for the cleanup steps below; it is set to true again
                // near the end of the method.
                ClientGameData.IsNeedClearAutoRoadData = false;
            }
            else
            {
                ClientGameData.IsNeedClearAutoRoadData = true;
            }
            UIEventCenter.Instance.Execute(EventType.RunCleanOccSequence);
            // Play-time reporting is skipped for server transfers, because the session continues.
            if (backEvent != BackLoginEvent.GameServerToKuaFuServer && backEvent != BackLoginEvent.KuaFuServerToGameServer)
                MsdkDataReportModule.GameQuitTotalTime();
            // For every way out of the game, cross-server info is either saved or cleared, as
            // isNeedSave decides; transfers leave it untouched.
            if (backEvent == BackLoginEvent.GameToLogin || backEvent == BackLoginEvent.GameToSelectRole || backEvent == BackLoginEvent.GameToSDKLogin || backEvent == BackLoginEvent.GameToUpdate)
            {
                if (isNeedSave)
                    KuaFuLoginModule.Instance.SaveKuaFuServerInfo();
                else
                    KuaFuLoginModule.Instance.ClearKuaFuServerInfo();
            }
            ActEffectManager.Instance.StopAll();
            UIViewManager.Instance.CloseAllWindow(true);
            ModuleManager.Instance.CloseUILogic(typeof(LoadingMapModule));
            GoodsIconManager.Instance.ClearCacheWidget();
            UIViewManager.Instance.CloseWindow(UIViewID.LandscapeStoryView);
            UIView.ReleaseCachedMainUIs();
            // The scene is exited only while the stage is in game and a scene exists, so a call
            // made during loading or login skips this.
            if (GameConnectionManager.Stage == GameStage.InGame 
                && GameInstance.Game.PlayZone.GameScene != null)
            {
                GameInstance.Game.PlayZone.GameScene.ExitScene();
                GameInstance.Game.PlayZone.GameScene.EndGamePlay();
            }
            CuttingDownManager.ClearData(false);
            // Server transfers keep local data; every other event wipes it.
            if (backEvent != BackLoginEvent.KuaFuServerToGameServer && backEvent != BackLoginEvent.GameServerToKuaFuServer)
                GameInstance.ResetLocalData();
            GameInstance.ResetGameInstance();
            ParticleEffectManager.ClearCache();
            AssetManager.ClearCache();

            // The old session is captured before Global.Data is replaced, so that a server
            // transfer can copy its basic info into the new session.
            var oldSession = Global.Data.CurrentSession;
            Global.Data = new GData();
            Global.FastIsKuaFuMap = false;
            if (backEvent == BackLoginEvent.GameServerToKuaFuServer || backEvent == BackLoginEvent.KuaFuServerToGameServer)
            {
                Global.Data.CurrentSession.CopyBasicInfo(oldSession);
            }
            else
            {
                OutCmdMessageToFileTool.Destroy();
            }
            OutRoleAttributeToFileTool.Destroy();
            // 重置模块中RoleData数据只保留sdk那边的数据==================================================
            ModuleManager.Instance.ResetData(backEvent);
            // UpdateGameModule is excluded from the close because it is opened again just below to
            // drive the next stage.
            ModuleManager.Instance.CloseAllUILogic(typeof(UpdateGameModule));
            UIViewManager.Instance.ClearOrderUI();
            UIViewManager.ClearGlobalPreUIViewData();
            MsdkDataReportModule.ReleaseData();
            GameLoginManager.Logout();
            ZalbeRia.SceneManagement.SceneManager.SeamlessTravelSync("");
            EnvironmentMgr.SetUseDynamicCSM(true);
            EquipManager.ClearYangChengData();

            //断线重连一定会触及这个方法中
            UpdateGameModule module = ModuleManager.Instance.OpenUILogic<UpdateGameModule>();
            // Both transfer directions initialise settings first and then run their transfer entry
            // in the login hotfix interface.
            if (backEvent == BackLoginEvent.GameServerToKuaFuServer)
            {
                module.InitSystemSettings();
                LoginHotfixGameInterface.GameServerToKuaFuServer();
            }
            else if (backEvent == BackLoginEvent.KuaFuServerToGameServer)
            {
                module.InitSystemSettings();
                LoginHotfixGameInterface.KuaFuServerToGameServer();
            }
            else if (backEvent == BackLoginEvent.GameToSelectRole)
            {
                LoginHotfixGameInterface.LoginToSelectRoleUI();
                module.InitSystemSettings();
            }
            else if (backEvent == BackLoginEvent.GameToSDKLoginAndAutoLogin)
            {
                // The platform IDs are read before the SDK logout so that automatic login can
                // reuse them afterwards.
                int oldLoginPlatform = (int)Application.platformID;
                int oldSdkPlatform = (int)SDKInterface.Instance.Platform;
                SDKInterface.Instance.Logout();
                module.InitSystemSettings();
                module.EnterLoginStage(false);
                LoginHotfixGameInterface.AutoLogin(oldLoginPlatform, oldSdkPlatform);
            }
            else if (backEvent == BackLoginEvent.GameToUpdate)
            {   
                module.InitSystemSettings();
                module.InitGame();
            }
            else
            {
                module.InitSystemSettings();
                if (backEvent == BackLoginEvent.GameToSDKLogin)
                    SDKInterface.Instance.Logout();
                module.EnterLoginStage(false);
            }
            AutoAll.Open = false;
            Framework.Hotfix.HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.LieMoTiXing", "SetIsFromMainUI", false);
            ClientGameData.IsNeedClearAutoRoadData = true;
            GameInstance.LocalData.WaitingForMapChange = false;
            // Transfers show the cross-server loading map; all other events log out of Pandora
            // instead.
            if (backEvent == BackLoginEvent.GameServerToKuaFuServer || backEvent == BackLoginEvent.KuaFuServerToGameServer)
                GamePlayZone.ShowKuaFuLoadingMap();
            else
                PandoraInterface.LogOut();
        }

        /// <summary>
        /// Picks the nearest living tree within mTreeDetectRange, then lets the current treasure
        /// box take its place if the box is strictly closer and also in range. The result is handed
        /// to CuttingDownManager, or the manager is hidden when nothing qualifies. While an NPC
        /// dialog is open, the tree UI is hidden and the scan is skipped.
        /// </summary>
        public void ShowNearestTreeOpUI()
        {
            var enumerator = ObjectsManager.GetTreeMonsterSpriteEnumerator();
            if (GameInstance.Game.PlayZone.GameScene == null)
                return;
            LeaderSprite leader = GameInstance.Game.PlayZone.GameScene.Leader;
            if (leader == null)
                return;
            if (GameInstance.LocalData.IsOpenNpcDialog)
            {
                CuttingDownManager.Hide();
                return;
            }
            float minDistance = float.MaxValue;
            MonsterSprite closestTree = null;
            while (enumerator.MoveNext())
            {
                MonsterSprite treeSprite = enumerator.Current.Value;
                // Entries missing a body or an action, or a leader without a body, are skipped
                // silently.
                if (treeSprite == null || treeSprite.BodyObject == null || leader.BodyObject == null || treeSprite.MonsterAction == null)
                    continue;
                // Trees still spawning or already dying cannot be chosen.
                if (treeSprite.MonsterAction.GetCurrentState() == ActionState.Birth || treeSprite.MonsterAction.GetCurrentState() == ActionState.Death)
                    continue;
                float distance = Vector3.Distance(leader.BodyObject.cachedTransform.position, treeSprite.BodyObject.cachedTransform.position);
                //最近在范围内的Tree
                if (minDistance > distance && mTreeDetectRange > distance)
                {
                    minDistance = distance;
                    closestTree = treeSprite;
                }
                else
                    HideGoldenArmyBossInfo(treeSprite);
            }

            // 藏宝图宝箱特殊处理,优先级最高,均在半径范围内，若藏宝图宝箱距离比当前怪小 显示藏宝图宝箱
            var box = ZhanMengQiangDaoModule.Instance.CurTreasureBox;
            // The box is skipped once its opening has finished, even if it is still in range.
            if (box != null && box.BodyObject != null && leader.BodyObject != null && box.MonsterAction != null && !ZhanMengQiangDaoModule.Instance.IsOpenTreasureBoxFinish)
            {
                float boxDis = Vector3.Distance(leader.BodyObject.cachedTransform.position, box.BodyObject.cachedTransform.position);
                if (minDistance > boxDis && mTreeDetectRange > boxDis)
                {
                    minDistance = boxDis;
                    closestTree = box;
                }
            }

            if (closestTree != null)
            {
                // Constellation and cross-server golden-army monsters are shown only when the
                // hotfix check allows it, but their name label is refreshed either way.
                if (closestTree.MonsterType == MonsterTypes.ConstellationMonster || closestTree.MonsterType == MonsterTypes.GoldenArmyCS)
                {
                    if (ConstellationHotfixGameInterface.WhetherShowObject())
                    {
                        if (!GoldenArmyMonsterIds.Contains(closestTree.RoleID))
                            GoldenArmyMonsterIds.Add(closestTree.RoleID);
                        CuttingDownManager.SetNewCuttingDownSprite(closestTree);
                        ConstellationHotfixGameInterface.SetConstellationMonsterVisibility(closestTree);
                        //如果是跨服地图,并且是军团BOSS,请求发送黄金军血量信息
                        if (Global.RefreshGoldenArmyInfo_Dgt == null && Global.IsKuaFuMap() && closestTree.MonsterType == MonsterTypes.GoldenArmyCS)
                            Global.RefreshGoldenArmyInfo_Dgt = SetGoldenArmyBossInfo;
                    }
                    MonsterInfoManager.RefreshNameLabel(closestTree);
                }
                else
                    CuttingDownManager.SetNewCuttingDownSprite(closestTree);

            }
            else
                CuttingDownManager.Hide();
        }

        /// <summary>
        /// Sends -1 for life and both group IDs to clear the boss panel, and drops the refresh
        /// delegate so that the next nearby golden-army boss can register it again.
        /// </summary>
        private void HideGoldenArmyBossInfo(MonsterSprite currentSprite)
        {
            if (Global.IsKuaFuMap() && currentSprite != null && currentSprite.MonsterType == MonsterTypes.GoldenArmyCS)
            {
                //离开黄金军boss的范围隐藏血量信息
                SetGoldenArmyBossInfo(currentSprite.RoleID, -1, -1, -1);
                Global.RefreshGoldenArmyInfo_Dgt = null;
            }
        }

        /// <summary>
        /// 设置黄金军BOSS的相应信息
        /// </summary>
        /// <param name="vMonsterID">boss ID</param>
        /// <param name="vRemaingLife">归属玩家血量</param>
        /// <param name="vArmyGroupLeftId">左侧帮派ID</param>
        /// <param name="vArmyGroupRightId">右侧帮派ID</param>
        public void SetGoldenArmyBossInfo(long vMonsterID,float vRemaingLife,int vArmyGroupLeftId,int vArmyGroupRightId)
        {
            //黄金军的血量信息直接从BOSS头顶获取
            MonsterInfoManager.SetGoldenArmyUIData(vMonsterID, vRemaingLife, vArmyGroupLeftId, vArmyGroupRightId);
        }

        /// <summary>
        /// Picks the nearest visible NPC that has a free slot and lies both within 1000 units and
        /// within its own configured InteractRange. For example, an NPC at 400 with InteractRange
        /// 300 is rejected even though it is under 1000. It returns without touching the UI while a
        /// sequence plays or while the leader is bound to an NPC.
        /// </summary>
        public void ShowNearestNPCInteractUI()
        {
            if (GameInstance.LocalData.IsPlayingSequence)
                return;
            var enumerator = ObjectsManager.GetNpcSpriteEnumerator();
            if (GameInstance.Game.PlayZone.GameScene == null)
                return;
            LeaderSprite leader = GameInstance.Game.PlayZone.GameScene.Leader;
            if (leader == null)
                return;
            if (leader.CurRoleData.BindNpcID > 0)
            {
                return;
            }
            float minDistance = float.MaxValue;
            NpcSprite closestNPC = null;
            while (enumerator.MoveNext())
            {
                NpcSprite npcSprite = enumerator.Current.Value;
                if (npcSprite == null || npcSprite.BodyObject == null || leader.BodyObject == null || npcSprite.Visible == false)
                    continue;
                // NPCs reporting no free slot are never offered for interaction.
                if (npcSprite.GetFreeSlot() == 0)
                    continue;
                // Distance here uses RootTrans positions, unlike the tree scan, which uses
                // BodyObject transforms.
                float distance = Vector3.Distance(leader.RootTrans.position, npcSprite.RootTrans.position);
                //最近在范围内的NPC，显示交互认为
                if (minDistance > distance && 1000f > distance)
                {
                    // The config lookup happens only after the cheap 1000-unit test passes.
                    var vo = FlatBufferVO<NPCInfoVO>.Instance.GetData(npcSprite.ExtensionID);
                    if (vo.InteractRange > distance)
                    {
                        minDistance = distance;
                        closestNPC = npcSprite;
                    }
                }
            }
            if (closestNPC != null)
                InterActionManager.SetNewInterActionSprite(closestNPC);
            else
                InterActionManager.Hide(true);
        }

        /// <summary>
        /// Requests collection from collider-collect monsters near the leader. Magnet monsters in
        /// range are all requested; of the non-magnet monsters, only the single nearest one is. The
        /// range is the monster's ColliderDistance when that is positive, otherwise
        /// mCollectDetectDefaultRange.
        /// </summary>
        public void CheckColliderMonsterCaiJi()
        {
            if (GameInstance.Game.PlayZone.GameScene == null)
                return;
            LeaderSprite leader = GameInstance.Game.PlayZone.GameScene.Leader;
            if (leader == null || leader.RootTrans == null)
                return;
            var enumerator = ObjectsManager.GetColliderCaiJiMonsterSpriteEnumerator();
            float minDistance = float.MaxValue;
            MonsterSprite closestMonsterSprite = null;
            List<long> magnetMonsterRoleIdList = new List<long>();
            while (enumerator.MoveNext())
            {
                MonsterSprite monsterSprite = enumerator.Current.Value;
                if (monsterSprite == null || monsterSprite.RootTrans == null)
                    continue;
                CrystalMonster cv = ConfigVO<CrystalMonster>.Instance.GetData(monsterSprite.monsterVo.ID);
                float distance = Vector3.Distance(leader.RootTrans.position, monsterSprite.RootTrans.position);
                // For example, with no config and a default of 200, a monster at 150 is in range;
                // with ColliderDistance 100 the same monster is not.
                int detectionRange = (cv != null && cv.ColliderDistance > 0) ? cv.ColliderDistance : mCollectDetectDefaultRange;
                if (detectionRange > distance)
                {
                    //磁铁采集
                    if (cv != null && cv.IsMagnet)
                        magnetMonsterRoleIdList.Add(monsterSprite.RoleID);
                    else if (minDistance > distance)
                    {
                        minDistance = distance;
                        closestMonsterSprite = monsterSprite;
                    }
                }
            }
            // The nearest non-magnet monster is requested before the magnet ones.
            if (closestMonsterSprite != null)
                TeamHotfixGameInterface.RequestCollideCaiJi(closestMonsterSprite.RoleID);
            //磁铁采集
            if (magnetMonsterRoleIdList.Count > 0)
            {
                foreach (long roleId in magnetMonsterRoleIdList)
                {
                    TeamHotfixGameInterface.RequestCollideCaiJi(roleId);
                }
                magnetMonsterRoleIdList.Clear();
                magnetMonsterRoleIdList = null;
            }
        }

        /// <summary>
        /// 刷新技能显示状态
        /// </summary>
        public void UpdateSkillPanelState(bool isForce = true)
        {
            if (mJoystickUIView != null)
            {
                mJoystickUIView.SkillPanelUpdate(isForce);
            }
        }

        /// <summary>
        /// 令牌物品显示状态
        /// </summary>
        public void SetItemBlackState(bool isChenMo)
        {
            if (mJoystickUIView != null && mJoystickUIView.SkillJoystick != null)
            {
                mJoystickUIView.SkillJoystick.SetItemBlackState(isChenMo);
            }
        }

        public void SetPetIconBlackState(bool isChenMo)
        {
            if(mJoystickUIView != null && mJoystickUIView.SkillJoystick != null)
            {
                mJoystickUIView.SkillJoystick.SetPetIconBlackState(isChenMo);
            }
        }

        /// <summary>
        /// 刷新背包状态显示
        /// </summary>
        public void UpdateBeiBaoState()
        {
            if (mJoystickUIView != null)
            {
                mJoystickUIView.UpdateGoodsData();
                mJoystickUIView.OnCheckRedDotFromGoodsEvent(null);
            }
        }

        /// <summary>
        /// Clears the module's per-role caches on a return to login or a server transfer. The
        /// cached function-preview state survives server transfers and is dropped only for the four
        /// leave-game events. Every cached MagicInfoVO is reset as well.
        /// </summary>
        public override void OnResetData(BackLoginEvent backEvent)
        {
            base.OnResetData(backEvent);
            SystemOpen.ClearData();
            GameInstance.Game.GameScene.FinishFlyGame();
            SystemOpen.HasOpenedSystemList.Clear();
            dictTopIconNameContent.Clear();
            dictTopIconTimeContent.Clear();
            SkillUIModule.IsPetNoHint = false;
            ShowPhoto = false;
            InitCheckRedDot = false;
            SkillManager.ClearPetCDData();
            if (backEvent == BackLoginEvent.GameToLogin || backEvent == BackLoginEvent.GameToSDKLogin
                || backEvent == BackLoginEvent.GameToSelectRole || backEvent == BackLoginEvent.GameToUpdate)
            {
                SCGetSystemOpenState = null;
            }
            Super.limitLoadMapDialogIsVisible = false;
            List<MagicInfoVO> magics = FlatBufferVO<MagicInfoVO>.Instance.GetDataList(true);
            if (magics != null)
            {
                for (int i = 0; i < magics.Count; i++)
                {
                    magics[i].ResetMagicInfoVO();
                }
            }
            YueLiEntryModule.SetMaterialBagRedDot();
            YueLiEntryModule.RedDotCountDownTime = 0;
        }

        public void UpdateChuanDaoState(bool start)
        {
            if (mJoystickUIView != null)
            {
                mJoystickUIView.StartChuanDao(start);
            }
        }

        /// <summary>
        /// Maps the scene mode to an activity: NormalCopy gives 5, the cross-server city mode gives
        /// 9, and any other mode gives 0. If the matching times ID is not yet in the done list,
        /// this call only refreshes the list. Otherwise a team leader with a non-zero activity and
        /// at least one remaining award gets the activity window opened.
        /// </summary>
        public static void NeedAutoOpenSomeWindow(MapGameMode sceneUIClass)
        {
            int activityID = 0; //活动ID
            UIViewID openUI = UIViewID.None; //打开的UI窗口ID
            //装备副本时
            if (sceneUIClass == MapGameMode.NormalCopy)
            {
                activityID = 5;
                openUI = UIViewID.FuBenTab;
            }
            //天神兽(跨服城战)时
            else if (sceneUIClass == MapGameMode.MultipPlayerFuBenAngleCity)
            {
                activityID = 9;
                openUI = UIViewID.NPCEntranceActivityUIVIew;
            }

            // Activity 0 maps to times ID 0, which the done list never holds, so modes without an
            // activity always take the refresh path.
            int FBTimesId = GetFubenTimesIDByActivityID(activityID);
            if (!Instance.HavaDoneFubenList.Contains(FBTimesId))
            {
                Instance.GetHavaDoneFubenID();
            }
            else
            {
                //队长自动打开副本UI
                if (TeamHotfixGameInterface.IsTeamLeader(Global.Data.roleData.RoleID) && activityID != 0)
                {                    
                    int awardCount = Global.GetFuBenResAwardNum(FBTimesId);
                    if (awardCount > 0)
                    {
                        if (openUI == UIViewID.FuBenTab)
                        {
                            // The first-day guide bubble is closed before the instance tab opens.
                            UIViewManager.Instance.CloseWindow(UIViewID.FirstDayGuideBubbleView);
                        }
                        Global.ShowUI(openUI, false, null, activityID);
                    }
                }
            }
        }

        /// <summary>
        /// 获取已经打过的副本次数ID
        /// </summary>
        public void GetHavaDoneFubenID()
        {
            if (Global.Data.roleData.FuBenDatas == null || Global.Data.roleData.FuBenDatas.FuBenDataList == null)
            {
                return;
            }           
            List<int> AutoOpenFubenAtivityIDList = new List<int>() { 1001, 5000 };
            HavaDoneFubenList.Clear();
            foreach (int fbTypeId in AutoOpenFubenAtivityIDList)
            {
                for (int j = 0; j < Global.Data.roleData.FuBenDatas.FuBenDataList.Count; j++)
                {
                    if (Global.Data.roleData.FuBenDatas.FuBenDataList[j].TimesID == fbTypeId)
                    {
                        HavaDoneFubenList.Add(fbTypeId);
                    }
                }
            }                    
        }

        /// <summary>
        /// Inverse of the two activity mappings used above: 5 gives 1001, 9 gives 5000, and
        /// anything else gives 0.
        /// </summary>
        public static int GetFubenTimesIDByActivityID(int activityID)
        {
            if (activityID == 5)
                return 1001;
            else if (activityID == 9)
                return 5000;
            else
                return 0;
        }

        /// <summary>
        /// The icon fly effect is wanted only while the leader is outside a safe region; it returns
        /// false when there is no leader.
        /// </summary>
        public bool IsNeedFlyToIcon()
        {
            LeaderSprite leader = GameInstance.Game.PlayZone.GameScene.Leader;
            if (leader == null)
            { return false; }

            return !leader.IsInSafeRegion;
        }

        /// <summary>
        /// Returns Vector2.zero when no view is set.
        /// </summary>
        public Vector2 GetSkillIconPosition(int skillId)
        {
            if (mJoystickUIView != null)
            {
                return mJoystickUIView.SkillJoystick.GetSkillIconPosition(skillId);
            }
            return Vector2.zero;
        }

        /// <summary>
        /// Looks at the first four entries of the occupation's skill list, so that list must hold
        /// at least four. isFirst is true only for index 0. An occupation without config yields
        /// false.
        /// </summary>
        public bool IsShowInSkillPanel(int skillId, out bool isFirst)
        {
            isFirst = false;
            RoleSkillIDsVO vo = ConfigVO<RoleSkillIDsVO>.Instance.GetData(Global.Data.roleData.Occupation);  
            if(vo != null)
            {
                for (int i = 0; i < 4; i++)
                {
                    if(vo.SkillList[i] == skillId)
                    {
                        isFirst = (i == 0);
                        return true;
                    }
                }
            }
            return false;
        }

        public void SetSkillIconUnLock(int skillId)
        {
            if (mJoystickUIView != null)
            {
                mJoystickUIView.SkillJoystick.SetIconUnLock(skillId);
            }
        }

        /// <summary>
        /// The school requirement takes priority over the level. When no school name is found, the
        /// level is formatted: values up to 100 use one argument, and larger values are split, so
        /// 250 gives 2 and 50. It returns an empty string when there is no config.
        /// </summary>
        public string GetSkillIconLockLimit(int skillId)
        {
            SkillActVO act = ConfigVO<SkillActVO>.Instance.GetData(skillId); 
            if(act != null && act.NeedSchool > 0)
            {
                var schoolVO = SchoolupVO.GetSchoolupVOById(act.NeedSchool);
                if(schoolVO != null)
                {
                    return schoolVO.GetName_Language();
                }
            }

            if (act != null && act.NeedLevel >= 0)
            {
                if (act.NeedLevel <= 100)
                    return string.Format(Global.GetLang("Skill_UnlockLv"), act.NeedLevel);
                else
                    return string.Format(Global.GetLang("Skill_UnlockLv_2"), act.NeedLevel / 100, act.NeedLevel % 100);
            }
            return "";
        }

        public void RefreshSkillCast(int skillId, int cast, long endTime)
        {
            if(mJoystickUIView != null)
            {
                mJoystickUIView.SkillJoystick.SetSkillCastText(skillId, cast, endTime);
            }
        }

        /// <summary>
        /// Resets the skill joystick state; does nothing while the view or its skill joystick is
        /// missing.
        /// </summary>
        public void ResetJoystick()
        {
            if (mJoystickUIView != null && mJoystickUIView.SkillJoystick != null)
            {
                mJoystickUIView.SkillJoystick.ResetJoystickState();
            }
        }

        /// <summary>
        /// Returns false while the view or its skill joystick is missing.
        /// </summary>
        public bool IsPressedSingleJoystick()
        {
            if (mJoystickUIView != null && mJoystickUIView.SkillJoystick != null)
            {
                return mJoystickUIView.SkillJoystick.IsPressedSingleJoystick();
            }
            return false;
        }

        public void StopPlayYuShuRu_Effect()
        {
            if (mJoystickUIView != null)
            {
                mJoystickUIView.SkillJoystick.PlayYuShuRu_Effect(null);
            }
        }

        public void UpdateFlyGameSkillData(int skillId, int xCount)
        {
            if (mJoystickUIView != null)
            {
                mJoystickUIView.SkillJoystick.UpdateFlyGameSkillData(skillId, xCount);
            }
        }

        public void ClearFlyGameSkillData()
        {
            if (mJoystickUIView != null)
            {
                mJoystickUIView.SkillJoystick.ClearFlyGamePanel();
            }
        }

        /// <summary>
        /// 技能顺序排序
        /// </summary>       
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_MODIFY_QUICKBAR_KEYS)]
        public static void Receive_SkillOrder(SocketConnectEventArgs e)
        {
            ModifyQuickbarKeysRsp rsp = DataHelperEx.BytesToObject<ModifyQuickbarKeysRsp>(e.bytesData, 0, e.bytesData.Length);
            if(rsp == null)
            {
                Debug.LogError("ModifyQuickbarKeysRsp is Null");
                return;
            }

            string updateSucceed = rsp.Scheme;
            if (string.IsNullOrEmpty(updateSucceed) == false)
            {
                Global.ResetSkillOrderData();
                Global.Data.roleData.MainQuickBarKeys = updateSucceed;
                int openedSkill = 0;
                string[] strings = updateSucceed.Split('|');
                if (strings.Length >= 3)
                {
                    openedSkill = ConvertExt.SafeConvertToInt32(strings[2]);
                }
                //只有一个技能时主界面不更改技能,在任务完成时才解锁下一个技能
                if (openedSkill > 0 && Global.JoystickModule.Action_UpdateSkillList != null)
                {
                    Global.JoystickModule.Action_UpdateSkillList(true);
                    UIEventCenter.Instance.Execute(EventType.SkillListChange);
                }
                ModuleManager.Instance.GetUILogic<SkillUIModule>().ResetSkillHongDianData();
            }
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_CHGLIANZHAN)]
        public static void CMD_SPR_CHGLIANZHAN(SocketConnectEventArgs e)
        {
            // The payload arrives already deserialised in objectData; a RoleID of 0 is not
            // broadcast.
            SCLianZhan value = e.objectData as SCLianZhan;
            //自己的角色刷新连斩信息
            if (value.RoleID != 0)
            {
                UIEventCenter.Instance.Execute(EventType.LianZhan, value);
            }
        }

        [NetworkCallback(TCPGameServerCmds.CMD_FUNCTION_PREVIEW)]
        public static void CMD_FUNCTION_PREVIEW(SocketConnectEventArgs e)
        {
            // A non-negative ErrCode stores the message for later readers and broadcasts it; a
            // negative code shows an error hint and keeps the previous state.
            SCGetSystemOpenState message = DataHelperEx.BytesToObject<SCGetSystemOpenState>(e.bytesData, 0, e.bytesData.Length);
            if (message != null)
            {
                if (message.ErrCode >= 0)
                {
                    Global.JoystickModule.SCGetSystemOpenState = message;
                    UIEventCenter.Instance.Execute(EventType.GongnengJiesuo, message);
                }
                else
                    Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_FUNCTION_PREVIEW, message.ErrCode);
            }
        }
    }
}
