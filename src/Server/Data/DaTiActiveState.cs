/*
 * Activity phases run from 0 to 3, with NONE as the default zero.
 */
namespace Server.Data
{
    public enum DaTiActiveState
    {
        NONE,
        READY,
        WAIT_START,
        START
    }
}
