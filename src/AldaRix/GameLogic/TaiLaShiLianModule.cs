/*
 * Runs the client side of a timed team activity. Init loads its XML config into
 * TaraTrialVOData.Data and resolves the ActivityVO. Once the feature is open and cross-server data
 * is ready, a one-second timer watches each of today's time windows and offers a join dialog
 * during the window's ready period. Static network callbacks decode server pushes for matching,
 * scene state, scores, ranks, revive points and settlement. They write into the module object
 * returned by Instance and raise UIEventCenter events for the views. Request methods send the
 * player's choices back to the server, and OnResetData and Clear tear the state down again.
 */
using System;
using System.Collections.Generic;
using AldaRix.Audio;
using AldaRix.GameCore;
using AldaRix.GameData;
using AldaRix.GameFramework;
using AldaRix.Grid;
using AldaRix.Network;
using ProtoBuf.Serializers;
using Server.Data;
using ZalbeRia;
using Server.Tools;

// ReSharper disable ConvertToAutoProperty

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Every static callback below reaches its state through Instance, so all fields are shared
    /// between the server pushes, the timers and the UI calls.
    /// </summary>
    public class TaiLaShiLianModule : LogicModuleBase
    {
        public ActivityVO mainActivityVO; // 活动
        /// <summary>
        /// This is the one-second timer created by CheckIsTodayActivity.
        /// stopCheckActivityReadyTimer is the only place that disposes it.
        /// </summary>
        public DispatcherTimer mChekShowActivityReadyTimer; // 计时器
        /// <summary>
        /// While this is true, CheckActivityTick only counts showReadyDialogRemainSec down and
        /// skips the window scan. This stops the dialog from being offered again on every tick of
        /// the same ready period.
        /// </summary>
        public bool isShowReadyDialogLogicIng = false;
        public int showReadyDialogRemainSec = 0;
        /// <summary>
        /// This holds the latest scene push, and may be null. ActivityIsEnd reads its state.
        /// </summary>
        public SCTLSLSceneData currentSceneData;

        /// <summary>
        /// This timer drives the three-second music crossfade started on the START state.
        /// OnResetData disposes it.
        /// </summary>
        DispatcherTimer timerBGM;

        /// <summary>
        /// The ring effect at the centre point. It is created lazily by InitTeXiao and released by
        /// Clear.
        /// </summary>
        public ParticleContainer mContainer_GuangQuan;
        /// <summary>
        /// The column effect, placed 2000 units along z above the ring. It is created and released
        /// together with the ring.
        /// </summary>
        public ParticleContainer mContainer_GuangZhu;

        /// <summary>
        /// Written both by the settlement push and by the personal-score reply, whichever arrives
        /// last.
        /// </summary>
        public int mCachedTotalScore;

        /// <summary>
        /// The match start value from the server. A value of 0 means no match is running, and
        /// CheckIsNeddShowMatchUI reopens the match window only when it is above zero.
        /// </summary>
        public long matchStartTime;
        public bool isMatching;
        public bool isShowTodyFirstWinReceiveTag;

        /// <summary>
        /// Maps a monster ID to its position, rebuilt completely by CMD_TLSL_QIZHI_POSINFO.
        /// AutoFindRoadToQiZhi looks up the four QiZhi IDs here.
        /// </summary>
        public Dictionary<int, Point> QiZhiPoint = new Dictionary<int, Point>();
        /// <summary>
        /// Holds side number → score, overwritten by each CMD_TLSL_NOTIFY_SIDE_SCORE push.
        /// </summary>
        public Dictionary<int, int> dictSideSorce = new Dictionary<int, int>();
        /// <summary>
        /// The side whose effects are playing. It starts at -1 so that the first InitTeXiao call,
        /// even with side 0, always plays them.
        /// </summary>
        public int mCurrentSide = -1;

        /// <summary>
        /// A 0.1 s timer that refreshes the revive countdown labels of the fake monsters. It exists
        /// only while fakeMonsterEndTime has entries.
        /// </summary>
        public DispatcherTimer reliefTimer;
        /// <summary>
        /// The module is looked up from ModuleManager on every access, not cached in a static
        /// field.
        /// </summary>
        static public TaiLaShiLianModule Instance
        {
            get { return ModuleManager.Instance.GetUILogic<TaiLaShiLianModule>(); }
        }

        public int TotalScore
        {
            get { return mCachedTotalScore;}
        }

        public bool IsMatching
        {
            get { return isMatching; }
        }

        public bool IsShowTodyFirstWinReceiveTag
        {
            get { return isShowTodyFirstWinReceiveTag; }
        }

        /// <summary>
        /// TryGetValue leaves score at 0 for a side with no push yet, so an unknown side reads as 0
        /// rather than throwing.
        /// </summary>
        public int GetSideSorce(int side)
        {
            int score = 0;
            dictSideSorce.TryGetValue(side, out score);
            return score;
        }

        #region 泰拉神殿
        public enum ErrorCode
        {
            Sucess = 1, // 成功

            Failed = -1, // 失败

            GongNengNotOpen = -2, // 功能为开启
            NotLeader = -3, // 不是队长

        }

        /// <summary>
        /// The numeric value is sent as the ret field of CSTLSLNotifyEnterRet by both
        /// RequestConfirmMatchState and RequestIsInTeamMatchState.
        /// </summary>
        public enum ConfirmMatchState
        {
            Enter = 0x1,
            NotEnterNoMatch = 0x2,
            NotEnterInMatch = 0x3,
        }

        /// <summary>
        /// The values index GetFontIndexOffsetMap. JiFenemy has no explicit value, so C# gives it
        /// 9.
        /// </summary>
        public enum AddScoreReason
        {
            None = 0,
            CaiJi = 1,
            KillPlayer = 2,
            KillMonster = 3,
            KillDiFangQiZhi = 4,
            JiFangZhuFu = 5,
            KillJingYingMonster = 6,
            CenterRectAddSorce = 7,
            FakeRoleAddSorce = 8,
            JiFenemy,
        }

        /// <summary>
        /// These four monster IDs form two pairs. Side 1 uses QiZhiSideA and QiZhiSideA1, and any
        /// other side uses the B pair, in both GetFakeMonsterEndTimeBySide and AutoFindRoadToQiZhi.
        /// </summary>
        public static int QiZhiSideA = 670006;
        public static int QiZhiSideA1 = 670008;
        public static int QiZhiSideB = 670005;
        public static int QiZhiSideB1 = 670007;

        /// <summary>
        /// This teardown is wider than OnResetData. It also drops the side scores, the QiZhi
        /// positions and both particle containers, and resets mCurrentSide so the next InitTeXiao
        /// replays the effects.
        /// </summary>
        public void Clear()
        {
            dictSideSorce.Clear();
            fakeMonsterEndTime.Clear();
            QiZhiPoint.Clear();
            StopRelifeTimer();

            mCurrentSide = -1;

            if (mContainer_GuangQuan != null)
                ParticleEffectManager.ReleaseParticleContainer(mContainer_GuangQuan);
            mContainer_GuangQuan = null;

            if (mContainer_GuangZhu != null)
                ParticleEffectManager.ReleaseParticleContainer(mContainer_GuangZhu);
            mContainer_GuangZhu = null;
        }

        /// <summary>
        /// This must run before any tick or push handler reads TaraTrialVOData.Data (ReadyTime,
        /// CenterPoints, DictVictoryNotice).
        /// </summary>
        public void Init()
        {
            dictSideSorce.Clear();

            //1.加载神殿的相关资源
            string theurl = "/GameRes_HK/Config/TaraTrialData.xml";
            // The config path is built from streamingAssetsPath plus a fixed relative path. A
            // failed load or a malformed XML text surfaces in Parse below.
            string configContent = AssetManager.LoadTextFromFile(Application.streamingAssetsPath + theurl);

            Mellalia.Xml.XElement objXML = Mellalia.Xml.XElement.Parse(configContent);

            TaraTrialVOData.Data.Parse(objXML);

            isShowReadyDialogLogicIng = false;
            showReadyDialogRemainSec = 0;

            // The activity ID comes from the special parameter "SGDJ_SpecialOpen".
            // GetActivityVOByActivityID may yield null, and CheckIsTodayActivity then starts no
            // timer.
            mainActivityVO = ActivityVO.GetActivityVOByActivityID((ActivityId)UnifiedConfig.SpecialPara.GetIntData("SGDJ_SpecialOpen"));
            Debug.LogError("[shengguang]  特殊参数ID：" + UnifiedConfig.SpecialPara.GetIntData("SGDJ_SpecialOpen"));

            // If the feature is already open, setup starts at once. Otherwise SystemOpenMsg waits
            // for the open notification.
            if (SystemOpen.IsGongNengOpend(SystemOpenID.TaiLaShiLian, false, false, false))
            {
                OnTaiLaSystemOpen();
            }
            else
            {
                UIEventCenter.Instance.RegisterObserver(EventType.SystemOpenMsg, SystemOpenMsg);
            }

            // This observer shows the one-time guide windows whenever a game scene message
            // arrives.
            UIEventCenter.Instance.RegisterObserver(EventType.ReceivePlayGameMessageEvent, OnReceivePlayGameMessageEvent);
            
            //跨服
            UIEventCenter.Instance.RegisterObserver(EventType.KuaTianEvent, OnKuaTianEvent);
        }

        #region 监听开启相关系统
        /// <summary>
        /// After a cross-server event the open check and the timer setup run again from the start.
        /// </summary>
        public void OnKuaTianEvent(EventObject eventObj)
        {
            OnTaiLaSystemOpen();
        }

        /// <summary>
        /// Each guide window opens at most once per role. The flag is stored in RoleSaveData and
        /// set to 1 before the window opens, so a failed open is not retried.
        /// </summary>
        public void OnReceivePlayGameMessageEvent(EventObject obj)
        {
            if (MapGameModeUtil.GetMapSceneUIClass() != MapGameMode.TaiLaShiLian)
                return;

            // Map 5101 uses its own guide window and save key. All other maps of this mode share
            // the full guide.
            if (Global.Data.roleData.MapCode == 5101)
            {
                string saveKey = "TaiLaShiLianThemeFirstPlay";

                if (RoleSaveData.GetInt(saveKey) == 0)
                {
                    RoleSaveData.SetInt(saveKey, 1);
                    UIViewManager.Instance.OpenWindow(UIViewID.TaiLaShiLianThemeGuide);
                }
            }
            else
            {
                string saveKey = "TaiLaShiLianFirstPlay";

                if (RoleSaveData.GetInt(saveKey) == 0)
                {
                    RoleSaveData.SetInt(saveKey, 1);
                    // The callback runs PlayFullGuide only when the opened view really is a
                    // TaiLaShiLianGuideView.
                    UIViewManager.Instance.SafeOpenWindow(UIViewID.TaiLaShiLianGuide,
                        viewT =>
                        {
                            var tlslGuideView = viewT as TaiLaShiLianGuideView;
                            if (tlslGuideView != null)
                            {
                                tlslGuideView.PlayFullGuide();
                            }
                        }, true, true);
                }
            }
        }

        /// <summary>
        /// The first parameter is expected to be a List&lt;int&gt; of newly opened system IDs.
        /// Setup runs only if it contains 408, and any other shape is ignored.
        /// </summary>
        public void SystemOpenMsg(EventObject obj)
        {
            var objT = obj as DefaultEventObject;
            if (objT != null)
            {
                if (objT.Param != null && objT.Param.Length > 0)
                {
                    var list = objT.Param[0] as List<int>;
                    if (list != null)
                    {
                        if (list.Contains(408))
                        {
                            OnTaiLaSystemOpen();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clearing Tick stops CheckActivityTick from being called again, and setting the field to
        /// null lets CheckIsTodayActivity create a fresh timer.
        /// </summary>
        public void stopCheckActivityReadyTimer()
        {
            if (mChekShowActivityReadyTimer != null)
            {
                mChekShowActivityReadyTimer.Tick = null;
                mChekShowActivityReadyTimer.Dispose();
                mChekShowActivityReadyTimer = null;
            }
        }

        /// <summary>
        /// The timer is stopped first, so calling this repeatedly (from open, reconnect or the
        /// cross-server event) never leaves two one-second timers running.
        /// </summary>
        public void OnTaiLaSystemOpen()
        {
            stopCheckActivityReadyTimer();

            if (!SystemOpen.IsGongNengOpend(SystemOpenID.TaiLaShiLian, false, false, false))
                return;

            if (KuaFuSimpleModule.Instance.IsKuaFuDataValid())
            {
                CheckIsTodayActivity();
            }
            else
            {
                // The check has to wait for cross-server data. The callback unsubscribes itself
                // after running once, and is added at most once while waiting.
                KuaFuSimpleModule.Instance.OnKuaFuDataComplete -= CheckIsTodayActivityCallBack;
                KuaFuSimpleModule.Instance.OnKuaFuDataComplete += CheckIsTodayActivityCallBack;
            }
        }

        /// <summary>
        /// The event handler removes itself after one run, so later completions of cross-server
        /// data do not repeat the check.
        /// </summary>
        public void CheckIsTodayActivityCallBack()
        {
            CheckIsTodayActivity();
            KuaFuSimpleModule.Instance.OnKuaFuDataComplete -= CheckIsTodayActivityCallBack;
        }

        /// <summary>
        /// The open flag is checked again because this can run later, from the cross-server
        /// callback. The timer is made only when the activity can be played on the corrected server
        /// date.
        /// </summary>
        public void CheckIsTodayActivity()
        {
            if (!SystemOpen.IsGongNengOpend(SystemOpenID.TaiLaShiLian, false, false, false))
                return;

            DateTime now = Global.GetCorrectDateTime();
            if (mainActivityVO != null && mainActivityVO.IsThisDayCanPlay(now))
            {
                mChekShowActivityReadyTimer = new DispatcherTimer("PreGameHeatbeatCheck");
                mChekShowActivityReadyTimer.IntervalSeconds = 1;
                mChekShowActivityReadyTimer.Start();
                // Tick is assigned after Start. The interval is one second, so the first callback
                // comes after the assignment.
                mChekShowActivityReadyTimer.Tick = CheckActivityTick;
            }
        }

        #region 监听
        /// <summary>
        /// Two phases are used. While a dialog countdown is active, each tick only decrements the
        /// remaining seconds. Otherwise the tick checks whether now falls inside the ready period
        /// of one of today's time windows.
        /// </summary>
        public void CheckActivityTick(object sender, EventArgs args)
        {
            if (isShowReadyDialogLogicIng)
            {
                showReadyDialogRemainSec--;
                if (showReadyDialogRemainSec <= 0)
                {
                    showReadyDialogRemainSec = 0;
                    isShowReadyDialogLogicIng = false;
                }

                return;
            }

            DateTime currentTime = Global.GetCorrectDateTime();
            // Converts the time of day to seconds since midnight, e.g. 10:02:00 → 10*3600 + 2*60 +
            // 0 = 36120.
            int currentSecOfTheDay = currentTime.Hour * 60 * 60 + currentTime.Minute * 60 + currentTime.Second;
            // Each pair holds the start and end second of a window for today's loop 0. A null or
            // empty list means no dialog.
            List<KeyValuePair<int, int>> timeLoop = mainActivityVO.GetTimeLooopList(0);

            if (timeLoop != null && timeLoop.Count > 0)
            {
                int readyTime = TaraTrialVOData.Data.ReadyTime;

                for (int i = 0; i < timeLoop.Count; i++)
                {
                    int startSec = timeLoop[i].Key;
                    int endSec = timeLoop[i].Value;
                    // Only the first window containing now is examined, and the loop breaks
                    // whether or not a dialog is shown.
                    if (startSec <= currentSecOfTheDay && currentSecOfTheDay <= endSec)
                    {
                        int passSec = currentSecOfTheDay - startSec;

                        // For example, with window (36000, 39600), readyTime 300 and now 36120:
                        // passSec = 120 < 300, so the dialog gets 180 s, and remain = 36000 + 300
                        // − 36120 = 180. Once passSec reaches readyTime, no dialog is offered for
                        // that window.
                        if (passSec < readyTime)
                        {
                            ShowReadyDialog(readyTime - passSec);
                            isShowReadyDialogLogicIng = true;
                            showReadyDialogRemainSec = (startSec + readyTime) - currentSecOfTheDay; // 接受请求开始弹出提示第二倒计时
                        }

                        break;
                    }
                }
            }
        }

        /// <summary>
        /// This is the deferred path of ShowReadyDialog. It waits for a scene message on World or
        /// ZhanMengLingDi, then unregisters itself and re-offers the dialog only if the countdown
        /// still has seconds left.
        /// </summary>
        public void OnReceivePlayGameMessageShowReadyDialogEvent(EventObject obj)
        {
            MapGameMode mapId = MapGameModeUtil.GetMapSceneUIClass();
            if (mapId != MapGameMode.World && mapId != MapGameMode.ZhanMengLingDi)
                return;

            UIEventCenter.Instance.UnRegisterObserver(EventType.ReceivePlayGameMessageEvent, OnReceivePlayGameMessageShowReadyDialogEvent);
            UIEventCenter.Instance.UnRegisterObserver(EventType.KuaTianEvent, OnKuaTianEvent);

            if (isShowReadyDialogLogicIng && showReadyDialogRemainSec > 0)
            {
                ShowReadyDialog(showReadyDialogRemainSec);
            }
        }

        /// <summary>
        /// The caller gives the seconds left of the ready period, and the dialog's timer runs for
        /// that long. A value of zero or less shows nothing.
        /// </summary>
        public void ShowReadyDialog(int RemainSec)
        {
            if (RemainSec <= 0)
                return;

            // 接收到协议准备进行
            MapGameMode mapId = MapGameModeUtil.GetMapSceneUIClass();
            // On any other map the dialog is postponed. The countdown state set by
            // CheckActivityTick keeps running, so a later World message shows only the time still
            // left.
            if (mapId != MapGameMode.World && mapId != MapGameMode.ZhanMengLingDi)
            {
                // 如果不是在大地图上，就不给弹框，等到弹wolrd消息后再做该弹框步骤
                // 监听 
                UIEventCenter.Instance.RegisterObserver(EventType.ReceivePlayGameMessageEvent, OnReceivePlayGameMessageShowReadyDialogEvent);
                return;
            }

            Action actOnClickBtn = () =>
             {
             };

            // Both the STR_101243 button and the timeout only close the dialog. Only the
            // STR_101244 button also calls RunEnterLogic to enter the activity.
            MessageBoxView.ShowBtnTimerMessageBox(
                string.Format(Global.GetLang("TaraTrialTips"), mainActivityVO.ActivityName),
                Global.GetLang("STR_101243"),
                (view) =>
                {
                    Global.SafeRunAction(actOnClickBtn);
                    view.CloseWindow();
                },
                Global.GetLang("STR_101244"),
                (view) =>
                {
                    Global.SafeRunAction(actOnClickBtn);
                    view.CloseWindow();
                    mainActivityVO.RunEnterLogic();
                }
                , true, RemainSec, false,
                (view) =>
                {
                    Global.SafeRunAction(actOnClickBtn);
                    view.CloseWindow();
                }
                , MessageBoxType.None, false);
        }

        #endregion
        #endregion

        #region 神殿场景
        /// <summary>
        /// The scene data is stored before the null check, so a null push also clears
        /// currentSceneData and makes ActivityIsEnd return false.
        /// </summary>
        public void OnChangeSceneState(SCTLSLSceneData currentSceneData)
        {
            this.currentSceneData = currentSceneData;
            if (currentSceneData == null)
                return;

            // The integer state from the server is cast to ActState. Every state but OVER opens
            // the info window and passes it the end time.
            ActState state = (TaiLaShiLianModule.ActState)currentSceneData.state;

            if (state != ActState.OVER)
            {
                // 活动状态提示
                UIViewManager.Instance.OpenWindow(UIViewID.TaiLaShiLianSceneInfor);
                UIEventCenter.Instance.Execute(EventType.TaiLaShiLianSceneInforTimerUpdateUI, currentSceneData.endTime);
            }

            switch (state)
            {
                case ActState.READY:
                    {
                        // During READY, side 0 effects are shown and the teleport is hidden until
                        // START.
                        InitTeXiao(0);
                        UIViewManager.Instance.OpenWindow(UIViewID.TaiLaShiLianStartTimer);
                        UIEventCenter.Instance.Execute(EventType.TaiLaShiLianStartTimerUpdateUI, currentSceneData.time);

                        GameInstance.Game.GameScene.IsGTeleportVisible = false;
                    }
                    break;
                case ActState.START:
                    GameInstance.Game.GameScene.IsGTeleportVisible = true;
                    {
                        // The crossfade runs over 3000 ms. The tick computes the fraction done and
                        // moves the weight from Music_02 to Music_03; e.g. at 1500 ms both are
                        // 0.5.
                        int timeCountStart = Time.milliseconds;
                        int timeCountEnd = Time.milliseconds + 3000;

                        timerBGM = new DispatcherTimer("TLSLReady");
                        timerBGM.Tick = (object o, EventArgs e) =>
                        {
                            float passSec = (Time.milliseconds - timeCountStart) / 3000.0f;

                            // After the fraction passes 1 the tick changes nothing. The timer
                            // stays alive until OnResetData disposes it.
                            if (passSec <= 1)
                            {
                                TMAudioManager.Instance.SetAisacValue("Interactive_Music_02", 1 - passSec);
                                TMAudioManager.Instance.SetAisacValue("Interactive_Music_03", passSec);
                            }
                        };

                        timerBGM.IntervalSeconds = 0.1f;
                        timerBGM.Start();
                    }
                    break;

                case ActState.END:

                    break;
                case ActState.OVER:

                    break;
            }
        }

        /// <summary>
        /// Effects are rebuilt only when the side changes. The containers are created once and then
        /// reused for every later side.
        /// </summary>
        public void InitTeXiao(int side)
        {
            if (side == mCurrentSide)
            {
                return;
            }
            mCurrentSide = side;

            if (mContainer_GuangQuan == null)
            {
                mContainer_GuangQuan = ParticleEffectManager.GetParticleContainer();
                mContainer_GuangQuan.tranform.position = TaraTrialVOData.Data.CenterPoints;
                mContainer_GuangQuan.tranform.localScale = Vector3.one;
            }

            if (mContainer_GuangZhu == null)
            {
                mContainer_GuangZhu = ParticleEffectManager.GetParticleContainer();
                mContainer_GuangZhu.tranform.position = TaraTrialVOData.Data.CenterPoints + new Vector3(0, 0, 2000);
                mContainer_GuangZhu.tranform.localScale = Vector3.one;
            }


            // The file index is derived from the side: side 0 plays GuangQuan_01 and GuangZhu_02,
            // and side 1 plays GuangQuan_02 and GuangZhu_03.
            mContainer_GuangQuan.particle.Play("ArtResources/Effect/Particle/Item/P_DBQB_GuangQuan_0" + (side + 1), 0f, 0, 1.0f);
            mContainer_GuangZhu.particle.Play("ArtResources/Effect/Particle/Item/P_DBQB_GuangZhu_0" + (side + 2), 0f, 0, 1.0f);

        }

        /// <summary>
        /// END (2) and OVER (3) both count as ended. READY, START and the no-data case return
        /// false.
        /// </summary>
        public bool ActivityIsEnd()
        {
            if (currentSceneData != null)
            {
                return currentSceneData.state >= (int) ActState.END;
            }
            return false;
        }


        /// <summary>
        /// Only the score is forwarded to the info view. The role and head-display updates happen
        /// in CMD_TLSL_NOTIFY_ROLE_DATA.
        /// </summary>
        public void OnChangeRoleSorceData(SCTLSLSceneRoleData currentSorceData)
        {
            if (currentSorceData == null)
                return;

            UIEventCenter.Instance.Execute(EventType.TaiLaShiLianSceneInforUpdateSorceUI, currentSorceData.score);
        }

    

        public void OnGetRankListData(SCTLSLSceneRank rankData)
        {
            if (rankData == null)
                return;

            UIEventCenter.Instance.Execute(EventType.TaiLaShiLianSceneInforUpdateRankUI, rankData.ranks);
        }

        public enum ActState
        {
            READY = 0, START = 1, END = 2, OVER = 3
        }

        public void OnJiFenChangeData(SCTLSLScoreChange data)
        {
            if (data == null) return;
			UIEventCenter.Instance.Execute(EventType.TaiLaShiLianSceneInforSorceChangeUI, data);
        }
        #endregion

        /// <summary>
        /// This is a lighter reset than Clear. It resets the match and ready-dialog state, removes
        /// two observers, empties the fake monster map and stops the revive and music timers.
        /// </summary>
        public override void OnResetData(BackLoginEvent backEvent)
        {
            isMatching = false;
            matchStartTime = 0L;
            stopCheckActivityReadyTimer();
            isShowReadyDialogLogicIng = false;
            showReadyDialogRemainSec = 0;

            UIEventCenter.Instance.UnRegisterObserver(EventType.SystemOpenMsg, SystemOpenMsg);
            UIEventCenter.Instance.UnRegisterObserver(EventType.ReceivePlayGameMessageEvent, OnReceivePlayGameMessageEvent);
            fakeMonsterEndTime.Clear();
            StopRelifeTimer();

            if (timerBGM != null)
            {
                timerBGM.Dispose();
				timerBGM.Tick = null;
            	timerBGM = null;
            }
        }

        /// <summary>
        /// After a reconnect the match flag is dropped, and the open check runs again to rebuild
        /// the activity timer.
        /// </summary>
        public override void OnReconnect()
        {
            isMatching = false;
            matchStartTime = 0L;
            UIEventCenter.Instance.Execute(EventType.TaiLaShiLianOnReconnect);
            OnTaiLaSystemOpen();
        }

        /// <summary>
        /// This reopens the match window, passing the stored start time, only when a match is in
        /// progress and the server gave a start time.
        /// </summary>
        public void CheckIsNeddShowMatchUI()
        {
            if (isMatching)
            {
                if (matchStartTime > 0L)
                {
                    UIViewManager.Instance.OpenWindow(UIViewID.TaiLaShiLianMatch, true, matchStartTime);
                }
            }
        }


        /// <summary>
        /// Two dialogs, both timed by RemainSec. In the first, STR_101244 or the timeout confirms
        /// Enter, while STR_101243 sends NotEnterNoMatch and opens the second dialog. There,
        /// STR_101716 only closes, and STR_101717 or the timeout sends NotEnterInMatch.
        /// </summary>
        public void handlerNoFollowTeamLeaderLogic(int RemainSec)
        {
            Action actConfirm = () =>
            {
                // 没有点规则，继续选择是否参加
                MessageBoxView.ShowBtnTimerMessageBox(
                   Global.GetLang("EnterTrialTips2"),
                   Global.GetLang("STR_101716"),

                    (view) =>
                    {
                        view.CloseWindow();
                    },
                    Global.GetLang("STR_101717"),

                    (view) =>
                    {
                        view.CloseWindow();
                        RequestConfirmMatchState(ConfirmMatchState.NotEnterInMatch);
                    },
                    true, RemainSec, true,
                    (view) =>
                    {
                        view.CloseWindow();
                        RequestConfirmMatchState(ConfirmMatchState.NotEnterInMatch);
                    }, MessageBoxType.None, true);

            };
            // actConfirm captures the same RemainSec, so the second dialog's countdown starts
            // again from the full value, not from what was left.
            MessageBoxView.ShowBtnTimerMessageBox(
              Global.GetLang("EnterTrialTips"),
              Global.GetLang("STR_101243"),

                (view) =>
                {
                    view.CloseWindow();

                    RequestConfirmMatchState(ConfirmMatchState.NotEnterNoMatch);

                    actConfirm();
                },
                Global.GetLang("STR_101244"),

                (view) =>
                {
                    view.CloseWindow();

                    RequestConfirmMatchState(ConfirmMatchState.Enter);
                },
                true, RemainSec, true,
                (view) =>
                {
                    view.CloseWindow();

                    RequestConfirmMatchState(ConfirmMatchState.Enter);
                }, MessageBoxType.None, true);
        }

        /// <summary>
        /// The map name is filled only for NewMatchType.TaiLa and stays empty for other types. The
        /// dialog counts down 10 seconds, and its timeout counts as Enter.
        /// </summary>
        public void showIsInTeamMatchStateLogic(int matchType)
        {
            string MatchName = string.Empty;
            NewMatchType type = (NewMatchType)matchType;
            switch (type)
            {
                case NewMatchType.TaiLa:
                    MatchName = SettingMapVO.GetMapName(MapGameMode.TaiLaShiLian);
                    break;
            }
            MessageBoxView.ShowBtnTimerMessageBox(
                   string.Format(Global.GetLang("ContinueMatchTips"), MatchName),
                   Global.GetLang("STR_101243"),

                    (view) =>
                    {
                        view.CloseWindow();

                        RequestIsInTeamMatchState(ConfirmMatchState.NotEnterNoMatch);
                    },
                    Global.GetLang("STR_101244"),

                    (view) =>
                    {
                        view.CloseWindow();

                        RequestIsInTeamMatchState(ConfirmMatchState.Enter);
                    },
                    true, 10, true,
                    (view) =>
                    {
                        view.CloseWindow();

                        RequestIsInTeamMatchState(ConfirmMatchState.Enter);
                    }, MessageBoxType.None, true);
        }
        #endregion

        #region 消息处理
        /// <summary>
        /// Every handler below decodes the raw payload with BytesToObject over the whole buffer.
        /// Most log and return when decoding gives null.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_TLSL_UPDATE_MATCH_STATE)]
        static public void CMD_TLSL_UPDATE_MATCH_STATE(SocketConnectEventArgs e)
        {
            SCTLSLMatchRet rsp = e.bytesData.BytesToObject<SCTLSLMatchRet>(0, e.bytesData.Length);

            if (rsp == null)
            {
                Debug.LogError("CMD_TLSL_UPDATE_MATCH_STATE is Null");
                return;
            }

            // Type 1 is a match update, and an error of 1 (the same value as ErrorCode.Sucess)
            // starts it. Any other type goes to the sign-up handler with the error code.
            if (rsp.type == 1)
            {
                // 匹配
                TaiLaShiLianModule TaiLaShiLianModule = Instance;
                if (rsp.error == 1)
                {
                    TaiLaShiLianModule.isMatching = true;
                    TaiLaShiLianModule.matchStartTime = rsp.startTime;

                    UIViewManager.Instance.OpenWindow(UIViewID.TaiLaShiLianMatch);
                    UIEventCenter.Instance.Execute(EventType.TaiLaShiLianMatchUpdateUI, rsp.startTime);
                }
                else
                {
                    TaiLaShiLianModule.isMatching = false;
                    TaiLaShiLianModule.matchStartTime = 0L;
                    UIViewManager.Instance.CloseWindow(UIViewID.TaiLaShiLianMatch);
                }
            }
            else
            {
                FogSitesHotfixGameInterface.SignUp_DownMsg(rsp.error);
            }
        }

        [NetworkCallback(TCPGameServerCmds.CMD_TLSL_NOTIFY_ENTER)]
        static public void CMD_TLSL_NOTIFY_ENTER(SocketConnectEventArgs e)
        {
            SCTLSLNotifyEnter rsp = e.bytesData.BytesToObject<SCTLSLNotifyEnter>(0, e.bytesData.Length);

            if (rsp == null)
            {
                Debug.LogError("CMD_TLSL_NOTIFY_ENTER is Null");
                return;
            }

            // Shows the join or decline dialogs for the ready time the server gives.
            TaiLaShiLianModule TaiLaShiLianModule = Instance;
            TaiLaShiLianModule.handlerNoFollowTeamLeaderLogic(rsp.RemainSec);
        }

        [NetworkCallback(TCPGameServerCmds.CMD_TLSL_NOTIFY_SCENE_DATA)]
        static public void CMD_TLSL_NOTIFY_SCENE_DATA(SocketConnectEventArgs e)
        {
            SCTLSLSceneData rsp = e.bytesData.BytesToObject<SCTLSLSceneData>(0, e.bytesData.Length);

            if (rsp == null)
            {
                Debug.LogError("CMD_TLSL_NOTIFY_SCENE_DATA is Null");
                return;
            }

            TaiLaShiLianModule TaiLaShiLianModule = Instance;
            TaiLaShiLianModule.OnChangeSceneState(rsp);
        }

        [NetworkCallback(TCPGameServerCmds.CMD_TLSL_NOTIFY_ROLE_DATA)]
        static public void CMD_TLSL_NOTIFY_ROLE_DATA(SocketConnectEventArgs e)
        {
            SCTLSLSceneRoleData rsp = e.bytesData.BytesToObject<SCTLSLSceneRoleData>(0, e.bytesData.Length);

            if (rsp == null)
            {
                Debug.LogError("CMD_TLSL_NOTIFY_SCENE_DATA is Null");
                return;
            }

            // The score is stored on the matching role data, and head info is refreshed so the
            // rank shown over the sprite follows the score. Only the local role also updates the
            // info view.
            long roleId = rsp.roleId;
            if (roleId == Global.Data.roleData.RoleID)
            {
                Global.Data.roleData.TaiTanShiLianScore = rsp.score;
                SpriteHeadInfoManager.UpdateTaiLaShiLianJunXianLevel(GameInstance.Game.GameScene.Leader);

                TaiLaShiLianModule TaiLaShiLianModule = Instance;
                TaiLaShiLianModule.OnChangeRoleSorceData(rsp);
            }
            else
            {
                RoleData data;
                // A role missing from OtherRoles is ignored. A role without a loaded sprite keeps
                // its data but gets no head refresh.
                if (Global.Data.OtherRoles.TryGetValue(roleId, out data))
                {
                    data.TaiTanShiLianScore = rsp.score;
                    OtherRoleSprite otherRole = ObjectsManager.FindSprite(roleId) as OtherRoleSprite;
                    if (otherRole != null)
                    {
                        SpriteHeadInfoManager.UpdateTaiLaShiLianJunXianLevel(otherRole);
                    }
                }

            }
        }

        [NetworkCallback(TCPGameServerCmds.CMD_TLSL_GET_RANK)]
        static public void CMD_TLSL_GET_RANK(SocketConnectEventArgs e)
        {
            SCTLSLSceneRank rsp = e.bytesData.BytesToObject<SCTLSLSceneRank>(0, e.bytesData.Length);

            if (rsp == null)
            {
                Debug.LogError("CMD_TLSL_GET_RANK is Null");
                return;
            }

            TaiLaShiLianModule TaiLaShiLianModule = Instance;
            TaiLaShiLianModule.OnGetRankListData(rsp);
        }

        [NetworkCallback(TCPGameServerCmds.CMD_TLSL_NOTIFY_KILL)]
        static public void CMD_TLSL_NOTIFY_KILL(SocketConnectEventArgs e)
        {
            SCTLSLKillItem killInfo = e.bytesData.BytesToObject<SCTLSLKillItem>(0, e.bytesData.Length);

            if (killInfo == null)
            {
                Debug.LogError("CMD_TLSL_NOTIFY_KILL is Null");
                return;
            }
            UIEventCenter.Instance.Execute(EventType.SceneInforJiShaUI, killInfo);
        }


         /// <summary>
        /// 连续击杀
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_TLSL_NOTIFY_SUMKILL)]
        static public void CMD_TLSL_NOTIFY_SUMKILL(SocketConnectEventArgs e)
        {
            SCTLSLSumKill sumKill = e.bytesData.BytesToObject<SCTLSLSumKill>(0, e.bytesData.Length);

            // A payload that fails to decode is reported as 0 kills instead of being dropped.
            int sum = 0;
            if (sumKill != null)
            {
                sum = sumKill.sumKill;
            }

            UIEventCenter.Instance.Execute(EventType.SceneInforLianXuJiShaUI, sum);
        }

        [NetworkCallback(TCPGameServerCmds.CMD_TLSL_NOTIFY_ADD_SCORE)]
        static public void CMD_TLSL_NOTIFY_ADD_SCORE(SocketConnectEventArgs e)
        {
            SCTLSLScoreChange scoreChange = e.bytesData.BytesToObject<SCTLSLScoreChange>(0, e.bytesData.Length);

            if (scoreChange == null)
            {
                Debug.LogError("CMD_TLSL_NOTIFY_ADD_SCORE is Null");
                return;
            }
            TaiLaShiLianModule TaiLaShiLianModule = Instance;
            TaiLaShiLianModule.OnJiFenChangeData(scoreChange);
        }
        [NetworkCallback(TCPGameServerCmds.CMD_TLSL_NOTIFY_JOIN_LEADER_MATCH)]
        static public void CMD_TLSL_NOTIFY_JOIN_LEADER_MATCH(SocketConnectEventArgs e)
        {
            SCTLSLNotifyJoinLeaderMatch rsp = e.bytesData.BytesToObject<SCTLSLNotifyJoinLeaderMatch>(0, e.bytesData.Length);

            if (rsp == null)
            {
                Debug.LogError("CMD_TLSL_NOTIFY_JOIN_LEADER_MATCH is Null");
                return;
            }

            TaiLaShiLianModule TaiLaShiLianModule = Instance;
            TaiLaShiLianModule.showIsInTeamMatchStateLogic(rsp.type);
        }


        #region 客户端发送协议处理
        /// <summary>
        /// These requests carry no body and send an empty string.
        /// </summary>
        public void RequestEndMatch()
        {
            SendData(string.Empty, TCPGameServerCmds.CMD_TLSL_END_MATCH, true);
        }

        /// <summary>
        /// Sends the same message type as RequestIsInTeamMatchState but on the NOTIFY_ENTER_RET
        /// command, as the answer to CMD_TLSL_NOTIFY_ENTER.
        /// </summary>
        public void RequestConfirmMatchState(ConfirmMatchState state)
        {
            CSTLSLNotifyEnterRet req = new CSTLSLNotifyEnterRet();
            req.ret = (int)state;
            var send = DataHelper.ObjectToBytes<CSTLSLNotifyEnterRet>(req);
            SendData(send, TCPGameServerCmds.CMD_TLSL_NOTIFY_ENTER_RET, true);
        }

        public void RequestRankList()
        {
            SendData(string.Empty, TCPGameServerCmds.CMD_TLSL_GET_RANK, true);
        }

        /// <summary>
        /// Answers CMD_TLSL_NOTIFY_JOIN_LEADER_MATCH on its own command.
        /// </summary>
        public void RequestIsInTeamMatchState(ConfirmMatchState state)
        {
            CSTLSLNotifyEnterRet req = new CSTLSLNotifyEnterRet();
            req.ret = (int)state;
            var send = DataHelper.ObjectToBytes<CSTLSLNotifyEnterRet>(req);
            SendData(send, TCPGameServerCmds.CMD_TLSL_NOTIFY_JOIN_LEADER_MATCH_RET, true);
        }
        #endregion

        [NetworkCallback(TCPGameServerCmds.CMD_TLSL_NOTIFY_SIDE_SCORE)]
        static public void CMD_TLSL_NOTIFY_SIDE_SCORE(SocketConnectEventArgs e)
        {
            SCNotifySideScore rsp = e.bytesData.BytesToObject<SCNotifySideScore>(0, e.bytesData.Length);

            if (rsp == null)
            {
                Debug.LogError("CMD_TLSL_NOTIFY_SIDE_SCORE is Null");
                return;
            }

            TaiLaShiLianModule TaiLaShiLianModule = Instance;
            // The indexer adds or overwrites the side's score, and the UI then reads it back
            // through GetSideSorce.
            TaiLaShiLianModule.dictSideSorce[rsp.side] = rsp.score;

            UIEventCenter.Instance.Execute(EventType.TaiLaShiLianSceneInforSideSorceChangeUI);
        }

        [NetworkCallback(TCPGameServerCmds.CMD_TLSL_NOTIFY_VICTORY_NOTICE)]
        static public void CMD_TLSL_NOTIFY_VICTORY_NOTICE(SocketConnectEventArgs e)
        {
            SCVictoryNotice rsp = e.bytesData.BytesToObject<SCVictoryNotice>(0, e.bytesData.Length);

            if (rsp == null)
            {
                Debug.LogError("CMD_TLSL_NOTIFY_VICTORY_NOTICE is Null");
                return;
            }

            int noticeID = 0;
            // A notice appears only for progress values configured in DictVictoryNotice. Other
            // progress values are silently ignored.
            if (TaraTrialVOData.Data.DictVictoryNotice.TryGetValue(rsp.progress, out noticeID))
            {
                UIViewID viewId = UIViewID.AIHintView;
                // An open AIHintView is closed first so that the new notice replaces it rather
                // than leaving the old text.
                if (UIViewManager.Instance.GetView(viewId) != null)
                {
                    UIViewManager.Instance.CloseWindow(viewId);
                }

                // Side 1 is named with the red camp text and any other side with the blue. The
                // progress value becomes the second format argument.
                string campName = rsp.side == 1 ? Global.GetLang("RedCampName") : Global.GetLang("BlueCampName");
                string noticeContent = string.Format(CommonNoticeVO.GetContent(noticeID), campName, rsp.progress);
                UIViewManager.Instance.OpenWindow(viewId, true, noticeContent);
            }
        }

        [NetworkCallback(TCPGameServerCmds.CMD_TLSL_NOTIFY_RANK_KILL)]
        static public void CMD_TLSL_NOTIFY_RANK_KILL(SocketConnectEventArgs e)
        {
            // There is no null check here, so a failed decode still raises the event, with null.
            SCTLSLRoleRankKill rsp = e.bytesData.BytesToObject<SCTLSLRoleRankKill>(0, e.bytesData.Length);

            UIEventCenter.Instance.Execute(EventType.TaiLaShiLianSceneInforSideRankSkillChangeUI, rsp);
        }

        #region 点柱
        /// <summary>
        /// Asks for the first-award state of the local role, answered by
        /// CMD_TLSL_GET_FIRST_AWARD_STATE.
        /// </summary>
        public void RequestGetFirstAwardState()
        {
            CSFirstAward req = new CSFirstAward();
            req.RoleId = Global.Data.RoleID;
            var send = DataHelper.ObjectToBytes<CSFirstAward>(req);
            SendData(send, TCPGameServerCmds.CMD_TLSL_GET_FIRST_AWARD_STATE, true);
        }


        [NetworkCallback(TCPGameServerCmds.CMD_TLSL_GET_FIRST_AWARD_STATE)]
        static public void CMD_TLSL_GET_FIRST_AWARD_STATE(SocketConnectEventArgs e)
        {
            SCFirstAward rsp = e.bytesData.BytesToObject<SCFirstAward>(0, e.bytesData.Length);

            // A failed decode hides the tag but raises no UI event, so views keep their last
            // display.
            if (rsp == null)
            {
                Instance.isShowTodyFirstWinReceiveTag = false;
                Debug.LogError("CMD_TLSL_GET_FIRST_AWARD_STATE is Null");
                return;
            }

            bool isShow = rsp.IsShowRewardTag();
            Instance.isShowTodyFirstWinReceiveTag = isShow;
            UIEventCenter.Instance.Execute(EventType.TaiLaShiLianShowFirstAwardTag, rsp);
        }
        #endregion

        #region 结算协议
        [NetworkCallback(TCPGameServerCmds.CMD_TLSL_SCENE_JIESUAN)]
        static public void CMD_TLSL_SCENE_JIESUAN(SocketConnectEventArgs e)
        {
            SCSceneJieSuan rsp = e.bytesData.BytesToObject<SCSceneJieSuan>(0, e.bytesData.Length);

            if (rsp == null)
            {
                Debug.LogError("CMD_TLSL_SCENE_JIESUAN is Null");
                return;
            }

            TaiLaShiLianModule TaiLaShiLianModule = Instance;
            // The settlement total replaces any value cached from the personal-score reply.
            TaiLaShiLianModule.mCachedTotalScore = rsp.TotalScore;
            
            UIViewManager.Instance.OpenWindow(UIViewID.TaiLaShiLianResultUI, true, rsp);
        }

        #endregion

        #region 泰拉神殿地图名字变化
        /// <summary>
        /// 泰拉神殿地图切换避难所的地图名字
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_TLSL_NOTIFY_INDEX)]
        static public void CMD_TLSL_NOTIFY_INDEX(SocketConnectEventArgs e)
        {
            SCSceneIndex sceneIndex = e.bytesData.BytesToObject<SCSceneIndex>(0, e.bytesData.Length);
            // Only positive indexes are used. They build the language key, e.g. index 3 →
            // "TaiLaSceneText3", which becomes the map name shown and sent to the mini-map.
            if (sceneIndex != null && sceneIndex.index > 0)
            {
                var sceneName = Global.GetLang(string.Format(@"TaiLaSceneText{0}", sceneIndex.index));
                UIViewManager.Instance.OpenWindow(UIViewID.ChangeMapName,true, sceneName);
                UIEventCenter.Instance.Execute(EventType.NoticeSmartMap,sceneName);
            }
        }

        #endregion

        #region 泰拉神殿复活npc相关表现
        /// <summary>
        /// 泰拉神殿进程点复活
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_TLSL_RELIVE_TIME)]
        static public void CMD_TLSL_RELIVE_TIME(SocketConnectEventArgs e)
        {
           // The decoded value may be null, and handleFakeMonster then only removes the existing
           // fake monsters.
           SCSceneQiZhiReliveInfo sceneIndex = e.bytesData.BytesToObject<SCSceneQiZhiReliveInfo>(0, e.bytesData.Length);
           Instance.handleFakeMonster(sceneIndex);
        }

        /// <summary>
        /// 返回是 A 柱子的复活时间 还是 B 柱子复活时间
        /// </summary>
        /// <param name="side">1=A,2=B</param>
        public long[] GetFakeMonsterEndTimeBySide(int side)
        {
            // Index 0 holds the end time of the first ID of the pair and index 1 that of the
            // second. A missing entry stays 0, and with several matches the last one iterated
            // wins.
            long[] rst = new long[2];
            int sideMonsterID = side == 1 ? QiZhiSideA : QiZhiSideB;
            int sideMonsterID1 = side == 1 ? QiZhiSideA1 : QiZhiSideB1;
            foreach (var kvp in fakeMonsterEndTime)
            {
                if (kvp.Value.qiZhiID == sideMonsterID)
                    rst[0] = kvp.Value.endtime;
                if (kvp.Value.qiZhiID == sideMonsterID1)
                    rst[1] = kvp.Value.endtime;
            }
            return rst;
        }

        /// <summary>
        /// Path-finding target choice. Point.zero stands for "not currently being revived" in each
        /// of the two variables below.
        /// </summary>
        public void AutoFindRoadToQiZhi(int side)
        {
            int sideMonsterID = side == 1 ? QiZhiSideA : QiZhiSideB;
            int sideMonsterID1 = side == 1 ? QiZhiSideA1 : QiZhiSideB1;
            long curTime = Global.GetCorrectLocalTime();
            Point pointOfOccupySideQizhi = Point.zero;
            Point pointOfEnemyOccupySideQizhi = Point.zero;
            foreach (var kvp in fakeMonsterEndTime)
            {
                // Only entries whose end time is still in the future count.
                if (kvp.Value.qiZhiID == sideMonsterID && kvp.Value.endtime > curTime)
                    pointOfOccupySideQizhi.Set(kvp.Value.x, kvp.Value.y);
                if (kvp.Value.qiZhiID == sideMonsterID1 && kvp.Value.endtime > curTime)
                    pointOfEnemyOccupySideQizhi.Set(kvp.Value.x, kvp.Value.y);
            }
            // When neither QiZhi is reviving, the stored positions are used, but only once all
            // four IDs are known. The code then continues to the distance comparison.
            if (pointOfOccupySideQizhi == Point.zero && pointOfEnemyOccupySideQizhi == Point.zero)
            {
                if (QiZhiPoint.Count < 4)
                    return;
                pointOfOccupySideQizhi = QiZhiPoint[sideMonsterID];
                pointOfEnemyOccupySideQizhi = QiZhiPoint[sideMonsterID1];
            }
            else if (pointOfOccupySideQizhi != Point.zero && pointOfEnemyOccupySideQizhi == Point.zero)
            {
                Point p;
                if (!QiZhiPoint.TryGetValue(sideMonsterID1, out p))
                {
                    return;
                }
                GameInstance.Game.GameScene.AutoFindRoad(Global.Data.roleData.MapCode, (Point3D)p, null, ExtActionTypes.EXTACTION_KILLMONSTER);
                return;
            }
            else if (pointOfEnemyOccupySideQizhi != Point.zero && pointOfOccupySideQizhi == Point.zero)
            {
                Point p;
                if (!QiZhiPoint.TryGetValue(sideMonsterID, out p))
                {
                    return;
                }
                GameInstance.Game.GameScene.AutoFindRoad(Global.Data.roleData.MapCode, (Point3D)p, null, ExtActionTypes.EXTACTION_KILLMONSTER);
                return;
            }
            var leaderCoord = GameInstance.Game.GameScene.Leader.Coordinate;
            // When both points are set, the route goes to the nearer one by squared distance, and
            // a tie picks the first.
            long sqrDist1 = (leaderCoord - pointOfOccupySideQizhi).sqrMagnitude;
            long sqrDist2 = (leaderCoord - pointOfEnemyOccupySideQizhi).sqrMagnitude;
            GameInstance.Game.GameScene.AutoFindRoad(Global.Data.roleData.MapCode, (Point3D)(sqrDist1 <= sqrDist2 ? pointOfOccupySideQizhi : pointOfEnemyOccupySideQizhi), null, ExtActionTypes.EXTACTION_KILLMONSTER);    
        }

        /// <summary>
        /// Holds fake monster RoleID (a negated server role ID) → revive data. It is replaced
        /// completely by each handleFakeMonster call.
        /// </summary>
        Dictionary<long, SCSceneQiZhiReliveData> fakeMonsterEndTime = new Dictionary<long, SCSceneQiZhiReliveData>();
        /// <summary>
        /// Each push is a full snapshot. Previous sprites are removed, new fake monsters are
        /// created for entries that have not yet expired, and the label timer runs only while
        /// entries exist.
        /// </summary>
        public void handleFakeMonster(SCSceneQiZhiReliveInfo rsp)
        {
            // 清除之前创建的假怪物
            if (fakeMonsterEndTime.Count > 0)
            {
                foreach (var kvp in fakeMonsterEndTime)
                {
                    long fakeMonsterRoleID = kvp.Key;
                    var monster = ObjectsManager.FindSprite(fakeMonsterRoleID);
                    if (monster != null)
                    {
                        SpriteBodyManager.RemoveObject(monster);
                    }
                }
                fakeMonsterEndTime.Clear();
                // The monster info display is refreshed once after the removals, before any new
                // monsters are added.
                MonsterInfoManager.Update();
            }

            List<SCSceneQiZhiReliveData> infolist = null;
            if (rsp != null)
            {
                infolist = rsp.info;
            }

            if (infolist != null && infolist.Count > 0)
            {
                long curTime = Global.GetCorrectLocalTime();
                for (int i = 0; i < infolist.Count; i++)
                {
                    SCSceneQiZhiReliveData info = infolist[i];
                    // Entries that have already expired are skipped and logged, so they get
                    // neither a monster nor a countdown.
                    if (info.endtime < curTime)
                    {
                        Debug.LogError("服务器同学发的时间数据不太对 结束时间<当前时间 roleid:" + info.roleid);
                        continue;
                    }
                    MonsterData fakeMonster = CreateFakeMonster(info);
                    if (fakeMonster != null)
                    {
                        fakeMonsterEndTime[fakeMonster.RoleID] = info;
                    }
                }
            }
 
            if (fakeMonsterEndTime.Count > 0)
            {
                StartRelifeTimer();
            }
            else
            {
                StopRelifeTimer();
            }

            // This event is raised on every push, even an empty one, so views can clear their
            // revive display.
            UIEventCenter.Instance.Execute(EventType.TaiLaShiLianQiZhiRelive);
        }

        /// <summary>
        /// Builds a placeholder monster from the revive data and queues it for loading. It is keyed
        /// by the negated role ID, e.g. 1234 → -1234, a key shared with fakeMonsterEndTime.
        /// </summary>
        public MonsterData CreateFakeMonster(SCSceneQiZhiReliveData info)
        {
            if (info == null)            
                return null;
            int extid = 670009; //FakeMonster
            long rolid = -info.roleid;              
            MonsterData data = new MonsterData();
            data.PosX = info.x;
            data.PosY = info.y;
            data.Level = 1;
            data.LifeV = 100;
            data.MaxLifeV = 100;
            data.RoleID = rolid;
            data.ExtensionID = extid;

            MonsterData cachedMonsterdata;
            // An existing entry is updated in place with CopyFrom. The fresh data object is the
            // one queued for loading and returned.
            if (!Global.Data.SystemMonsters.TryGetValue(rolid, out cachedMonsterdata))
            {
                Global.Data.SystemMonsters.Add(rolid, data);
            }
            else
            {
                cachedMonsterdata.CopyFrom(data);
            }
            GameInstance.Game.GameScene.AddMonsterToLoadingList(data, data.PosX, data.PosY, data.RoleDirection);
            return data;
        }

        /// <summary>
        /// Calling this again while the timer runs does nothing. One tick runs at once so the
        /// labels appear without waiting 0.1 s.
        /// </summary>
        public void StartRelifeTimer()
        {
            if (reliefTimer != null)
                return;
            relife_tick(null, null);
            reliefTimer = new DispatcherTimer("tlslRelife");
            reliefTimer.IntervalSeconds = 0.1f; 
            reliefTimer.Tick = relife_tick;
            reliefTimer.Start();
        }

        public void StopRelifeTimer()
        {
            if (reliefTimer != null)
            {
                reliefTimer.Dispose();
                reliefTimer.Tick = null;
                reliefTimer = null;
            }
        }
        /// <summary>
        /// Refreshes every fake monster's label on each tick. The map is only read here, not
        /// changed.
        /// </summary>
        public void relife_tick(object sender, EventArgs args)
        {
            if (fakeMonsterEndTime.Count <= 0)
                return;
            var curTime = Global.GetCorrectLocalTime();
            foreach (var kvp in fakeMonsterEndTime)
            {
                UpdateRelifeTimeTag(kvp.Key);
            }
        }

        public void UpdateRelifeTimeTag(long monsterRoleId)
        {
            SCSceneQiZhiReliveData d;
            fakeMonsterEndTime.TryGetValue(monsterRoleId, out d);
            if (d != null && d.endtime > 0)
            {
                var curTime = Global.GetCorrectLocalTime();
                // The time difference is divided by 1000 into whole seconds, e.g. 12500 → 12.
                int remainSeconds = (int)((d.endtime - curTime) / 1000);
                string line2 = null;

                // The countdown text appears only when time remains and the leader is within 5000
                // units. Otherwise null is passed as the label.
                if (remainSeconds >= 0)
                {
                    float distance = Point.Distance(GameInstance.Game.GameScene.Leader.Coordinate, new Point(d.x, d.y));
                    if (distance <= 5000)
                    {
                        line2 = string.Format(Global.GetLang("TaiLaReLifeTips2"), remainSeconds);
                    }
                }

                
                MonsterInfoManager.UpdateRelifeTime(monsterRoleId, line2);
            }      
        }

        #endregion

        #region 泰拉神殿获分配置表 MAP VS TLSL
        /// <summary>
        /// Maps a score reason to its floating-text font offset. None, JiFenemy and any unlisted
        /// value give 0.
        /// </summary>
        public static int GetFontIndexOffsetMap(AddScoreReason type)
        {
            switch (type)
            {
                case AddScoreReason.CaiJi:
                    return 39;

                case AddScoreReason.KillPlayer:
                    return 32;

                case AddScoreReason.KillMonster:
                    return 35;

                case AddScoreReason.KillDiFangQiZhi:
                    return 30;

                case AddScoreReason.JiFangZhuFu:
                    return 36;

                case AddScoreReason.KillJingYingMonster:
                    return 37;

                case AddScoreReason.CenterRectAddSorce:
                    return 47;

                case AddScoreReason.FakeRoleAddSorce:
                    return 32; // 战将与玩家1:1飘分
                default:
                    return 0;
            }
        }
        #endregion

        #region PKInfo
        
        [NetworkCallback(TCPGameServerCmds.CMD_TLSL_POINTAREA_OCCUPY_INFO)]
        static public void CMD_TLSL_POINTAREA_OCCUPY_INFO(SocketConnectEventArgs e)
        {
            SCPointAreaPKInfo rsp = e.bytesData.BytesToObject<SCPointAreaPKInfo>(0, e.bytesData.Length);
            // A failed decode is replaced with an all-zero info object, so the effects switch to
            // side 0 and the UI always gets a non-null object.
            if (rsp == null)
            {
                rsp = new SCPointAreaPKInfo();
                rsp.occupySide = 0;
                rsp.inOccupySide = 0;
                rsp.percent = 0;
            }
            // InitTeXiao ignores pushes that repeat the current side, so frequent percent updates
            // do not restart the effects.
            Instance.InitTeXiao(rsp.occupySide);
            UIEventCenter.Instance.Execute(EventType.TaiLaShiLianSceneUpdatePointAreaPKInfo, rsp);
        }
        #endregion
        #region 个人积分

        /// <summary>
        /// Sends through the game client directly as a raw TCPOutPacket rather than through
        /// SendData, carrying the local role ID.
        /// </summary>
        public void RequestPersonalScore()
        {
            TCPClient gameClient = GameInstance.Game.GameClient;
            CommonProtoRequest req = new CommonProtoRequest();
            req.RoleID = Global.Data.roleData.RoleID;
            var cmdData = DataHelper.ObjectToBytes<CommonProtoRequest>(req);
            gameClient.SendData(TCPOutPacket.MakeTCPOutPacket(gameClient.OutPacketPool, cmdData, 0, cmdData.Length, (int)TCPGameServerCmds.CMD_TLSL_PERSON_TOTAL_SCORE));
        }

        
        [NetworkCallback(TCPGameServerCmds.CMD_TLSL_PERSON_TOTAL_SCORE)]
        static public void CMD_TLSL_PERSON_TOTAL_SCORE(SocketConnectEventArgs e)
        {
            SCPersonTotalScore rsp = e.bytesData.BytesToObject<SCPersonTotalScore>(0, e.bytesData.Length);

            // A failed decode resets the cached total to 0. The refresh event is raised either
            // way.
            if (rsp == null)
            {
                Instance.mCachedTotalScore = 0;
            }
            else
            {
                Instance.mCachedTotalScore = rsp.score;
            }
            UIEventCenter.Instance.Execute(EventType.TaiLaShiLianRefreshPersonalScore);
        }

        #endregion

  
        #region 客户端显示泰拉箱子闪烁动画
        [NetworkCallback(TCPGameServerCmds.CMD_TLSL_QIZHI_POSINFO)]
        static public void CMD_TLSL_QIZHI_POSINFO(SocketConnectEventArgs e)
        {
            TaiLaQiZhiPosInfo rsp = e.bytesData.BytesToObject<TaiLaQiZhiPosInfo>(0, e.bytesData.Length);
            if (rsp == null)
            {
                return;
            }
            
            // The map is rebuilt from scratch on each push. Dictionary.Add throws if one list
            // holds the same monsterID twice.
            Instance.QiZhiPoint.Clear();
            for (int i = 0; i < rsp.list.Count; i++)
            {
                Instance.QiZhiPoint.Add(rsp.list[i].monsterID, new Point(rsp.list[i].x, rsp.list[i].y));
            }
        }
        #endregion
        #endregion

    }
}
