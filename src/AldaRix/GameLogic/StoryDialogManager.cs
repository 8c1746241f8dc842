/*
 * Plays task cutscene sequences and the talk lines inside them. Task-complete and continue events
 * map a task to its FinishCG animation. StartPlayCGCut loads that config row into mSavo and either
 * plays it at once or first waits out a camshake effect's duration. During playback, talk-line
 * events show NPC dialog and hold mCanMoveOn false until the dialog ends; JumpFrame then jumps to,
 * or finishes at, the frame stored with the talk line. Clear resets this state when the sequence
 * finishes or the module closes. Barrage messages go to the server, and the reply is raised as an
 * event.
 */
using System.Collections.Generic;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using AldaRix.Network;
using Server.Data;
using Server.Tools;
using Debug = ZalbeRia.Debug;

namespace AldaRix.GameLogic
{
    public class StoryDialogManager : LogicModuleBase
    {
        /// <summary>
        /// -1 means no cutscene is loaded; a repeat request for the current ID is ignored.
        /// </summary>
        public int mCurAnimationID = -1;
        public StoryAnimationVO mSavo;
        public int mTalkID = 0;

        /// <summary>
        /// False while an NPC dialog from a talk line is showing.
        /// </summary>
        public bool mCanMoveOn = true;

        /// <summary>
        /// Frame to go to after the current dialog. -1 or 0 means none, and 10000 or more ends the
        /// sequence.
        /// </summary>
        public int mFrameToJump = -1;

        public DispatcherTimer mDelayPlaySequenceTicker;
        /// <summary>
        /// Time at which the camshake delay ends, compared with Global.GetCorrectLocalTime. 0 means
        /// no delay is pending.
        /// </summary>
        public long mEffectEndTime = 0;

        protected internal override void InternalOpen(params object[] argument)
        {
            //剧情中台词转场
            UIEventCenter.Instance.RegisterObserver(EventType.ContinueSequence, OnContinueSequenceEvent);
            UIEventCenter.Instance.RegisterObserver(EventType.CompleteTask, OnTriggerSequenceStory);
            UIEventCenter.Instance.RegisterObserver(EventType.SequenceTriggerTalkLine, OnTriggerTalkLine);
            UIEventCenter.Instance.RegisterObserver(EventType.SequenceJumpToFrame, OnTriggerJumpToFrameWaitingTalkLine);
        }

        protected override void InternalClose()
        {
            UIEventCenter.Instance.UnRegisterObserver(EventType.ContinueSequence, OnContinueSequenceEvent);
            UIEventCenter.Instance.UnRegisterObserver(EventType.CompleteTask, OnTriggerSequenceStory);
            UIEventCenter.Instance.UnRegisterObserver(EventType.SequenceTriggerTalkLine, OnTriggerTalkLine);
            UIEventCenter.Instance.UnRegisterObserver(EventType.SequenceJumpToFrame, OnTriggerJumpToFrameWaitingTalkLine);
            Clear();
        }

        public void OnTriggerJumpToFrameWaitingTalkLine(EventObject o)
        {
            var eventObject = o as DefaultEventObject;
            int frame = (int)eventObject.Param[0];
            // Frame jumps from the sequence apply only while a dialog is waiting; otherwise the
            // event is ignored.
            if (!mCanMoveOn)
            {
                SequencePlayer.JumpToFrame(frame);
            }
        }

        public void OnTriggerTalkLine(EventObject o)
        {
            var eventObject = o as DefaultEventObject;
            int talkID = (int)eventObject.Param[0];
            // Param[1] is a frame count at 30 per second, so 45 gives 1.5 seconds of minimum
            // dialog time. The params are unboxed with (int) casts, so each must be a boxed int.
            float dialogMinShowTime = (int)eventObject.Param[1] / 30f;
            mFrameToJump = (int)eventObject.Param[2];
            ShowNpcDialogUI(talkID, dialogMinShowTime);
        }

