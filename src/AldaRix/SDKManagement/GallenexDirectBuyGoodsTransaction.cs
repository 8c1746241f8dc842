/*
 * Runs one direct purchase of a configured goods item through the platform order server and the
 * SDK. The constructor sets the stage to ResolveUrl and immediately posts a signed order request
 * that also carries a JSON ZhigouInfo block. A polled yield command hands the reply to
 * OnOrderRequestRespond, which passes the exchange order to HandleBuyGoodsOrder to open the SDK
 * payment; HandleGallenexPayResult then receives the SDK outcome. mStage guards every step, so
 * calls made at the wrong stage are logged and ignored. Failure paths call RemovePayLock for
 * mPayID and hide the network notice.
 */
using ZalbeRia;
using ZalbeRia.MSDK;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using Server.Tools;
using LitJson;
using Server.Data;
using System.Collections.Generic;
using System.Text;

namespace AldaRix.SDKManagement
{
    public class GallenexDirectBuyGoodsTransaction : IGallenexPayTransaction
    {
        /// <summary>
        /// The constructor overwrites this with ResolveUrl before the first call.
        /// </summary>
        private GallenexTransactionStage mStage = GallenexTransactionStage.RequestBuyInfo;

        private string mProductID;
        /// <summary>
        /// zhigou表Id
        /// </summary>
        private string mPayID;
        /// <summary>
        /// 药品名称
        /// </summary>
        private string mGoodName;
        /// <summary>
        /// 药品描述
        /// </summary>
        private string mGoodInfo;
        /// <summary>
        /// Quantity: sent to the SDK as diamondNum and appended as the last '*' field of payitem.
        /// </summary>
        private int mGoodNum;

        private int mSpendMoney;

        /// <summary>
        /// 等待pay的结果
        /// </summary>
        private GallenexRet mPayResult = null;

        public GallenexTransactionType Type { get { return GallenexTransactionType.BuyGoods; } }

        public bool IsGallenexPayStatus { get { return mStage == GallenexTransactionStage.GallenexPay; } }

        public bool GallenexPayFinished { get { return this.mStage == GallenexTransactionStage.GallenexPayFinish; } }

        /// <summary>
        /// Pending POST: released and nulled once its bytes are read, and nulled by Abort so that
        /// the polling predicate finishes.
        /// </summary>
        private DownloadOperation mOrderRequestOp = null;

        private System.Action<GallenexRet> mCallback = null;

        /// <summary>
        /// All arguments are stored before OnPlatOrderUrlResolved runs, because that call
        /// immediately builds the request from them. The ipv6 argument is passed as null and is
        /// never read.
        /// </summary>
        public GallenexDirectBuyGoodsTransaction(int spendMoney, string productId, string zhigouId, string goodName, string goodinfo, int goodNum, System.Action<GallenexRet> callback)
        {
            mProductID = productId;
            mPayID = zhigouId;
            mGoodName = goodName;
            mGoodInfo = goodinfo;
            mGoodNum = goodNum;
            mSpendMoney = spendMoney;
            this.mCallback = callback;
            this.mStage = GallenexTransactionStage.ResolveUrl;
            this.OnPlatOrderUrlResolved(PlatformConfigs.GetPayOrderUrl, null);
        }

        /// <summary>
        /// After this, the pending poll ends because mOrderRequestOp is null, and every handler
        /// returns at its stage guard. The operation is not released here.
        /// </summary>
        public void Abort()
        {
            this.mStage = GallenexTransactionStage.GallenexPayFinish;
            this.mCallback = null;
            this.mOrderRequestOp = null;
        }

