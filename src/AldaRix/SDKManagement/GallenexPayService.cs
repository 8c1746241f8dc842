/*
 * Routes in-game purchases of currency and goods through one lazily created service. Each buy
 * request first passes a monthly charge limit, a switch and platform block, and a one-second
 * throttle. It is then either settled from the role's wallet balance after a confirmation box, or
 * handed to a new transaction object that aborts and replaces the previous one. The pay result
 * later comes back through OnPayFinish to whichever transaction is current, and
 * HandleApplicationPause tidies the UI for that transaction when the app pauses. The shared state
 * is ActiveTransaction and the mTimeBlock timestamp.
 */
using System.Collections;
using System.Collections.Generic;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using LitJson;
using Server;
using Server.Tools;
using System;
using ZalbeRia;
using ZalbeRia.MSDK;
using static AldaRix.GameLogic.UnifiedConfig;

namespace AldaRix.SDKManagement
{
    public static class GallenexInitParams
    {
        public static bool payOpen = true;
        public static string processName = "local"; //local  boss
        public static bool enableLog = false;
        public static string idc = "local"; //depend on channel
        public static string idcInfo = "";
        public static string env = "test";
    }

    public static class GallenexConstParams
    {
        public static int moneyRate = 1;  // 区外
    }

    public class GallenexPayService : IGallenexPayService
    {
        public Hashtable mpInfo = null;
        public Dictionary<string, Hashtable> mpDetail = new Dictionary<string, Hashtable>();
        public string actsetId = "";
        public bool isFirstCharge = false;

        /// <summary>
        /// The one transaction that receives pay results; each new SDK purchase aborts and replaces
        /// it, and nothing in this class sets it back to null.
        /// </summary>
        public IGallenexPayTransaction ActiveTransaction = null;

        static GallenexPayService mInstance = null;
        /// <summary>
        /// The service is created on first access and registered with SDKInterface at that moment,
        /// so the SDK only holds it once something has read Instance.
        /// </summary>
        public static GallenexPayService Instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new GallenexPayService();
                    SDKInterface.Instance.SetGallenexPayServiceInstance(mInstance);
                }

