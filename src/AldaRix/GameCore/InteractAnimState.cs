/*
 * Plays a configured interaction as up to three clips (enter, main and exit), each tracked by an
 * end time in ms compared with Time.milliseconds. PlayBegin loads the SceneActionVO for
 * InteractionAnimID and starts the enter clip, or goes straight to the main clip when there is no
 * enter clip or a jump begin is requested. Update moves to the next phase as each end time passes
 * and returns the role to the ground state after the exit clip. Setting NeedExit cuts straight to
 * the exit clip.
 */
using AldaRix.GameLogic;
using ZalbeRia;

namespace AldaRix.GameCore {
    public class InteractAnimState : RoleBaseState {
        SceneActionVO SceneAction = new SceneActionVO();

        float mEndEnterAnimTime = 0;
        float mEndCenterAnimTime = 0;
        float mEndExitAnimTime = 0;

        public InteractAnimState(RoleActionController controller)
            : base(controller, GActions.InteractionAnim) {
        }

        public override void OnEnter(RoleBaseState prevState) {
            PlayBegin();
        }

        public override void OnExit(RoleBaseState nextState) {
            mController.Vars.NeedExit = false;
            mSprite.UpdateWeaponsVisibility();
            mSprite.UpdateWingsVisibility(false);
        }

        public override void Update() {
            //退出动作
            if (mController.Vars.NeedExit && mEndExitAnimTime == 0) {
                // The exit-time check keeps a pending exit request from restarting the exit clip
                // every frame; the enter and main timers are cleared so they cannot fire again.
                mEndEnterAnimTime = 0;
                mEndCenterAnimTime = 0;

                PlayEnd();
                return;
            }

            //进入动画完成，播放循环动画
            if (mEndEnterAnimTime > 0 && Time.milliseconds > mEndEnterAnimTime) {
                mEndEnterAnimTime = 0;

                PlayCenter();
            }

            //核心动作完成，播放结束动作
            if (mEndCenterAnimTime > 0 && Time.milliseconds > mEndCenterAnimTime) {
                mEndCenterAnimTime = 0;

                PlayEnd();
            }

            //结束动作完成，切换动作到地面
            if (mEndExitAnimTime > 0 && Time.milliseconds > mEndExitAnimTime) {
                mEndExitAnimTime = 0;

                mController.SetAction(GActions.GroundSubState);
            }
        }

        public override void ReEnter() {
            base.ReEnter();
            PlayBegin();
        }

        /// <summary>
        /// Any transition is allowed, so another action can interrupt the interaction in any phase.
        /// </summary>
        public override bool CanChangeState(GActions targetAction) {
            return true;
        }

        //播放进入动作
        public void PlayBegin() {
            mEndEnterAnimTime = 0;
            mEndCenterAnimTime = 0;
            mEndExitAnimTime = 0;
            // NeedExit is cleared so that an exit request from an earlier run does not end this
            // one.
            mController.Vars.NeedExit = false;

            SceneAction = ConfigVO<SceneActionVO>.Instance.GetData(mController.Vars.InteractionAnimID);

            mSprite.UpdateWeaponsVisibility();
            mSprite.UpdateWingsVisibility(false);

            //跳跃动作播放，直接播放核心动作
            if (mController.Vars.NeedJumpBegin) {
                mController.Vars.NeedJumpBegin = false;
                mEndEnterAnimTime = 0;

                PlayCenter();
                return;
            }

            //播放进入动作
            if (string.IsNullOrEmpty(SceneAction.EnterAct)) {
                mEndEnterAnimTime = 0;

                PlayCenter();
            } else {
                // AnimationPlay returns seconds; for example, a 1.5 s enter clip started at 20000
                // ms gives an end time of 21500.
                mEndEnterAnimTime = Time.milliseconds + (int)(mSprite.AnimationPlay(SceneAction.EnterAct, WrapMode.ClampForever) * 1000);
            }
        }

        //播放核心动作
        public void PlayCenter() {
            // MainActType 1 plays the main clip once and schedules the exit. Any other type loops
            // it with no end time, so only NeedExit ends it.
            if (SceneAction.MainActType == 1) {
                mEndCenterAnimTime = Time.milliseconds + (int)(mSprite.AnimationPlay(SceneAction.MainAct, WrapMode.ClampForever) * 1000);
            } else {
                mEndCenterAnimTime = 0;
                mSprite.AnimationPlay(SceneAction.MainAct, WrapMode.Loop);
            }
        }

        //播放结束动作
        public void PlayEnd() {
            // Without an exit clip the role goes straight to the ground state.
            if (string.IsNullOrEmpty(SceneAction.ExitAct)) {
                mEndExitAnimTime = 0;

                mController.SetAction(GActions.GroundSubState);
                return;
            }

            mEndExitAnimTime = Time.milliseconds + (int)(mSprite.AnimationPlay(SceneAction.ExitAct, WrapMode.ClampForever) * 1000);
        }
    }
}
