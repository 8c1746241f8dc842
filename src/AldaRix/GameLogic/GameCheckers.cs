/*
 * Drives NPC reactions to the leader sprite through polled checkers and state objects. Each
 * `BaseCkecker` subclass is polled through `CheckUpdate`. That call gates on distance, facing and
 * subclass checks, then calls `Trigger`, and later `EndTrigger` and `NextTrigger` on a millisecond
 * timeline. Chat checkers show bubbles and set the controller's `CurChatType`. Act checkers set
 * actions or switch the controller into crash state. The crash, dialog and idle state classes play
 * animations and restore the controller when they finish. `NpcMountChecker` is not polled: it
 * listens for task, weather and era events and toggles the visibility of named body components.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using AldaRix.Grid;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Polled trigger cycle shared by NPC checkers. The `mTriggered` and `mIsEnded` flags plus two
    /// timestamps decide when `Trigger`, `EndTrigger` and `NextTrigger` fire.
    /// </summary>
    public class BaseCkecker
    {
        public LeaderSprite mLeader;

        public NpcSprite mCurSprite;

        public NPCInfoVO mNpcInfo;

        public NpcController mController;

        /// <summary>
        /// Poll divisor: `CheckUpdate` does work only on frames where `Time.frameCount % mFrame ==
        /// 0`, so 10 means every tenth frame. It must not be zero because it is used as the
        /// modulus.
        /// </summary>
        public int mFrame = 1;

        /// <summary>
        /// Milliseconds after a trigger before the checker may re-arm through `CheckDistance`.
        /// </summary>
        public int mTriggerInterval = 0;

        /// <summary>
        /// Range compared against `ToLeaderDis`, both to fire and, for `OutOnce`, to re-arm once
        /// the leader is beyond it.
        /// </summary>
        public int mTriggerDistance = 30000;

        public TriggerDirect mTriggerDirect = TriggerDirect.Around;

        public TriggerTypes mTriggerType = TriggerTypes.InAlways;

        public int mNextTriggerTime = 0;

        public int mEndTime = 0;

        /// <summary>
        /// True from a trigger until re-armed. While true, the fire branch in `CheckUpdate` cannot
        /// run.
        /// </summary>
        public bool mTriggered = false;

        /// <summary>
        /// Starts true so that `EndTrigger` cannot run before the first trigger has set an end
        /// time.
        /// </summary>
        public bool mIsEnded = true;

        /// <summary>
        /// The leader is captured from the scene once, here. A missing NPC record is only logged
        /// and construction continues.
        /// </summary>
        public BaseCkecker(NpcSprite npc, NpcController controller)
        {
            mNpcInfo = FlatBufferVO<NPCInfoVO>.Instance.GetData(npc.ExtensionID);
            mLeader = GameInstance.Game.GameScene.Leader;
            mCurSprite = npc;
            mController = controller;

            if (mNpcInfo == null)
                Debug.LogError("BaseCkecker Error : Not Exist NpcID " + npc.ExtensionID);
        }

        /// <summary>
        /// Runs three steps in order: end the active trigger, re-arm, then try to fire. Example at
        /// t=10000 with `Trigger` returning 3000 and interval 5000: `mEndTime` becomes 13000 and
        /// `mNextTriggerTime` 15000. `EndTrigger` runs on the first poll after 13000, and re-arming
        /// happens on the first poll after 15000 where `CheckDistance` passes. Re-arming and firing
        /// can happen in the same call.
        /// </summary>
        public void CheckUpdate()
        {
            if (Time.frameCount % mFrame != 0)
                return;

            if (mTriggered && !mIsEnded && Time.milliseconds > mEndTime)
            {
                mIsEnded = true;
                EndTrigger();
            }

            // Re-arm only after the interval has elapsed and the trigger-type distance rule holds.
            // `NextTrigger` is the hook for that moment.
            if (mTriggered && Time.milliseconds > mNextTriggerTime && CheckDistance())
            {
                mTriggered = false;
                NextTrigger();
            }

            // Firing needs the checker to be un-triggered, the leader within range, the facing
            // test and `CheckCommon` to pass. Otherwise `NoTrigger` is called, which also happens
            // on every poll while already triggered.
            if (!mTriggered
                && ToLeaderDis() <= mTriggerDistance
                && CheckDirect()
                && CheckCommon())
            {
                mIsEnded = false;
                mTriggered = true;
                // The value `Trigger` returns is the active duration in milliseconds, so a return
                // of 0 lets `EndTrigger` run on the next poll.
                mEndTime = Time.milliseconds + Trigger();
                mNextTriggerTime = Time.milliseconds + mTriggerInterval;
            }
            else
            {
                NoTrigger();
            }
            // Runs on every throttled poll, whether or not anything fired.
            Update();
        }

        /// <summary>
        /// Returns the active duration in milliseconds that `CheckUpdate` adds to the current time
        /// to get `mEndTime`.
        /// </summary>
        public virtual int Trigger()
        {
            return 0;
        }

        public virtual void EndTrigger()
        {
        }

        public virtual void NextTrigger()
        {
        }

        public virtual void NoTrigger()
        {
        }

        public virtual void Update()
        {
        }

        /// <summary>
        /// Extra gate evaluated last in the fire condition. The default lets every firing through.
        /// </summary>
        public virtual bool CheckCommon()
        {
            return true;
        }

        /// <summary>
        /// `Around` always passes and `Forward` requires the leader in front. Any other enum value
        /// yields false.
        /// </summary>
        public bool CheckDirect()
        {
            bool result = false;
            switch (mTriggerDirect)
            {
                case TriggerDirect.Around:
                    result = true;
                    break;
                case TriggerDirect.Forward:
                    result = IsForwardToLeader();
                    break;
            }
            return result;
        }

        /// <summary>
        /// `InAlways` re-arms as soon as the interval elapses. `OutOnce` also needs the leader
        /// beyond `mTriggerDistance`, so a leader who stays close gets only one trigger until they
        /// walk away.
        /// </summary>
        public bool CheckDistance()
        {
            bool result = false;
            switch (mTriggerType)
            {
                case TriggerTypes.InAlways:
                    result = true;
                    break;
                case TriggerTypes.OutOnce:
                    result = ToLeaderDis() > mTriggerDistance;
                    break;
            }
            return result;
        }

        public float ToLeaderDis()
        {
            var leaderPoint = mLeader.Coordinate;
            var selfPoint = mCurSprite.Coordinate;
            return Vector2.Distance((Vector2)leaderPoint,(Vector2)selfPoint);
        }

        /// <summary>
        /// Measures the angle between the NPC's rotated forward vector and the offset (self.X -
        /// leader.X, leader.Y - self.Y), whose axes use opposite subtraction orders. An angle under
        /// 90 degrees counts as facing. For example, offset (1,0) with forward (1,0) gives 0° and
        /// true, while forward (-1,0) gives 180° and false.
        /// </summary>
        public bool IsForwardToLeader()
        {
            var leaderPoint = mLeader.Coordinate;
            var selfPoint = mCurSprite.Coordinate;
            var selfForward = mCurSprite.RootTrans.rotation * Vector3.forward;
            var disPoint = new Vector2(selfPoint.X - leaderPoint.X, leaderPoint.Y - selfPoint.Y);
            var angle = Vector2.Angle(disPoint, (Vector2)selfForward);

            return angle < 90f;
        }
    }

}

namespace AldaRix.GameLogic
{

    /// <summary>
    /// Shows a random ambient bubble from the supplied chat ids when the leader comes within the
    /// configured bubble distance. `OutOnce` means the leader must leave that range before another
    /// bubble.
    /// </summary>
    public class NpcBubbleChecker : BaseChatChecker
    {

        public int[] mChats;

        public int mShowChat = -1;

        public NpcBubbleChecker(NpcSprite npc, NpcController controller, int[] chats)
            : base(npc, controller)
        {
            // Polled every tenth frame. Distance and interval come from the special-parameter
            // config.
            mFrame = 10;
            mChats = chats;
            mTriggerDistance = UnifiedConfig.SpecialPara.GetIntData("NpcBubleDis");
            mTriggerInterval = UnifiedConfig.SpecialPara.GetIntData("NpcBubleTime");
            mTriggerDirect = TriggerDirect.Around;
            mTriggerType = TriggerTypes.OutOnce;
            mChatType = NpcChatType.NormalChat;
        }

        /// <summary>
        /// Picks a chat on each evaluation and stores it in `mShowChat` for `Trigger` to use. It
        /// passes only for a non-empty list and a positive chat id.
        /// </summary>
        public override bool CheckSpecial()
        {
            mShowChat = NpcBehiviorLogic.GetChatRandom(mChats);
            return mChats.Length != 0 && mShowChat > 0;
        }

        /// <summary>
        /// Returns the bubble's show time, so the base cycle calls `EndTrigger` when the bubble
        /// expires.
        /// </summary>
        public override int Trigger()
        {
            string content = "";
            string voice = null;
            int showTime = 0;
            mController.CurChatType = NpcChatType.NormalChat;
            NpcBehiviorLogic.GetChatContent(mShowChat, ref content, ref voice, ref showTime);
            SpriteBubbleManager.ShowBubbleChat(mCurSprite, content, showTime, voice);
            NpcBehiviorLogic.TryAddCurrentMessage(mCurSprite.NpcInfoVO, content);
            return showTime;
        }

        /// <summary>
        /// Restores the default chat type that `Trigger` replaced with `NormalChat`.
        /// </summary>
        public override void EndTrigger()
        {
            mController.CurChatType = NpcChatType.DefaultChat;
        }

    }
}

namespace AldaRix.GameLogic
{

    /// <summary>
    /// Plays a multi-speaker conversation. `Trigger` only starts it, and `Update` then shows one
    /// line per speaker in sequence, timed by each line's show time.
    /// </summary>
    public class NpcBubbleConversionChecker : BaseChatChecker
    {

        /// <summary>
        /// Chat ids for each line, indexed in parallel with `mTalkers` by `mCurConvIndex`.
        /// </summary>
        public int[] mConversions;

        public int[] mTalkers;

        public NpcBubbleConversionVO mbcvo;

        /// <summary>
        /// Set by `Trigger` and cleared by `Update` once every line has been shown.
        /// </summary>
        public bool mIsStratConv = false;

        /// <summary>
        /// Earliest millisecond at which `Update` may show the next line.
        /// </summary>
        public int mNextConvTime = 0;

        public int mCurConvIndex = 0;

        public NpcBubbleConversionChecker(NpcSprite npc, NpcController controller)
            : base(npc, controller)
        {
            mFrame = 10;
            // Range comes from the NPC record. The interval of 0 is replaced by `TaskCheck` on
            // each evaluation.
            mTriggerDistance = mNpcInfo.BubbleCovrsDis;
            mTriggerInterval = 0;
            mTriggerDirect = TriggerDirect.Around;
            mTriggerType = TriggerTypes.InAlways;
            mChatType = NpcChatType.ConversionChat;
        }

        /// <summary>
        /// Returns 0 because playback length is governed by `Update`, not by the base end time.
        /// </summary>
        public override int Trigger()
        {
            mController.CurChatType = NpcChatType.ConversionChat;
            mIsStratConv = true;
            return 0;
        }

        public override bool CheckSpecial()
        {

            return mNpcInfo.BubbleConversions.Length != 0 && TaskCheck();
        }

        /// <summary>
        /// Looks up the conversation for this NPC, filling the line and talker arrays and the
        /// re-trigger interval. `DoingTask` conversations need `Task1` among the tasks in progress.
        /// `ComPleteTask` needs the main task id to be strictly greater than `Task2`. Any other
        /// trigger type fails.
        /// </summary>
        private bool TaskCheck()
        {

            int findLabel = 0;
            mbcvo = NpcBehiviorLogic.GteConversion(mNpcInfo.ID, mNpcInfo.BubbleConversions, out mConversions, out mTalkers, out findLabel);
            if (mbcvo == null)
                return false;
            // The label returned by the lookup becomes the re-arm interval for the base cycle.
            mTriggerInterval = findLabel;
            var mdt = NpcBehiviorLogic.GetDoingTask();
            int mmt = NpcBehiviorLogic.GetMainDoingTask();
            if (mbcvo.TriType == TriggerType.DoingTask)
            {
                return NpcBehiviorLogic.Contains(mbcvo.Task1, mdt);
            }
            else if (mbcvo.TriType == TriggerType.ComPleteTask)
            {
                return mmt > mbcvo.Task2;
            }
            return false;
        }

        /// <summary>
        /// Steps through the lines on each poll after `mNextConvTime`. Example from t=0 with two
        /// lines of 2000 and 3000 ms: the first line shows at 0, the second on the first poll after
        /// 2000, and the first poll after 5000 finds the index at 2 and resets the chat type and
        /// index.
        /// </summary>
        public override void Update()
        {
            if (mIsStratConv && Time.milliseconds > mNextConvTime)
            {
                if (mCurConvIndex >= mConversions.Length)
                {
                    mController.CurChatType = NpcChatType.DefaultChat;
                    mIsStratConv = false;
                    mCurConvIndex = 0;
                }
                else
                {
                    // The sprite lookup key is the talker id plus a fixed offset.
                    var talker = ObjectsManager.FindSprite(2130706432L + mTalkers[mCurConvIndex]) as NpcSprite;
                    // A missing talker is skipped without moving `mNextConvTime`, so the following
                    // line is tried on the next poll.
                    if (talker == null)
                    {
                        mCurConvIndex++;
                        return;
                    }
                    string content = "";
                    string voice = null;
                    int showTime = 0;
                    NpcBehiviorLogic.GetChatContent(mConversions[mCurConvIndex], ref content, ref voice, ref showTime);
                    mNextConvTime = Time.milliseconds + showTime;
                    SpriteBubbleManager.ShowBubbleChat(talker, content, showTime, voice);
                    mCurConvIndex++;
                    NpcBehiviorLogic.TryAddCurrentMessage(talker.NpcInfoVO, content);
                }
            }
        }
    }
}

namespace AldaRix.GameLogic
{
    ///玩家无任何操作时出发

    public class NpcBubbleOverTimeChecker : BaseChatChecker
    {
        /// <summary>
        /// Event id seen by the last `Update`. `CheckSpecial` fires only while the sprite's current
        /// event still equals it.
        /// </summary>
        public int mLastEventID = 0;
        public NpcBubbleOverTimeChecker(NpcSprite npc, NpcController controller)
            : base(npc, controller)
        {
            mFrame = 10;
            mTriggerDistance = UnifiedConfig.SpecialPara.GetIntData("NpcBubleDis");
            mTriggerInterval = UnifiedConfig.SpecialPara.GetIntData("NpcBubleTime");
            mTriggerDirect = TriggerDirect.Around;
            mTriggerType = TriggerTypes.InAlways;
            mChatType = NpcChatType.OverTimeChat;
        }

        /// <summary>
        /// Fires at most once per event: the sprite must be moving, the controller's `OverTime`
        /// must have passed, and `IsOverTime` (set by `Trigger`) must still be false.
        /// </summary>
        public override bool CheckSpecial()
        {
            if (mCurSprite.IsOverTime)
                return false;
            var ns = NpcBehiviorLogic.GetNpcState(mCurSprite.CurEventID);
            if (ns == NpcState.Move)
            {
                if (!mCurSprite.IsOverTime
                    && Time.milliseconds > mController.OverTime
                    && mCurSprite.CurEventID == mLastEventID)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Sets `IsOverTime` before looking up a chat, so an event without an over-time chat is
        /// logged once and not retried.
        /// </summary>
        public override int Trigger()
        {


            mCurSprite.IsOverTime = true;
            int showChat = NpcBehiviorLogic.GetRandomChat(mCurSprite.CurEventID);
            if (showChat > 0)
            {
                string content = "";
                string voice = null;
                int showTime = 0;
                mController.CurChatType = NpcChatType.OverTimeChat;
                NpcBehiviorLogic.GetChatContent(showChat, ref content, ref voice, ref showTime);
                SpriteBubbleManager.ShowBubbleChat(mCurSprite, content, showTime, voice);
            }
            else
            {
                Debug.LogError("Current Event Do Not Have OverTime Chat !  Id: " + mCurSprite.CurEventID);
            }
            return 0;
        }

        /// <summary>
        /// On an event change, clears the over-time flag and chat type. `CheckSpecial` ran earlier
        /// in the same poll against the old id and failed, so the new event becomes eligible on the
        /// following poll.
        /// </summary>
        public override void Update()
        {
            if (mCurSprite.CurEventID != mLastEventID)
            {
                mCurSprite.IsOverTime = false;
                mController.CurChatType = NpcChatType.DefaultChat;
                mLastEventID = mCurSprite.CurEventID;
            }
        }
    }
}

namespace AldaRix.GameLogic
{

    /// <summary>
    /// Event-driven rather than polled. On task completion, weather change or era change, it
    /// re-evaluates every mount entry for this NPC and shows or hides the matching body component.
    /// `ClearData` must be called to unregister the observers added in the constructor.
    /// </summary>
    public class NpcMountChecker
    {
        /// <summary>
        /// Values of `NpcMountVO.ComponentType`: 1 is a particle system, 2 a static mesh and 3 a
        /// skeletal mesh.
        /// </summary>
        public enum ResType : int
        {
            Particle = 1,
            StaticMesh,
            SkeletalMesh,
        }

        NpcSprite mCurSprite;
        NPCInfoVO mInfoVO;
        /// <summary>
        /// Stays null when the NPC has no mount entry, in which case events do nothing.
        /// </summary>
        List<NpcMountVO> mMounts;

        public NpcMountChecker(NpcSprite npc)
        {
            mCurSprite = npc;
            mInfoVO = FlatBufferVO<NPCInfoVO>.Instance.GetData(mCurSprite.ExtensionID);

            NpcMountVO.NpcMountBehivor.TryGetValue(mCurSprite.ExtensionID, out mMounts);
            UIEventCenter.Instance.RegisterObserver(EventType.CompleteTask, CheckMountEvent);
            UIEventCenter.Instance.RegisterObserver(EventType.WeatherChange, CheckMountEvent);
            UIEventCenter.Instance.RegisterObserver(EventType.EraOnChange, CheckMountEvent);
        }

        /// <summary>
        /// Ignores the event payload and recomputes the period, weather, tasks and main task, so
        /// each of the three events triggers a full re-evaluation.
        /// </summary>
        void CheckMountEvent(EventObject obj)
        {
            if (mMounts != null)
            {
                int period = (int)NpcBehiviorLogic.GetCurPeriod();
                int weather = (int)NpcBehiviorLogic.GetCurWeather();
                var tasks = NpcBehiviorLogic.GetDoingTask();
                int mainTask = NpcBehiviorLogic.GetMainDoingTask();
                int era = Global.Data.roleData.CurEpochLevel;
                Debug.LogWarning("CheckMountEvent 1 : " + period + " : " + weather + " : " + era + " : " + mainTask);
                foreach (var m in mMounts)
                {
                    SetComponentVisable(IsShow(m, period, weather, era, tasks, mainTask), m);
                }
            }
        }

        /// <summary>
        /// Does nothing when the component cannot be found.
        /// </summary>
        void SetComponentVisable(bool vis, NpcMountVO mount)
        {
            var comp = GetComponent(mount.ComponentType, mount.Attachment);
            if (comp != null)
            {
                comp.SetVisible(vis, false);
            }
        }

        /// <summary>
        /// A mount is shown only if its task, period and weather lists all accept the current
        /// values, and it is not past its hide task. A `TaskHide` of 0 or less disables hiding.
        /// With `TaskHide` 100, a main task of 101 hides the mount and 100 keeps it.
        /// </summary>
        bool IsShow(NpcMountVO mount, int period, int weather, int era, List<int> doingTasks, int mainDoingTask)
        {
            if (!NpcBehiviorLogic.Contains(mount.TaskShow, doingTasks))
            {
                return false;
            }
            if (!NpcBehiviorLogic.Contains(mount.PeriodShow, period))
            {
                return false;
            }
            if (!NpcBehiviorLogic.Contains(mount.WeatherShow, weather))
            {
                return false;
            }
            if (mount.TaskHide > 0 && mainDoingTask > mount.TaskHide)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns null when the body object is not loaded or the type is outside 1–3.
        /// </summary>
        SceneComponent GetComponent(int type, string name)
        {
            SceneComponent comp = null;
            if (mCurSprite.BodyObject != null)
            {
                switch ((ResType)type)
                {
                    case ResType.Particle:
                        {
                            comp = mCurSprite.BodyObject.GetComponentByName<ParticleSystem>(name);
                            break;
                        }
                    case ResType.StaticMesh:
                        {
                            comp = mCurSprite.BodyObject.GetComponentByName<StaticMeshComponent>(name);
                            break;
                        }
                    case ResType.SkeletalMesh:
                        {
                            comp = mCurSprite.BodyObject.GetComponentByName<SkeletalMeshComponent>(name);
                            break;
                        }
                }
            }
            return comp;
        }

        /// <summary>
        /// Removes the three observers registered in the constructor.
        /// </summary>
        public void ClearData()
        {
            UIEventCenter.Instance.UnRegisterObserver(EventType.CompleteTask, CheckMountEvent);
            UIEventCenter.Instance.UnRegisterObserver(EventType.WeatherChange, CheckMountEvent);
            UIEventCenter.Instance.UnRegisterObserver(EventType.EraOnChange, CheckMountEvent);
        }

    }
}

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Switches the NPC into crash state when the leader comes within the NPC's collide distance.
    /// `OutOnce` means the leader must move away, and the configured interval must pass, before
    /// another collision.
    /// </summary>
    public class NpcCrashCkecker : BaseActChecker
    {
        public NpcCrashCkecker(NpcSprite npc, NpcController controller)
            : base(npc, controller)
        {
            mFrame = 10;
            mTriggerInterval = UnifiedConfig.SpecialPara.GetIntData("NpcCollide");
            mTriggerDistance = mNpcInfo.CollideDis;
            mActType = NpcActType.CrashAct;
            mTriggerDirect = TriggerDirect.Around;
            mTriggerType = TriggerTypes.OutOnce;
        }

        /// <summary>
        /// Hands control to `NpcCrashState`. Returning 0 makes the base end time immediate.
        /// </summary>
        public override int Trigger()
        {
            Debug.LogWarning("NpcCrashCkecker Trigger  ");
            mController.SetSpriteState(NpcState.Crash);
            return 0;
        }
    }
}

namespace AldaRix.GameLogic
{
    public class NpcCrashState : StateBase
    {
        /// <summary>
        /// Read-only in effect: the setter discards the value.
        /// </summary>
        public string CurActionName
        {
            get
            {
                return mCurActionName;
            }
            set
            {
            }
        }

        string mCurActionName = "";

        NpcSprite mCurSprite = null;

        NpcController mController = null;

        /// <summary>
        /// Millisecond at which an unsynched controller leaves crash state.
        /// </summary>
        public int mEndCrashTime = 0;

        public bool mIsCrashing = false;

        public NpcCrashState(NpcSprite sp, NpcController controller)
        {
            mCurSprite = sp;
            mController = controller;
        }

        /// <summary>
        /// Chooses the clip and chat by the side the leader is on and saves the path position to
        /// resume from. It then stops movement, shows the bubble, plays the clip once and sets the
        /// end time from the NPC's `CollideTime`.
        /// </summary>
        public void OnEnter()
        {
            string content = "";
            string voice = null;
            int showTime = 0;
            var isLeft = IsLeftCrash();
            mCurActionName = GetCollideActName(isLeft, ref content, ref voice, ref showTime);
            mIsCrashing = true;
            mController.CurActionType = NpcActType.CrashAct;
            mController.CurChatType = NpcChatType.CrashChat;
            // The path index is saved only for an unsynched NPC moving along a 2D path. Otherwise
            // `MoveIndex` keeps its earlier value.
            if (!mController.IsSynch && mCurSprite.IsMoving && mCurSprite.Motor2D.MoveType == EMoveType.Path2D)
            {
                mCurSprite.MoveIndex =mCurSprite.Motor2D.PathNodeIndex;
            }
            mCurSprite.StopMove2D();
            SpriteBubbleManager.ShowBubbleChat(mCurSprite, content, showTime, voice);
            mController.Animator.Play(mCurActionName, WrapMode.Once, false);
            mEndCrashTime = Time.milliseconds + mController.NpcInfo.CollideTime;

        }

        public void OnExit()
        {
            if (mCurSprite.ExtensionID == 76)
                Debug.LogWarning("NpcCrashState OnExit | ");
            mController.CurChatType = NpcChatType.NormalChat;
            mController.CurActionType = NpcActType.IdleAct;

        }

        /// <summary>
        /// Only unsynched controllers leave crash state here, restoring the previous state at the
        /// saved path index.
        /// </summary>
        public void OnUpdate()
        {
            if (!mController.IsSynch && mIsCrashing && Time.milliseconds > mEndCrashTime)
            {
                mIsCrashing = false;
                mController.RestPreState(mCurSprite.MoveIndex);
            }

        }

        

        /// <summary>
        /// Uses the same leader offset as `IsForwardToLeader`, but measures it against the NPC's
        /// rotated left vector, so under 90 degrees means the leader is on the left.
        /// </summary>
        public bool IsLeftCrash()
        {
            var leaderPoint = mController.Leader.Coordinate;
            var selfPoint = mCurSprite.Coordinate;
            var selfForward = (Vector2)(mCurSprite.RootTrans.rotation * Vector3.left);
            var disPoint = new Vector2(selfPoint.X - leaderPoint.X, leaderPoint.Y - selfPoint.Y);
            var angle = Vector2.Angle(selfForward, disPoint);

            return angle < 90f;
        }

        /// <summary>
        /// The previous state picks the data source: the move-event record for `Move`, the
        /// stay-event record for `Stand`, and the NPC's own collide fields otherwise. A random
        /// collide chat fills `content`, `voice` and `showTime`. If the event record is missing,
        /// the action name stays empty and the chat outputs are untouched.
        /// </summary>
        public string GetCollideActName(bool isLeft, ref string content, ref string voice, ref int showTime)
        {
            string actName = "";
            voice = null;
            var pre = mController.GetPreviousState();
            if (pre == NpcState.Move)
            {
                var moveInfo = FlatBufferVO<MoveEventVO>.Instance.GetData(mCurSprite.CurEventID);
                if (moveInfo != null)
                {
                    actName = isLeft ? moveInfo.CollideActL : moveInfo.CollideActR;
                    if(moveInfo.collideChat.Length>0) NpcBehiviorLogic.GetChatContent(moveInfo.collideChat[ZalbeRia.Random.Range(0, moveInfo.collideChat.Length)], ref content, ref voice, ref showTime);
                }
            }
            else if (pre == NpcState.Stand)
            {
                var sInfo = ConfigVO<StayEventVO>.Instance.GetData(mCurSprite.CurEventID);
                if (sInfo != null)
                {
                    actName = isLeft ? sInfo.CollideAct_l : sInfo.CollideAct_r;
                    if(sInfo.CollideChat.Length>0)NpcBehiviorLogic.GetChatContent(sInfo.CollideChat[ZalbeRia.Random.Range(0, sInfo.CollideChat.Length)], ref content, ref voice, ref showTime);
                }
            }
            else
            {
                actName = isLeft ? mController.NpcInfo.CollideAct_l : mController.NpcInfo.CollideAct_r;
                if(mController.NpcInfo.CollideChat.Length>0)NpcBehiviorLogic.GetChatContent(mController.NpcInfo.CollideChat[ZalbeRia.Random.Range(0, mController.NpcInfo.CollideChat.Length)], ref content, ref voice, ref showTime);
            }
            return actName;
        }
    }
}

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Plays talk animations while the NPC is in dialog, following the shared
    /// `NpcBehiviorLogic.FreeChatID` and the sprite's pending task talk animation.
    /// </summary>
    public class NpcDialogState : StateBase
    {
        NpcSprite mCurSprite = null;

        NpcController mController = null;

        /// <summary>
        /// End of a non-looping clip, after which `Stand` loops. 0 means nothing is pending.
        /// </summary>
        int mEndTime = 0;

        /// <summary>
        /// Last `FreeChatID` played. A mismatch in `OnUpdate` replays the action.
        /// </summary>
        int mLastChatID = -1;

        public NpcDialogState(NpcSprite sp, NpcController controller)
        {
            mCurSprite = sp;
            mController = controller;
        }

        /// <summary>
        /// Saves the current path node index unconditionally, then stops movement and plays the
        /// action for the current chat.
        /// </summary>
        public void OnEnter()
        {
            mController.CurActionType = NpcActType.DialogAct;
            mCurSprite.MoveIndex = mCurSprite.Motor2D.PathNodeIndex;
            mCurSprite.StopMove2D();
            PlayCurChatAction();
        }

        /// <summary>
        /// Clears the shared `FreeChatID` as well as local timing. The guide UI closes only when
        /// the controller reports `Move` as its current state.
        /// </summary>
        public void OnExit()
        {
            mController.CurActionType = NpcActType.DefaultAct;
            mEndTime = 0;
            NpcBehiviorLogic.FreeChatID = -1;
            mLastChatID = -1;
            if(mController.GetCurrentState()== NpcState.Move)GameGuideModule.Instance.CloseUI(true);
            Debug.LogWarning("NpcDialogState OnExit "+mController.GetCurrentState().ToString());
        }

        /// <summary>
        /// Returns to a looping `Stand` after a one-shot clip. It replays the action whenever the
        /// free chat id changes or a task talk animation is flagged, and clears that flag
        /// afterwards.
        /// </summary>
        public void OnUpdate()
        {
            if (mEndTime > 0 && Time.milliseconds > mEndTime)
            {
                mEndTime = 0;
                mController.Animator.Play("Stand", WrapMode.Loop, false);
            }
            if (mLastChatID != NpcBehiviorLogic.FreeChatID ||mCurSprite.HasTaskTalkAni)
            {
                PlayCurChatAction();
                mLastChatID = NpcBehiviorLogic.FreeChatID;
                mCurSprite.HasTaskTalkAni = false;
            }
        }

        /// <summary>
        /// Looping clips play directly. A one-shot clip plays only if its length is positive, and
        /// its end time comes from `Play`'s return value in seconds: 1.5 gives now+1500 ms.
        /// </summary>
        public void PlayCurChatAction()
        {
            var ainfo = GetAction();
            if (ainfo != null)
            {
                if (ainfo.Mode == WrapMode.Loop)
                {
                    mController.Animator.Play(ainfo.Name, ainfo.Mode, false);
                }
                else
                {
                    float cliplen = mController.Animator.GetClipLength(ainfo.Name);
                    if (cliplen > 0)
                    {
                        mEndTime = Time.milliseconds + (int)(mController.Animator.Play(ainfo.Name, ainfo.Mode, false) * 1000);
                    }
                }
            }
        }

        /// <summary>
        /// Priority order: a pending task talk animation, then the chat's own action, then `Stand`
        /// when the dialog interrupted movement, then an empty looping name.
        /// </summary>
        public ActionInfo GetAction()
        {
            if(mCurSprite.HasTaskTalkAni)return new ActionInfo(mCurSprite.TaskTalkAni,WrapMode.Once);
            var cinfo = ConfigVO<ChatVO>.Instance.GetData(NpcBehiviorLogic.FreeChatID);
            if (cinfo != null && !string.IsNullOrEmpty(cinfo.Action))
            {
                ActionInfo ainfo = new ActionInfo(cinfo.Action, cinfo.PlayMode);
                return ainfo;
            }
            else if(mController.GetPreviousState() == NpcState.Move)  return new ActionInfo("Stand", WrapMode.Loop);
            return new ActionInfo("",WrapMode.Loop);
        }
    }
}

namespace AldaRix.GameLogic
{

    /// <summary>
    /// Plays a looping environment action chosen by the current weather, or by the period when the
    /// weather has no entry. It uses the base defaults for range, interval and trigger type.
    /// </summary>
    public class NpcPeriodCkecker : BaseActChecker
    {
        public bool mStart = false;
        public string mActName = "";
        public NpcPeriodCkecker(NpcSprite npc, NpcController controller)
            : base(npc, controller)
        {
            mFrame = 10;

            mActType = NpcActType.EnvAct;
        }

        /// <summary>
        /// `mStart` blocks re-selection while an action is already running. When neither weather
        /// nor period matches, it resets `mStart` and the controller's action type.
        /// </summary>
        public override bool CheckSpecial()
        {
            int mcurPeriod = (int)NpcBehiviorLogic.GetCurPeriod();
            int mcurweather = (int)NpcBehiviorLogic.GetCurWeather();
            if (mNpcInfo.WeatherActs.ContainsKey(mcurweather))
            {
                if(!mStart)
                {
                    mActName = mNpcInfo.WeatherActs[mcurweather];
                    return true;
                }
            }
            else if (mNpcInfo.PeriodActs.ContainsKey(mcurPeriod))
            {
                if (!mStart)
                {
                    mActName = mNpcInfo.PeriodActs[mcurPeriod];
                    return true;
                }
            }
            else
            {
                mStart = false;
                mController.CurActionType = NpcActType.DefaultAct;
            }
            return false;
        }
        /// <summary>
        /// Marks the action as running and loops it. Returning 0 gives no timed end.
        /// </summary>
        public override int Trigger()
        {
            mStart = true;
            mController.CurActionType = NpcActType.EnvAct;
            mCurSprite.Animation.Play(mActName, WrapMode.Loop, false);
            return 0;
        }
        /// <summary>
        /// Clearing `mStart` on any poll that does not fire lets `CheckSpecial` pick and play an
        /// action again on a later evaluation.
        /// </summary>
        public override void NoTrigger()
        {
            mStart = false;
        }
    }
}

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Idle behaviour: switches to `Move` when the sprite moves. It either holds the NPC's
    /// configured default action or cycles a one-shot `Relax` clip every 10 s with `Stand` in
    /// between.
    /// </summary>
    public class NpcIdleState : StateBase
    {
        const string mRelaxName = "Relax";

        public string CurActionName
        {
            get
            {
                return mCurActionName;
            }
            set
            {
            }
        }

        NpcSprite mCurSprite = null;

        NpcController mController = null;
        //下一次进入放松状态的时间
        int mNextRelaxTime = 0;
        //放松状态结束的时间
        int mEndRelaxTime = 1;

        string mCurActionName = "";

        NPCInfoVO mNpcVO = null;
        //是否播放常规动作
        bool mPlayNormal = true;

        /// <summary>
        /// Movement is stopped at construction as well as on every movement check in `OnUpdate`.
        /// </summary>
        public NpcIdleState(NpcSprite sp, NpcController controller)
        {
            mCurSprite = sp;
            mCurSprite.StopMove2D();
            mController = controller;
        }

        /// <summary>
        /// Schedules the first relax 10 s after entry. `mEndRelaxTime` is set to 1 so that the
        /// first update plays `Stand` when the normal cycle is active.
        /// </summary>
        public void OnEnter()
        {
            mNextRelaxTime = Time.milliseconds + 10000;
            mEndRelaxTime = 1;
            mController.CurActionType = NpcActType.IdleAct;
            mNpcVO = FlatBufferVO<NPCInfoVO>.Instance.GetData(mCurSprite.ExtensionID);
            PlayAction();
        }

        public void OnExit()
        {
            mPlayNormal = true;
        }

        /// <summary>
        /// The relax cycle runs only while `mPlayNormal` is true, which `PlayAction` clears when a
        /// default action is configured.
        /// </summary>
        public void OnUpdate()
        {
            if (mCurSprite.IsMoving)
            {
                mController.SetSpriteState(NpcState.Move);

            }
            else if (mPlayNormal)
            {
                // Relax needs an action type no higher than `DialogAct`, the scheduled time
                // reached and the previous relax finished. Example at 20000 ms with a 2.0 s clip:
                // the end becomes 22000 and the next relax 32000.
                if (mController.CurActionType <= NpcActType.DialogAct
                    && Time.milliseconds >= mNextRelaxTime
                    && mEndRelaxTime <= Time.milliseconds
                    )
                {
                    mCurActionName = mRelaxName;
                    float len = mController.Animator.Play(mCurActionName, WrapMode.Once, false);
                    // A non-positive length leaves both times unchanged, so relax is attempted
                    // again on the next update.
                    if (len > 0)
                    {
                        mEndRelaxTime = Time.milliseconds + (int)(len * 1000);
                        mNextRelaxTime = mEndRelaxTime + 10000;
                    }
                }
                // Ends a finished relax and loops `Stand`. Setting `mEndRelaxTime` to 0 stops this
                // branch from repeating until the next relax.
                if (mController.CurActionType <= NpcActType.DialogAct
                    && mEndRelaxTime > 0
                    && mEndRelaxTime <= Time.milliseconds)
                {
                    mEndRelaxTime = 0;
                    mCurActionName = "Stand";
                    mController.Animator.Play(mCurActionName, WrapMode.Loop, false);
                }
            }
        }

        /// <summary>
        /// A positive `DefaultActTime` freezes the default clip at that position. A named default
        /// action without a time loops. Either case turns off the relax cycle. With no record or
        /// animator, `mPlayNormal` keeps its current value.
        /// </summary>
        public void PlayAction()
        {
            if (mNpcVO != null && mController.Animator)
            {
                if (mNpcVO.DefaultActTime > 0f)
                {
                    mController.Animator.Play(mNpcVO.DefaultAct, WrapMode.ClampForever, true);
                    mController.Animator.SetPosition(mNpcVO.DefaultAct, mNpcVO.DefaultActTime);
                    mController.Animator.Pause(mNpcVO.DefaultAct);
                    mPlayNormal = false;
                }
                else if (!string.IsNullOrEmpty(mNpcVO.DefaultAct))
                {
                    mController.Animator.Play(mNpcVO.DefaultAct, WrapMode.Loop, false);
                    mPlayNormal = false;
                }
                else
                {
                    mPlayNormal = true;
                }
            }
        }
    }
}