        public void OnTriggerSequenceStory(EventObject obj)
        {
            var eventObject = obj as DefaultEventObject;
            var taskId = (int)eventObject.Param[0];
            var taskVO = FlatBufferVO<TaskVO>.Instance.GetData(taskId);
            Debug.Log("TriggerSequenceStory " + taskId
                + " | " + (taskVO == null ? 0 : taskVO.FinishCG)
                + " | " + (UIViewManager.Instance.CheckPreferView(UIViewID.GameGuide)).ToString());
            if (taskVO == null || taskVO.FinishCG <= 0)
                return;
            // The guide module can hold this back. OnContinueSequenceEvent starts the same
            // FinishCG without this check.
            if (!GameGuideModule.Instance.CheckTriggerChatContinueAndCache(TriggerChatType.SequenceTaskChat, -1, taskId))
                return;
            
            StartPlayCGCut(taskVO.FinishCG);
        }

        public void OnContinueSequenceEvent(EventObject obj)
        {
            var eventObject = obj as DefaultEventObject;
            var taskId = (int)eventObject.Param[0];
            var taskVO = FlatBufferVO<TaskVO>.Instance.GetData(taskId);
            if (taskVO == null || taskVO.FinishCG <= 0)
                return;
            StartPlayCGCut(taskVO.FinishCG);
        }

        public void StartPlayCGCut(int animationID)
        {
            if (animationID == mCurAnimationID)
                return;
            mCurAnimationID = animationID;
            mSavo = ConfigVO<StoryAnimationVO>.Instance.GetData(mCurAnimationID);
            if (mSavo == null)
                return;

            if (mSavo.EffectID <= 0)
            {
                StartCGInternal();
            }
            else
            {
                List<BaseEffectDataVO> vos = EffectVOLogic.GetEffectGroup(mSavo.EffectID);
                // If the effect group has no camshake entry, no timer is created and the cutscene
                // starts at once.
                if (vos == null)
                {
                    StartCGInternal();
                    return;
                }
                // Only the first camshake entry counts: it sets the delay, plays the effect group
                // and returns.
                for (int i = 0; i < vos.Count; ++i)
                {
                    if (vos[i].EffectType != "camshake")
                        continue;

                    mDelayPlaySequenceTicker = new DispatcherTimer("StoryDialogManagerEffect");
                    mDelayPlaySequenceTicker.Tick += (s, e) =>
                    {
                        // Ignores ticks that arrive before mEffectEndTime is set below, and ticks
                        // after it has been reset to 0 here.
                        if (mEffectEndTime <= 0)
                            return;
                        long t = Global.GetCorrectLocalTime();
                        if (t > mEffectEndTime)
                        {
                            mEffectEndTime = 0;
                            StartCGInternal();
                        }
                    };
                    // Polls every 0.001 seconds; the cutscene starts on the first tick after the
                    // end time passes.
                    mDelayPlaySequenceTicker.IntervalSeconds = 0.001f;
                    mDelayPlaySequenceTicker.Start();

                    // Duration is cast to long before scaling, so a fractional duration such as
                    // 1.5 becomes 1000.
                    mEffectEndTime = Global.GetCorrectLocalTime() + (long)vos[i].Duration * 1000;
                    ActEffectManager.Instance.PlayAct(mSavo.EffectID, 0, GameInstance.Game.GameScene.Leader, 0, ZalbeRia.Vector3.zero, ZalbeRia.Vector3.zero, ZalbeRia.Quaternion.identity);
                    return;
                }
                StartCGInternal();
            }
        }

        public void JumpFrame()
        {
            Debug.LogWarning("sequenceplayer JumpFrame " + mFrameToJump);
            if (mFrameToJump <= 0 || mSavo == null)
                return;
            // Values of 10000 or more are not frames but a request to finish the sequence.
            if (mFrameToJump >= 10000)
            {
                if (mSavo != null)
                    SequencePlayer.NotifyFinish(mSavo.ID);
            }
            else
            {
                SequencePlayer.JumpToFrame(mFrameToJump);
            }
            // Resetting here makes a second JumpFrame call do nothing.
            mFrameToJump = -1;
        }

