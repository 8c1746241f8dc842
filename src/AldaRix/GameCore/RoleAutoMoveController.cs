/*
 * Runs a role's automatic movement as a stack of move actions, and each Update advances only the
 * top one. AutoMoveToTarget and AutoFollowTarget store the path modifier and the end and error
 * callbacks. Stop clears these together with the stack, and Pause and Resume save and restore the
 * status around a pause. Update reports errors through the error callback and pops the top action
 * once it reports isFinish.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;

namespace AldaRix.GameCore
{
    public class AutoMoveError
    {
        public int errorCode;
        public string reason;
    }
    public class RoleAutoMoveController
    {
        public RoleAutoMoveController(RoleSpriteBase roleSprite)
        {
            mRole = roleSprite;
        }

        public void AutoMoveToTarget(Vector3Int targetCoord, IPathModifier pathModifier, Action onAutoMoveEnd, Action<AutoMoveError> onAutoMoveError)
        {
            RoleMoveAction firstMove = null;
            if (mMoveActionStack.Count > 0)
            {
                firstMove = mMoveActionStack[mMoveActionStack.Count - 1];
                // Only a FlyUp or Landown on top survives the reset; any other action is discarded
                // with the rest of the stack.
                if (firstMove.actionType != MoveActionType.FlyUp && firstMove.actionType != MoveActionType.Landown)
                    firstMove = null;

                mMoveActionStack.Clear();
            }

            PathModifier = pathModifier;
            FinishCallback = onAutoMoveEnd;
            ErrorCallback = onAutoMoveError;

            bool isFlying = mRole.RoleAction.IsFlying;
            // A landing already under way counts as being on the ground.
            if (firstMove != null && firstMove.actionType == MoveActionType.Landown)
                isFlying = false;

            if (!isFlying)
            {
                if(targetCoord.z == 0)
                {
                    Debug.Log("RoleAutoMoveController call ground 2 ground auto move");
                }
                else
                {
                    Debug.Log("RoleAutoMoveController call ground 2 air auto move");
                }
            }
            else
            {
                if(targetCoord.z == 0)
                {
                    Debug.Log("RoleAutoMoveController call air 2 ground auto move");
                }
                else
                {
                    Debug.Log("RoleAutoMoveController call air 2 air auto move");
                }
            }

            // The kept takeoff or landing goes back as the only entry, so Update advances it next.
            if (firstMove != null)
                mMoveActionStack.Add(firstMove);
        }

        public void AutoFollowTarget(GSprite target, IPathModifier pathModifier, Action onAutoMoveEnd, Action<AutoMoveError> onAutoMoveError, bool waitWhenFailed)
        {
            PathModifier = pathModifier;
            FinishCallback = onAutoMoveEnd;
            ErrorCallback = onAutoMoveError;
        }

        public void Stop()
        {
            // Returns early when Idle, so callbacks and the stack are only cleared from an active
            // or paused status.
            if (mStatus == Status.Idle) return;
            FollowTarget = null;
            ErrorCallback = null;
            FinishCallback = null;
            PathModifier = null;
            mStatus = Status.Idle;
            if (mMoveActionStack.Count > 0)
                mMoveActionStack[mMoveActionStack.Count - 1].StopAction();
            mMoveActionStack.Clear();
            if (mRole.SpriteType == GSpriteTypes.Leader)
                CameraManager.Instance.SetAutoMovingState(false);
        }

        public void Pause()
        {
            // Saving the status only when not already paused keeps a second Pause from recording
            // Pause as the status to resume.
            if (mStatus != Status.Pause)
                mStatusBeforePause = mStatus;
            mStatus = Status.Pause;
        }

        public void Resume()
        {
            if (mStatus == Status.Pause)
                mStatus = mStatusBeforePause;
        }

        public void Update()
        {
            if (mStatus == Status.Pause) return;
            if (mMoveActionStack.Count == 0) return;
            var moveAction = mMoveActionStack[mMoveActionStack.Count - 1];
            AutoMoveError error =  moveAction.Update();
            if (error != null)
            {
                if (ErrorCallback != null)
                    ErrorCallback(error);
            }
            // An action is popped only when finished, even after it reports an error, so a failing
            // action keeps being updated.
            if (moveAction.isFinish)
                mMoveActionStack.RemoveAt(mMoveActionStack.Count - 1);
        }

        public RoleSpriteBase mRole;

        public Status mStatus = Status.Idle;

        private Status mStatusBeforePause = Status.Idle;

        public List<RoleMoveAction> mMoveActionStack = new List<RoleMoveAction>();

        public ISceneObject FollowTarget;

        public IPathModifier PathModifier = null;

        public Action FinishCallback = null;

        public Action<AutoMoveError> ErrorCallback = null;

        /// <summary>
        /// True only in the two moving statuses.
        /// </summary>
        public bool IsControlling { get { return mStatus != Status.Idle && mStatus != Status.Pause; } }

        public enum Status
        {
            // 不活动
            Idle,
            // 正在自动移动
            AutoMoveToTarget,
            // 正在进行自动跟随
            AutoFollowTarget,
            // 暂停状态
            Pause,
        }
    }
}
