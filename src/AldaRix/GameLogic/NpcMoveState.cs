/*
 * NPC walking state. On entry, and on each path-node change, it picks the action to play: a
 * per-node act and speed from the current move event config when the sprite follows a path,
 * otherwise Swim or Walk depending on the water region. OnUpdate also passes the event's bubble
 * chats to the controller and switches to Stand once the sprite stops moving.
 */
using AldaRix.GameCore;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class NpcMoveState : StateBase
    {
        /// <summary>
        /// Water state at the time the action was last chosen; a change triggers a new choice.
        /// </summary>
        public bool mIsInWaterRegion = false;

        public string CurActionName { get { return mCurActionName; } set { } }

        private NpcSprite mCurSprite = null;

        private NpcController mController = null;

        private string mCurActionName = "";

        private MoveEventVO mMove = null;

        /// <summary>
        /// Path node index seen when the action was last chosen; -1 forces a new choice.
        /// </summary>
        public int mLastIndex = -1;

        public bool mFirstEquals = false; // 用于首次对0判断

        public bool mSecondEquals = false; // 用于首次对0判断

        /// <summary>
        /// While true, the action index comes from the sprite's own MoveIndex counter instead of
        /// the path node index. It switches off after the previous node index has been 0 on two
        /// choices, and also on exit.
        /// </summary>
        public bool mNeedResetMoveIndex = true;

        public NpcMoveState(NpcSprite sp, NpcController controller)
        {
            mCurSprite = sp;
            mController = controller;
            mNeedResetMoveIndex = true;
            mFirstEquals = false;
            mSecondEquals = false;
            mLastIndex = -1;
        }

        public void OnEnter()
        {
            mIsInWaterRegion = mCurSprite.IsInWaterRegion;
            mCurActionName = GetActionName();
            mController.Animator.Play(mCurActionName, WrapMode.Loop, false);
            mController.CurActionType = NpcActType.WalkAct;

            InterActionManager.MoveReset(mCurSprite);
        }

        public void OnExit()
        {
            mLastIndex = -1;
            mNeedResetMoveIndex = false;
        }

        public void OnUpdate()
        {
            if (mMove != null) mController.CheckBubbleChat(mMove.bubbleChat);

            if (!mCurSprite.IsMoving)
            {
                // Once the sprite stops, this state hands over to Stand.
                mController.SetSpriteState(NpcState.Stand);
            }
            else if ((mCurSprite.IsMoveNpc && mLastIndex != mCurSprite.Motor2D.PathNodeIndex) || mCurSprite.IsInWaterRegion != mIsInWaterRegion)
            {
                // Replays the action when a path NPC reaches a new node or enters or leaves water.
                mCurActionName = GetActionName();
                mController.Animator.Play(mCurActionName, WrapMode.Loop, false);
                mIsInWaterRegion = mCurSprite.IsInWaterRegion;
            }
        }

        private string GetActionName()
        {
            string doingAct = "";
            if (mCurSprite.IsMoveNpc && mLastIndex != mCurSprite.Motor2D.PathNodeIndex)
            {
                int index = mCurSprite.Motor2D.PathNodeIndex;
                if (mNeedResetMoveIndex)
                {
                    // MoveIndex is post-incremented, so each choice uses the current counter and
                    // advances it by one.
                    index = mCurSprite.MoveIndex++;

                    // mLastIndex still holds the previous node here, and this check runs before
                    // the one below, so a single call cannot set both flags.
                    if (mFirstEquals && !mSecondEquals && mLastIndex == 0)
                    {
                        mSecondEquals = true;
                        mNeedResetMoveIndex = false;
                    }

                    if (!mFirstEquals && mLastIndex == 0) mFirstEquals = true;
                }
                else
                {
                    index = mCurSprite.Motor2D.PathNodeIndex;
                }
                mLastIndex = mCurSprite.Motor2D.PathNodeIndex;
                mMove = FlatBufferVO<MoveEventVO>.Instance.GetData(mCurSprite.CurEventID);
                if (mMove != null && mMove.doingAct.Length != 0)
                {
                    // The index wraps over the configured acts; with {"Walk", "Run"}, index 3
                    // picks "Run" and the speed for index 1.
                    index %= mMove.doingAct.Length;
                    if (mMove.doingAct.Length == 1)
                    {
                        mCurSprite.MoveSpeed = GetCurSpeed(index);
                        return mMove.doingAct[0];
                    }
                    else
                    {
                        mCurSprite.MoveSpeed = GetCurSpeed(index);
                        return mMove.doingAct[index];
                    }
                }
            }

            // When no config act applies, a stopped TaskGuideFake NPC uses its task action;
            // otherwise it is Swim in water and Walk on land.
            if (!mCurSprite.IsMoving && mCurSprite.NPCCreateType == NPCCreateTypes.TaskGuideFake)
            {
                return mCurSprite.TaskNPCActionAniName;
            }
            if (mCurSprite.IsInWaterRegion)
            {
                return "Swim";
            }
            else
            {
                doingAct = "Walk";
                return doingAct;
            }
        }

        private float GetCurSpeed(int index)
        {
            return mController.GetCurSpeed(mMove, index);
        }
    }
}
