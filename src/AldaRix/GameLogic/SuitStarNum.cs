/*
 * Holds two public integer fields, Star and Num, both zero by default, with no behavior.
 */
namespace AldaRix.GameLogic
{
    public class SuitStarNum
    {
        public int Star;
        public int Num;
    }
}
