/*
 * Runs the NPC conversation window. It loads the talk layout and hooks four display callbacks on
 * the guide module. As the module calls back, it switches among four panels: a typed talk line, a
 * task reward, task branch choices, and an NPC greeting with a list of services. Each panel change
 * first hides everything through ResetPanelVisibility and records talkType, which
 * OnClickBackground reads to decide whether a click advances the talk, closes the window or does
 * nothing. OnUpdate runs every frame to turn short touches into background clicks, tick the branch
 * submit view and reveal the talk text character by character.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;
using AldaRix.Audio;
using AldaRix.GameCore;
using Server.Data;
using AldaRix.GameData;

namespace AldaRix.GameLogic
{
	/// <summary>
	/// Screen side of the NPC dialogue: GameGuideModule decides what comes next and calls back into
	/// this view, and this view renders it and hands clicks back to the module.
	/// </summary>
	public class GameGuideUIView : UIView
	{
		/// <summary>
		/// Offset between an NPC sprite's role ID and its config ID, so role ID = NpcRoleIDStart +
		/// config ID; subtracting it gives the NPCInfoVO key, and adding it to a task's NPC ID
		/// gives the sprite to look up.
		/// </summary>
		private const long NpcRoleIDStart = 2130706432L;

		/// <summary>
		/// Set in OnOpen and used by every click handler; its callbacks point back into this view
		/// until OnClose clears them.
		/// </summary>
		private GameGuideModule mLogic;

		PELLAREX.Widget mTalkPanel;
		PELLAREX.Widget mNPCRewardPanel;

		TMButton mGetRewardBtn;

		TextBlock mNameLabel;
		RichTextBlock mTalkLabel;   // 对话问候

		RichTextBlock mRewardTalkLabel;// NPC接受任务奖励对话

		Image mImageBG;			// 任务对话背景图

		TextBlock mTB_TaskName;
        HorizontalBox mAwardGoodIcon;
		TextBlock mSubmitLabel;	// 提交任务Label

		CanvasPanel mClickEffect;

		// 一般NPC功能选项
		CanvasPanel mServerPanel;
		CanvasPanel mServerTopPanel;
		CanvasPanel mServerUnderPanel;
		CanvasPanel mNPC_FenZhi;
		                           
		ScrollBox mServerScrBox;
		VerticalBox mServerList;

        TMTextBlock mGMYawAngleText = null;

		/// <summary>
		/// Handler for the submit-style branch layout, created in OnShowTaskFenzhi; while it is
		/// non-null, OnUpdate calls its Update every frame.
		/// </summary>
		FenZhiTaskView viewFenZhi = null;

		/// <summary>
		/// The value 2 is also used, for the NPC greeting with a service list set in OnShowNPCData;
		/// OnClickBackground acts only on 0 and 2, so clicks on the reward or branch panels (1) do
		/// nothing.
		/// </summary>
		int talkType = 0;   // 0对话窗口 1NPC任务奖励窗口
		/// <summary>
		/// Time.milliseconds when the tracked touch began, or 0 when no touch is being tracked.
		/// </summary>
		int mTouchBegin = 0;

		/// <summary>
		/// Screen position where the tracked touch began, compared with the release position to
		/// tell a tap from a drag.
		/// </summary>
		Vector2 mTouchPos;

		/// <summary>
		/// When true, the voice of the line now shown is stopped before the next line plays and
		/// when the window closes; it takes each line's VoiceMute flag and is cleared by the
		/// greeting lookups.
		/// </summary>
		bool mAutoStopVoice = false;

		/// <summary>
		/// Typing-effect state: while this is true, SetTalkLabelOnUpdate reveals talkContent up to
		/// progressShowingLabel characters, spaced timePerWord milliseconds apart and ending at
		/// timeShowingLabelEnd, a Time.milliseconds value.
		/// </summary>
		public bool isShowingLabel = false;
		public int  timeShowingLabelEnd;
		public string talkContent;
		public int  timePerWord;
		public int  progressShowingLabel = 0;

		/// <summary>
		/// One-shot timer that moves to the next line after a click cut the typing short; it is
		/// disposed before another is made or on a manual advance, so at most one is pending.
		/// </summary>
		DispatcherTimer mDelayNextTalkTimer = null;
		/// <summary>
		/// Guard against double reward submits: the task submitted last and the frame count before
		/// which that same task cannot be submitted again.
		/// </summary>
		int mLastGetAwardTime = 0;
		int mLastGetAwardTask = 0;

		/// <summary>
		/// Setup order matters: the layout is loaded before any widget is looked up, and the four
		/// callbacks are assigned before mLogic.Open() so they are in place if Open raises them.
		/// </summary>
		protected internal override void OnOpen(params object[] parameters)
		{
            mMainWindow = LoadUI(GetUIPath(), true, true);

			mLogic = ModuleManager.Instance.GetUILogic<GameGuideModule> ();

            // Hides the world interaction prompts while the dialogue is open; OnClose turns them
            // back on.
            InterActionManager.SetCanShow(false);

            // 关闭技能摇杆显示
            if (Global.Data.roleData.sysSettingData.SkillJoyStickOpen)
                Global.JoystickModule.ResetJoystick();
            // The mount is dismounted unless the player is in the naming task state.
            if (!NamedTask.IsInNameTaskState())
                GameInstance.Game.GameScene.Leader.HorseControl.UnLoadHorse(false, true);

			mImageBG = mMainWindow.GetWidgetByName("Background") as Image;
			mTalkPanel = mMainWindow.GetWidgetByName("TalkPanel");
			mNPCRewardPanel = mMainWindow.GetWidgetByName("RewardPanel");
			mGetRewardBtn = mMainWindow.GetWidgetByName("RewardBtn") as TMButton;

			mNameLabel = mMainWindow.GetWidgetByName("NameText") as TextBlock;
			mTalkLabel = mMainWindow.GetWidgetByName("TalkText") as RichTextBlock;
			mRewardTalkLabel = mMainWindow.GetWidgetByName("RewardTalk") as RichTextBlock;
            mSubmitLabel = mMainWindow.GetWidgetByName("TextGet") as TextBlock;

			mTB_TaskName = mMainWindow.GetWidgetByName("TaskName") as TextBlock;
            mAwardGoodIcon = mMainWindow.GetWidgetByName("AwardGoodIcon") as HorizontalBox;
            // The award row starts empty, and ShowAward clears and refills it for each reward
            // shown.
            mAwardGoodIcon.ClearChildren();

			mGMYawAngleText = mMainWindow.GetWidgetByName("TMTextBlock_643") as TMTextBlock;

            mClickEffect = mMainWindow.GetWidgetByName("TalkEffect") as CanvasPanel;
			// 一般NPC功能选项
			mServerPanel = mMainWindow.GetWidgetByName("ServerList") as CanvasPanel;
            mServerScrBox = mMainWindow.GetWidgetByName("ScrollBox_38") as ScrollBox;
			mServerList = mMainWindow.GetWidgetByName("VerticalBox_95") as VerticalBox;
			mServerTopPanel = mMainWindow.GetWidgetByName("TMImage_Arrow_Top") as CanvasPanel;
			mServerUnderPanel = mMainWindow.GetWidgetByName("TMImage_Arrow_Under") as CanvasPanel;

			// NPC 分支对话
			mNPC_FenZhi = mMainWindow.GetWidgetByName("CanvasPanel_FenZhi") as CanvasPanel;

            // The camera angle debug text shows only when GMUtils.ShowNpcDialogParams is set;
            // OnUpdate refreshes it under the same flag.
            if ( mGMYawAngleText != null )
                mGMYawAngleText.SetVisibility(GMUtils.ShowNpcDialogParams,false,false);

            mGetRewardBtn.OnClick = OnClickGetReward;

			mLogic.OnShowTalk = OnShowTalk;
			mLogic.OnShowTaskReward = OnShowTaskReward;
			mLogic.OnShowNPCData = OnShowNPCData;
			mLogic.OnShowTaskFenzhi = OnShowTaskFenzhi;
			// The branch panel starts hidden; only OnShowTaskFenzhi makes it visible.
			mNPC_FenZhi.Visibility = UIVisibility.Hidden;
			mLogic.Open ();
			AddToViewport ();

			// Automated background click: it finishes any running typing effect first, so
			// OnClickBackground sees isShowingLabel false and moves to the next line at once
			// instead of starting the delay timer.
			AutoAll.Instance.RegisterClickAction(AutoTaskClickEvent.GameGuide_ClickBackground, () => {
				if ( isShowingLabel ) 
				{
					SetTalkLabelEnd();
				}
				OnClickBackground();
			});
			// The automated reward click goes through the same double-submit guard as a real
			// button press.
			AutoAll.Instance.RegisterClickAction(AutoTaskClickEvent.GameGuide_ClickGetReward, OnClickGetReward);			
		}

		public override string GetUIPath ()
		{
			return "/Game/UI/NPCTalkUI/NPCTalkUI";
		}

		/// <summary>
		/// Every show callback calls this first, so only the panel it then makes visible is on
		/// screen.
		/// </summary>
		public void ResetPanelVisibility()
		{
			mNPC_FenZhi.Visibility = UIVisibility.Hidden;
			mServerPanel.Visibility = UIVisibility.Hidden;
			mTalkPanel.Visibility = UIVisibility.Hidden;
			mNPCRewardPanel.Visibility = UIVisibility.Hidden;
			mClickEffect.Visibility = UIVisibility.Hidden;
		}
		protected override void OnUpdate()
		{
			// Tap detection on the first touch: a press records its start time and position, and a
			// release counts as a background click only if both the hold time and the movement are
			// small.
			Touch touch = Input.GetTouch(0);
			if ( mTouchBegin > 0 && touch.phase == TouchPhase.Ended )
			{
				// Example: with a configured threshold of 300 ms, a release after 200 ms and 6 px
				// away (36 < 100) is a click, while moving 10 px or more (squared distance ≥ 100)
				// or holding longer is not.
				if (Time.milliseconds - mTouchBegin < UnifiedConfig.SpecialPara.GetIntData(SpecialParamsID.NPCTouchClickThreshold) &&
					(mTouchPos - touch.position).sqrMagnitude < 100 )
				{
					OnClickBackground();
				}
				// Tracking is reset on every release, whether or not it counted as a click.
				mTouchBegin = 0;
			}
			else if ( touch.phase == TouchPhase.Began )
			{
				mTouchBegin = Time.milliseconds;
				mTouchPos = Input.GetTouch (0).position;
			}

            if (GMUtils.ShowNpcDialogParams)
                SetGMYawAngleContent(CameraManager.Instance.CurYawAngle, CameraManager.Instance.CurPitchAngle, CameraManager.Instance.CurDistance);

			if ( viewFenZhi != null )
				viewFenZhi.Update();

			// Runs last each frame so the text reflects the current time even after a click
			// handled above.
			SetTalkLabelOnUpdate();
		}

		/// <summary>
		/// Undoes what OnOpen set: the module callbacks are cleared after mLogic.Close() so the
		/// closed view is no longer called, and the wing display, scene input, camera follow and
		/// interaction prompts are restored.
		/// </summary>
		protected override void OnClose ()
		{
			mLogic.Close ();
			mLogic.OnShowTalk = null;
			mLogic.OnShowTaskReward = null;
			mLogic.OnShowNPCData = null;
			mLogic.OnShowTaskFenzhi = null;

            // 打开翅膀显示
            GameInstance.LocalData.GlobalHideWing = false;

            // 开启输入
            GameInstance.Game.GameScene.DisableInput = false;

            CameraManager.Instance.IsFollowLeader = true;
            InterActionManager.SetCanShow(true);

            UIEventCenter.Instance.Execute(EventType.LockViewUIClose);

			// Only a line that asked for its voice to be stopped is cut off; greeting voices keep
			// playing after the window closes.
			if ( mAutoStopVoice )
				TMAudioManager.Instance.StopNPCTalkLine();
		}

		/// <summary>
		/// Shows one conversation line on the talk panel: it plays its voice, names the speaker,
		/// starts the typing effect, tells the module the NPC was talked to and passes any
		/// animation to the NPC sprite.
		/// </summary>
		private void OnShowTalk(TalkLineVO talkLine)
		{
			Debug.Log( "GameGuideUIView OnShowTalk  " + 
				talkLine.TalkID + " | " + talkLine.Content + " | " + talkLine.VoiceMute + " | " + mAutoStopVoice + " | " + talkLine.Anim );

			// The previous line's voice is stopped only if that line asked for it, and this line's
			// flag is then kept for the next change.
			if ( mAutoStopVoice )
				TMAudioManager.Instance.StopNPCTalkLine();
			mAutoStopVoice = talkLine.VoiceMute;

			// talkType 0 makes background clicks advance the conversation.
			talkType = 0;

			ResetPanelVisibility();
			mTalkPanel.Visibility = UIVisibility.Visible;
			mClickEffect.Visibility = UIVisibility.Visible;

			TMAudioManager.Instance.PlayNPCTalkLine(talkLine.Voice);
            // A speaker with no NPC config is treated as the player: the name comes from
            // GetReplaceRoleName and the colour is LeaderColor instead of NpcColor.
            NPCInfoVO npcInfo = FlatBufferVO<NPCInfoVO>.Instance.GetData(talkLine.Speaker);
			mNameLabel.text = npcInfo == null ? GetReplaceRoleName() : npcInfo.SName_Language();
			mNameLabel.SetColor((npcInfo == null) ? GameGuideModule.LeaderColor : GameGuideModule.NpcColor);
			// "$P" in the content is replaced with the player's current name before display.
			SetTalkLabelEffect(talkLine.Content.Replace("$P",GetReplaceRoleName()), talkLine.IsAppearEffect, talkLine.AppearTime);
            // 交谈成功，可以触发交谈事件
			GameGuideModule.RequestTalkToNpc(talkLine.Speaker);

            // 如果任务对话更改有动作，则逻辑层播放动作
            if ( npcInfo != null )
            {
                // The animation is not played here; the sprite is flagged with HasTaskTalkAni and
                // TaskTalkAni for the NPC logic to play, and lines with no Anim leave the sprite
                // unchanged.
                NpcSprite NPCSprite = ObjectsManager.FindNpcSprite(npcInfo.ID) as NpcSprite;
                if (NPCSprite != null && !string.IsNullOrEmpty(talkLine.Anim))
                {
                    NPCSprite.HasTaskTalkAni = true;
                    NPCSprite.TaskTalkAni = talkLine.Anim;
                }
		    }
		}

		/// <summary>
		/// Starts or skips the typing effect for the given text; the full text is stored first so
		/// SetTalkLabelEnd can always show it whole.
		/// </summary>
		private void SetTalkLabelEffect( string talkLine, bool showEffect, int timeEffect )
		{
			talkContent = talkLine;
			// Without the effect, the whole text shows at once and no reveal runs.
			if ( !showEffect )
			{
				SetTalkLabelEnd();
				return;
			}
			else
			{
				// Integer division: if timeEffect is shorter than the text length, timePerWord
				// is held at 1 so the progress step never divides by zero.
				timePerWord = talkLine.Length > 0 ? Math.Max(1, timeEffect / talkLine.Length) : 1;
				// The reveal is timed backwards from this end time, and once Time.milliseconds
				// passes it the text is finished in one step.
				timeShowingLabelEnd = Time.milliseconds + timeEffect;
				isShowingLabel = true;
				progressShowingLabel = 0;
			}
		}

		/// <summary>
		/// Called every frame while the window is open; it does nothing unless a reveal is running.
		/// </summary>
		private void SetTalkLabelOnUpdate()
		{
			if ( !isShowingLabel )
				return;
			if ( Time.milliseconds > timeShowingLabelEnd )
			{
				SetTalkLabelEnd();
				return;
			}

			// Characters due = length minus the remaining time in character steps; for example, 20
			// characters at 50 ms each with 400 ms left gives 20 - 400 / 50 = 12 characters.
			int curProgress = talkContent.Length - (timeShowingLabelEnd - Time.milliseconds) / timePerWord;
			if ( curProgress > progressShowingLabel )
			{
				string newPartTalk = talkContent.Substring(0, curProgress);
				// If the prefix ends inside a markup tag (a "<" after the last ">"), it is cut
				// back to before that "<" so no half tag is shown, and the end time moves one step
				// earlier so later characters come sooner.
				if ( newPartTalk.LastIndexOf("<") > newPartTalk.LastIndexOf(">") ||
					 newPartTalk.LastIndexOf(">") == newPartTalk.Length )
				{
					newPartTalk = newPartTalk.Substring(0, newPartTalk.LastIndexOf("<"));
					timeShowingLabelEnd -= timePerWord;
				}
				// When the last "<" opens a tag that closes before the end of the prefix, "</>" is
				// added unless that tag is exactly three characters long ("<" two places before
				// ">"). So "<color=red>ab" shows as "<color=red>ab</>", and an opened style still
				// closes.
				if ( newPartTalk.LastIndexOf("<") < newPartTalk.LastIndexOf(">") &&
					 (newPartTalk.LastIndexOf("<") - newPartTalk.LastIndexOf(">")) != -2 )
				{
					newPartTalk += "</>";
				}
				mTalkLabel.text = newPartTalk;
				// Progress records curProgress even when the text was cut back, so the same prefix
				// is not rebuilt until more characters are due.
				progressShowingLabel = curProgress;
			}
		}

		/// <summary>
		/// Shared end of the typing effect, used on timeout, on a skip click and when no effect was
		/// asked for.
		/// </summary>
		private void SetTalkLabelEnd()
		{
			mTalkLabel.text = talkContent;
			isShowingLabel = false;
		}

		/// <summary>
		/// Builds a random greeting for an NPC sprite from the chat list that matches its behaviour
		/// state. It plays the voice and stores the chat ID in NpcBehiviorLogic.FreeChatID, which
		/// stays 0 when nothing was chosen or the sprite is missing. It returns fallback text if no
		/// content was found.
		/// </summary>
		private string GetTalkContent( long roleID )
		{
			var npc = ObjectsManager.FindSprite(roleID) as NpcSprite;
			string content = "";
			int color = 0;
			int chatID = 0;
			string voice = "";
			if ( npc != null )
			{
				// Move state reads MoveEventVO and Stand state reads StayEventVO, both keyed by
				// the current event ID; any other state uses the NPC's own config via ExtensionID.
				// An empty chat list leaves content empty.
				NpcState state = NpcBehiviorLogic.GetNpcState(npc.CurEventID);
				if ( state == NpcState.Move )
				{
					MoveEventVO moveEvent = FlatBufferVO<MoveEventVO>.Instance.GetData(npc.CurEventID);
					if ( moveEvent != null && moveEvent.normalChat.Length > 0 )
					{
						chatID = NpcBehiviorLogic.GetChatRandom(moveEvent.normalChat);
						NpcBehiviorLogic.GetChatContent(chatID, ref content, ref voice, ref color);
					}
				}
				else if ( state == NpcState.Stand )
				{
					StayEventVO stayEvent = ConfigVO<StayEventVO>.Instance.GetData(npc.CurEventID);
					if ( stayEvent != null && stayEvent.NormalChat.Length > 0 )
					{
						chatID = NpcBehiviorLogic.GetChatRandom(stayEvent.NormalChat);
						NpcBehiviorLogic.GetChatContent(chatID, ref content, ref voice, ref color);
					}
				}
				else
				{
					NPCInfoVO npcInfo = FlatBufferVO<NPCInfoVO>.Instance.GetData(npc.ExtensionID);
					if ( npcInfo != null && npcInfo.NormalChat.Length > 0 )
					{
						chatID = NpcBehiviorLogic.GetChatRandom(npcInfo.NormalChat);
						NpcBehiviorLogic.GetChatContent(chatID, ref content, ref voice, ref color);
					}
				}
				TMAudioManager.Instance.PlayNPCTalkLine(voice);
				// Greeting voices are not marked for stopping, so a later line or closing the
				// window does not cut them off.
				mAutoStopVoice = false;
			}
			else
			{
				Debug.LogError("NPC不存在...." + roleID);
			}
			NpcBehiviorLogic.FreeChatID = chatID;
			// Empty content falls back to two language strings, with the sprite's current event ID
			// added when the sprite exists.
			if ( string.IsNullOrEmpty(content) )
			{
				if ( npc != null )
				{
					content = Global.GetLang("STR_101901") + Global.GetLang("STR_101902") + npc.CurEventID + "";
				}
				else
				{
					content = Global.GetLang("STR_101901") + Global.GetLang("STR_101902");
				}
			}
			return content;
		}

		/// <summary>
		/// Same as the overload above, but with a fixed chat ID instead of a random pick by state;
		/// the voice, FreeChatID and fallback rules are unchanged.
		/// </summary>
		private string GetTalkContent( long roleID, int chatID )
		{
			var npc = ObjectsManager.FindSprite(roleID) as NpcSprite;
			string content = "";
			int color = 0;
			string voice = "";
			if ( npc != null )
			{
				NpcBehiviorLogic.GetChatContent(chatID, ref content, ref voice, ref color);
				TMAudioManager.Instance.PlayNPCTalkLine(voice);
				mAutoStopVoice = false;
			}
			else
			{
				Debug.LogError("NPC不存在...." + roleID);
			}
			NpcBehiviorLogic.FreeChatID = chatID;
			if ( string.IsNullOrEmpty(content) )
			{
				if ( npc != null )
				{
					content = Global.GetLang("STR_101901") + Global.GetLang("STR_101902") + npc.CurEventID + "";
				}
				else
				{
					content = Global.GetLang("STR_101901") + Global.GetLang("STR_101902");
				}
			}
			return content;
		}

        /// <summary>
        /// Debug readout: H is GMUtils.LeaderToNpcYawAngle minus the current camera yaw, V is the
        /// pitch and D is the camera distance.
        /// </summary>
        private void SetGMYawAngleContent(float yawAngle, float pitchAngle, float distance)
        {
            if (this.mGMYawAngleText != null)
                this.mGMYawAngleText.text = string.Format(" H : {0}\n V : {1}\n D : {2}", GMUtils.LeaderToNpcYawAngle - yawAngle, pitchAngle, distance);
        }

        /// <summary>
        /// Gives the name that replaces "$P" and "{0}" in dialogue: the real role name once the
        /// naming task is finished, the temporary name before that.
        /// </summary>
        public string GetReplaceRoleName()
        {
            if (NamedTask.IsFinishNameTask())
                return Global.Data.roleData.RoleName;
            else
                return NamedTask.GetTempName();
        }

		/// <summary>
		/// Shows the task reward panel: task title, up to three award icons, and the first line of
		/// the task's completion or in-progress conversation, chosen by whether both targets are
		/// met.
		/// </summary>
		private void OnShowTaskReward(TaskData taskData)
		{
			TaskVO task = FlatBufferVO<TaskVO>.Instance.GetData(taskData.TaskID);
			if ( task == null )
			{
				Debug.LogError("Show Task Reward Failed (task vo is null) " + taskData.TaskID );
				return;
			}

			if ( mAutoStopVoice )
				TMAudioManager.Instance.StopNPCTalkLine();

			mTB_TaskName.text = task.GetTitle_Language();
			// Clearing the frame guard lets the first click on a newly shown reward panel submit
			// at once, even for the task submitted last.
			mLastGetAwardTime = 0;
			ShowAward(taskData);

            talkType = 1;
			ResetPanelVisibility();
			mNPCRewardPanel.Visibility = UIVisibility.SelfHitTestInvisible;
            // Both targets must be met to show the completion talk and the STR_101903 button text;
            // otherwise the in-progress talk and STR_101803 are shown. Only element 0 of either
            // conversation is used, with no typing effect.
            bool targetFinish1 = TaskVOLogic.JugeTaskTargetComplete(task, 1, taskData.DoingTaskVal1);
            bool targetFinish2 = TaskVOLogic.JugeTaskTargetComplete(task, 2, taskData.DoingTaskVal2);
            if (targetFinish1 && targetFinish2)
            {
                TalkLineVO[] conversation = TalkLinesVOLogic.GetConversation(task.CompleteTalk);
                if ( conversation != null && conversation.Length > 0 )
				{
					NPCInfoVO npcInfo = FlatBufferVO<NPCInfoVO>.Instance.GetData(conversation[0].Speaker);
					mNameLabel.text = npcInfo == null ? "" : npcInfo.SName_Language();
					mNameLabel.SetColor(GameGuideModule.NpcColor);
                    mRewardTalkLabel.text = conversation[0].Content.Replace("$P",GetReplaceRoleName());
					// The module gets the same line so it can update the player's animation to
					// match.
					mLogic.InternalUpdatePlayerAnim(conversation[0]);
					TMAudioManager.Instance.PlayNPCTalkLine(conversation[0].Voice);
					mAutoStopVoice = conversation[0].VoiceMute;
				}
				mSubmitLabel.text = Global.GetLang("STR_101903");
            }
            else
            {
                TalkLineVO[] conversation = TalkLinesVOLogic.GetConversation(task.DoingTalk.SafeToInt32(0));
                if ( conversation != null && conversation.Length > 0 )
				{
					NPCInfoVO npcInfo = FlatBufferVO<NPCInfoVO>.Instance.GetData(conversation[0].Speaker);
					mNameLabel.text = npcInfo == null ? "" : npcInfo.SName_Language();
					mNameLabel.SetColor(GameGuideModule.NpcColor);
                    mRewardTalkLabel.text = conversation[0].Content.Replace("$P",GetReplaceRoleName());
					mLogic.InternalUpdatePlayerAnim(conversation[0]);
					TMAudioManager.Instance.PlayNPCTalkLine(conversation[0].Voice);
					mAutoStopVoice = conversation[0].VoiceMute;
				}
				mSubmitLabel.text = Global.GetLang("STR_101803");
            }

			// The reward panel's entry animation and sound play on every call, whichever branch
			// was taken.
			mMainWindow.PlayUMGAnimationByName("Reward_Anim", 0, 1, (int)HideFlags.None, 1, false);
			TMAudioManager.PlayCue2D("Normal_UIFX_Motion");
		}

		/// <summary>
		/// Shows a task's branch step. The target NPC speaks the in-progress line as a bubble. Then
		/// either a choice panel with up to three options or, for tasks of the submit target type,
		/// a submit panel run by FenZhiTaskView is loaded into the cleared branch container.
		/// </summary>
		public void OnShowTaskFenzhi(TaskData taskData)
		{
			TaskVO task = FlatBufferVO<TaskVO>.Instance.GetData(taskData.TaskID);
			if ( task == null )
			{
				Debug.LogError("Show Task Reward Failed (task vo is null) " + taskData.TaskID );
				return;
			}
			ResetPanelVisibility();
			mNPC_FenZhi.Visibility = UIVisibility.Visible;
			// The container is cleared so repeated calls do not stack prefabs.
			mNPC_FenZhi.ClearChildren();

			talkType = 1;

			// The target NPC's sprite is found by adding the role ID offset to TargetNPC1; it may
			// be missing, and every later use checks for that or passes it on as it is.
			var talkNPC = ObjectsManager.FindSprite(NpcRoleIDStart + task.TargetNPC1) as NpcSprite;
			if ( talkNPC != null ) talkNPC.BodyHeight = 175;

            SpriteBubbleManager.ShowAllBubble(true);
			// The bubble shows only when DoingTalk parses to a positive ID and the NPC sprite
			// exists; SafeToInt32 gives 0 for text that does not parse.
			if ( task.DoingTalk.SafeToInt32(0) > 0 )
			{
				if (talkNPC != null)
				{
					TalkLineVO[] conversation = TalkLinesVOLogic.GetConversation(task.DoingTalk.SafeToInt32(0));
					if ( conversation != null && conversation.Length > 0 )
					{
						SpriteBubbleManager.ShowBubbleChat(talkNPC, conversation[0].Content, 99999000);
					}
				}
			}

            if (task.TargetType1 != (int)TaskTargetTypes.TaskTarget_TiJiao)
            {
                // 加载分支面板
                PrefabWidget mPrefab = PrefabWidget.LoadUI("/Game/UI/NPCTalkUI/NPC_FenZhi");
                mNPC_FenZhi.AddChild(mPrefab);
                mPrefab.slotPosition = new Vector2(430, 400);
                // The prefab has three fixed choice slots; the loop bound ignores any choices
                // beyond three.
                List<PrefabWidget> mFenZhi = new List<PrefabWidget>() {
				    mPrefab.GetWidgetByName("NPC_FenZhiItem") as PrefabWidget,
				    mPrefab.GetWidgetByName("NPC_FenZhiItem_C_0") as PrefabWidget,
				    mPrefab.GetWidgetByName("NPC_FenZhiItem_C_1") as PrefabWidget,
			    };

                TalkLineVO[] conversation2 = TalkLinesVOLogic.GetConversation(task.CompleteTalk);
                if (conversation2 != null && conversation2.Length > 0)
                {
                    TMRichTextBlock mTextBlock = mPrefab.GetWidgetByName("TMRichTextBlock_Text") as TMRichTextBlock;
                    mTextBlock.text = conversation2[0].Content;
                }

                // 设置数据
                for (int i = 0; i < task.TaskChoose.Length && i < mFenZhi.Count; i++)
                {
                    // With exactly two choices, the third slot is hidden and the second takes its
                    // position; this runs on every pass, which has the same effect as running
                    // once.
                    if (task.TaskChoose.Length == 2)
                    {
                        mFenZhi[2].SetVisibility(false, false);
                        mFenZhi[1].slotPosition = mFenZhi[2].slotPosition;
                    }
                    TaskChooseVO mTaskChooseVO = ConfigVO<TaskChooseVO>.Instance.GetData(task.TaskChoose[i]);
                    if (mTaskChooseVO != null)
                    {
                        TMRichTextBlock mTextBlock = mFenZhi[i].GetWidgetByName("TMRichTextBlock_Text") as TMRichTextBlock;
                        mTextBlock.text = mTaskChooseVO.Title;

                        PrefabWidget WrongEffect = mFenZhi[i].GetWidgetByName("WrongEffect") as PrefabWidget;
                        WrongEffect.SetVisibility(false, false);

                        TMImage mTMImage_Line = mFenZhi[i].GetWidgetByName("TMImage_Line") as TMImage;
                        // Each slot gets the number image for its place, 1 to 3.
                        mTMImage_Line.SetSprite(string.Format("/Game/UI/Atlas/0_20/NpcTalk/Frames/RWBXYH_wenda_shuzi{0}_png", i + 1));

                        TMButton mBtn = mFenZhi[i].GetWidgetByName("TMButton_dian") as TMButton;
                        // Each closure captures its own choice, the slot's wrong-answer effect and
                        // talkNPC, so each button acts only on its own choice.
                        mBtn.OnClick = () =>
                        {
                            // A choice whose NextTask is not -1 is correct: the bubble is removed
                            // and the module submits with that next task. A choice of -1 is wrong:
                            // its Info text, if any, shows as a bubble, otherwise bubbles are
                            // hidden, and the wrong-answer effect plays.
                            if (mTaskChooseVO.NextTask != -1)
                            {
                                // talkNPC is captured here and may be null if the NPC is not in
                                // the scene.
                                if (talkNPC != null)
                                    SpriteBubbleManager.RemoveBubble(talkNPC.RoleID);
                                mLogic.OnNPCRewardSubmit(mTaskChooseVO.NextTask);
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(mTaskChooseVO.Info))
                                {
                                    SpriteBubbleManager.ShowAllBubble(true);
                                    SpriteBubbleManager.ShowBubbleChat(talkNPC, mTaskChooseVO.Info, 99999000);
                                }
                                else
                                {
                                    SpriteBubbleManager.ShowAllBubble(false);
                                }

                                WrongEffect.SetVisibility(true, false);
                                WrongEffect.PlayUMGAnimationByName("ChangCuo", 0, 1, (int)HideFlags.None, 1, false);
                            }
                        };
                    }
                }
            }
            else
            {
                // The submit layout hides the talk background before the submit prefab is placed.
                mImageBG.SetVisibility(false, false);

                PrefabWidget mPrefab = PrefabWidget.LoadUI("/Game/UI/NPCTalkUI/NPC_TiJiao");
                mNPC_FenZhi.AddChild(mPrefab);
                mPrefab.slotPosition = new Vector2(1100, 50);

                // Assigning viewFenZhi here is what makes OnUpdate start ticking it.
                viewFenZhi = new FenZhiTaskView();
                viewFenZhi.Init(mPrefab,task,talkNPC);
            }
		}

		/// <summary>
		/// Shows the greeting for a clicked NPC with a list of the tasks and services it offers;
		/// the NPC's config ID is the role ID minus the offset.
		/// </summary>
		private void OnShowNPCData( long npcRoleID, int npcExtensionID )
		{
			// Example: a role ID of NpcRoleIDStart + 12 reads NPCInfoVO 12; with no config the
			// window keeps whatever it showed before.
			NPCInfoVO npcInfo = FlatBufferVO<NPCInfoVO>.Instance.GetData( (int)(npcRoleID - NpcRoleIDStart));
			Debug.Log("OnShowNPCData--------- " + npcRoleID + " | " + (int)(npcRoleID - NpcRoleIDStart));            
            if (npcInfo == null)
				return;

			// talkType 2 makes a background click close the window.
			talkType = 2;

			ResetPanelVisibility();
			mTalkPanel.Visibility = UIVisibility.Visible;
			mNameLabel.text = npcInfo.SName_Language();
			mNameLabel.SetColor(GameGuideModule.NpcColor);

			// One NPC config ID gets its own greeting: a fixed chat ID once IsDaTiFinished reports
			// true, otherwise a random greeting plus a Stand1To2 then looping Stand2 animation.
			// string.Format fills "{0}" in the text with the player name.
			if((int)(npcRoleID - NpcRoleIDStart) == 4730) 
			{
				if ( DiGuoJiaoGuanHotfixGameInterface.IsDaTiFinished() )
				{
					mTalkLabel.text = string.Format(GetTalkContent(npcRoleID, 673), GetReplaceRoleName());
				}
				else
				{
					mTalkLabel.text = string.Format(GetTalkContent(npcRoleID), GetReplaceRoleName());
					// Resets the chat ID that GetTalkContent just stored, for this NPC only.
					NpcBehiviorLogic.FreeChatID = -1;
					var npc = ObjectsManager.FindSprite(npcRoleID) as NpcSprite;
					if ( npc != null )
					{
						if ( npc.Controller != null && null != npc.Controller.Animator )
						{
							npc.Controller.Animator.PlaySequence ( "Stand1To2", "Stand2", WrapMode.Loop );
						}
					}
				}
			}
			else 
			{
				mTalkLabel.text = string.Format(GetTalkContent(npcRoleID), GetReplaceRoleName());
			}                
            List<TotalServiceVO> serverList = mLogic.ServiceList;
            List<NpcTask> taskList = mLogic.TaskList;
            // With no tasks and no services, the list and both arrows are hidden and nothing is
            // built.
            if (serverList.Count == 0 && taskList.Count == 0)
            {
                mServerPanel.Visibility = UIVisibility.Hidden;
                mServerTopPanel.Visibility = UIVisibility.Hidden;
                mServerUnderPanel.Visibility = UIVisibility.Hidden;
                return;
            }
            else
            {
                mServerPanel.Visibility = UIVisibility.Visible;

                List<PrefabWidget> serverWidgets = new List<PrefabWidget>();
                // Tasks are listed before services, and each button carries its type in tag and
                // its data in mObject so a single handler, OnClickServer, routes both.
                for (int i = 0; i < taskList.Count; i++)
                {
                    PrefabWidget temp1 = PrefabWidget.LoadUI("/Game/UI/NPCTalkUI/ServideItem");
                    TMButton tempBtn1 = temp1.GetWidgetByName("ServiceBtn") as TMButton;
                    TextBlock tempText1 = temp1.GetWidgetByName("TextBlock_428") as TextBlock;
                    TMImage TMImage_MapIcon = temp1.GetWidgetByName("TMImage_MapIcon") as TMImage;
                    if ( TMImage_MapIcon != null )
                    {
                        TMImage_MapIcon.spriteName = taskList[i].NpcTaskTypeIconPath();
                    }
                    tempBtn1.mObject = taskList[i].taskVo;
                    tempBtn1.tag = (int)ServerListType.Task;
                    string serverName = UIHelper.GetTaskServerName((TaskClasses)taskList[i].taskVo.TaskClass);
                    tempText1.text = string.Format("{0}{1}", serverName, taskList[i].taskVo.GetTitle_Language());
                    serverWidgets.Add(temp1);
                    AddServerBtnClick(tempBtn1, npcRoleID, npcExtensionID);
                }
                foreach (TotalServiceVO temptTotalServiceVO in serverList)
                {
					// Once IsDaTiFinished reports true, the service that opens DiGuoJiaoGuanMain
					// is left out of the list.
					if ( temptTotalServiceVO.Type == 0 && temptTotalServiceVO.Para1.SafeConvertToInt32() == (int)UIViewID.DiGuoJiaoGuanMain							        && DiGuoJiaoGuanHotfixGameInterface.IsDaTiFinished())
					{
						continue;
					}
					
                    PrefabWidget temp2 = PrefabWidget.LoadUI("/Game/UI/NPCTalkUI/ServideItem");
                    TMButton tempBtn2 = temp2.GetWidgetByName("ServiceBtn") as TMButton;
                    TextBlock tempText2 = temp2.GetWidgetByName("TextBlock_428") as TextBlock;
                    TMImage TMImage_MapIcon = temp2.GetWidgetByName("TMImage_MapIcon") as TMImage;
                    if ( TMImage_MapIcon != null )
                    {
                        TMImage_MapIcon.spriteName = temptTotalServiceVO.Icon;
                    }
                    tempBtn2.mObject = temptTotalServiceVO;
                    tempBtn2.tag = (int)ServerListType.Server;
                    tempText2.text = temptTotalServiceVO.Name;
                    serverWidgets.Add(temp2);
                    AddServerBtnClick(tempBtn2, npcRoleID, npcExtensionID);
                }

                // Three items or fewer go into the fixed vertical list with the arrows hidden;
                // more go into the scroll box and the list collapses, and this code does not
                // change the arrows then.
                if (serverWidgets.Count <= 3 )
                {
                    mServerList.Visibility = UIVisibility.Visible;
                    mServerTopPanel.Visibility = UIVisibility.Hidden;
                    mServerUnderPanel.Visibility = UIVisibility.Hidden;
                }
                else
                {
                    mServerList.Visibility = UIVisibility.Collapsed;
                }
                // Both containers are cleared before filling, so items from an earlier greeting do
                // not remain.
                mServerList.ClearChildren();
                mServerScrBox.ClearChildren();
                for (int i = 0; i < serverWidgets.Count; i++)
                {
                    PrefabWidget temp = serverWidgets[i];
                    if (serverWidgets.Count <= 3)
                    {
                        mServerList.AddChild(temp);
                    }
                    else
                    {
                        mServerScrBox.AddChild(temp);
                    }
                }
            }
		}

		/// <summary>
		/// Collects rewards in a fixed order: experience, bound gold, class-allowed items, then
		/// class-allowed other items. Only the first three are shown as icons. Example: experience,
		/// gold and two items show experience, gold and the first item.
		/// </summary>
		void ShowAward(TaskData taskData)
		{
			List<GoodsData> goodsDataList = new List<GoodsData>();

			// Experience and gold are added only when positive, and every section is skipped when
			// TaskAwards is null.
			if ( taskData.TaskAwards != null && taskData.TaskAwards.Experienceaward > 0 )
			{
				GoodsData expGoodsData = new GoodsData();
                expGoodsData.GoodsID = CoinVO.GetGoodsIdByMoneyType(MoneyTypes.Exp);
				expGoodsData.GCount = (int)taskData.TaskAwards.Experienceaward;
				goodsDataList.Add(expGoodsData);					
			}

			if ( taskData.TaskAwards != null && taskData.TaskAwards.Moneyaward > 0 )
			{
				GoodsData moneyGoodsData = new GoodsData();
                moneyGoodsData.GoodsID = CoinVO.GetGoodsIdByMoneyType(MoneyTypes.BindJinBi);
				moneyGoodsData.GCount = taskData.TaskAwards.Moneyaward;
				goodsDataList.Add(moneyGoodsData);					
			}
			
			if (taskData.TaskAwards != null && taskData.TaskAwards.TaskawardList != null)
			{
				for (int i = 0; i < taskData.TaskAwards.TaskawardList.Count; i++)
				{
					// OccIsOk filters out items not meant for the player's class.
					if (taskData.TaskAwards.TaskawardList[i].OccIsOk())
					{
						GoodsData goodsData = new GoodsData();
						goodsData.GoodsID = taskData.TaskAwards.TaskawardList[i].GoodsID;
						goodsData.GCount = taskData.TaskAwards.TaskawardList[i].GoodsNum;
                        goodsData.Binding = taskData.TaskAwards.TaskawardList[i].Binding;
                        goodsData.ExcellenceDic = taskData.TaskAwards.TaskawardList[i].ExcellenceDic;
                        goodsData.EquipSuitGroupID = taskData.TaskAwards.TaskawardList[i].EquipSuitGroupId;
						goodsDataList.Add(goodsData);
					}
				}
			}
				
			if (taskData.TaskAwards != null && taskData.TaskAwards.OtherTaskawardList != null)
			{
				for (int i = 0; i < taskData.TaskAwards.OtherTaskawardList.Count; i++)
				{
					if (taskData.TaskAwards.OtherTaskawardList[i].OccIsOk())
					{
						GoodsData goodsData = new GoodsData();
						goodsData.GoodsID = taskData.TaskAwards.OtherTaskawardList[i].GoodsID;
						goodsData.GCount = taskData.TaskAwards.OtherTaskawardList[i].GoodsNum;
                        goodsData.Binding = taskData.TaskAwards.OtherTaskawardList[i].Binding;
                        goodsData.ExcellenceDic = taskData.TaskAwards.OtherTaskawardList[i].ExcellenceDic;
                        goodsData.EquipSuitGroupID = taskData.TaskAwards.OtherTaskawardList[i].EquipSuitGroupId;
                        goodsDataList.Add(goodsData);
					}
				}
			}

			mAwardGoodIcon.ClearChildren();

			int length = Math.Min( 3, goodsDataList.Count );
			for( int i = 0; i < length; ++i )
			{
                QuadGoodsIcon icon = new QuadGoodsIcon(goodsDataList[i]);
                icon.SetGoodsCountColor("ffffff");
                // Clicking an icon opens the equipment tip for equipment and the goods tip for
                // anything else, both filled from the icon's own goods data.
                icon.OnClick = () =>
                {
                    GoodVO vo = FlatBufferVO<GoodVO>.Instance.GetData(icon.GoodsDataObject.GoodsID);
                    if (GoodsManager.IsEquip(vo))
                    {
                        UIViewManager.Instance.SafeOpenWindow(UIViewID.EquipTipGuide, delegate(UIView args)
                        {
                            EquipTipView fengshuiView = args as EquipTipView;
                            fengshuiView.Init(icon, GoodsOwnerTypes.None);
                        });
                    }
                    else
                    {
                        UIViewManager.Instance.SafeOpenWindow(UIViewID.GoodTipGuide, delegate(UIView args)
                        {
                            GoodTipView xilianView = args as GoodTipView;
                            xilianView.Init(icon.GoodsDataObject, GoodsOwnerTypes.None);
                        });
                    }
                };
				mAwardGoodIcon.AddChild(icon.MainWidget);
			}
		}

		/// <summary>
		/// Reacts to a background click according to talkType: in talk mode it either finishes the
		/// typing or advances, in greeting mode it closes the window, and in other modes it does
		/// nothing.
		/// </summary>
		private void OnClickBackground()
		{
			if ( talkType == 0 )
			{
				// A click during typing first shows the full text. Unless the talk is a sequence
				// task chat, the next line is then scheduled after the configured
				// Task_TalkClickTime milliseconds, for example 1500 gives 1.5 s.
				if ( isShowingLabel )
				{
					SetTalkLabelEnd();
					if ( mLogic.CurTriggerType != TriggerChatType.SequenceTaskChat )
					{
						// The module's DelayAutoShowNext flag is checked again when the timer
						// fires, so the module can cancel the delayed advance by clearing it.
						mLogic.DelayAutoShowNext = true;
						if ( mDelayNextTalkTimer != null )
						{
							mDelayNextTalkTimer.Dispose();
							mDelayNextTalkTimer = null;
						}
						float delayTime = UnifiedConfig.SpecialPara.GetIntData("Task_TalkClickTime") / 1000.0f;
						mDelayNextTalkTimer = UIHelper.DelayInvokeOnlyOnce(delayTime, (s, e) => {
							if ( mLogic.DelayAutoShowNext )
								mLogic.ShowNextTalkText();
						});
					}
				}
				else
				{
					// A click after typing ends advances at once and drops any pending delayed
					// advance, so the line is not skipped twice.
					if ( mDelayNextTalkTimer != null )
					{
						mDelayNextTalkTimer.Dispose();
						mDelayNextTalkTimer = null;
					}
					TMAudioManager.PlayCue2D("UI_NPC_Dialog");
					mLogic.ShowNextTalkText(true);
				}
			}
			else if ( talkType == 2 )
			{
				mLogic.CloseUI(true);
			}
		}

		/// <summary>
		/// Submits the reward at most once per task per time window. A different task submits at
		/// once; the same task again only after Time.frameCount passes the stored value. Example: a
		/// click at frame 100 blocks repeats of that task until frame 2100.
		/// </summary>
		private void OnClickGetReward()
		{
			if ( mLastGetAwardTask != mLogic.TaskID || Time.frameCount > mLastGetAwardTime )
			{
				mLastGetAwardTask = mLogic.TaskID;
				mLastGetAwardTime = Time.frameCount + 2000;
				Debug.Log("Click Get Task Award " + mLastGetAwardTask);
				mLogic.OnNPCRewardSubmit(0);
			}
		}

        /// <summary>
        /// The closure reads the button's tag and mObject when clicked, so it routes whatever the
        /// list loop stored on that button.
        /// </summary>
        private void AddServerBtnClick(TMButton btn, long npcRoleID, int npcExtensionID)
        {
            btn.OnClick = () => {
                OnClickServer((ServerListType)btn.tag, btn.mObject, npcRoleID, npcExtensionID);
            };
        }


        // [EXPORT]主角点击了某个服务项
		public static void OnClickServer(ServerListType serverType, object mObject, long npcRoleID, int npcExtensionID)
        {
            // Routes a clicked list item. A task either closes the window, starts the task from
            // its source NPC, or re-runs the click on the NPC with the task set as current. A
            // service runs the action for its Type. In every case that does not return early,
            // OnClickServerAction is raised at the end.
            GameGuideModule mGameGuideModule = ModuleManager.Instance.GetUILogic<GameGuideModule>();
            // A task that is to be handed in to this NPC only closes the window. A task that still
            // needs manual acceptance and is not yet held starts from its source NPC. A
            // branch-choice task clicked on its target NPC, and any other task, re-runs the NPC
            // click.
            if (serverType == ServerListType.Task)
            {
                TaskVO mTaskVO = mObject as TaskVO;

                // 如果是提交NPC任务则不继续接受
                if (TaskModule.Instance.CheckNPCIsSubmitToNPCTask(mTaskVO.ID, npcRoleID, true))
                {
                    mGameGuideModule.CloseUI(true);
                }
                else if (mTaskVO.IsNeedFindNpcManualAccess() && LeaderTaskDataHelper.GetTaskDataByID(mTaskVO.ID) == null)
                {
                    // When a talk-to-NPC task has the same source and target NPC, acceptance and
                    // the follow-up NPC click happen together, so its talk starts without a second
                    // click.
                    if (mTaskVO.TargetType1 == (int)TaskTargetTypes.TaskTarget_TalkToNpc && mTaskVO.SourceNPC == mTaskVO.TargetNPC1)
                    {
                        // 如果目标NPC就是源NPC则尝试直接触发一下TaskTalk
                        GameInstance.Game.SpriteNewTask(NpcRoleIDStart + mTaskVO.SourceNPC, mTaskVO.ID);
                        GameInstance.Game.PlayZone.CurDongingTask = mTaskVO.ID;
                        GameInstance.Game.SpriteClickOnNPC(Global.Data.roleData.MapCode, npcRoleID, npcExtensionID, mTaskVO.ID);
                    }
                    else
                    {
                        GameInstance.Game.SpriteNewTask(NpcRoleIDStart + mTaskVO.SourceNPC, mTaskVO.ID);
                    }
                }
                else if (mTaskVO.IsFenZhiChooseTask() && (int)(npcRoleID - NpcRoleIDStart) == mTaskVO.TargetNPC1)
                {
                    // 有分支需要对话，需要重新调用一下对话
                    GameInstance.Game.PlayZone.CurDongingTask = mTaskVO.ID;
                    GameInstance.Game.SpriteClickOnNPC(Global.Data.roleData.MapCode, npcRoleID, npcExtensionID, mTaskVO.ID);
                }
                else
                {
                    GameInstance.Game.PlayZone.CurDongingTask = mTaskVO.ID;
                    GameInstance.Game.SpriteClickOnNPC(Global.Data.roleData.MapCode, npcRoleID, npcExtensionID, mTaskVO.ID);
                }
            }
            else if (serverType == ServerListType.Server)
            {
                TotalServiceVO mTotalServiceVO = mObject as TotalServiceVO;

                if (mTotalServiceVO == null)
                    return;
                Debug.Log("Click Server | " + mTotalServiceVO.Type);
                // Service types not matched below do nothing here but still reach the
                // OnClickServerAction callback.
                switch (mTotalServiceVO.Type)
                {
                    case (int)TotalSeviceType.OpenSystem:
                        {
                            // For OpenSystem, Para1 holds the window ID; each case opens the
                            // window only when its system is unlocked, and a locked system leaves
                            // the dialogue open.
                            UIViewID systemID = (UIViewID)mTotalServiceVO.Para1.SafeConvertToInt32();
                            switch (systemID)
                            {
                                case UIViewID.CangKu:
                                    if (SystemOpen.IsGongNengOpend(SystemOpenID.CangKu))
                                    {
                                        mGameGuideModule.CloseUI(true);
                                        UIViewManager.Instance.OpenWindow(UIViewID.Bag, true, true);
                                    }
                                    break;
                                case UIViewID.DiGuoJiaoGuanMain:
                                    if (SystemOpen.IsGongNengOpend(SystemOpenID.DiGuoJiaoGUan))
                                    {
                                        mGameGuideModule.CloseUI(true);
                                        UIViewManager.Instance.OpenWindow(UIViewID.DiGuoJiaoGuanMain);
                                    }
                                    break;
                                default:
                                    if (SystemOpen.IsGongNengOpend(systemID))
                                    {
                                        mGameGuideModule.CloseUI(true);
                                        UIViewManager.Instance.OpenWindow(systemID);
                                    }
                                    break;
                            }
                        }
                        break;
                    case (int)TotalSeviceType.OpenServer:
                        mGameGuideModule.SendServer(mTotalServiceVO.ID, npcExtensionID);
                        break;
                    case (int)TotalSeviceType.OpenTuBiao:
                        TreasureMapHotfixGameInterface.OpenTreasureMapAgency();
                        break;
                    case (int)TotalSeviceType.OpenErGuoTou:
                        GoldCastleModule.OpenGoldCastleMainUI();
                        break;
                    case (int)TotalSeviceType.OpenActivityView:
                        mGameGuideModule.CloseUI(true);
                        // The window closes for every activity service, but only IDs other than
                        // 999 go on to open the activity entrance.
                        if (mTotalServiceVO.ID != 999)
                        {
                            int activityID = Global.SafeConvertToInt32(mTotalServiceVO.Para1);
                            ActivityVO activity = ActivityVO.GetActivityVOByActivityID((ActivityId)activityID);
                            if ( activityID == (int)ActivityId.GuangMang ||
                                activityID == (int)ActivityId.WaSiKnight )
                            {
                                // For these two activities, an unmet condition breaks out of the
                                // switch with no hint from this code, outside the entry time
                                // STR_101367 is shown, and during matchmaking a hint is shown
                                // instead of the entrance.
                                if ( !activity.IsConditionReached(true) )
                                {
                                    break;
                                }
                                else if ( !activity.IsInEnterTime() )
                                {
                                    Super.HintMainText(Global.GetLang("STR_101367"));
                                }
                                else
                                {
                                    if ( TaiLaShiLianModule.Instance.IsMatching )
                                    {
                                        Super.HintMainText("InoperableTips1");
                                    }
                                    else
                                    {
                                        Global.ShowUI(UIViewID.NPCEntranceActivityUIVIew, false, null, activityID);
                                    }
                                }
                            }
                            else
                            {
                                Global.ShowUI(UIViewID.NPCEntranceActivityUIVIew, false, null, activityID);
                            }
                        }
                        break;
					case (int)TotalSeviceType.UnderCity:
                        UnderCityModule.Request_EnterDoor(mTotalServiceVO.Para1.SafeConvertToInt32());
	                    break;
					case (int)TotalSeviceType.ClearPKPointNpc:
						mGameGuideModule.CloseUI(true);
						ClearPKPointTask.ClearPKPointDialog(npcExtensionID);
	                    break;
					case (int)TotalSeviceType.SafeOpenTeamPanl:
						TeamHotfixGameInterface.SafeCreateOrOpenTeam(mTotalServiceVO.Para1.SafeConvertToInt32(), 0);
						mGameGuideModule.CloseUI(true);
						break;
					case (int)TotalSeviceType.Servicer_WolfSoulFort:
						ActivityVO mActivityVO = ActivityVO.GetActivityVOByActivityID(ActivityId.WolfSoulFort);
						if( mActivityVO!=null && mActivityVO.IsInActivityTime())
						{
							WolfSoulForttHotfixGameInterface.ServerIntoFight(mTotalServiceVO.Para1.SafeConvertToInt32());
							mGameGuideModule.CloseUI(true);
						}
						else
						{
							Super.HintMainText("STR_ACTIVITY_NO_OPEN",false,false);
						}
						break;
					case (int)TotalSeviceType.Legion_TransitionServer:
						LegionCarryInterface.StartTransition();
						mGameGuideModule.CloseUI(true);
						break;
					case (int)TotalSeviceType.Legion_LegionOpen:
						LegionCarryInterface.OpenViewByNPC();
						mGameGuideModule.CloseUI(true);
						break;
					case (int)TotalSeviceType.Legion_ChangeServer:
						JunTuanHotfixGameInterface.OnClickLegionChangeServer();
						break;
					case (int)TotalSeviceType.OpenAreaMap:
					mGameGuideModule.CloseUI(true);

					UIViewManager.Instance.CloseWindow(UIViewID.AreaMap);

					// The dialogue and any open area map are closed before this check, so a
					// blocked teleport shows only the hint and returns without raising
					// OnClickServerAction.
					if (Global.Data.roleData.LegionCarryState > 0 && !LegionCarryInterface.CanUseNPCTeleport()) 
					{
						Super.HintMainText("CanNotTeleport");
						return;
					}
					UIViewManager.Instance.OpenWindow(UIViewID.AreaMap, true, 1, npcExtensionID);
					break;
                    case (int)TotalSeviceType.OpenServerView:
                        {
                            // Math.Abs makes a negative Para1 open the same window ID; Para2 is
                            // passed to the window as its argument.
                            int uiID = Math.Abs(mTotalServiceVO.Para1.SafeToInt32(0));
                            if (uiID == (int)UIViewID.WolfSoulFortMainUIView)
                            {
                                ActivityVO activityVO = ActivityVO.GetActivityVOByActivityID(ActivityId.WolfSoulFort);
                                if (activityVO != null && activityVO.ActivityIsOpen(true))
                                {
                                    mGameGuideModule.CloseUI(true);
                                    Global.ShowUI(uiID, false, null, mTotalServiceVO.Para2.SafeToInt32(0));
                                }
                                else
                                {
                                    Super.HintMainText("STR_ACTIVITY_NO_OPEN", true, false);
                                    return;
                                }
                            }
                            else if (uiID == (int)UIViewID.MiXinDialoguesView)
                            {
                                // While a daily reputation task is held, the window closes with
                                // STR_102118 and the view is not opened.
                                BaseTask mBaseTask = TaskModule.Instance.GetTask(TaskClasses.DailyShengWangTask, -1);
                                if (mBaseTask != null)
                                {
                                    mGameGuideModule.CloseUI(true);
                                    Super.HintMainText(Global.GetLang("STR_102118"));
                                    return;
                                }
                                else
                                {
                                    mGameGuideModule.CloseUI(true);
                                    Global.ShowUI(uiID, false, null, mTotalServiceVO.Para2.SafeToInt32(0));
                                }
                            }
                            else if ( uiID == (int)UIViewID.ShenFeng)
                            {

                                mGameGuideModule.CloseUI(true);
                                UnderCityModule.Request_EnterHouChang(1);

                            }
                            else
                            {
                                mGameGuideModule.CloseUI(true);
                                Global.ShowUI(uiID, false, null, mTotalServiceVO.Para2.SafeToInt32(0));
                            }
                        }
                        break;
                }
            }
            // Raised after routing for any item type, except on the early returns: a null service
            // object, a blocked teleport, a closed WolfSoulFort view, or a held daily task.
            if (GameGuideModule.Instance.OnClickServerAction != null)
            {
                GameGuideModule.Instance.OnClickServerAction((int)serverType, mObject, npcRoleID, npcExtensionID);
            }
        }
	}
}
