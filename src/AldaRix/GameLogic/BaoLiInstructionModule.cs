/*
 * Holds one BaoLiInstructionData instance, created with the module, and returns it from GetData.
 */
using ZalbeRia;
using PELLAREX;
namespace AldaRix.GameLogic
{
    public class BaoLiInstructionModule
    {
        public BaoLiInstructionData mBaoLiInstructionData = new BaoLiInstructionData();

        public BaoLiInstructionData GetData()
        {
            return mBaoLiInstructionData;
        }
    }
}
