using AldaRix.GameFramework;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class GoodsManagerHotfixInterface
    {

        /// <summary>
        /// A null result counts as usable, so the item stays quick-usable when the module gives no
        /// answer.
        /// </summary>
        public static bool GoodsIsCanQuickUse(int goodsID)
        {
            object obj = Framework.Hotfix.HotfixManager.Instance.InvokeStatic("HotfixGame.GameLogic.HotfixGoodsManager", "GoodsIsCanQuickUse", Global.CreateParams(goodsID));
            if (obj == null)
            {
                return true;
            }
            return (bool)obj;
        }

        /// <summary>
        /// A null result counts as not a business item, which is the opposite default to
        /// GoodsIsCanQuickUse.
        /// </summary>
        public static bool GoodsIsBusiness(int goodsID)
        {
            object obj = Framework.Hotfix.HotfixManager.Instance.InvokeStatic("HotfixGame.GameLogic.HotfixGoodsManager", "GoodsIsBusiness", Global.CreateParams(goodsID));
            if (obj == null)
            {
                return false;
            }
            return  (bool)obj;
        }
       
    }
}
