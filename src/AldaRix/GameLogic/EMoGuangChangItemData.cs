/*
 * Daily-activity entry that resets IsLoopUpdate from the prerequisite condition after base setup,
 * gates its update on looping or a pending one-shot refresh, and clears that refresh request
 * afterward.
 */
namespace AldaRix.GameLogic
{
    public class EMoGuangChangItemData : DailyItemBaseData
    {
        public override void OnCreate(ActivityVO activityVo)
        {
            base.OnCreate(activityVo);
            IsLoopUpdate = activityVo.GetState(false, false) != DailyActivityState.ConditionNotReached;
        }

        public override void OnUpdate()
        {
            if (!IsLoopUpdate && !IsFrameUpdateData)
            {
                return;
            }
            base.OnUpdate();
            IsFrameUpdateData = false;
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }
    }
}
