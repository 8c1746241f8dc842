/*
 * Action that plays a monster's Die animation backwards once, when the sprite and its animation
 * both exist. Exiting and re-entering do nothing, and StateEnd always returns ActionState.None.
 */
using ZalbeRia;

namespace AldaRix.GameCore
{
    public class MonsterReverseDie : ActionBase
    {
        private MonsterSprite CurrentSprite = null;
        private MonsterActionCtl ActionCtl = null;

        public MonsterReverseDie(MonsterSprite sp, MonsterActionCtl Ctl)
        {
            ActionCtl = Ctl;
            CurrentSprite = sp;
        }

        public void DoAction()
        {
            // Without a sprite or an animation, the action does nothing.
            if (CurrentSprite != null && CurrentSprite.GetAnimation() != null)
            {
                CurrentSprite.PlayReverse("Die", WrapMode.Once);

            }
        }

        public void ExitState()
        {

        }

        public void ReEnter()
        {

        }

        public ActionState StateEnd()
        {

            return ActionState.None;
        }

    }
}
