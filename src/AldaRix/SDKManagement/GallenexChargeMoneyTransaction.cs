/*
 * Runs one currency top-up purchase as a small state machine. The constructor immediately posts a
 * signed order request to the platform order URL, and a polled yield command waits for that
 * download before calling OnOrderRequestRespond. That method parses the returned exchange order
 * and passes it to HandleBuyCurrencyOrder, which opens the SDK payment; the SDK's reply later
 * arrives through HandleGallenexPayResult. mGallenexStage is the shared guard: each step checks
 * that it is at the expected stage and logs and returns otherwise, so late or repeated calls are
 * ignored. Abort and the order-request failure paths move the stage to GallenexPayFinish.
 */
using ZalbeRia;
using ZalbeRia.MSDK;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using LitJson;
using Server.Data;

namespace AldaRix.SDKManagement
{
    public class GallenexChargeMoneyTransaction : IGallenexPayTransaction
    {
        /// <summary>
        /// The constructor overwrites this initial value with GallenexPay before any other method
        /// can run, so ResolveUrl is never observed in this class.
        /// </summary>
        private GallenexTransactionStage mGallenexStage = GallenexTransactionStage.ResolveUrl;
        /// <summary>
        /// Only the nonzero-payRetInfo branch of HandleGallenexPayResult invokes this, and it
        /// clears it right away. Every other exit that touches it sets it to null without calling
        /// it, so each transaction invokes it at most once.
        /// </summary>
        private System.Action<GallenexRet> mGallenexPayCallback;

        private string mProductID;
        /// <summary>
        /// Amount in the game's own units. It is sent unscaled as strMoney and in the signature,
        /// but multiplied by GallenexConstParams.moneyRate for the SDK's paymoney.
        /// </summary>
        private int mSpendMoney;
        private string mZuanShi;
        private string mPropName;

        public GallenexTransactionType Type { get { return GallenexTransactionType.ChargeMoney; } }

        public bool IsGallenexPayStatus { get { return this.mGallenexStage == GallenexTransactionStage.GallenexPay; } }

        public bool GallenexPayFinished { get { return this.mGallenexStage == GallenexTransactionStage.GallenexPayFinish; } }
        /// <summary>
        /// Pending POST: set in OnPlatOrderUrlResolved, released and nulled once its bytes are
        /// read, and nulled by Abort so that the polling predicate finishes.
        /// </summary>
        private DownloadOperation mOrderRequestOp = null;



        /// <summary>
        /// Arguments are stored and the stage is set to GallenexPay before calling
        /// OnPlatOrderUrlResolved, because that method reads these fields and only proceeds from
        /// GallenexPay. The ipv6 argument is passed as null and is never read.
        /// </summary>
        public GallenexChargeMoneyTransaction(int spendMoney, string productID, string zuanshi, string propName,
            System.Action<GallenexRet> gallenexPayCallback)
        {
            mGallenexPayCallback = gallenexPayCallback;
            mSpendMoney = spendMoney;
            mProductID = productID;
            mZuanShi = zuanshi;
            mPropName = propName;
            this.mGallenexStage = GallenexTransactionStage.GallenexPay;
            this.OnPlatOrderUrlResolved(PlatformConfigs.GetPayOrderUrl, null);
        }

