/*
 * Daily-activity entry that, after the base setup, sets IsLoopUpdate from whether the prerequisite
 * condition is met, and runs the base update only while looping or when a one-shot refresh is
 * flagged.
 */
namespace AldaRix.GameLogic
{
    public class ConstellationActivityData : DailyItemBaseData
    {

        public override void OnCreate(ActivityVO activityVo)
        {
            base.OnCreate(activityVo);
            //添加条件：前置活动未达成则不做Update
            IsLoopUpdate = activityVo.GetState(false, false) != DailyActivityState.ConditionNotReached;
        }

        public override void OnUpdate()
        {
            if (!IsLoopUpdate && !IsFrameUpdateData)
                return;
            base.OnUpdate();
            IsFrameUpdateData = false;
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }
    }
}
