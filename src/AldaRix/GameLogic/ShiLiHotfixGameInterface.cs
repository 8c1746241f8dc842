/*
 * Forwards ShiLi, AutoDonate, CommonTipInfoView and DataUpdate calls from the main client to
 * hotfix types, named as strings for both class and method. No state is kept here. Results are
 * unboxed as bool, int or float, so the hotfix method must return exactly that boxed type.
 * Arguments are sent in three ways: none, a bare value, or packed with Global.CreateParams. The
 * hotfix side must accept whichever shape each wrapper sends.
 */
using Framework.Hotfix;
using Server.Data;
using AldaRix.GameFramework;
using Server;

namespace AldaRix.GameLogic
{
    public class ShiLiHotfixGameInterface
    {
        //圣器入口 已迁移到热更
        public static void OpenShiLiModule()
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ShiLiModule", "OpenShiLiModule");
        }
        //打开圣器界面 已迁移到热更
        public static void OpenShiLiView(int goodID)
        {
            // goodID is passed as a bare argument, not through Global.CreateParams as later
            // wrappers do.
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ShiLiModule", "OpenShiLiView", goodID);
        }

        //打开自动捐赠界面 已迁移到热更
        public static void OpenAutoDonateModule()
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.AutoDonateModule", "OpenAutoDonateModule");
        }

        public static float GetShiLiModelDistance()
        {
            // The unboxing cast needs a boxed float. A boxed double or int from the module would
            // throw here.
            return (float)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ShiLiModule", "GetShiLiModelDistance");
        }

        public static void CloseShiLiAndShengQiUIView()
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ShiLiModule", "CloseShiLiAndShengQiUIView");
        }
        //创建热更层的CommonTipInfoView

        public static void OpenCommonTipInfoViewByValue(string strValue)
        {
            // The text is wrapped with Global.CreateParams before the call, and the ByLangKey
            // variant below does the same with a key.
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.CommonTipInfoView", "OpenCommonTipInfoViewByValue",Global.CreateParams(strValue));
        }

        public static void OpenCommonTipInfoViewByLangKey(string strKey)
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.CommonTipInfoView", "OpenCommonTipInfoViewByLangKey", Global.CreateParams(strKey));
        }

        public static void OpenDataUpdateModule()
        {
            // Opens the hotfix data update module.
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.DataUpdateModule", "OpenDataUpdateModule");
        }

        #region  [AutoDonateModule]

        public static void OpenDonateUIView(bool vShowStarAnimation, int vTabIndex)
        {
            // The two values are passed in this order: the animation flag first, then the tab
            // index.
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.AutoDonateModule", "OpenDonateUIView", Global.CreateParams(vShowStarAnimation, vTabIndex));
        }

        public static bool IsOpenDonateUIView()
        {
            // A null or non-bool result makes this unboxing cast throw.
            return (bool)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.AutoDonateModule", "IsOpenDonateUIView");
        }

        public static void SafeCloseUI()
        {
            // This call goes through HotfixGameInterface.InvokeModuleStatic, unlike its neighbours
            // in this region, which call HotfixManager directly.
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.AutoDonateModule", "SafeCloseUI");
        }

        public static bool DetectionJuanxianRedDot()
        {
            return (bool)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.AutoDonateModule" , "DetectionJuanxianRedDot");
        }

        public static bool DetectionEquipIsDonate(int vGoodsId)
        {
            return (bool)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.AutoDonateModule", "DetectionEquipIsDonate", Global.CreateParams(vGoodsId));
        }

        public static int GetShowRecycleBtnLevel()
        {
            return (int)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.AutoDonateModule", "GetShowRecycleBtnLevel");
        }

        #endregion

        #region 圣器UI [ShiLiModule]
        public static void OpenInfluenceUI(int vShiLiId, int vShengQiId)
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ShiLiModule", "OpenInfluenceUI", Global.CreateParams(vShiLiId, vShengQiId));
        }

        public static int CalculateTotalExp(int prestigeId)
        {
            // The wrapper name and the target name differ: this calls GetInfluenceExpByPrestigeId.
            return (int)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ShiLiModule", "GetInfluenceExpByPrestigeId", Global.CreateParams(prestigeId));
        }

        public static int GetPrestigeIdInServerData(int campId)
        {
            return (int)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ShiLiModule", "GetPrestigeIdInServerData", Global.CreateParams(campId));
        }

        public static bool GetIsOpen()
        {
            return (bool)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ShiLiModule", "GetIsOpen");
        }

        public static int GetPrestigeIdByInfluenceId(int vInfluenceId)
        {
            return (int)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ShiLiModule", "GetPrestigeIdByInfluenceId", Global.CreateParams(vInfluenceId));
        }
        public static void RequestAuctionGoodsInfo(int type,params int[] goodsID)
        {
            // The goodsID array is passed with type through CreateParams. When no ids are given,
            // it is an empty array, not null.
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ShiLiModule", "RequestAuctionGoodsInfo", Global.CreateParams(type,goodsID));
        }

        public static int GetStoreMatrialPrice(int goodsID)
        {
            // This calls the ByHotfix-suffixed method on the hotfix side.
            return (int)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ShiLiModule", "GetStoreMatrialPriceByHotfix", Global.CreateParams(goodsID));
        }

        public static void RequestThroneComponentAdvance()
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ShiLiModule", "RequestThroneComponentAdvance");
        }
        #endregion

    }
}
