/*
 * Checker that plays a one-off welcome animation on an NPC. The constructor takes its interval
 * from the "NpcWelcome" config value and its distance from the NPC's WelcomDis, with a
 * forward-facing, out-once trigger. CheckSpecial allows a trigger only when a welcome act is
 * found. Trigger plays it once and returns its length scaled to milliseconds, and EndTrigger
 * restores the default action.
 */
using ZalbeRia;
using Server.Data;
using AldaRix.GameCore;

namespace AldaRix.GameLogic
{
    public class NpcWelcomChecker : BaseActChecker
    {   public string mCurAct ="";
        public NpcWelcomChecker(NpcSprite npc, NpcController controller) :base(npc,controller)
        {
            mFrame =10;
            mTriggerInterval = UnifiedConfig.SpecialPara.GetIntData("NpcWelcome");
            mTriggerDistance = mNpcInfo.WelcomDis;
            mActType = NpcActType.WelcomeAct;
            mTriggerDirect =TriggerDirect.Forward;
            mTriggerType = TriggerTypes.OutOnce;
        }

        public override bool CheckSpecial()
        {
            mCurAct = NpcBehiviorLogic.GetWelcomeAct(mNpcInfo);
            return !string.IsNullOrEmpty(mCurAct);
        }

        public override int Trigger()
        {
            mController.CurActionType = NpcActType.WelcomeAct;
            return (int)(mCurSprite.Animation.Play(mCurAct, WrapMode.Once) * 1000);
        }

        public override void EndTrigger()
        {   
            mController.CurActionType =  NpcActType.DefaultAct;
        }
    }
}
