/*
 * Base data for daily activity entries. At creation it decides whether the entry updates every
 * frame and whether its map image is grey. OnUpdate runs only while looping or when
 * IsFrameUpdateData asks for a single refresh, and clears that request afterward.
 */
namespace AldaRix.GameLogic
{

    /// <summary>
    /// 日常活动基本数据
    /// </summary>
    public class DailyItemBaseData : ActivityItemBaseData
    {
        public override void OnCreate(ActivityVO activityVo)
        {
            base.OnCreate(activityVo);
            if (activityVo.GetState(false, false) != DailyActivityState.ConditionNotReached)
            {
                IsLoopUpdate = true;
                mapImageIsGray = !activityVo.IsInActivityTime();
            }
            else
            {
                IsLoopUpdate = false;
                mapImageIsGray = true;
            }
        }

        public override void OnUpdate()
        {
            if (!IsLoopUpdate && !IsFrameUpdateData)
                return;
            base.OnUpdate();

            IsFrameUpdateData = false;
            // After creation the grey state follows only the condition, so a met condition turns
            // grey off even outside activity time.
            if (activityVo.GetState(false, false) == DailyActivityState.ConditionNotReached)
            {
                mapImageIsGray = true;
            }
            else
            {
                mapImageIsGray = false;
            }
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }
    }
}
