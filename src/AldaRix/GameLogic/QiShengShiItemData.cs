/*
 * Daily-activity entry that tracks entry-window readiness and remaining seconds. OnCreate clears
 * the start and end flags and forces a non-grey map image even when the condition is unmet. After
 * the base pass, each update either marks the entry grey with EffectState.NoOpen or refreshes
 * isInReady and openRemainingSecond from the activity's enter window.
 */
using Server;

namespace AldaRix.GameLogic
{
    public class QiShengShiItemData : DailyItemBaseData
    {
        public bool mIsStart = false;
        public bool mIsEnd = true;
        public long mBHAuctionEndTime = 0;

        public override void OnCreate(ActivityVO activityVo)
        {
            base.OnCreate(activityVo);
            mIsStart = false;
            mIsEnd = false;
            // Overrides the grey state the base chose at creation.
            mapImageIsGray = false;
            IsLoopUpdate = activityVo.GetState(false, false) != DailyActivityState.ConditionNotReached;
        }



        public override void OnUpdate()
        {

            if (!IsLoopUpdate && !IsFrameUpdateData)
                return;
            base.OnUpdate();
            IsFrameUpdateData = false;
            if (activityVo.GetState(false, false) == DailyActivityState.ConditionNotReached)
            {
                mapImageIsGray = true;
                EffecState = EffectState.NoOpen;
            }
            else
            {
                //日常活动列表进入时间
                isInReady = activityVo.IsInEnterTime();
                //计算时间
                openRemainingSecond = activityVo.GetEnterRemainTime();
            }
        }



        public override void OnDestroy()
        {
            base.OnDestroy();
        }


    }
}
