/*
 * Drives a monster's stun animation from the stun bits of its buff status. DoAction clears the
 * tracked slot and evaluates afresh, while ReEnter sets mForce so that the chosen clip is
 * restarted from "Stand". UpdateStunAnim picks the highest-priority active slot from the
 * NewStunState tables and freezes the animation while BingDong is set. It returns the sprite to
 * Idle when no stun remains. ExitState restores speed 1 only if BingDong has cleared.
 */
using Server.Data;
using ZalbeRia;

namespace AldaRix.GameCore
{
    public class MonsterStun: ActionBase
    {
        private MonsterSprite mSprite = null;
        private MonsterActionCtl mActionCtl = null;
        private bool mForce = false;
        private int mCurStunIndex;
        private bool mInBingDongState;
        public MonsterStun(MonsterSprite sp, MonsterActionCtl Ctl)
        {
            mActionCtl = Ctl;
            mSprite = sp;
        }
        public void DoAction()
        {
            // Starting from -1 means the first update always treats any active stun as a change
            // and plays its clip.
            mCurStunIndex = -1;
            mInBingDongState = false;
            mForce = false;
            UpdateStunAnim();
        }

        public void ExitState()
        {
            long BuffStatus = mSprite.MData.BuffStatus & BuffStatusMask.Stun;
            bool BingDong = (BuffStatus & BuffStatusMask.BingDong) != 0;
            if (!BingDong)
            {
                mInBingDongState = BingDong;
                if (mSprite.Animation != null)
                {
                    mSprite.Animation.speed = 1.0f;
                }
            }
        }

        public void ReEnter()
        {
            // mForce is not cleared here or in UpdateStunAnim, so it stays set until the next
            // DoAction.
            mForce = true;
            UpdateStunAnim();
        }
        public ActionState StateEnd()
        {
            return ActionState.None;
        }

        private void UpdateStunAnim()
        {
            if (mSprite != null) mSprite.StopMove2D();
            long BuffStatus = mSprite.MData.BuffStatus & BuffStatusMask.Stun;
            if (BuffStatus == 0)
            {
                mActionCtl.SetSpriteState(ActionState.Idle);
                return;
            }

            // A slot is dropped once its mask bit has cleared, so the scan below can pick a
            // lower-priority stun; slot 0 is dropped the same way as every other slot.
            if (mCurStunIndex >= 0 && (BuffStatus & NewStunState.StunMasks[mCurStunIndex]) == 0)
            {
                mCurStunIndex = -1;
            }

            bool BingDong = (BuffStatus & BuffStatusMask.BingDong) != 0;
            if (!BingDong)
            {
                mInBingDongState = BingDong;
                mSprite.SetAnimationSpeed(1);
            }
            else if (!mInBingDongState && BingDong)
            {
                mInBingDongState = BingDong;
                mSprite.SetAnimationSpeed(0);
            }

            int newIndex = mCurStunIndex;
            // The scan starts from the current slot's priority, so only a strictly higher priority
            // replaces it. With nothing current, equal priorities keep the lowest index.
            int newPriority = mCurStunIndex < 0 ? -1 : NewStunState.StunPriorities[mCurStunIndex];
            for (int i = 0; i < NewStunState.StunMasks.Length; i++)
            {
                if ((NewStunState.StunMasks[i] & BuffStatus) != 0 && NewStunState.StunPriorities[i] > newPriority)
                {
                    newIndex = i;
                    newPriority = NewStunState.StunPriorities[i];
                }
            }
            
            if (mCurStunIndex == newIndex)
            {
                // An unchanged slot replays its clip only when it is the JiTui mask above index 0.
                // With mForce set, "Stand" is played first.
                if (mCurStunIndex > 0 && NewStunState.StunMasks[mCurStunIndex] == BuffStatusMask.JiTui)
                {
                    if (mForce)  mSprite.Play("Stand", WrapMode.Loop, false);
                    mSprite.Play(NewStunState.StunAnims[mCurStunIndex], WrapMode.ClampForever, false);
                }
            }
            else
            {
                mCurStunIndex = newIndex;
                if (mCurStunIndex < 0)
                {
                    mSprite.Play("Stand", WrapMode.Loop, false);
                }
                else if (mCurStunIndex != 2)
                {
                    if (mForce) mSprite.Play("Stand", WrapMode.Loop, false);
                    mSprite.Play(NewStunState.StunAnims[mCurStunIndex], mCurStunIndex == 0 ? WrapMode.Loop : WrapMode.ClampForever, false);
                }
            }

            // Idle is requested only when no slot is chosen and the sprite is not frozen by
            // BingDong.
            if (mCurStunIndex < 0 && !mInBingDongState) mActionCtl.SetSpriteState(ActionState.Idle);
        }
    }
}
