/*
 * Drives the dungeon info box: it shows the overall countdown, the timed rating stages, and the
 * leave button. It also starts the entry animation and auto-fight when the player enters.
 * InternalOpen registers event handlers, requests the start info, loads per-stage lengths from
 * config, and opens the view asynchronously. OnHandleFuBenInfo sets the start/end ticks and
 * mStarted, which Update needs before it draws anything. The CMD_JUQINGFUBEN_STARTSTAR callback
 * sets StartSABCTicks, from which GetStageTimePair and GetCurrentStage derive each stage window
 * that Update counts down.
 */
using AldaRix.GameFramework;
using ZalbeRia;
using System;
using System.Text;
using System.Collections.Generic;
using Server.Data;
using AldaRix.GameCore;
using AldaRix.Network;

namespace AldaRix.GameLogic
{
	public class FuBenBoxModule : LogicModuleBase
	{
		public const int STAGE_COUNT = 4;
		
		/// <summary>
		/// Stage descriptions in display order: index 0 holds Type4 text, and index 3 holds Type1
		/// text.
		/// </summary>
		public string[] mStageDescArray = new string[STAGE_COUNT];
		/// <summary>
		/// Per-stage lengths in milliseconds. InternalOpen converts them from cumulative target
		/// times into individual durations.
		/// </summary>
		public long[] mStageTicksArray = new long[STAGE_COUNT];
		/// <summary>
		/// -1 means no stage is chosen yet. It fails the bound checks in Update, so no stage UI is
		/// drawn until UpdateStateInfo picks a stage.
		/// </summary>
		public int mCurrentStage = -1;
		public bool mStartedSABCDTimer = false;
		public bool mIsTaskCopyMap = false;
		public bool mIsNormalCopy = false;
		public SceneStates mSceneState = SceneStates.None;
		public SceneStates SceneState {
			get {
				return mSceneState;
			}
			// Any state other than None calls into mTaskFuBenBoxView to relabel the leave button,
			// so the view must already be assigned.
			set {
				mSceneState = value;
				switch (mSceneState) {
				case SceneStates.None:
					break;
				case SceneStates.Normal:
					mTaskFuBenBoxView.SetLeaveText (Global.GetLang ("STR_101637"));
					break;
				case SceneStates.FuBen:
					mTaskFuBenBoxView.SetLeaveText (Global.GetLang ("STR_101638"));
					break;
				case SceneStates.Task:
					mTaskFuBenBoxView.SetLeaveText (Global.GetLang ("STR_101639"));
					break;
				case SceneStates.Clear:
					mTaskFuBenBoxView.SetLeaveText (Global.GetLang ("STR_101640"));
					break;
				case SceneStates.Next:
					mTaskFuBenBoxView.SetLeaveText (Global.GetLang ("STR_101641"));
					break;
				case SceneStates.Remain:
					mTaskFuBenBoxView.SetLeaveText (Global.GetLang ("STR_101642"));
					break;
				default:
					mTaskFuBenBoxView.SetLeaveText(string.Empty);
					break;
				}
			}
		}
		/// <summary>
		/// Reused across frames for the rating countdown text; it is created on first use and
		/// emptied afterwards.
		/// </summary>
		private StringBuilder stringBuilder = null;
		
		public TaskFuBenBoxView mTaskFuBenBoxView;
		public long mStageStartTicks;

