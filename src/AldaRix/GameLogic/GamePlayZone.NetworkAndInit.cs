/*
 * Routes server commands to their handlers and drives the play zone's first-entry setup, UI
 * start-up and reconnect handling. InitNetCommandCallbacks builds a dictionary from command ID to
 * handler by reflection over this class and over static methods of LogicModuleBase types.
 * OnFirstEnterGameScene then hooks OnGameProtocolReceived and the reconnect handlers into
 * GameConnectionManager, so each received command is looked up in that dictionary. A successful
 * reconnect rebuilds session, skill, buff, UI and cache state, re-runs Init, and then either loads
 * the new map or finishes the map change in place. A failed reconnect shows a dialog chosen by the
 * error. The static preload methods warm up effects, sounds and a model before they are needed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Framework.Hotfix;
using AldaRix.FlyGame;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using AldaRix.Network;
using AldaRix.SDKManagement;
using Server.Data;
using ZalbeRia;
using PELLAREX;
using System.IO;
using AldaRix.GameData;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 挂载或管理游戏场景的定义
    /// </summary>
    public partial class GamePlayZone
    {
        // 所有逻辑都应该通过GamePlayZone中控制执行顺序
        // 各个Module之间不要通过调用对方函数来实现交互
        // 会导致执行顺序的不可预测性

        #region 游戏内网络处理相关

        public Dictionary<int, Action<SocketConnectEventArgs>> NetCommandCallbacksDict
        {
            // Returns the dictionary field itself, not a copy, so any change a caller makes is
            // seen by OnGameProtocolReceived.
            get { return mNetCommandCallbacks; }
        }

        /// <summary>
        /// Set true by each dialog in OnGameReconnectionFailed while it is on screen, and cleared
        /// by that dialog's buttons before the window closes.
        /// </summary>
        public bool IsShowNetFailedDialog
        {
            get
            {
                return isShowNetFailedDialog;
            }

            set
            {
                isShowNetFailedDialog = value;
            }
        }

        /// <summary>
        /// Looks up the handler by e.CmdID and runs it synchronously; a command with no registered
        /// handler is only logged as an error.
        /// </summary>
        public void OnGameProtocolReceived(object sender, SocketConnectEventArgs e)
        {
            Action<SocketConnectEventArgs> callback;
            if (mNetCommandCallbacks.TryGetValue(e.CmdID, out callback))
            {
                // When net logging is on, high-frequency traffic (movement, actions, heartbeat,
                // time sync and the check commands) is left out so the log shows only the rarer
                // commands.
                if (TCPClient.ShowNetLog)
                {
                    TCPGameServerCmds cmdType = (TCPGameServerCmds)e.CmdID;

                    if (cmdType != TCPGameServerCmds.CMD_SPR_CHECK && cmdType != TCPGameServerCmds.CMD_SPR_MOVE && cmdType != TCPGameServerCmds.CMD_SYNC_TIME_BY_CLIENT && cmdType != TCPGameServerCmds.CMD_SPR_CLIENTHEART && cmdType != TCPGameServerCmds.CMD_PLEASE_TELL_ME && cmdType != TCPGameServerCmds.CMD_SPR_ACTTION && cmdType != TCPGameServerCmds.CMD_SPR_MOVEEND)
                    {
                        // Logs the command name, its numeric ID and the payload length, with 0 for
                        // a null payload.
                        Debug.Log(string.Format("ReveiveCMD {0} = {1}, bytes len : {2}", cmdType, (int)cmdType, e.bytesData != null ? e.bytesData.Length : 0));
                    }
                }

                // Catching here keeps one failing handler from throwing back into the connection
                // code that delivered the packet; the command ID and full exception text are
                // logged instead.
                try
                {
                    callback(e);
                }
                catch (Exception ex)
                {
                    Debug.LogError(string.Format("指令处理时发生异常: {0} Exception:{1}", e.CmdID, ex.ToString()), true);
                }
            }
            else
            {
                Debug.LogError("GamePlayZone Unhandled Protocol : " + (TCPGameServerCmds)e.CmdID);
            }
        }

        /// <summary>
        /// Runs after the connection is restored. The order matters: session role data, skills and
        /// buffs are reset before Init and the module OnReconnect calls, and the map branch at the
        /// end runs after all caches are cleared.
        /// </summary>
        public void OnGameReconnectSuccess(RoleData roleData)
        {
            Debug.LogError("GamePlayZone_Network.cs  OnGameReconnectSuccess");
            NetworkNoticeView.Hide();
            roleData.openid = GameLoginManager.Contex.PlatformUID;
            // Read before the session data is replaced and Init runs, so the comparison further
            // down shows whether Global.Data.roleData.MapCode changed in between.
            int newMapCode = Global.Data.roleData.MapCode;
            GameInstance.LocalData.ReconnectMapCode = newMapCode;
            GameInstance.LocalData.WaitingForMapChange = false;

            KuaFuLoginModule.Instance.OnChangeServerComplete();
            // 重连时重置会话数据
            Global.Data.CurrentSession.roleData = roleData;
            SkillManager.ResetSkillData();

            LeaderBuffDataHelper.InitBuffDatas();

            // 重置场景状态, 游戏主界面数据
            UIViewManager.Instance.SetLayerVisibility(LayerTypeEnum.GameHUD, UIVisibility.SelfHitTestInvisible);

            // Every UI layer is closed except the HUD, the addiction warning dialog and the full
            // loading screen, which must survive a reconnect.
            List<LayerTypeEnum> exceptLayers = new List<LayerTypeEnum>();
            exceptLayers.Add(LayerTypeEnum.GameHUD);
            exceptLayers.Add(LayerTypeEnum.AddictionWarnDialog);
            exceptLayers.Add(LayerTypeEnum.FullGameLoading);
            UIViewManager.Instance.CloseAllLayerExcept(exceptLayers);

            // Cooldowns come from the server as goods ID to value and are pushed into GoodsManager
            // one pair at a time; a null dictionary skips this step.
            Dictionary<int, long> cooldowns = roleData.goodsCoolDown;
            if (cooldowns != null)
            {
                int count = cooldowns.Count;
                var cooldownItor = cooldowns.GetEnumerator();
                while (cooldownItor.MoveNext())
                {
                    GoodsManager.AddGoodsCoolDownFromServer(cooldownItor.Current.Key, cooldownItor.Current.Value);
                }
            }

            if (mLastReceiveMapChange != null)
                mLastReceiveMapChange.Reset();

            // Re-runs the hotfix, guide, red dot, NPC and camera setup from Init with the new role
            // data.
            GameInstance.Game.PlayZone.Init();

            // 初始对时
            GameInstance.Game.TimeSynchronization();

            ModuleManager.Instance.OnReconnect();

            // 清除掉拍卖行的物品临时数据
            PaiMaiHangGameInterface.Clear();

            // 清除采集数据
            CaiJiManager.Instance.Clear();

            // 移除多层掩盖
            UIViewManager.ClearGlobalPreUIViewData();

            // When the map changed, the leader is hidden, all UI logic, windows, 3D models, act
            // effects and skill range drawings are cleared, and the loading map is shown.
            // Otherwise the guide is rechecked and the map change is completed in place.
            if (newMapCode != Global.Data.roleData.MapCode)
            {
                GameScene.Leader.HideObject();
                GameInstance.LocalData.LastMapCode = newMapCode;
                ModuleManager.Instance.CloseAllUILogic();
                UIViewManager.Instance.CloseAllWindow();
                // 断线重连, 清楚场景中的所有3D模型
                UIViewManager.Instance.Clear3DModelObject();
                ActEffectManager.Instance.StopAll();
                SkillDrawRangeManager.Instance.StopAll();
                GameInstance.Game.PlayZone.ShowLoadingMap();
            }
            else
            {
                GameNoviceGuideHotfixGameInterface.ReconnectCheckGuide();
                OnMapConversionCompleted();
            }

            // Raised on both map branches, after the rest of the reconnect work is done.
            UIEventCenter.Instance.Execute(EventType.ExcuteDiGuoXunLuoExitEvt);
        }

        /// <summary>
        /// Picks a response by error. Socket errors go to HandleInGameConnectError. A CMD_INIT_GAME
        /// error shows a one-button dialog back to login. A CMD_LOGIN_ON error and every other
        /// error show two buttons, back to login or reconnect.
        /// </summary>
        public void OnGameReconnectionFailed(NetworkErrorEventArgs e)
        {
            Debug.Log("Handler GameReconnectionFailed " + e);
            if (e.ErrorType == NetErrorType.Socket)
            {
                HandleInGameConnectError(e);
            }
            else if (e.ErrorCmdID == (int)TCPGameServerCmds.CMD_INIT_GAME)// 账号在其他地方登陆而被T
            {
                // Only this branch hides the network notice before its dialog, because it offers
                // no reconnect to keep the notice for.
                NetworkNoticeView.Hide();
                isShowNetFailedDialog = true;
                MessageBoxView.ShowMessageBox(GetNetworkErrorMessage(e), Global.GetLang("Store_Sure"), (s) => 
                {
                    isShowNetFailedDialog = false;
                    s.CloseWindow();
                    JoystickModule.ReturnLogin(BackLoginEvent.GameToLogin, false);

                    // When AntiAddictionModule.IsInJinWan is true, a second ReturnLogin with
                    // GameToSDKLogin follows the normal return to login.
                    if (AntiAddictionModule.IsInJinWan)
                    {
                        JoystickModule.ReturnLogin(BackLoginEvent.GameToSDKLogin, false);
                    }
                }, -1, null,true,MessageBoxType.NetWork);
            }
            else if (e.ErrorCmdID == (int)TCPGameServerCmds.CMD_LOGIN_ON)// 客户登陆失败
            {
                isShowNetFailedDialog = true;
                MessageBoxView.ShowMessageBox(GetNetworkErrorMessage(e), Global.GetLang("BackLogin"), (s) =>
                {
                    isShowNetFailedDialog = false;
                    s.CloseWindow();
                    JoystickModule.ReturnLogin(BackLoginEvent.GameToLogin, false);

                    if (AntiAddictionModule.IsInJinWan)
                    {
                        JoystickModule.ReturnLogin(BackLoginEvent.GameToSDKLogin, false);
                    }
                }, Global.GetLang("Reconnection"), (s) =>
                {
                    isShowNetFailedDialog = false;
                    s.CloseWindow();
                    // Shows the network notice again before starting the reconnect, so the user
                    // sees progress while GameConnectionManager retries.
                    NetworkNoticeView.Show();
                    GameConnectionManager.ReconnectServer();

                    if (AntiAddictionModule.IsInJinWan)
                    {
                        JoystickModule.ReturnLogin(BackLoginEvent.GameToSDKLogin, false);
                    }
                }, false, -1, null,MessageBoxType.NetWork);
            }
            else
            {
                isShowNetFailedDialog = true;
                MessageBoxView.ShowMessageBox(Global.GetLang("ReconnectFailed"), Global.GetLang("BackLogin"), (s) =>
                {
                    isShowNetFailedDialog = false;
                    s.CloseWindow();
                    JoystickModule.ReturnLogin(BackLoginEvent.GameToLogin, false);

                    if (AntiAddictionModule.IsInJinWan)
                    {
                        JoystickModule.ReturnLogin(BackLoginEvent.GameToSDKLogin, false);
                    }
                }, Global.GetLang("Reconnection"), (s) =>
                {
                    isShowNetFailedDialog = false;
                    s.CloseWindow();
                    NetworkNoticeView.Show();
                    GameConnectionManager.ReconnectServer();

                    if (AntiAddictionModule.IsInJinWan)
                    {
                        JoystickModule.ReturnLogin(BackLoginEvent.GameToSDKLogin, false);
                    }
                }, false, -1, null,MessageBoxType.NetWork);
            }
        }

        /// <summary>
        /// 手动将游戏内的指令分发到其他模块中
        /// </summary>
        /// <param name="cmdID"></param>
        /// <param name="callback"></param>
        public void RegisterGameCommandCallback(int cmdID, Action<SocketConnectEventArgs> callback)
        {
            // Unlike the reflection scan in InitNetCommandCallbacks, which keeps the first handler
            // and logs duplicates, this replaces any handler already stored for cmdID.
            if (!mNetCommandCallbacks.ContainsKey(cmdID))
                mNetCommandCallbacks.Add(cmdID, callback);
            else
                mNetCommandCallbacks[cmdID] = callback;
        }

        /// <summary>
        /// 网络包大小的断言, 如果发生异常会弹窗
        /// </summary>
        /// <param name="result"></param>
        /// <param name="length"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool AssertNetworkException(bool result, int length = 0, object cmdID = null)
        {
            // Passes a true result straight through. On false it logs the localized message, the
            // length and the command ID if one was given, then returns false so the caller can
            // stop parsing. For example, result false, length 12 and cmdID null gives the first
            // localized text followed by "12".
            if (result)
                return true;

            StringBuilder sb = new StringBuilder(Global.GetLang("STR_101424"));
            sb.Append(length);
            if (cmdID != null) sb.Append(Global.GetLang("STR_101417")).Append(cmdID.ToString());
            Debug.LogError(sb.ToString(), false, true);

            return false;
        }

        public void InitNetCommandCallbacks()
        {
            // Builds a new dictionary each time, dropping any handlers added earlier, so
            // RegisterGameCommandCallback calls only stick if they come after this.
            mNetCommandCallbacks = new Dictionary<int, Action<SocketConnectEventArgs>>();

            Type thisType = GetType();
            // Scans this class's public and non-public methods for NetworkCallbackAttribute and
            // binds each one to this instance as an Action<SocketConnectEventArgs>.
            MethodInfo[] methodInfos = thisType.GetMethods(BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            Type attributeType = typeof(NetworkCallbackAttribute);
            Type callbackType = typeof(Action<SocketConnectEventArgs>);
            for (int i = 0; i < methodInfos.Length; i++)
            {
                NetworkCallbackAttribute attr = Attribute.GetCustomAttribute(methodInfos[i], attributeType) as NetworkCallbackAttribute;
                if (attr != null)
                {

                    // On a duplicate command ID the first handler found stays and the later one is
                    // only logged. Because this class is scanned before the module types, its own
                    // handlers win over module ones.
                    if (mNetCommandCallbacks.ContainsKey(attr.CmdID))
                    {
                        Debug.LogError("Error " + (TCPGameServerCmds)attr.CmdID + " callback has already added to dictionary, Check Duplication!");
                    }
                    else
                        mNetCommandCallbacks.Add(attr.CmdID, Delegate.CreateDelegate(callbackType, this, methodInfos[i]) as Action<SocketConnectEventArgs>);
                }
            }

            Assembly asm = Assembly.GetExecutingAssembly();
            if (asm != null)
            {
                Type[] allTypes = asm.GetTypes();
                if (allTypes != null && allTypes.Length > 0)
                {
                    Type baseUIModule = typeof(LogicModuleBase);
                    for (int i = 0; i < allTypes.Length; i++)
                    {
                        Type item = allTypes[i];
                        // IsAssignableFrom also matches LogicModuleBase itself as well as every
                        // subclass in the executing assembly.
                        if (baseUIModule.IsAssignableFrom(item))
                        {
                            _registerUIModuleCmdCallBack(item);
                        }
                    }
                }
            }

            // These receive this zone after the dictionary exists, so they can add their handlers
            // to it.
            FlyGameScene.Instance.InitNetworkCmdCallbacks(this);

            MSDKHub.RegisterNetworkCallback(this);
            PinchDataCacheManager.RegisterNetworkCallback(this);

            // Net logging is on only when a file named ShowNetLog exists in the persistent data
            // folder. It is set last, so it affects commands received from here on.
            TCPClient.ShowNetLog = File.Exists(ZalbeRia.Application.persistentDataPath + "/ShowNetLog");
        }

        /// <summary>
        /// Registers only static methods of the given type, since Instance is not in the binding
        /// flags. The delegate is created with a null target.
        /// </summary>
        public void _registerUIModuleCmdCallBack(Type thisType)
        {
            MethodInfo[] methodInfos = thisType.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.InvokeMethod);
            Type attributeType = typeof(NetworkCallbackAttribute);
            Type callbackType = typeof(Action<SocketConnectEventArgs>);
            for (int i = 0; i < methodInfos.Length; i++)
            {
                ParameterInfo[] parameterInfos = methodInfos[i].GetParameters();
                // Methods without exactly one parameter are skipped before the attribute check, so
                // they can never reach CreateDelegate.
                if (parameterInfos == null || parameterInfos.Length != 1)
                    continue;

                NetworkCallbackAttribute attr = Attribute.GetCustomAttribute(methodInfos[i], attributeType) as NetworkCallbackAttribute;
                if (attr != null)
                {
                    if (mNetCommandCallbacks.ContainsKey(attr.CmdID))
                    {
                        Debug.LogError("Error " + (TCPGameServerCmds)attr.CmdID + " callback has already added to dictionary, Check Duplication!");
                    }
                    else
                        mNetCommandCallbacks.Add(attr.CmdID, Delegate.CreateDelegate(callbackType, null, methodInfos[i]) as Action<SocketConnectEventArgs>);
                }
            }
        }

        [NetworkCallback(TCPGameServerCmds.CMD_TEXT_LEGAL_CHECK)]
        public void CMD_TEXT_LEGAL_CHECK(SocketConnectEventArgs e)
        {
            // Deserializes the whole payload as an SCTextLegalCheck.
            SCTextLegalCheck checkResult = DataHelperEx.BytesToObject<SCTextLegalCheck>(e.bytesData,
                   0, e.bytesData.Length);

            // 验证网路错误, 需要跳做字数验证
            if (checkResult == null || checkResult.result == 0)
            {
                Super.HintMainText("ScreenWordTips");
            }
            else
            {
                UIEventCenter.Instance.Execute(EventType.CheckInPutTextOkUpdateUI);
            }
        }

        #endregion

        #region 初始化过程

        /// <summary>
        /// 第一次进入场景时,
        /// </summary>
        public void OnFirstEnterGameScene()
        {
            Debug.Log("InitNetwork Hook Game Protocol Handler");
            // After these assignments, every server command, reconnect success and reconnect
            // failure is routed to this zone.
            GameConnectionManager.ProtocolHandler = OnGameProtocolReceived;
            GameConnectionManager.ReconnectSuccessHandler = OnGameReconnectSuccess;
            GameConnectionManager.ReconnectErrorHandler = OnGameReconnectionFailed;

            // Loads the occupation's XML and fills LevelUpExpProportionList with ChangeLifeID
            // mapped to ExpProportion. A repeated ID keeps the last row. If the XML is missing,
            // the list is left as it was.
            string path = UIConst.GetZhuanShengXmlFilePath(Global.Data.roleData.Occupation);

            XmlNodeData xmlData = XmlDataManager.GetXmlData(path);
            if (xmlData != null)
            {
                List<XmlNodeData> nodeList = xmlData.NodeList;
                int count = nodeList.Count;
                Global.Data.LevelUpExpProportionList = new Dictionary<int, double>();
                for (int i = 0; i < count; i++)
                {
                    int changeID = nodeList[i].GetInt("ChangeLifeID");
                    double expProportion = nodeList[i].GetDouble("ExpProportion");
                    Global.Data.LevelUpExpProportionList[changeID] = expProportion;
                }
            }

            InitHotfixGamePlayZoneCmd();

            // 游戏管线初始化
            mGameScene.StartGamePlay();

            // Hooks the sprite left-click handler only after StartGamePlay has run.
            mGameScene.LeftButtonClickOnSprite = LeftButtonClickOnSprite;

            // 登陆游戏后，将PushKit的Token传输给SDKInterface用于数据分析
            if (Global.Data != null && Global.Data.roleData != null)
            {
                // Sends the push token for analytics with the role's level and VIP level as
                // strings. Without role data, empty strings are sent instead.
                SDKInterface.Instance.GallenexGameAnalysisEvent("track_tpns_token", "track_tpns_token",
                    Global.Data.roleData.Level.ToString(),
                    Global.Data.roleData.VIPLevel.ToString(), PushManager.PushToken);
            }
            else
            {
                SDKInterface.Instance.GallenexGameAnalysisEvent("track_tpns_token", "track_tpns_token", "" ,"", PushManager.PushToken);
            }
        }

        public void OnFirstEnterGameSceneSendMessage()
        {
            // Calls the hotfix-side method by name with no arguments, and does nothing when no
            // hotfix zone exists.
            if (mHotfixGamePlayZone != null)
            {
                mHotfixGamePlayZone.Invoke("OnFirstEnterGameSceneSendMessage", null);
            }
        }

        public void Init()
        {
            // 通知游戏开始
            InitHotfixGamePlayZone();

            // InitHotfixGamePlayZone runs before the guide, red dot, NPC behaviour, task guide NPC
            // and camera setup.
            GameNoviceGuideHotfixGameInterface.InitConfig (AldaRix.GameFramework.Global.Data.roleData, false);

            RedDotMain.Init();

            NpcBehiviorLogic.InitData();

            TaskGuideNPCMain.Init();

            SettingCameraPerspectiveHotfixGameInterface.Init();

        }

        public void Update()
        {
            // Forwards the per-frame tick to the player auto controller.
            mPlayerAutoController.Update();
        }

        public bool InitNetwork()
        {
            return false;
        }

        #endregion

        #region InitializeGameInterface

        /// <summary>
        /// 打开各个游戏UI
        /// </summary>
        public void InitializeGameInterface()
        {
            // joystick dates must be initialized in the very first place.
            var joystickLogic = ModuleManager.Instance.OpenUILogic<JoystickModule>();
            // The joystick module is opened and its fly state synced before any other window or
            // module opens.
            joystickLogic.SyncFlyState();

            UIViewManager.Instance.OpenWindow(UIViewID.FunctionIcon);

            UIViewManager.Instance.OpenWindow(UIViewID.AwardGoodsSmallView);

            UIViewManager.Instance.OpenWindow(UIViewID.ChatPreviewPanal);

            ModuleManager.Instance.OpenUILogic<MessageTipModule>();
            ModuleManager.Instance.OpenUILogic<ZhanLiChangeUILogic>();
            ModuleManager.Instance.OpenUILogic<SystemUIModule>();
            ModuleManager.Instance.OpenUILogic<GMUILogic>();
            ModuleManager.Instance.OpenUILogic<ChuanChengModule>();
            ModuleManager.Instance.OpenUILogic<CommonTipModule>();
            ModuleManager.Instance.OpenUILogic<ReputationTaskModule>();
            ModuleManager.Instance.OpenUILogic<StoryDialogManager>();
            ModuleManager.Instance.OpenUILogic<HintMessageModule>();
            ModuleManager.Instance.OpenUILogic<ToggleMessageBoxModule>();
            ModuleManager.Instance.OpenUILogic<YueLiEntryModule>();
            ModuleManager.Instance.OpenUILogic<CommonActivityTipModule>();
            ModuleManager.Instance.OpenUILogic<TaskGuideNPCModule>();
            ModuleManager.Instance.OpenUILogic<ProduceModule>();
            ModuleManager.Instance.OpenUILogic<WardrobeModule>();
            ModuleManager.Instance.OpenUILogic<UIBuffModule>();
            ModuleManager.Instance.OpenUILogic<BagCangKuManager>();
            ModuleManager.Instance.OpenUILogic<JiangLiModule>();
            ModuleManager.Instance.OpenUILogic<CommonBackModule>();
            ModuleManager.Instance.OpenUILogic<BagLogic>();
            ShiLiHotfixGameInterface.OpenShiLiModule();
            ShiLiHotfixGameInterface.OpenAutoDonateModule();
            ModuleManager.Instance.OpenUILogic<ArenaMainModule>();
            
            TreasureMapHotfixGameInterface.OpenTreasureMap();
            ModuleManager.Instance.OpenUILogic<CaiJiModule>(); 
            ModuleManager.Instance.OpenUILogic<GoldCastleModule>();       
            
            ModuleManager.Instance.OpenUILogic<ZhanMengQiangDaoModule>();       
            ModuleManager.Instance.OpenUILogic<AllianceBellModule>();
            ModuleManager.Instance.OpenUILogic<BuffZhiMangEffectModule>();

            ModuleManager.Instance.OpenUILogic<XueSeChengBaoMoule> ();
            ModuleManager.Instance.OpenUILogic<SkillUIModule> ();
            ModuleManager.Instance.OpenUILogic<ActivityPointAwardModule>();

            ModuleManager.Instance.OpenUILogic<InterActionModule> ();

            ModuleManager.Instance.OpenUILogic<KuaFuSimpleModule>();

            ModuleManager.Instance.OpenUILogic<AddPointLogic>();

            ModuleManager.Instance.OpenUILogic<BossDamage>();
            ModuleManager.Instance.OpenUILogic<SpecialBuffActModule>();
            // Gets FunctionIconsModule rather than opening it, then loads its config for the
            // entered scene.
            ModuleManager.Instance.GetUILogic<FunctionIconsModule>().InitConfigOnEnterScene();

            // Load Joystick Params
            var useLockScreenToggle = PlayerPrefs.GetInt("LockScreenToggleState", 0);
            if (useLockScreenToggle == 0)
            {
                InputListenerManager.Instance.Start();
            }

            TaskNpcShowManager.Instance.InitShowCurTaskNpc();

            if (mHotfixGamePlayZone != null)
            {
                // The hotfix side's InitializeGameInterface runs after all native windows and
                // modules above are open.
                mHotfixGamePlayZone.Invoke("InitializeGameInterface", null);
            }

            SDKInterface.Instance.SetPandoraInfo(Global.Data.RoleID, GameLoginManager.Contex.ServerID);

            ArchangelHotfixGameInterface.OpenArchangelSysModule();
        }

        #endregion

        /// <summary>
        /// Warms up particle effects for the occupation's skills and for the leader's base skill,
        /// then starts an async load of the world boss model. It returns early if the occupation
        /// has no skill list.
        /// </summary>
        public static void PreloadActAssets()
        {
            int[] skillList = ConfigVO<RoleSkillIDsVO>.Instance.GetData(Global.Data.roleData.Occupation).SkillList;

            if (skillList == null) return;

            Camera target = CameraManager.Instance.MainCamera;

            // 预加载职业技能
            for (int i = 0; i < skillList.Length; i++)
            {
                MagicInfoVO skillMagicInfoVO = MagicInfoVO.GetMagicInfoVO(skillList[i]);
                // Follows each skill's chain through NextMagicID until no MagicInfoVO is found.
                // The next entry is fetched before the continue, so a skill without an effect
                // group still moves along the chain instead of looping forever.
                while (skillMagicInfoVO != null)
                {
                    List<BaseEffectDataVO> preEffectList = EffectVOLogic.GetEffectGroup(skillMagicInfoVO.ID);
                    skillMagicInfoVO = MagicInfoVO.GetMagicInfoVO(skillMagicInfoVO.NextMagicID);
                    if (preEffectList == null)
                        continue;

                    for (int e = 0; e < preEffectList.Count; ++e)
                    {
                        ParticleEffectVO particle = preEffectList[e] as ParticleEffectVO;
                        if (particle == null)
                            continue;

                        // In the occupation chains only ParticleSystem assets are played; the
                        // base-skill chain below plays every particle effect.
                        if (particle.AssetType == EffectAssetType.ParticleSystem)
                        {
                            ParticleContainer pc = ParticleEffectManager.GetParticleContainer();
                            pc.tranform.AttachTo(target, EAttachMethod.SnapToTarget);
                            // Attached to the main camera but moved 1000 units along its local x,
                            // so the warm-up play runs far off to the side of the view.
                            pc.tranform.localPosition = new Vector3(1000, 0, 0);
                            pc.particle.Play(particle.AssetName, 0, 0, 1.0f);
                            // Sets the container to end 3000 ms after now. For example,
                            // Time.milliseconds of 10000 gives an endTime of 13000.
                            pc.endTime = Time.milliseconds + 3000;
                        }
                    }
                }
            }

            // 预加载前置技能
            MagicInfoVO skillMagicInfo = MagicInfoVO.GetMagicInfoVO(SkillManager.GetLeaderBaseSkillID());
            // Walks the base skill's chain through NextSkillID, advancing before the null check so
            // an empty effect group cannot stall the loop.
            while (skillMagicInfo != null)
            {
                List<BaseEffectDataVO> preEffectList = EffectVOLogic.GetEffectGroup(skillMagicInfo.ID);
                skillMagicInfo = MagicInfoVO.GetMagicInfoVO(skillMagicInfo.NextSkillID);
                if (preEffectList == null)
                    continue;

                for (int e = 0; e < preEffectList.Count; ++e)
                {
                    ParticleEffectVO particle = preEffectList[e] as ParticleEffectVO;
                    if (particle == null) continue;

                    ParticleContainer pc = ParticleEffectManager.GetParticleContainer();
                    pc.tranform.AttachTo(target, EAttachMethod.SnapToTarget);
                    pc.tranform.localPosition = new Vector3(1000, 0, 0);
                    pc.particle.Play(particle.AssetName, 0, 0, 1.0f);
                    pc.endTime = Time.milliseconds + 3000;
                }
            }

            // Only starts the load; nothing here waits for it or keeps the result.
            string worldBossModelAssetName = UnifiedConfig.SpecialPara.GetStringData(SpecialParamsID.WorldBossModel);
            AssetManager.LoadAssetAsync(worldBossModelAssetName);
        }

        /// <summary>
        /// Warms up every MagicInfoVO's effect group once. For example, if two skills share group
        /// 5, the second is skipped by the preLoaded check.
        /// </summary>
        public static void PreloadMagicAssets()
        {
            Dictionary<int, int> preLoaded = new Dictionary<int, int>();
            List<MagicInfoVO> skillList = FlatBufferVO<MagicInfoVO>.Instance.GetDataList(true);

            for (int i = 0; i < skillList.Count; ++i)
            {
                int group = skillList[i].GetEffectGroupID;
                if (preLoaded.ContainsKey(group))
                    continue;

                // The group is recorded before its effect list is fetched, so a group with no
                // effects is also tried only once.
                preLoaded.Add(group, group);

                List<BaseEffectDataVO> effectList = EffectVOLogic.GetEffectGroup(group);
                if (effectList == null)
                    continue;

                // Sex defaults to 0 when there is no role data and picks which sound ID
                // SoundEffectVO returns.
                int sex = 0;
                if (Global.Data.roleData != null)
                {
                    sex = Global.Data.roleData.RoleSex;
                }

                for (int e = 0; e < effectList.Count; ++e)
                {
                    // The cast relies on EffectType "sound" entries being SoundEffectVO and
                    // "particle" entries being ParticleEffectVO.
                    if (effectList[e].EffectType == "sound")
                    {
                        string soundId = (effectList[e] as SoundEffectVO).GetSoundId(sex);
                        CriAtomStatics.PreloadSoundCue(soundId, CriCueCacheType.Persistent);
                        // Each sound cue is preloaded twice into the persistent cache, once plain
                        // and once with a "3P_" prefix.
                        CriAtomStatics.PreloadSoundCue("3P_" + soundId, CriCueCacheType.Persistent);
                    }
                    else if (effectList[e].EffectType == "particle")
                    {
                        ParticleEffectVO particle = effectList[e] as ParticleEffectVO;
                        // Only ParticleSystem assets are played, with the container's end time set
                        // 3000 ms ahead.
                        if (particle.AssetType == EffectAssetType.ParticleSystem)
                        {
                            ParticleContainer pc = ParticleEffectManager.GetParticleContainer();
                            pc.particle.Play(particle.AssetName, 0, 0, 1.0f);
                            pc.particle.Play(particle.AssetName, 0, 0, 1.0f);
                            pc.endTime = Time.milliseconds + 3000;
                        }

                    }
                }
            }
        }
    }
}
