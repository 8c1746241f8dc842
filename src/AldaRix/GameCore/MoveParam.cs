
/*
 * Follow and Pattol flags with next-time millisecond counters for mercenary movement.
 */
namespace AldaRix.GameCore
{
    public class MoveParam
    {
        public bool IsFollowing = true;
        public bool IsPattoling = false;
        public int NextCheckMilliseconds = 0;
        public int NextPattolMilliseconds = 0;
    }
}
