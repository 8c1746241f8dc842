/*
 * Touch phases run from 0 to 4 and touch kinds from 0 to 2, both starting at zero.
 */
namespace ZalbeRia
{
    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }
    public enum TouchType
    {
        Direct,
        Indirect,
        Stylus
    }
}