		protected internal override void InternalOpen(params object[] argument)
		{
			UIEventCenter.Instance.RegisterObserver((int)EventType.CMD_GetFuBenInfo, OnHandleFuBenInfo);
			UIEventCenter.Instance.RegisterObserver((int)EventType.FuBenEnd, OnHandleFuBenEnd);
			UIEventCenter.Instance.RegisterObserver((int)EventType.ChangeMap, OnHandleChangeMap);
			
			// Requests the begin info; OnHandleFuBenInfo later reads a GetFubenBeginInfoRsp from
			// the CMD_GetFuBenInfo event.
			GameInstance.Game.SpriteGetFuBenBeginInfo();

			if (Global.Data.roleData.MapCode != 0)
			{
				foreach (KeyValuePair<int, FuBenMubiaoVO> kvp in ConfigVO<FuBenMubiaoVO>.Instance.GetData())
				{
					if (kvp.Value.FuBenID == Global.Data.roleData.MapCode)
					{
						mStageDescArray[0] = kvp.Value.Type4_Language;
						mStageDescArray[1] = kvp.Value.Type3_Language;
						mStageDescArray[2] = kvp.Value.Type2_Language;
						mStageDescArray[3] = kvp.Value.Type1_Language;
						// Config targets are cumulative times in seconds, multiplied here to
						// milliseconds.
						mStageTicksArray[0] = FuBenMubiaoVO.GetLastTime(kvp.Value.Target4) * 1000;
						mStageTicksArray[1] = FuBenMubiaoVO.GetLastTime(kvp.Value.Target3) * 1000;
						mStageTicksArray[2] = FuBenMubiaoVO.GetLastTime(kvp.Value.Target2) * 1000;
						mStageTicksArray[3] = FuBenMubiaoVO.GetLastTime(kvp.Value.Target1) * 1000;
						// Differencing runs from the last stage back, so each step still subtracts
						// a cumulative value. For example, 60000/120000/180000/240000 becomes
						// 60000/60000/60000/60000.
						mStageTicksArray[3] -= mStageTicksArray[2];
						mStageTicksArray[2] -= mStageTicksArray[1];
						mStageTicksArray[1] -= mStageTicksArray[0];
						break;
					}
				}
			}
			
			// The view arrives asynchronously. Its state is set to FuBen only inside the callback,
			// because the SceneState setter writes to the view.
			UIViewManager.Instance.SafeOpenWindow(UIViewID.TaskFuBenBox, delegate(UIView args) {
				mTaskFuBenBoxView = args as TaskFuBenBoxView;
				InitFuBenBoxView();
				SceneState = SceneStates.FuBen;
			});
			UIHelper.DelayInvoke(0.2F, delegate(object ss, EventArgs ee) {
				if (GameInstance.Game.GameScene != null)
				{
					if (GameInstance.Game.GameScene.Leader != null)
					{
						if (GameInstance.Game.GameScene.Leader.RoleAction.IsOnGround
						    && !GameInstance.LocalData.AutoFightData.Fighting)
						{
							PlayAnimation();
						}
						else
						{
							// If the leader is airborne or auto-fighting, PlayAnimation is
							// deferred until the ground substate is reached.
							GameInstance.Game.GameScene.Leader.RoleAction.SetTargetAction(GActions.GroundSubState, PlayAnimation);
						}
					}
				}
			});

			MapGameMode mapSceneUIClass = MapGameModeUtil.GetMapSceneUIClass();
			// Update skips the stage timer UI on task copy maps, and only normal copies show the
			// rating countdown text.
			mIsTaskCopyMap = mapSceneUIClass == MapGameMode.TaskCopy;
			mIsNormalCopy = mapSceneUIClass == MapGameMode.NormalCopy;
		}

		public void InitFuBenBoxView()
		{
			if (mTaskFuBenBoxView == null)
			{
				return;
			}
			mTaskFuBenBoxView.SetFuBenInfoPanelActive(false);
			if (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.DreamMap)
			{
				// On dream maps the config flag Time chooses between the timed leave panel and the
				// no-time leave button.
				mTaskFuBenBoxView.SetFuBenInfoPanelActive(false);
				DreamFuBenDetailVO fubenVo = ConfigVO<DreamFuBenDetailVO>.Instance.GetData(Global.Data.roleData.MapCode);
				if (fubenVo != null)
				{
					mTaskFuBenBoxView.SetLeavePanelActive (fubenVo.Time);
					mTaskFuBenBoxView.SetmTMButton_NoTimeLeaveActive (!fubenVo.Time);
				}
			}
			
		}

		public override void OnReconnect()
		{
			if (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.NormalCopy)
			{
				StratSABCTimer();
			}
		}
		
