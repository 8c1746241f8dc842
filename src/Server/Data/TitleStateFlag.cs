/*
 * Title states are numbered 0 to 4 in declaration order.
 */
namespace Server.Data
{
    public enum TitleStateFlag
    {
        UnLockState,
        ActivedState,
        TakeState,
        OverDueState,
        UnLookedState
    }
}