        /// <summary>
        /// 远端服务器地址获得 开始获取购买信息
        /// </summary>
        public void OnPlatOrderUrlResolved(string ipv4, string ipv6)
        {
            // Only the first call after construction proceeds. It moves the stage to
            // RequestBuyInfo, so any repeat call is rejected here.
            if (mStage != GallenexTransactionStage.ResolveUrl)
            {
                Debug.LogError("GallenexPayTransaction  OnPlatOrderUrlResolved BuyGoods  is NOT");
                return;
            }

            Debug.LogError("GallenexPayTransaction OnPlatOrderUrlResolved BuyGoods mPayID=" + mPayID + ",|mSpendRMB=" + mSpendMoney);
            this.mStage = GallenexTransactionStage.RequestBuyInfo;

            var ht = new System.Collections.Hashtable();
            ht["strUserID"] = GameLoginManager.Contex.UserID;
            ht["strMoney"] = mSpendMoney;
            ht["nServerID"] = GameLoginManager.Contex.ServerID.ToString();
            ht["lTime"] = Global.GetTimeStamp().ToString();
            ht["roleName"] = Global.Data.RoleName;
            ht["roleId"] = Global.Data.roleData.RoleID.ToString();
            // Here ZhiGouID carries the item's table ID, whereas the currency purchase sends "0".
            ht["ZhiGouID"] = mPayID;
            ht["strAppId"] = "11";
            ht["strPlatform"] = "GallenexHaiWai";
            // The signature covers the key, platform, user ID, money, server ID and timestamp
            // only. ZhiGouID and ZhigouInfo are sent but not signed.
            ht["strMD5"] = Server.Tools.MD5Helper.get_md5_string("SECRET_KEY_PLACEHOLDER"
                + ht["strPlatform"]
                + ht["strUserID"]
                + ht["strMoney"]
                + ht["nServerID"]
                + ht["lTime"]).ToLower();

            ht["ProductId"] = "";
            ht["tmskchannel"] = "";
            ht["areaid"] = "";
            ht["areaName"] = "";
            ht["platOrderNo"] = "";
            ht["userip"] = "";
            ht["cSource"] = "";
            // The goods details are JSON-encoded separately and sent as a single string value
            // inside the outer JSON.
            ht["ZhigouInfo"] = GetGallenexPayInfo(mSpendMoney, mProductID, mPayID, mGoodName, mGoodInfo, mGoodNum);

            var reqJson = MUJson.jsonEncode(ht);

            Debug.Log("GallenexPayTransaction OnPlatOrderUrlResolved BuyGoods request "
                + reqJson + " | " + ipv4);

            // The yield command polls until the download is done or the operation is cleared, then
            // calls OnOrderRequestRespond, whose stage guard stops it after Abort.
            this.mOrderRequestOp = DownloadOperation.CreatePostOperation(ipv4, reqJson);
            new AldaRix.GameFramework.SimpleYieldCommand(() =>
            {
                return (mOrderRequestOp == null || mOrderRequestOp.isDone);
            }, this.OnOrderRequestRespond);
        }