        public void OnPlatOrderUrlResolved(string ipv4, string ipv6)
        {
            if (mGallenexStage != GallenexTransactionStage.GallenexPay)
            {
                Debug.LogError("GallenexPayTransaction OnPlatOrderUrlResolved mStage is NOT");
                return;
            }
            Debug.LogError(string.Format("GallenexPayTransaction OnPlatOrderUrlResolved mStage mSpendMoney{0} orderUrl:{1}", mSpendMoney, ipv4));
            // Advancing the stage before the request is sent means a second call to this method is
            // rejected by the guard above, and OnOrderRequestRespond will accept the reply.
            this.mGallenexStage = GallenexTransactionStage.RequestBuyInfo;

            var ht = new System.Collections.Hashtable();
            ht["strUserID"] = GameLoginManager.Contex.UserID;
            ht["strMoney"] = mSpendMoney;
            ht["nServerID"] = GameLoginManager.Contex.ServerID.ToString();
            ht["lTime"] = Global.GetTimeStamp().ToString();
            ht["roleName"] = Global.Data.RoleName;
            ht["roleId"] = Global.Data.roleData.RoleID.ToString();
            ht["strPlatform"] = "GallenexHaiWai";
            ht["strAppId"] = "11";
            ht["ZhiGouID"] = "0";
            // The signature is the lowercased MD5 of the key followed by platform, user ID, money,
            // server ID and timestamp, concatenated with no separators. For example, a spend of 30
            // contributes the text "30". These are the exact values already stored in ht, so the
            // signed text matches what is sent.
            ht["strMD5"] = Server.Tools.MD5Helper.get_md5_string("SECRET_KEY_PLACEHOLDER"
                + ht["strPlatform"]
                + ht["strUserID"]
                + ht["strMoney"]
                + ht["nServerID"]
                + ht["lTime"]).ToLower();

            // The remaining keys are sent empty and are not part of the signature.
            ht["ProductId"] = "";
            ht["tmskchannel"] = "";
            ht["roleInfo"] = "";
            ht["deviceInfo"] = "";
            ht["firstId"] = "";
            ht["areaid"] = "";
            ht["areaName"] = "";
            ht["platOrderNo"] = "";
            ht["userip"] = "";
            ht["cSource"] = "";

            var reqJson = MUJson.jsonEncode(ht);
            Debug.Log("GallenexPayTransaction OnPlatOrderUrlResolved CurrencyPay start  request jsonstr="
                + reqJson + " ,| order url=" + ipv4);

            // The yield command keeps evaluating the predicate and calls OnOrderRequestRespond
            // once the download is done or mOrderRequestOp has been cleared. After Abort clears
            // it, the stage check in OnOrderRequestRespond stops the handler.
            mOrderRequestOp = DownloadOperation.CreatePostOperation(ipv4, reqJson);
            new AldaRix.GameFramework.SimpleYieldCommand(() =>
            {
                return (mOrderRequestOp == null || mOrderRequestOp.isDone);
            }, OnOrderRequestRespond);
        }

        public void OnOrderRequestRespond()
        {
            if (mGallenexStage != GallenexTransactionStage.RequestBuyInfo)
            {
                Debug.LogError("GallenexPayTransaction  OnOrderRequestRespond  BuyGameCurrency mStage is xd");
                return;
            }
            // Reached when the operation is null while the stage is still RequestBuyInfo. The
            // callback is dropped without a result, and the network notice is hidden.
            if (mOrderRequestOp == null)
            {
                Debug.LogError("GallenexPayTransaction OnOrderRequestRespond BuyGameCurrency platform request null", true);

                mGallenexStage = GallenexTransactionStage.GallenexPayFinish;

                if (mGallenexPayCallback != null)
                {
                    Debug.LogError("GallenexPayTransaction OnOrderRequestRespond BuyGameCurrency platform mOrderRequestOp null");
                    mGallenexPayCallback = null;
                }
                NetworkNoticeView.Hide();
                return;
            }

            // A transport error additionally shows a localized message box whose button only
            // closes the window.
            if (mOrderRequestOp.state == DownloadState.Error)
            {
                Debug.LogError("GallenexPayTransaction OnOrderRequestRespond BuyGameCurrency platform request error "
                    + (string.IsNullOrEmpty(mOrderRequestOp.error) ? "" : mOrderRequestOp.error), true);
                mGallenexStage = GallenexTransactionStage.GallenexPayFinish;

                if (mGallenexPayCallback != null)
                {
                    Debug.LogError("GallenexPayTransaction OnOrderRequestRespond BuyGameCurrency  platform DownloadState Error");
                    mGallenexPayCallback = null;
                }
                NetworkNoticeView.Hide();
                MessageBoxView.ShowMessageBox(Global.GetLang("ChongZhiNetError"),
                    Global.GetLang("STR_101244"), (msb) => {
                        msb.CloseWindow();
                    },-1);
                return;
            }

            // The bytes are captured before Release, so the operation is freed on every later
            // path, including the parse failures below.
            var returnBytes = mOrderRequestOp.bytes;
            mOrderRequestOp.Release();
            mOrderRequestOp = null;
            if (returnBytes == null)
            {
                Debug.LogError("GallenexPayTransaction OnOrderRequestRespond  BuyGameCurrency  platform request respond null data", true);
                mGallenexStage = GallenexTransactionStage.GallenexPayFinish;

                if (mGallenexPayCallback != null)
                {
                    Debug.LogError("GallenexPayTransaction OnOrderRequestRespond BuyGameCurrency platform returnBytes null");
                    mGallenexPayCallback = null;
                }
                NetworkNoticeView.Hide();
                return;
            }

            var returndata = System.Text.Encoding.UTF8.GetString(returnBytes);
            Debug.LogError("GallenexPayTransaction returnContent " + returndata);
            // LitJson can throw on malformed text rather than return null, so a throw is
            // treated the same as a null result.
            ServerGetOrderData responseData = null;
            try { responseData = LitJson.JsonMapper.ToObject<ServerGetOrderData>(returndata); }
            catch (System.Exception e) { Debug.LogError("GallenexPayTransaction platform request respond parse exception " + e.Message); }
            if (responseData == null)
            {
                Debug.LogError("GallenexPayTransaction OnOrderRequestRespond BuyGameCurrency platform request respond parse error", true);

                mGallenexStage = GallenexTransactionStage.GallenexPayFinish;

                if (mGallenexPayCallback != null)
                {
                    Debug.LogError("GallenexPayTransaction OnOrderRequestRespond BuyGameCurrency platform  responseData null");
                    mGallenexPayCallback = null;
                }

                NetworkNoticeView.Hide();
                return;
            }

            Debug.Log("GallenexPayTransaction OnOrderRequestRespond BuyGameCurrency platform request respond goodsTokenUrl="
                + responseData.strExchangeOrder);

            // An exchange order containing a hyphen ends the transaction here without opening the
            // SDK payment.
            if (responseData.strExchangeOrder.Contains("-"))
            {
                Debug.LogError("GallenexPayTransaction OnOrderRequestRespond BuyGameCurrency platform responseData strExchangeOrder Contains middle line");
                mGallenexStage = GallenexTransactionStage.GallenexPayFinish;

                NetworkNoticeView.Hide();
                return;
            }
            this.HandleBuyCurrencyOrder(responseData.strExchangeOrder);
        }


