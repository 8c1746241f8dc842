/*
 * Runs the airborne sub-state of a role's action controller. On entry it clears the sprint and
 * glide-wait flags, switches the motor to fly mode and picks a child state from the 3D velocity:
 * index 0 when it is zero (idle) and 1 otherwise (moving). Each Update re-checks the velocity and
 * swaps children, exiting the old one before entering the new one. About 150 ms after entry, it
 * unloads the horse if the sprite is not on a flying horse but still has a horse body or a pending
 * load. The static RefreshAnimation plays the forward fly clip once and then loops the idle clip.
 */
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using ZalbeRia;

namespace AldaRix.GameCore
{
    public class AirSubStates : RoleBaseSubState
    {
        /// <summary>
        /// Millisecond deadline for the one-off horse check, where 0 means no check is pending.
        /// OnEnter sets it to now + 150, and Update clears it once the deadline has passed, so the
        /// check runs at most once per entry.
        /// </summary>
        public int CheckHorseStateTime = 0;
        public AirSubStates(RoleActionController controller)
            : base(controller, GActions.AirSubState)
        { }

        public override void OnEnter(RoleBaseState prevState)
        {
            mController.SprintState = 0;
            mController.Vars.IsWaitingGlide = false;

            mSprite.Motor3D.SetFlyType(EFlyType.Fly);

            //选择对应的子状态
            mActiveIndex = mSprite.Motor3D.Velocity == Vector3Int.zero ? 0 : 1;
            mChildStates[mActiveIndex].OnEnter(prevState);
            CheckJumpGlideAction(prevState);
            //主角空中取消采集
            if (mSprite.SpriteType == GSpriteTypes.Leader)
            {
                GameInstance.Game.GameScene.CancelAutoCollect();
            }

            CheckHorseStateTime = Time.milliseconds + 150;
        }

        public override void Update()
        {
            int newIndex = mSprite.Motor3D.Velocity == Vector3Int.zero ? 0 : 1;
            //判断空中子状态
            if (newIndex != mActiveIndex)
            {
                int oldIndex = mActiveIndex;
                mActiveIndex = newIndex;
                // The old child exits with the new child as its successor, then the new child
                // enters with the old one as its predecessor.
                mChildStates[oldIndex].OnExit(mChildStates[newIndex]);
                mChildStates[newIndex].OnEnter(mChildStates[oldIndex]);
            }

            if (CheckHorseStateTime > 0 && Time.milliseconds > CheckHorseStateTime)
            {
                CheckHorseStateTime = 0;
                if (!mSprite.OnFlyHorse && (mSprite.HorseControl.mHorseBody != null || mSprite.HorseControl.mLoadID > 0))
                {
                    mSprite.HorseControl.UnLoadHorse(true, true);
                }
            }

            base.Update();
        }

        /// <summary>
        /// Only these three actions may leave the air state; any other target returns false.
        /// </summary>
        public override bool CanChangeState(GActions targetAction)
        {
            return targetAction == GActions.FlyFalling ||
                   targetAction == GActions.FlySprint ||
                   targetAction == GActions.MapTravel;
        }

        public void RefreshStandorRun(GActions action)
        {
            if (action == GActions.Flying || action == GActions.FlyIdle)
            {
                mActiveIndex = action == GActions.FlyIdle ? 0 : 1;
                // Enters the chosen child with itself as the previous state. The child that was
                // active before is not exited here.
                mChildStates[mActiveIndex].OnEnter(mChildStates[mActiveIndex]);
            }
            else
            {
                return;
            }
        }

        public static void RefreshAnimation(RoleSpriteBase mSprite)
        {
            string forwordAnim = "Fly";
            //判断亚特兰蒂斯
            if (ChangeMapModule.IsAtlantisActionType)
            {
                forwordAnim = "YTLDS_Swim_Free";
            }
            else
            {
                forwordAnim = mSprite.GetPrefixAnimName(forwordAnim);
            }
            float len = mSprite.AnimationPlay(forwordAnim, WrapMode.Once, false);
            // The delay is half the value returned by AnimationPlay, e.g. 1.2 gives 0.6. The
            // Atlantis check is repeated inside the callback, so the mode at that later moment
            // decides which idle clip loops.
            UIHelper.DelayInvoke(len / 2, (a, b) =>
            {
                forwordAnim = "FlyIdle";
                if (ChangeMapModule.IsAtlantisActionType)
                {
                    forwordAnim = "YTLDS_Swim_Stand2";
                }
                else
                {
                    forwordAnim = mSprite.GetPrefixAnimName(forwordAnim);
                }
                mSprite.AnimationPlay(forwordAnim, WrapMode.Loop, false);
            });
        }
    }
}