        public void OnOrderRequestRespond()
        {
            if (mStage != GallenexTransactionStage.RequestBuyInfo)
            {
                Debug.LogError("GallenexPayTransaction OnOrderRequestRespondmStage BuyGoods is xd");
                return;
            }

            // Reached when the operation is null while the stage is still RequestBuyInfo.
            if (mOrderRequestOp == null)
            {
                Debug.LogError("GallenexPayTransaction OnOrderRequestRespond BuyGoods platform request null", true);

                mStage = GallenexTransactionStage.GallenexPayFinish;

                if (mCallback != null)
                {
                    Debug.LogError("GallenexPayTransaction OnOrderRequestRespond BuyGoods platform mOrderRequestOp null");
                    mCallback = null;
                }
                // RemovePayLock ignores IDs that are not positive numbers and leaves month-card
                // locks in place.
                RemovePayLock(mPayID);
                NetworkNoticeView.Hide();
                return;
            }

            if (mOrderRequestOp.state == DownloadState.Error)
            {
                Debug.LogError("GallenexPayTransaction OnOrderRequestRespond BuyGoods platform request error "
                    + (string.IsNullOrEmpty(mOrderRequestOp.error) ? "" : mOrderRequestOp.error), true);

                mStage = GallenexTransactionStage.GallenexPayFinish;

                if (mCallback != null)
                {
                    Debug.LogError("GallenexPayTransaction OnOrderRequestRespond BuyGoods platform DownloadState Error");
                    mCallback = null;
                }
                RemovePayLock(mPayID);
                NetworkNoticeView.Hide();
                MessageBoxView.ShowMessageBox(Global.GetLang("ZhiGouNetError"),
                    Global.GetLang("STR_101244"), (msb) => {
                        msb.CloseWindow();
                    },-1);
                return;
            }

            // The bytes are read before Release, and the field is nulled so later paths cannot
            // touch the freed operation.
            var returnBytes = mOrderRequestOp.bytes;
            mOrderRequestOp.Release();
            mOrderRequestOp = null;
            if (returnBytes == null)
            {
                Debug.LogError("GallenexPayTransaction OnOrderRequestRespond BuyGoods platform request respond null data", true);

                mStage = GallenexTransactionStage.GallenexPayFinish;

                if (mCallback != null)
                {
                    Debug.LogError("GallenexPayTransaction OnOrderRequestRespond BuyGoods platform returnBytes null");
                    mCallback = null;
                }
                RemovePayLock(mPayID);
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
                Debug.LogError("GallenexPayTransaction OnOrderRequestRespond BuyGoods platform request respond parse error", true);

                mStage = GallenexTransactionStage.GallenexPayFinish;

                if (mCallback != null)
                {
                    Debug.LogError("GallenexPayTransaction OnOrderRequestRespond BuyGoods platform  responseData null");
                    mCallback = null;
                }

                RemovePayLock(mPayID);
                NetworkNoticeView.Hide();
                return;
            }

            Debug.Log("GallenexPayTransaction OnOrderRequestRespond BuyGoods platform request respond goodsTokenUrl="
                + responseData.strExchangeOrder);

            // An exchange order containing a hyphen ends the transaction, releases the pay lock
            // and never reaches the SDK.
            if (responseData.strExchangeOrder.Contains("-"))
            {
                Debug.LogError("GallenexPayTransaction OnOrderRequestRespond BuyGoods platform responseData strExchangeOrder Contains middle line");
                mStage = GallenexTransactionStage.GallenexPayFinish;
                RemovePayLock(mPayID);
                NetworkNoticeView.Hide();
                return;
            }

            this.HandleBuyGoodsOrder(responseData.strExchangeOrder);
        }

        /// <summary>
        /// Moves the stage to GallenexPay so the SDK reply is accepted. diamondNum carries
        /// mGoodNum, and productId keeps the text before the first underscore, while
        /// GetGallenexPayInfo sent the part after it: for "abc_12", "abc" goes here and "12" went
        /// as goodId.
        /// </summary>
        public void HandleBuyGoodsOrder(string orderTokenUrl = "")
        {
            this.mStage = GallenexTransactionStage.GallenexPay;

            BaseGallenexPayRequest req = new BaseGallenexPayRequest()
            {
                paymoney = (mSpendMoney * GallenexConstParams.moneyRate).ToString(),
                roleId = Global.Data.roleData.RoleID.ToString(),
                diamondNum = mGoodNum.ToString(),
                CallbackUrl = PlatformConfigs.GetPayCallbackUrl,
                orderId = orderTokenUrl,
                vip = Global.Data.roleData.VIPLevel.ToString(),
                lv = Global.Data.roleData.Level.ToString(),
                productId = this.mProductID.Split('_')[0],
                currencyType = "2",
                propName = mGoodName,
                userId = GameLoginManager.Contex.UserID,
                serverId = GameLoginManager.Contex.ServerID.ToString(),
            };

            Debug.Log("GallenexPayTransaction HandleBuyGoodsOrder Goods");
            Global.OpenChargeBlackBg();
            SDKInterface.Instance.GallenexCurrencyPay(req);
        }

