/*
 * Daily-activity entry that sets IsLoopUpdate from the prerequisite condition after base setup and
 * runs the base update only while looping or on a pending one-shot refresh.
 */
namespace AldaRix.GameLogic
{
    public class XueSeChengBaoItemData : DailyItemBaseData
    {


        public override void OnCreate(ActivityVO activityVo)
        {
            base.OnCreate(activityVo);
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
