/*
 * Activity error codes and activity states. Fail is -1, so Success is 0 and the codes count up to
 * BagFull at 10.
 */
namespace Server.Data
{
    public enum MActivityErrorCode
    {
        Fail = -1,
        Success,
        DBError,
        UnFinished,
        HadAward,
        AwardNoExist,
        DataConfigError,
        NotInActivityTime,
        ActivityCompleted,
        ActivityNotExist,
        ActivityNotOpen,
        BagFull
    }
    public enum MActivityState
    {
        Normal,
        Complete
    }
}
