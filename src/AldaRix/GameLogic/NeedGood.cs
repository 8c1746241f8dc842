/*
 * Pairs an item ID with a required count, both set by the constructor.
 */
using AldaRix.GameFramework;



namespace AldaRix.GameLogic

{
    public class NeedGood

    {

        public int ID;

        public int Count;



        public NeedGood(int MID, int MCOUNT)

        {

            ID = MID;

            Count = MCOUNT;

        }

    }

}
