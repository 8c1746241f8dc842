/*
 * Holds one rolling step's starting value and the value it rolls to.
 */
namespace AldaRix.GameLogic
{
    public class PlayParam
    {
        public long CurNum;
        public long TarNum;
        public PlayParam()
        {
        }
    }
}