		public void PlayAnimation()
		{
			MapGameMode sceneUIClass = MapGameModeUtil.GetMapSceneUIClass();
			if (sceneUIClass == MapGameMode.DreamMap)
			{
				DreamFuBenDetailVO fubenVo = ConfigVO<DreamFuBenDetailVO>.Instance.GetData(Global.Data.roleData.MapCode);
				// On dream maps, auto-fight starts after 0.4 s unless the config row exists and
				// disables it; a missing row still starts auto-fight.
				if (fubenVo != null
				    && !fubenVo.IsAutoFight)
				{
					return;
				}
				UIHelper.DelayInvoke(0.4f, delegate(object s, EventArgs e) {
					GameInstance.Game.GameScene.StartAutoFight(true, -1, false);
				});
			}
			else
			{
				LeaderSprite leader = GameInstance.Game.GameScene.Leader;
				if (leader != null
				    && leader.Animation != null)
				{
					string name = "Enter";
					name = leader.GetPrefixAnimName(name);
					float animTime = leader.Animation.Play(name, WrapMode.Once, false);
					// Waits for the entry animation's length plus 0.4 s. Auto-fight then starts
					// unless a sequence is playing, or a task copy's config has Openmovie below
					// zero.
					UIHelper.DelayInvoke(animTime + 0.4F, delegate(object s, EventArgs e) {
						if (!GameInstance.LocalData.IsPlayingSequence)
						{
							bool autofight = true;
							if (sceneUIClass == MapGameMode.TaskCopy) {
								FuBenVO vo = FuBenVO.GetFuBenVOByMapCode(Global.Data.roleData.MapCode);
								if (vo != null && vo.Openmovie < 0) {
									autofight = false;
								}
							}
							if (autofight) {
								GameInstance.Game.GameScene.StartAutoFight(true, -1, false);
							}
						}
					});
				}
			}
		}

		protected override void InternalClose()
		{
			UIEventCenter.Instance.UnRegisterObserver((int)EventType.CMD_GetFuBenInfo, OnHandleFuBenInfo);
			UIEventCenter.Instance.UnRegisterObserver((int)EventType.FuBenEnd, OnHandleFuBenEnd);
			if (mTaskFuBenBoxView != null)
			{
				mTaskFuBenBoxView.CloseWindow();
				mTaskFuBenBoxView = null;
			}
			
			// Resetting the stage and timing state means a reopened module waits for fresh server
			// info before Update draws again.
			mCurrentStage = -1;
			mStageStartTicks = 0;
			
			mStartTicks = 0;
			mEndTicks = 0;
			mStarted = false;
		}
		
		public long mStartTicks;
		public long mEndTicks;
		public bool mStarted;
		
		public override void Update()
		{
			if (mStarted && mTaskFuBenBoxView != null)
			{
				long tick = Global.GetCorrectLocalTime();
				if (tick <= mEndTicks)
				{
					// Remaining whole seconds. Values of one hour or more use the hour format, and
					// anything lower uses minutes:seconds.
					long seconds = (mEndTicks - tick) / 1000;
					string strTime = string.Empty;
					if (seconds >= 3600)
					{
						strTime = UIHelper.FormatSecs2(seconds, "01:00:00");
					}
					else
					{
						strTime = UIHelper.FormatSecsMS(seconds, "00:00");
					}
					mTaskFuBenBoxView.SetTimeTickText(strTime);
					if (mStartedSABCDTimer && !mIsTaskCopyMap &&
					    TMTools.CheckArrayBound(mStageTicksArray, mCurrentStage)
					    && TMTools.CheckArrayBound(mStageDescArray, mCurrentStage))
					{
						UpdateStateInfo();
						// Time left in the current stage, in milliseconds. This value can go
						// negative before UpdateStateInfo advances the stage.
						long stageSpantTicks = mStageTicksArray[mCurrentStage] - (tick - mStageStartTicks);
						string strStageTime = string.Format("<Green>{0}</>", UIHelper.FormatTick(stageSpantTicks));
						if (mSceneState == SceneStates.Clear)
						{
							mTaskFuBenBoxView.SetDesc(string.Empty, string.Empty, mCurrentStage);
							mTaskFuBenBoxView.SetTimeCircleVisible(false);
							mTaskFuBenBoxView.SetZuiZhongPingJi_TxtActive(true);
						}
						else
						{
							mTaskFuBenBoxView.SetDesc(strStageTime, mStageDescArray[mCurrentStage], mCurrentStage);
							mTaskFuBenBoxView.SetZuiZhongPingJi_TxtActive(false);
						}
						// Fraction of the stage still remaining. For example, 15000 left of 60000
						// gives 0.25.
						float percent = stageSpantTicks / (float)mStageTicksArray[mCurrentStage];
						mTaskFuBenBoxView.SetTimeCirclePercent(percent);
						
						//update评级文本
						if (mIsNormalCopy)
						{
							// Shows a centisecond countdown during the last ~10 s of a stage. For
							// example, 7345 ms becomes "00:07.34", and 3 ms becomes "00:00.00".
							if (stageSpantTicks <= 10050 && stageSpantTicks >= 0 && SceneState < SceneStates.NORMAL_ACTION_STATE)
							{
								if(stringBuilder == null)
								{
									stringBuilder = new StringBuilder();
								}
								else
								{
									stringBuilder.Remove(0,stringBuilder.Length);
								}
								stringBuilder.Append("00:");
								long showTickSecond = stageSpantTicks / 1000;
								if (showTickSecond < 10) stringBuilder.Append("0");
								stringBuilder.Append(showTickSecond).Append(".");
								long showTickSecondRemainder = stageSpantTicks % 1000;
								showTickSecondRemainder /= 10; //显示百分位,不显示千分位
								if (showTickSecondRemainder < 10) {
									if (stageSpantTicks < 40) showTickSecondRemainder = 0;
									stringBuilder.Append("0").Append(showTickSecondRemainder);
								} else stringBuilder.Append(showTickSecondRemainder);
								mTaskFuBenBoxView.SetPingJiText(stringBuilder.ToString());
							}
							else
							{
								mTaskFuBenBoxView.SetPingJiText(null);
							}
						}
					}
				}
				else if (tick > mEndTicks)
				{
					mTaskFuBenBoxView.SetPingJiText(null);
					mTaskFuBenBoxView.SetTimeTickText("00:00");
					// The state check means this failure path runs once. Marking Clear first, then
					// closing the view and the module, stops further updates.
					if (SceneState == SceneStates.FuBen)
					{
						SceneState = SceneStates.Clear;
						mTaskFuBenBoxView.CloseWindow();
						ModuleManager.Instance.CloseUILogic(typeof(FuBenBoxModule));
						Global.ShowUI(UIViewID.ChallengeFaildTip);
					}
				}
			}
		}
		
