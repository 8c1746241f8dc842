/*
 * Timed-activity entry whose update runs only when IsFrameUpdateData requests it, regardless of
 * IsLoopUpdate, and then clears the request. The map image goes grey when the prerequisite
 * condition is unmet or the activity is outside its time.
 */
using ZalbeRia;
using AldaRix.GameFramework;
using Server;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 定时活动
    /// </summary>
    public class TimingItemBaseData : ActivityItemBaseData
    {
        public override void OnCreate(ActivityVO activityVo)
        {
            base.OnCreate(activityVo);
        }

        public override void OnUpdate()
        {
            if (!IsFrameUpdateData)
                return;
            base.OnUpdate();
            IsFrameUpdateData = false;
            if (activityVo.GetState(false, false) == DailyActivityState.ConditionNotReached)
            {
                mapImageIsGray = true;
            }
            else
            {
                mapImageIsGray = !activityVo.IsInActivityTime();
            }
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }
    }
}