                return mInstance;
            }
        }

        /// <summary>
        /// Returns true when payment must be blocked, after showing a hint. This happens when the
        /// HW_ChargeSwitch special parameter is 0, or when cross-platform login is on and the login
        /// section is Ios_QQ or Ios_WX; any other switch value falls through to the login check.
        /// </summary>
        public bool SimulatorIOSPayLimit()
        {
            
            if(SpecialPara.GetIntData("HW_ChargeSwitch") == 0)
            {
                Super.HintMainText(Global.GetLang("HW_Text12"));
                return true;
            }else
            {
                if (SDKInterface.Instance.IsSupportCrossPlatLogin)
                {
                    if (SDKInterface.Instance.LoginSectionID == SimulatorChanleType.Ios_QQ ||
                        SDKInterface.Instance.LoginSectionID == SimulatorChanleType.Ios_WX)
                    {
                        Super.HintMainText(Global.GetLang("STR_111386"));
                        return true;
                    }
                }
                return false;
            }
            
            
        }

        /// <summary>
        /// Returns true when the wallet path has taken over, so the caller stops. A callback still
        /// pending from an earlier wallet purchase also returns true, which drops the new request
        /// without showing anything. With WalletMoney below spendRMB it returns false, and the
        /// caller builds an SDK transaction instead.
        /// </summary>
        public bool BuyGameCurrencyWallet(string productId, int spendRMB, Action<GallenexRet> callback)
        {
            Debug.LogError("paylog | productId |" + productId, false);

            if (WalletModule.BuyGameCurrency_Callback != null)
            {
                return true;
            }

            if (Global.Data.roleData.WalletMoney >= spendRMB)
            {
                // Both figures are 70% rounded up: WalletMoney 100 gives maxCost 70, and spendRMB
                // 6 gives ceil(4.2) = 5 for the box amount.
                int maxCost = Mathf.CeilToInt(Global.Data.roleData.WalletMoney * 0.70f);
                string describe = string.Format(Global.GetLang("HW_Text23"), maxCost);

                NetworkNoticeView.Hide();

                MessageBoxView.ShowStoreMessageBox(describe, Mathf.CeilToInt(spendRMB * 0.70f), 0, null, (msgBox) =>
                {                    
                    // The callback is stored only when the player confirms; while it is non-null,
                    // later wallet purchases are swallowed by the check above.
                    WalletModule.BuyGameCurrency_Callback = callback;
                    string[] prodIds = productId.Split('_');  //确保格式正确

                    // productId is split on '_'. '105_6' charges gift 105, 'x_6' charges gift 0,
                    // and '105', which has no underscore, sends no charge, although the box still
                    // closes.
                    if (prodIds.Length >= 2)
                    {
                        int m_giftid = 0;
                        if (!int.TryParse(prodIds[0], out m_giftid))
                        {  
                            m_giftid = 0;
                        }

                        WalletModule.CSWalletChargeFun(m_giftid, 0);
                    }

                    msgBox.CloseWindow();   

                }, MessageBoxType.None);

                return true;
            }

            return false;
        }

        public void BuyGameCurrency(int spendRMB, string productId, string zuanshi, string goodsName, Action<GallenexRet> callback)
        {

            if (!ChargeMonthLimitHotfixGameInterface.GetChargeMonthLimit(spendRMB)) return;


            if (SimulatorIOSPayLimit())
            {
                return;
            }

            // This is a one-second throttle. It is armed only after the wallet path declines, so a
            // wallet purchase does not reset it.
            if (Time.milliseconds < mTimeBlock)
                return;

            Debug.Log("paylog GallenexPayService BuyGameCurrency " + spendRMB + " | " + productId + " | " + zuanshi + " | " + goodsName);


            if(BuyGameCurrencyWallet(productId, spendRMB, callback))
            {
                return;
            }

            GallenexAdjustReportMgr.AdjustBuyGameCurrency(productId);

            mTimeBlock = Time.milliseconds + 1000;

            // Only one transaction is tracked, and OnPayFinish forwards results only to the
            // current one, so the old one is aborted before it is replaced.
            if (ActiveTransaction != null)
                ActiveTransaction.Abort();

            ActiveTransaction = new GallenexChargeMoneyTransaction(spendRMB, productId, zuanshi, goodsName, callback);
        }


        public bool BuyGameGoodsWallet(string zhigouId, int spendRMB, Action<GallenexRet> callback)
        {
            if (WalletModule.BuyGameGoods_Callback != null)
            {
                return true;
            }

            if (Global.Data.roleData.WalletMoney >= spendRMB)
            {
                int maxCost = Mathf.CeilToInt(Global.Data.roleData.WalletMoney * 0.70f);
                string describe = string.Format(Global.GetLang("HW_Text23"), maxCost);

                NetworkNoticeView.Hide();

                MessageBoxView.ShowStoreMessageBox(describe, Mathf.CeilToInt(spendRMB * 0.70f), 0, null, (msgBox) =>
                {
                    WalletModule.BuyGameGoods_Callback = callback;


                    // Currency purchases pass the gift id first and 0 second; goods pass 0 first
                    // and the zhigouId, converted to a 64-bit number, second.
                    WalletModule.CSWalletChargeFun(0, ConvertExt.SafeConvertToInt64(zhigouId));

                    msgBox.CloseWindow();

                }, MessageBoxType.None, null,-1,"","",(msgBox)=>{
                    // The extra button handler sends the zhigouId with -1 to ZhiGouModule's
                    // pay-lock request, then closes the box.
                    HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.ZhiGouModule", "Request_CMD_SPR_TENCENT_PAY_LOCK", long.Parse(zhigouId), -1);
                    msgBox.CloseWindow();
                });

                return true;
            }

            return false;

        }

        
        public void BuyGameGoods(string productId, int spendRMB, string zhigouId, string goodName, string goodinfo, int num, Action<GallenexRet> callback)
        {
            if (!ChargeMonthLimitHotfixGameInterface.GetChargeMonthLimit(spendRMB)) return;

            if (SimulatorIOSPayLimit())
            {
                return;
            }

            if (Time.milliseconds < mTimeBlock) return;

            

            Debug.Log("BuyGameGoods " + spendRMB + " | " + productId + " | " + zhigouId + " | " +
                      goodName + " | " + goodinfo +
                      " | " + num);

            if(BuyGameGoodsWallet(zhigouId, spendRMB, callback))
            {
                return;
            }

            // Unlike BuyGameCurrency, a goods purchase shows the network notice with 40000.
            // HandleApplicationPause hides it again on Android while the transaction is in pay
            // status.
            NetworkNoticeView.Show(40000);

            mTimeBlock = Time.milliseconds + 1000;


            GallenexAdjustReportMgr.AdjustBuyGameCurrency(productId);


            if (ActiveTransaction != null)
                ActiveTransaction.Abort();

            
            
            ActiveTransaction = new GallenexDirectBuyGoodsTransaction(spendRMB, productId, zhigouId,
                goodName, goodinfo, num, callback);            
        }
        
        /// <summary>
        /// Acts only when a transaction exists. A charge in pay status triggers
        /// ChargeReminder(false), and a goods purchase in pay status on Android hides the network
        /// notice. The charge black background is closed for either type.
        /// </summary>
        public void HandleApplicationPause()
        {
            if (ActiveTransaction != null)
            {
                if (ActiveTransaction.Type == GallenexTransactionType.ChargeMoney)
                {
                    if (ActiveTransaction.IsGallenexPayStatus)
                    {
                        ChongZhiHotfixGameInterface.ChargeReminder(false);
                    }
                }
                else if(ActiveTransaction.Type == GallenexTransactionType.BuyGoods)
                {
                    if(Application.platform == "Android")
                    {
                        if(ActiveTransaction.IsGallenexPayStatus)
                        {
                            NetworkNoticeView.Hide();
                        }
                    }
                }

                Global.CloseChargeBlackBg();
            }
        }

        #region PayCallBackFromGallenex

        //[支付结果通知]
        public void OnPayFinish(GallenexRet result)
        {
            // A result that arrives with no current transaction is logged and dropped.
            if (ActiveTransaction != null)
            {
                ActiveTransaction.HandleGallenexPayResult(result);
            }
            else
            {
                Debug.LogError("GallenexPayService : receive pay callback without active transaction ", false);
            }
        }
        #endregion

        /// <summary>
        /// Time.milliseconds value before which new buy requests are ignored; the starting value of
        /// 0 lets the first request through.
        /// </summary>
        private int mTimeBlock = 0;
    }
}