		/// <summary>
		/// Stage start equals StartSABCTicks plus the lengths of all earlier stages. For example,
		/// with a start of 1000000 and 60000-ms stages, stage 2 gives (1120000, 1180000). An
		/// out-of-range stage yields (0, 0).
		/// </summary>
		public KeyValuePair<long, long> GetStageTimePair(int stage)
		{
			if (TMTools.CheckArrayBound(mStageTicksArray, stage))
			{
				long startSABCTicks = StartSABCTicks;
				long endTicks = 0;
				for (int i = 0; i < stage; i++)
				{
					startSABCTicks += mStageTicksArray[i];
				}
				endTicks = startSABCTicks + mStageTicksArray[stage];
				return new KeyValuePair<long, long>(startSABCTicks, endTicks);
			}
			else
			{
				return new KeyValuePair<long, long>(0, 0);
			}
		}
		
		/// <summary>
		/// Returns the first stage whose inclusive window contains the current time. A shared
		/// boundary therefore goes to the earlier stage, and 0 is returned when no window matches.
		/// </summary>
		public int GetCurrentStage()
		{
			int result = 0;
			long tick = Global.GetCorrectLocalTime();
			for (int i = 0; i < mStageTicksArray.Length; i++)
			{
				KeyValuePair<long, long> pair = GetStageTimePair(i);
				if (tick >= pair.Key && tick <= pair.Value)
				{
					result = i;
					break;
				}
			}
			return result;
		}
		
		public void UpdateStateInfo()
		{
			int stage = GetCurrentStage();
			// The stage only moves forward and is frozen once the scene is Clear. mStageStartTicks
			// is stored as the base for Update's countdown.
			if (stage != -1 && stage >= mCurrentStage && SceneState != SceneStates.Clear)
			{
				mCurrentStage = stage;
				mTaskFuBenBoxView.SetStage(mCurrentStage);
				KeyValuePair<long, long> pair = GetStageTimePair(mCurrentStage);
				mStageStartTicks = pair.Key;
			}
		}
		
