/*
 * Forwards one bool query to AldaRix.GameLogic.ZeroGiftBagModule by name through
 * HotfixManager.Instance.InvokeStatic. A null result throws on unboxing.
 */
using Framework.Hotfix;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class ZeroGiftBagHotfixGameInterface
    { 
        /// <summary>
        /// 零元大礼
        /// </summary> 
        public static bool IsZeroGiftBag()
        {
            return (bool) HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ZeroGiftBagModule", "IsZeroGiftBag");
        }
    }

}
