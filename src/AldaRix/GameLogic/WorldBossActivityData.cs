/*
 * Daily-activity entry that sets IsLoopUpdate from the prerequisite condition and sends a world
 * boss info query on creation; its update leaves all gating to the base.
 */
using Server;

namespace AldaRix.GameLogic
{
    public class WorldBossActivityData : DailyItemBaseData
    {
        public override void OnCreate(ActivityVO activityVo)
        {
            base.OnCreate(activityVo);
            //添加条件：前置活动未达成则不做Update
            IsLoopUpdate = activityVo.GetState(false, false) != DailyActivityState.ConditionNotReached;
            WorldBossHotfixGameInterface.RequestQUERYWORLDBOSSINFO();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }

        public override void OnUpdate()
        {
            base.OnUpdate();
        }
    }
}
