/*
 * Bundles an activity record with its start, end-of-entry and end timestamps. QuickBuildOne fills
 * all four fields and works out when entry closes.
 */
namespace AldaRix.GameLogic
{
    public class ActivityOpenInfo
    {
        public ActivityVO mActivityVO;
        public long mStartTimeStamp;
        public long mEndEnterTimeStamp;
        public long mEndTimeStamp;

        public static ActivityOpenInfo QuickBuildOne(long inStartTime, long inEnterTime, long inEndTime, ActivityVO inActivityVO)
        {
            ActivityOpenInfo newActInfo = new ActivityOpenInfo();
            newActInfo.mActivityVO = inActivityVO;
            newActInfo.mStartTimeStamp = inStartTime;
            newActInfo.mEndTimeStamp = inEndTime;
            // A positive inEnterTime is a duration counted from the start. For example, start 1000
            // and enter 300 give an entry end of 1300. Zero or a negative value keeps entry open
            // until the end time.
            if (inEnterTime > 0)
            {
                newActInfo.mEndEnterTimeStamp = inStartTime + inEnterTime;
            }
            else
            {
                newActInfo.mEndEnterTimeStamp = inEndTime;
            }
            return newActInfo;
        }
    }
}
