/*
 * Daily activity entry whose update grays the map image and marks the item inactive when the
 * activity's condition is not reached. Otherwise it marks the item active only during the
 * activity's time.
 */
using AldaRix.GameCore;
using AldaRix.GameFramework;
using Server.Data;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class LLChengZhanData : DailyItemBaseData
    {
        public bool mIsStart = false;
        public bool mIsEnd = true;

        public long mBHAuctionEndTime = 0;
        public override void OnCreate(ActivityVO activityVo)
        {
            base.OnCreate(activityVo);
            mIsStart = false;
            mIsEnd = false;
            mapImageIsGray = false;
            // Updates loop only when the condition is already reached at creation.
            IsLoopUpdate = (activityVo.GetState() != DailyActivityState.ConditionNotReached);
        }
        public override void OnUpdate()
        {
            // Once an update gets past this check, IsFrameUpdateData is set below, so later
            // updates keep running unless another member clears the flag.
            if (!IsLoopUpdate && !IsFrameUpdateData)
            {
                return;
            }
            base.OnUpdate();
            IsFrameUpdateData = true;
            if (activityVo.GetState() == DailyActivityState.ConditionNotReached)
            {
                isActive = false;
                mapImageIsGray = true;
            }
            else
            {
                mapImageIsGray = false;
                // With the condition met, isActive follows IsInActivityTime, so it tracks the
                // activity window on each update.
                isActive = this.activityVo.IsInActivityTime();
            }
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }
    }
}