		public void OnClickLeave()
		{
			// States below NORMAL_ACTION_STATE ask for confirmation first. Treasure-map copies use
			// their own prompt text, and later states leave at once.
			if (SceneState < SceneStates.NORMAL_ACTION_STATE)
			{
				if (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.CangBaoTuCopy)
				{
					MessageBoxView.ShowMessageBox(Global.GetLang("STR_101643"),
					                              Global.GetLang("STR_101243"),
					                              delegate(MessageBoxView messageBoxView) {
						messageBoxView.CloseWindow();
					},
					                              Global.GetLang("STR_101244"),
					                              delegate(MessageBoxView messageBoxView) {
						GameInstance.Game.SpriteRunNPCScript(1000000, 10);
						messageBoxView.CloseWindow();
						mTaskFuBenBoxView.CloseWindow();
					}, true);
				}
				else
				{
					MessageBoxView.ShowMessageBox(Global.GetLang("FuBen_QuitBattle"),
					                              Global.GetLang("STR_101243"),
					                              delegate(MessageBoxView messageBoxView) {
						messageBoxView.CloseWindow();
					},
					                              Global.GetLang("STR_101244"),
					                              delegate(MessageBoxView messageBoxView) {
						GameInstance.Game.SpriteRunNPCScript(1000000, 10);
						messageBoxView.CloseWindow();
						mTaskFuBenBoxView.CloseWindow();
					}, true);
				}
			}
			else
			{
				GameInstance.Game.SpriteRunNPCScript(1000000, 10);
				mTaskFuBenBoxView.CloseWindow();
			}
		}
		
		public void OnHandleFuBenInfo(EventObject eventObject)
		{
			DefaultEventObject obj = eventObject as DefaultEventObject;
			// Assumes the event carries a GetFubenBeginInfoRsp as its first parameter.
			GetFubenBeginInfoRsp cmd = (GetFubenBeginInfoRsp)obj.Param[0];
			mStartTicks = cmd.startTicks;
			mEndTicks = cmd.endTicks;
			//根据副本配置时间强制设置副本时间
			long nTimeLimitTicks = Global.GetCurrentFuBenMapLimitTimeMinutes() * 60;
			// An end at or after the start is treated as already finished. The state becomes Clear
			// and a two-minute countdown runs from the end tick.
			if (mEndTicks >= mStartTicks)
			{
				SceneState = SceneStates.Clear;
				mStartTicks = mEndTicks;
				mEndTicks = mStartTicks + 120000;//防止显示错误，暂时设置2min
			}
			else
			{
				mEndTicks = mStartTicks + nTimeLimitTicks * 1000;
			}
			// Enables Update's drawing; without this handler the box shows no timer.
			mStarted = true;
		}
		
		public void OnHandleFuBenEnd(EventObject eventObject)
		{
			SceneState = SceneStates.Clear;
		}

		public void OnHandleChangeMap(EventObject eventObject)
		{
			if (MapGameModeUtil.GetMapSceneUIClass() != MapGameMode.NormalCopy && 
			    MapGameModeUtil.GetMapSceneUIClass() != MapGameMode.TaskCopy)
			{
				// Leaving normal and task copies stops the stage timer, so Update no longer draws
				// stage info.
				mStartedSABCDTimer = false;
			}
		}
		
		public void HideLeaveMsgBox()
		{
			UIViewManager.Instance.CloseWindow(UIViewID.MessageBox);
		}

		#region S --> C ABCSTimer

		/// <summary>
		/// Server start tick of the rating stages; every stage window in GetStageTimePair is offset
		/// from it.
		/// </summary>
		public long StartSABCTicks;

		/// <summary>
		/// Starts the ABCS timer.
		/// </summary>
		public void StratSABCTimer()
		{
			if (this.mTaskFuBenBoxView == null)
			{
				return;
			}

			// UpdateStateInfo runs before the flag is set, so mCurrentStage and mStageStartTicks
			// are valid when Update first reads them.
			UpdateStateInfo();
			mStartedSABCDTimer = true;
			mTaskFuBenBoxView.SetFuBenInfoPanelActive(true);
		}

		/// <summary>
		/// Handles the start ABCS timer message.
		/// </summary>
		/// <param name="e">The socket event arguments.</param>
		[NetworkCallback(TCPGameServerCmds.CMD_JUQINGFUBEN_STARTSTAR)]
		public static void CMD_JUQINGFUBEN_STARTSTAR(SocketConnectEventArgs e)
		{
			JuQingFuBenStartStart cmd = DataHelperEx.BytesToObject<JuQingFuBenStartStart>(e.bytesData, 0, e.bytesData.Length);
			FuBenBoxModule fbm = ModuleManager.Instance.GetUILogic<FuBenBoxModule>();
			if (cmd != null)
			{
				// StartSABCTicks must be set before StratSABCTimer, because the stage lookup it
				// triggers is based on this tick.
				fbm.StartSABCTicks = cmd.StartStarTimeCnt;
				fbm.StratSABCTimer();
			}
		}

		#endregion
	}
}
