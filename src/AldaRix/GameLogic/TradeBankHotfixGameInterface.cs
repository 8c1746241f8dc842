/*
 * Calls the hotfix TradeBankModule through its single InvokeInterface entry. Each call names the
 * wanted operation with a TradeBankInvokeMethod value and passes its arguments through
 * Global.CreateParams.
 */
using Framework.Hotfix;
using AldaRix.GameFramework;
using Server.Data;

namespace AldaRix.GameLogic
{
	public class TradeBankHotfixGameInterface
	{
        public static bool IsHaveShouYiRedPint()
        {
            return (bool)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.TradeBankModule", "InvokeInterface", TradeBankInvokeMethod.IsHaveShouYiRedPint,Global.CreateParams());
        }
        public static bool IsOpenMark()
        {
            return (bool)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.TradeBankModule", "InvokeInterface", TradeBankInvokeMethod.IsOpenMark,Global.CreateParams());
        }
        public static int GetSubTabId(int goodsId)
        {
            return (int)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.TradeBankModule", "InvokeInterface", TradeBankInvokeMethod.GetSubTabId,Global.CreateParams(goodsId));
        }

        public static void GetMainAndSubTabId(int getWayConfigId, out int mainTabId, out int subTabId)
        {
            mainTabId = 0;
            subTabId = 0;
            // The result is expected to be an object array holding two boxed ints, main tab first
            // and sub tab second. These two elements replace the zero defaults set above.
            object[] obj = HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.TradeBankModule", "InvokeInterface", TradeBankInvokeMethod.GetMainAndSubTabId, Global.CreateParams(getWayConfigId)) as object[];
            mainTabId = (int)obj[0];
            subTabId = (int)obj[1];
        }

        public static void ShowTradeBankTips(object senderObj, GoodsData goodsData, int type, double dTime = 0, int moneyType = 0)
        {
            // TradeBankTips.Show receives the five values in this order. dTime and moneyType
            // default to 0.
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.TradeBankTips", "Show", Global.CreateParams(senderObj,goodsData,type,dTime, moneyType));
        }
    }
}