        public void StartCGInternal()
        {
            if (mSavo == null)
                return;
            
            if (mDelayPlaySequenceTicker != null)
            {
                // Disposing the delay timer keeps it from starting the sequence a second time.
                mDelayPlaySequenceTicker.Dispose();
                mDelayPlaySequenceTicker = null;
            }
            // When the sequence finishes, Clear runs through OnClampedSequenceFinished.
            SequencePlayer.Play(mSavo.ID, new System.Action(OnClampedSequenceFinished));

            // Type 3 cutscenes also open the QTE window.
            if(mSavo.Type == 3)
            {
                InitQTEUI();
            }
        }

        public void OnClampedSequenceFinished()
        {
            Clear();
        }

        public void ShowNpcDialogUI(int TalkID, float dialogMinShowTime)
        {
            // Ignored when no cutscene is loaded or when the talk ID equals the last one shown.
            if (mSavo == null || mTalkID == TalkID)
                return;
            mTalkID = TalkID;
            GameGuideModule m = ModuleManager.Instance.GetUILogic<GameGuideModule>();
            if (m == null)
                return;
            mCanMoveOn = false;
            
            // The dialog's completion callback releases the hold and applies the pending frame
            // jump.
            m.ShowByTalkID(TalkID, dialogMinShowTime, delegate (object sender, System.EventArgs e) {
                mCanMoveOn = true;
                JumpFrame();
            });
        }

        public void InitQTEUI()
        {
            List<AnimationsQTEVO> typeList = new List<AnimationsQTEVO>();
            List<AnimationsQTEVO> qteList = ConfigVO<AnimationsQTEVO>.Instance.GetDataList();
            foreach(var qte in qteList)
            {
                // Only QTE rows whose AnimID matches the current animation are passed to the
                // window.
                if (qte.AnimID == mCurAnimationID)
                    typeList.Add(qte);
            }
            UIViewManager.Instance.OpenWindow(UIViewID.AnimationQTE, true, typeList, mSavo.ID);
        }

        public override void OnReconnect()
        {
            // After a reconnect, a cutscene that is still loaded is reported as finished.
            if (mSavo != null)
                SequencePlayer.NotifyFinish(mSavo.ID);
        }

        public void Clear()
        {
            if (mSavo == null)
                return;
            // Type is read before mSavo is cleared, because it decides which UI to close below.
            int StoryType = mSavo.Type;
            mSavo = null;
            mCurAnimationID = -1;
            mFrameToJump = -1;

            if (mDelayPlaySequenceTicker != null)
            {
                mDelayPlaySequenceTicker.Dispose();
                mDelayPlaySequenceTicker = null;
            }

            // Type 2 closes the guide dialog UI; every other type closes the QTE window.
            if(StoryType == 2)
            {
                GameGuideModule.Instance.CloseUI(true);
            }
            else
            {
                UIViewManager.Instance.CloseWindow(UIViewID.AnimationQTE);
            }
        }

        public static void SendMessage(string Msg)
        {
            AnimationShield msg = new AnimationShield();
            msg.barrage = Msg;
            // The barrage text is serialized and sent under CMD_SPR_ANIMATION_BARRAGE_SHIELD, the
            // same command the handler below receives.
            byte[] bytes = DataHelper.ObjectToBytes<AnimationShield>(msg);
            TCPOutPacket tcpPacket = TCPOutPacket.MakeTCPOutPacket(
                GameInstance.Game.GameClient.OutPacketPool,
                bytes,
                0,
                bytes.Length,
                (int)TCPGameServerCmds.CMD_SPR_ANIMATION_BARRAGE_SHIELD);
            GameInstance.Game.GameClient.SendData(tcpPacket);
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_ANIMATION_BARRAGE_SHIELD)]
        public static void CMD_SPR_ANIMATION_BARRAGE_SHIELD(SocketConnectEventArgs e)
        {
            AnimationShield tmpObject = DataHelperEx.BytesToObject<AnimationShield>(e.bytesData, 0, e.bytesData.Length);
            if (tmpObject == null)
            {
                Debug.LogError("AnimationShield is Null");
                return;
            }
            
            // Passes the returned barrage text to DanMuSelf listeners.
            UIEventCenter.Instance.Execute(EventType.DanMuSelf, tmpObject.barrage);
        }
    }
}