        public void HandleGallenexPayResult(GallenexRet ret)
        {
            if (mStage != GallenexTransactionStage.GallenexPay)
            {
                Debug.LogError("GallenexPayTransaction HandleGallenexPayResult BuyGoods unhandled situation : receive pay result before pay info respond ");
                return;
            }

            Global.CloseChargeBlackBg();

            // With no pay ID, the handler hides the notice and returns without invoking the
            // callback or leaving GallenexPay.
            if (string.IsNullOrEmpty(this.mPayID))
            {
                Debug.LogError("GallenexPayTransaction HandleGallenexPayResult  BuyGoods unhandled situation : appEx is null", true);
                NetworkNoticeView.Hide();
                return;
            }
            Debug.Log("GallenexPayTransaction HandleGallenexPayResult  BuyGoods mPayID=" + mPayID);

            // A nonzero payRetInfo finishes the stage, passes ret to the callback once and removes
            // the pay lock. Zero stores the result and passes it to the callback, without removing
            // the lock.
            if (ret.payRetInfo != 0)
            {
                Debug.LogError("GallenexPayTransaction HandlePayResult BuyGoods error:" + ret.payRetInfo, true);

                mStage = GallenexTransactionStage.GallenexPayFinish;

                if (this.mCallback != null)
                {
                    this.mCallback.Invoke(ret);
                }
                this.mCallback = null;

                RemovePayLock(mPayID);
                NetworkNoticeView.Hide();
                return;
            }

            mStage = GallenexTransactionStage.GallenexPayFinish;
            mPayResult = ret;
            if (mCallback != null)
                mCallback(mPayResult);
            mCallback = null;

            NetworkNoticeView.Hide();
            Debug.Log("GallenexPayTransaction HandleGallenexPayResult  BuyGoods End payRetInfo=" + ret.payRetInfo);
        }

        /// <summary>
        /// Builds the ZhigouInfo JSON. serverId joins server and role with an underscore, so server
        /// 5 and role 900 give "5_900". goodId is the part of productId after the first underscore,
        /// so productId must contain one or Split('_')[1] throws. num defaults to 1, but the only
        /// caller passes mGoodNum.
        /// </summary>
        private string GetGallenexPayInfo(int money, string productId, string zhigouId, string goodName, string goodinfo, int num = 1)
        {
            var ht = new System.Collections.Generic.Dictionary<string, string>();
            ht.Add("serverId",
                    GameLoginManager.Contex.ServerID + "_" + Global.Data.roleData.RoleID);
            ht.Add("platuid",
                GameLoginManager.Contex.PlatformUID); //平台的user_id
            ht.Add("orderId", "");
            ht.Add("paymoney", (money * GallenexConstParams.moneyRate).ToString());
            ht.Add("goodId", productId.Split('_')[1]);
            ht.Add("ptid", PlatSDKMgr.MSDKPlatId());
            // Multiplication binds before string concatenation, so the middle field is the scaled
            // amount. With a rate of 100, ID "7", money 6 and num 2 give "7*600*2" before
            // encoding.
            ht["payitem"] = UrlEncode(zhigouId + "*" + money * GallenexConstParams.moneyRate + "*" + num);
            ht["goodsmeta"] = UrlEncode(goodName + "*" + goodinfo);
            ht["appmode"] = "1"; // 0是沙箱测试环境；1是线上环境；2是忽略大厅的沙箱测试环境
            ht["roleId"] = Global.Data.roleData.RoleID.ToString();
            ht["itemId"] = zhigouId;

            var reqJson = MUJson.jsonEncode(ht);
            return reqJson;
        }

        /// <summary>
        /// Percent-encodes every byte, including letters and digits, as two uppercase hex digits,
        /// so "A*1" becomes "%41%2A%31". The byte values depend on Encoding.Default.
        /// </summary>
        private string UrlEncode(string str)
        {
            byte[] bytes = Encoding.Default.GetBytes(str);

            string output = "";
            for (int i = 0; i < bytes.Length; i++)
            {
                output += "%";
                output += bytes[i].ToString("X2");
            }
            return output;
        }


        /// <summary>
        /// Returns 0 when the text is null, empty or not a valid long, because TryParse leaves
        /// tmpOut at 0 on failure.
        /// </summary>
        private long GetLongZhiGouId(string zhiGouIdStr)
        {
            long tmpOut = 0L;
            long.TryParse(zhiGouIdStr, out tmpOut);
            return tmpOut;
        }

        /// <summary>
        /// IDs that are non-positive or unparsable are skipped, and month-card IDs keep their lock.
        /// Any other ID has its lock removed through ZhiGouHotfixGameInterface.
        /// </summary>
        private void RemovePayLock(string zhiGouIdStr)
        {
            long tmpLong = GetLongZhiGouId(zhiGouIdStr);
            if (tmpLong <= 0L)
            {
                return;
            }

            if (!YunYingActivityHotfixGameInterface.CheckIsMonthCard(tmpLong))
            {
                ZhiGouHotfixGameInterface.RemovePayLock(tmpLong);
            }
        }
    }
}
