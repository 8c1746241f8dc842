/*
 * Logic module with one public method that takes a diamond amount and has an empty body.
 */
using AldaRix.GameFramework;
using AldaRix.Network;
using ProtoBuf;

namespace AldaRix.GameLogic
{
    public class GoldExchangeModule : LogicModuleBase
    {
        public void SendExchangeGoldData(int spendDiamond)
        {
            
        }
    }
}
