/*
 * Asks the hotfix HotfixGoodsManager about goods flags and supplies a fallback when the call
 * yields null: quick use defaults to allowed, business defaults to not business.
 */
using AldaRix.GameFramework;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class GoodsManagerHotfixInterface
    {

        public static bool GoodsIsCanQuickUse(int goodsID)
        {
            object canQuickUse = Framework.Hotfix.HotfixManager.Instance.InvokeStatic("HotfixGame.GameLogic.HotfixGoodsManager", "GoodsIsCanQuickUse", Global.CreateParams(goodsID));
            if (canQuickUse == null)
            {
                // A null result counts as allowed, so quick use stays available when no answer
                // comes back.
                return true;
            }
            return (bool)canQuickUse;
        }

        public static bool GoodsIsBusiness(int goodsID)
        {
            object isBusiness = Framework.Hotfix.HotfixManager.Instance.InvokeStatic("HotfixGame.GameLogic.HotfixGoodsManager", "GoodsIsBusiness", Global.CreateParams(goodsID));
            if (isBusiness == null)
            {
                return false;
            }
            return  (bool)isBusiness;
        }
       
    }
}
