/*
 * Slot states start at 1: Normal is 1 and Empty is 2.
 */
namespace Server.Data
{
    public enum ReturnAwardPoolSlotState
    {
        Normal = 1,
        Empty
    }
}
