/*
 * Runs the per-frame game loop and the application lifecycle through one MainGame instance, which
 * Initialize creates. Update ticks, in a fixed order, the services, the network, queued
 * main-thread actions, modules, UI views, coroutines, timers, the scene, the effect managers, the
 * script-side main game and one deferred frame action. Other code posts work through
 * QueueOnMainThread, and DoQueueMainActions drains it inside Update, either at once or after a
 * delay. OnAppInit must run before the first Update, because it creates Global.Data, which module
 * updates read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Framework;
using Framework.Hotfix;
using ILRuntime.Runtime.Enviorment;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using AldaRix.GameCore;
using AldaRix.GameData;
using AldaRix.Network;
using AldaRix.GameLogic;
using AldaRix.Audio;
using AldaRix.SDKManagement;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameFramework
{
    public class MainGame
    {
        /// <summary>
        /// Cleared by the first GameStart, so the update module is opened only once per MainGame
        /// instance.
        /// </summary>
        bool mFirstLoaded = true;


        #region 延迟行动器

        /// <summary>
        /// A pending action paired with the Time.milliseconds value at or after which it becomes
        /// due.
        /// </summary>
        public class DelayedQueueItem
        {
            public int millisecs;
            public Action action;
        }

        /// <summary>
        /// _actions and _delayed are filled under their own locks. The mTemp lists are used only by
        /// DoQueueMainActions, so the queued actions run without holding a lock.
        /// </summary>
        public List<Action> _actions = new List<Action>();
        public List<Action> mTempActions = new List<Action>();
        public List<DelayedQueueItem> _delayed = new List<DelayedQueueItem>();
        public List<DelayedQueueItem> mTempDelayed = new List<DelayedQueueItem>();

        public static void QueueOnMainThread(Action action)
        {
            QueueOnMainThread(action, 0f);
        }

        /// <summary>
        /// A nonzero time in seconds becomes a due time in milliseconds: 0.5 queued at
        /// Time.milliseconds 10000 becomes 10500. A negative time is also stored as delayed, but it
        /// is already due at the next drain. Initialize must have set mInstance first.
        /// </summary>
        public static void QueueOnMainThread(Action action, float time)
        {
            if (time != 0)
            {
                lock (mInstance._delayed)
                {
                    mInstance._delayed.Add(new DelayedQueueItem
                    {millisecs = Time.milliseconds + (int)(time * 1000f), action = action});
                }
            }
            else
            {
                lock (mInstance._actions)
                {
                    mInstance._actions.Add(action);
                }
            }
        }

        public void DoQueueMainActions()
        {
            lock (mInstance._actions)
            {
                // Copying and then clearing under the lock lets the actions run after the lock is
                // released. An action that queues another action therefore does not wait on the
                // lock, and the new action runs on the next call.
                mTempActions.AddRange(mInstance._actions);
                mInstance._actions.Clear();
            }

            if (mTempActions.Count > 0)
            {
                for (int i = 0; i < mTempActions.Count; i++)
                {
                    try
                    {
                        mTempActions[i]();
                    }
                    catch (Exception ex)
                    {
                        Debug.LogException(ex);
                    }
                }

                mTempActions.Clear();
            }

            lock (mInstance._delayed)
            {
                for (int i = 0; i < mInstance._delayed.Count; i++)
                {
                    if (mInstance._delayed[i].millisecs <= Time.milliseconds)
                    {
                        mTempDelayed.Add(mInstance._delayed[i]);
                        mInstance._delayed.RemoveAt(i);
                        // Stepping back keeps the index on the item that slid into the removed
                        // slot, so due items next to each other are all taken.
                        i--;
                    }
                }
            }

            // Due delayed actions run after the immediate ones and outside the lock. A failing
            // action is logged and the rest still run.
            if (mTempDelayed.Count > 0)
            {

                for (int i = 0; i < mTempDelayed.Count; i++)
                {
                    try
                    {
                        mTempDelayed[i].action();
                    }
                    catch (Exception ex)
                    {
                        Debug.LogException(ex);
                    }
                }

                mTempDelayed.Clear();
            }

        }

        #endregion

        public static List<IEnumerator> mCoroutines = new List<IEnumerator>();

        /// <summary>
        /// Runs the first step at once. The coroutine is kept only if it has more steps, and Update
        /// then advances it one step per frame.
        /// </summary>
        public static void StartCoroutine(IEnumerator coroutine)
        {
            if (coroutine.MoveNext()) mCoroutines.Add(coroutine);
        }

        public static MainGame mInstance;
        public static MainGame Instance
        {
            get
            {
                return mInstance;
            }
        }
        /// <summary>
        /// When true, Update returns before doing anything.
        /// </summary>
        public static bool DisableUpdate = false;

        /// <summary>
        /// Gates UpdateHotfixMainGame. InitHotfixMainGame does not set it.
        /// </summary>
        public static bool IsRunHotfixUpdate = false;
        public static void Initialize()
        {
            mInstance = new MainGame();
        }

        public Framework.Hotfix.HotfixObject hotfixMainGame;

        #region 热更工程代码
        static string HotFixMainGame = "HotfixGame.GameFramework.HotfixMainGame";
        public static string OnInitStr = "OnInit";
        public static string OnUpdateStr = "OnUpdate";

        /// <summary>
        /// Creates the script-side main game by type name through HotfixManager and calls its
        /// OnInit with no argument. UpdateHotfixMainGame and OnApplicationPause later call into
        /// this object.
        /// </summary>
        public void InitHotfixMainGame()
        {
            hotfixMainGame = HotfixManager.Instance.Instantiate(HotFixMainGame);
            hotfixMainGame.Invoke(OnInitStr, null);
        }

        public void UpdateHotfixMainGame()
        {
            if(hotfixMainGame != null && IsRunHotfixUpdate)
            {
                hotfixMainGame.Invoke(OnUpdateStr, null);
            }
        }
        #endregion

        public void OnAppInit()
        {
            // If an initcrash file exists in persistent storage, Application.MakeCrash is called
            // before any other setup.
            if (System.IO.File.Exists(Application.persistentDataPath + "/initcrash")) Application.MakeCrash();
            // ModuleManager.Update reads the lock-screen state from Global.Data, so this
            // assignment must happen before the first Update.
            Global.Data = new GData();

            ZalbeRia.PlayerPrefs.Init();
            RoleSaveData.Init();
            QualityManager.InitSettings();
            QualityManager.RVarShadowMode.OnValueChanged = GameInstance.Game.GameScene.OnShadowSettingChanged;

            // 初始化Config
            GameInstance.Game.GameUI.Init();
            UIViewManager.Instance.Factory = new UIViewFactory();
            DamageInfoManager.Init();
            ConfigVO<SystemUIVO>.Instance.Init();
            ConfigVO<SystemViewVO>.Instance.Init();

            ZalbeRia.Application.RegisterCommandHandler(BussinessOpView.HandleConsoleCommands);
            // Acts only on the dumpui command, but returns true for any input string.
            ZalbeRia.Application.RegisterCommandHandler(delegate(string s)
                                                   {
                                                       if (s == "dumpui") PELLAREX.PrefabWidget.Dump();
                                                       return true;
                                                   });
            LevelSequenceActor.OnEvent = SequencePlayer.HandleSequenceEvent;

            GameConnectionManager.ConnectionErrorHandler = GamePlayZone.HandleGameConnectError;
        }

        public void GameStart()
        {
            if (mFirstLoaded)
            {
                mFirstLoaded = false;
                UpdateGameModule updModule = ModuleManager.Instance.OpenUILogic<UpdateGameModule>();
                updModule.InitGame();
            }
        }
        public void Update()
        {
            if (DisableUpdate)
            {
                return;
            }
            if (IServerListService.Instance != null)
            {
                IServerListService.Instance.Update();
            }

            AldaRix.SDKManagement.PlatFriendService.Instance.Update();
            HeadIconManager.Instance.Update();
            AldaRix.SDKManagement.PlatformGetName.Instance.Update();
            if (CameraManager.Instance != null)
                CameraManager.Instance.EarlyUpdate();
            if (RemoteResourceManager.Instance != null)
                RemoteResourceManager.Instance.Update();

            // The leader's motor updates before the network and the queues. It is skipped while a
            // map change is pending or when there is no scene or leader.
            if (!GameInstance.LocalData.WaitingForMapChange
                && GameInstance.Game.GameScene != null
                && GameInstance.Game.GameScene.Leader != null)
            {
                GameInstance.Game.GameScene.Leader.OnUpdateMotor();
            }

            NetworkManager.Update();

            // Work posted through QueueOnMainThread runs here, after the network update and before
            // modules and views update.
            DoQueueMainActions();
            ModuleManager.Instance.Update();
            UIViewManager.Instance.Update();

            // While a map change is pending, everything below is skipped: coroutines, timers, the
            // scene, the managers, the script-side update and the frame-logic queue.
            if (GameInstance.LocalData.WaitingForMapChange ) return;
            // Iterating backward lets finished coroutines be removed without skipping the next
            // one.
            for (int i = mCoroutines.Count - 1; i >= 0; i--)
            {
                if (!mCoroutines[i].MoveNext())
                {
                    mCoroutines.RemoveAt(i);
                }
            }

            SimpleYieldCommand.InternalUpdate();
            SimpleYieldCommand_HaiWai.InternalUpdate();
            EventFrameManager.OnUpdate();
            DispatcherTimerDriver.ExecuteTimers();
            Singleton<TMTimer>.Instance.DoUpdate(ZalbeRia.Time.deltaTime);

            GameInstance.Game.PlayZone.Update();
            if (GameInstance.Game.GameScene != null) GameInstance.Game.GameScene.Update();

            ActEffectManager.Instance.Update();
            if (CameraManager.Instance != null)
            {
                CameraManager.Instance.Update();
                QueueInfoManager.Update();
            }
            DamageInfoManager.Update();
            SpriteHeadInfoManager.Update();
            MonsterInfoManager.Update();
            SpriteBubbleManager.Update();
            ZalbeRia.EnvironmentMgr.Update();
            TMAudioManager.Instance.Update();
            RoleGazeController.Update();
            DamageInfoManager.Update();
            if (ZalbeRia.Application.cachedIsEditor) SkillDrawRangeManager.Instance.Update();
            LeaderFootManager.Instance.Update();
            AldaRix.GameLogic.CaiJiManager.Instance.Update();

            // Calls OnUpdate on the script-side main game only after InitHotfixMainGame has run
            // and while IsRunHotfixUpdate is set.
            UpdateHotfixMainGame();
            
            // Runs at most one queued frame action per Update.
            RunFrameLogic();
        }
        
        public void OnApplicationQuit()
        {
            Debug.LogWarning("OnApplicationQuit : ");
            if (ZalbeRia.Application.isGame) ZalbeRia.SDKInterface.Instance.Logout();
            ZalbeRia.ByteArrayFileStream.CloseAll();
        }

        /// <summary>
        /// Passes the pause state to the script-side main game if it exists, then records it in
        /// LocalData.
        /// </summary>
        public void OnApplicationPause(bool pauseState)
        {
            Debug.LogWarning("OnApplicationPause : " + pauseState);
            if(hotfixMainGame != null)
            {
                hotfixMainGame.Invoke("OnApplicationPause", pauseState);
            }
            GameInstance.LocalData.IsInPauseing = pauseState;
            if (pauseState)
            {
                // Pausing before the login stage reaches GameLogined calls
                // GameLoginManager.Logout.
                if (GameLoginManager.LoginStage != LoginPhase.GameLogined)
                {
                    Debug.Log("Pause Game Before Logined " + GameLoginManager.LoginStage);
                    GameLoginManager.Logout();
                }
                // Stores the UTC tick count at the moment of pausing for use after resume.
                GameInstance.LocalData.PauseTicks = 	Time.utcTicks;
                Debug.LogWarning("OnApplicationPause : " + GameInstance.LocalData.PauseTicks);
            }
            else
            {
                InputListenerManager.Instance.ResetTimeOnResume();
                // On resume only the Connected state is examined. A live socket clears PauseBack
                // and lets the payment service handle the pause, while a dropped socket sets
                // PauseBack. In any other state PauseBack is left unchanged.
                if (GameConnectionManager.State == GameConnectionState.Connected)
                {
                    if (GameConnectionManager.SocketConnected)
                    {
                        Debug.LogWarning("Application resume with socket connected");
                        GameInstance.LocalData.PauseBack = false;
                        AldaRix.SDKManagement.GallenexPayService.Instance.HandleApplicationPause();
                    }
                    else
                    {
                        Debug.LogWarning("Application resume with socket disconnected");
                        GameInstance.LocalData.PauseBack = true;
                    }
                }
            }
        }

        /// <summary>
        /// A first-in, first-out queue of actions spread over frames, one per RunFrameLogic call.
        /// </summary>
        public static List<Action> listWaitFrameLogic = new List<Action>();

        /// <summary>
        /// Null actions are ignored, so RunFrameLogic never dequeues one.
        /// </summary>
        public static void AddFrameLogic(Action action)
        {
            if (action != null)
                listWaitFrameLogic.Add(action);
        }

        /// <summary>
        /// Removes and runs the oldest action through Global.SafeRunAction. For example, three
        /// actions added in one frame run over the next three Update calls that reach this point.
        /// </summary>
        public static void RunFrameLogic()
        {
            if (listWaitFrameLogic.Count <= 0)
                return;
            var act = listWaitFrameLogic[0];
            listWaitFrameLogic.RemoveAt(0);
            Global.SafeRunAction(act);
        }

        public static void ClearFrameLogic()
        {
            if (!UtilityFunctions.IsNullOrEmpty(listWaitFrameLogic)) 	listWaitFrameLogic.Clear();
        }

        /// <summary>
        /// Only on Android does an Android_Back key-down event call the static
        /// OnClickAndroidBackBtn of the script-side view manager. Every other key and platform does
        /// nothing.
        /// </summary>
        public void OnInputKey(string keyname,int eventtype)
        {
            if (ZalbeRia.Application.platformID == ZalbeRia.EPlatformID.Android)
            {
                if (keyname.Equals("Android_Back") && eventtype == (int) KeyEventType.DOWN)
                {
                    HotfixManager.Instance.InvokeStatic("AldaRix.GameFramework.HotfixUIViewManager", "OnClickAndroidBackBtn");                              
                }
            }
        }
    }
}
