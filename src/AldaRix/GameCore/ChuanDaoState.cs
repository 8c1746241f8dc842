/*
 * Role state for the ChuanDao action: entering or re-entering loops a "Teach" or "Learn"
 * animation, chosen by the controller's isTeacher flag, and clears the weapon hold pose. It
 * refuses every state change it is asked about, and on exit it restores the weapon hold pose
 * unless the sprite is in a safe region.
 */
using AldaRix.GameData;
using AldaRix.GameLogic;
using System;
using ZalbeRia;

using Object = ZalbeRia.Object;
using AldaRix.GameFramework;

namespace AldaRix.GameCore
{
    public class ChuanDaoState : RoleBaseState
    {
        public ChuanDaoState(RoleActionController controller) : base(controller, GActions.ChuanDao)
        {
        }

        public override void OnEnter(RoleBaseState prevState)
        {
            StartAnim();
        }

        public override void OnExit(RoleBaseState nextState)
        {
            if (!mSprite.IsInSafeRegion)
                mSprite.SetWeaponHoldState();
        }

        public override void Update()
        {

        }

        public override void ReEnter()
        {
            StartAnim();
        }

        public override bool CanChangeState(GActions targetAction)
        {
            // Returning false for every target action means this state never approves a transition
            // through this check.
            return false;
        }

        public void StartAnim()
        {
            mSprite.AnimationPlay(mController.Vars.isTeacher ? "Teach" : "Learn", WrapMode.Loop);
            mSprite.SetWeaponHoldState(false);
        }
    }
}