        /// <summary>
        /// Moves the stage back to GallenexPay so HandleGallenexPayResult will accept the SDK
        /// reply. paymoney is mSpendMoney times moneyRate, and productId keeps only the text before
        /// the first underscore: "gem_6" gives "gem", and an ID with no underscore is sent whole.
        /// The black background opened here is closed in HandleGallenexPayResult.
        /// </summary>
        public void HandleBuyCurrencyOrder(string orderTokenUrl = "")
        {
            this.mGallenexStage = GallenexTransactionStage.GallenexPay;

            BaseGallenexPayRequest req = new BaseGallenexPayRequest()
            {
                paymoney = (mSpendMoney * GallenexConstParams.moneyRate).ToString(),
                productId = this.mProductID.Split('_')[0],

                currencyType = "2",
                diamondNum = this.mZuanShi,
                propName = this.mPropName,
                userId = GameLoginManager.Contex.UserID,
                serverId = GameLoginManager.Contex.ServerID.ToString(),
                roleId = Global.Data.roleData.RoleID.ToString(),
                vip = Global.Data.roleData.VIPLevel.ToString(),
                lv = Global.Data.roleData.Level.ToString(),
                CallbackUrl = PlatformConfigs.GetPayCallbackUrl,
                orderId = orderTokenUrl,
            };

            Debug.LogError("HandleBuyCurrencyOrder " + req.productId);
            Debug.Log("GallenexPayTransaction HandleBuyCurrencyOrder Currency");
            Global.OpenChargeBlackBg();
            SDKInterface.Instance.GallenexCurrencyPay(req);
        }

        /// <summary>
        /// Clearing mOrderRequestOp lets the pending yield command finish, and the
        /// GallenexPayFinish stage makes each handler return at its guard. The operation is not
        /// released here.
        /// </summary>
        public void Abort()
        {
            this.mGallenexStage = GallenexTransactionStage.GallenexPayFinish;
            this.mGallenexPayCallback = null;
            this.mOrderRequestOp = null;
        }

        /// <summary>
        /// Only accepted while the stage is GallenexPay, as set by the constructor or
        /// HandleBuyCurrencyOrder. A nonzero payRetInfo is forwarded to the callback once; zero
        /// marks the transaction GallenexPayFinish.
        /// </summary>
        public void HandleGallenexPayResult(GallenexRet ret)
        {
            if (mGallenexStage != GallenexTransactionStage.GallenexPay)
            {
                Debug.LogError("GallenexPayTransaction HandleGallenexPayResult  BuyGameCurrency mStage is not even");
                return;
            }

            Global.CloseChargeBlackBg();
            if (ret.payRetInfo != 0)
            {
                Debug.LogError("GallenexPayTransaction HandleGallenexPayResult  BuyGameCurrency HandlePayResult error:" + ret.payRetInfo, true);

                if (this.mGallenexPayCallback != null)
                {
                    this.mGallenexPayCallback.Invoke(ret);
                }
                this.mGallenexPayCallback = null;

                return;
            }

            this.mGallenexStage = GallenexTransactionStage.GallenexPayFinish;
            Debug.Log("GallenexPayTransaction HandleGallenexPayResult  BuyGameCurrency start payRetInfo=" + ret.payRetInfo);
        }
    }
}
