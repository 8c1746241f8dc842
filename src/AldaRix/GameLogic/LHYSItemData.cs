/*
 * Daily activity entry that resets its flags on creation and, while updating, keeps the map image
 * gray whenever the activity's condition is not reached.
 */
using AldaRix.GameCore;
using AldaRix.GameFramework;
using Server.Data;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class LHYSItemData : DailyItemBaseData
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
            // Updates loop only when the activity's condition is already reached at creation.
            IsLoopUpdate = (activityVo.GetState() != DailyActivityState.ConditionNotReached);
        }
        public override void OnUpdate()
        {
            // Skips work unless looping is on or an earlier update already ran. Because
            // IsFrameUpdateData is set below, once one update passes this check, later ones pass
            // too unless another member clears the flag.
            if (!IsLoopUpdate && !IsFrameUpdateData)
            {
                return;
            }
            base.OnUpdate();
            IsFrameUpdateData = true;
            if (activityVo.GetState() == DailyActivityState.ConditionNotReached)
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
