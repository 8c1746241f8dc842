/*
 * Runs one direct goods purchase through the Midas payment SDK and reports a single SDKPayRet to
 * the caller. On iOS the first constructor goes straight to the SDK purchase; elsewhere it first
 * POSTs an order request to the platform server, polls until the download ends, and parses the
 * returned exchange order before buying on PC through the hotfix interface or on other platforms
 * through the SDK. The mStage field gates every entry point, so late or repeated events are
 * ignored once a stage has passed. Each exit clears mCallback after calling it, and most failure
 * exits release the purchase lock for the direct-buy id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using Server.Data;
using ZalbeRia;
using ZalbeRia.MSDK;

namespace AldaRix.SDKManagement
{
    public class MidasDirectBuyGoodsTransaction : IMidasPayTransaction
    {
        /// <summary>
        /// Each handler checks this before acting; both constructors overwrite the initial value
        /// before any handler can run.
        /// </summary>
        MidasTransactionStage mStage = MidasTransactionStage.RequestBuyInfo;

        string mProductID;
        string mPayID;
        string mGoodName;
        string mGoodInfo;
        int mGoodNum;
        int mSpendRMB;

        /// <summary>
        /// The wait condition treats null as done, so clearing this (as Abort does) lets a pending
        /// wait finish, after which the stage check makes the response handler return.
        /// </summary>
        DownloadOperation mOrderRequestOp = null;
        SDKPayRet mPayResult = null;
        /// <summary>
        /// Set to null after each invocation so the caller hears at most one result.
        /// </summary>
        Action<SDKPayRet> mCallback = null;

        public MidasTransactionType Type { get { return MidasTransactionType.BuyGoods; } }
        public bool IsPayStatus { get { return mStage == MidasTransactionStage.MidasPay; } }
        public bool Finished { get { return mStage == MidasTransactionStage.PayFinish; } }
        public Action<SDKPayRet> Callback { get { return mCallback; } }


        //开发者Server/Game交互充值 
        public MidasDirectBuyGoodsTransaction(int spendRMB,string productId,string buyId,string goodName,string goodinfo,int goodNum,Action<SDKPayRet> callback)
        {
            mProductID = productId;
            mPayID = buyId;
            mGoodName = goodName;
            mGoodInfo = goodinfo;
            mGoodNum = goodNum;
            mSpendRMB = spendRMB;
            mCallback = callback;

            mStage = MidasTransactionStage.ResolveUrl;
            // On iOS the SDK is called with an empty order token URL and the server request is
            // skipped. Otherwise the next method runs synchronously, and it only proceeds because
            // the stage was set to ResolveUrl on the line above.
            if (Application.platform == "iOS") HandleBuyGoodsOrder();
            else OnPlatOrderUrlResolved(PlatformConfigs.GetPayOrderUrl, null);

        }

        /// <summary>
        /// Completes with resultCode 0 whatever the current stage is, and leaves the purchase lock
        /// in place.
        /// </summary>
        public void PCPaySucc()
        {
            mStage = MidasTransactionStage.PayFinish;
            if (mCallback != null)
            {
                SDKPayRet ret = new SDKPayRet();
                ret.resultCode = 0;
                mCallback(ret);
                mCallback = null;
            }

            mOrderRequestOp = null;
        }

        /// <summary>
        /// Ends the transaction silently: the callback is dropped, not called, and no purchase lock
        /// is removed.
        /// </summary>
        public void Abort()
        {
            mStage = MidasTransactionStage.PayFinish;
            mCallback = null;
            mOrderRequestOp = null;
        }

        /// <summary>
        /// Only ipv4 is used, as a prefix with the script name appended directly, so it must
        /// already end with a path separator; ipv6 is ignored.
        /// </summary>
        public void OnPlatOrderUrlResolved(string ipv4, string ipv6)
        {
            if (mStage != MidasTransactionStage.ResolveUrl) return;

            mStage = MidasTransactionStage.RequestBuyInfo;

            string address = ipv4 + "getexchangeorder.php";
            Hashtable paras = new Hashtable();
            paras["ptId"] = PlatSDKMgr.MSDKPlatId();
            paras["strUserID"] = GameLoginManager.Contex.UserID;
            paras["nMoney"] = "";
            paras["nServerID"] = GameLoginManager.Contex.ServerID.ToString();
            paras["lTime"] = Global.GetTimeStamp().ToString();
            paras["roleName"] = Global.Data.RoleName;
            paras["roleId"] = Global.Data.roleData.RoleID.ToString();
            paras["strMD5"] = "";
            paras["ZhiGouID"] = mPayID;
            paras["ProductId"] = "";
            paras["strAppId"] = "11";
            paras["tmskchannel"] = "";
            paras["areaid"] = "";
            paras["areaName"] = "";
            paras["platOrderNo"] = "";
            paras["userip"] = "";
            paras["cSource"] = "";
            // The nested pay info is itself a JSON string, so it is encoded twice: once here and
            // again as part of the outer request body.
            paras["ZhigouInfo"] = GetMsdkPayInfo(mSpendRMB,mProductID, mPayID, mGoodName, mGoodInfo, mGoodNum);

            string responsePara = MUJson.jsonEncode(paras);
            mOrderRequestOp = DownloadOperation.CreatePostOperation(address, responsePara);

            // Polls the predicate and then calls OnOrderRequestRespond once the POST has finished
            // or been cleared.
            new SimpleYieldCommand(() => mOrderRequestOp == null || mOrderRequestOp.isDone, OnOrderRequestRespond);
        }

        /// <summary>
        /// Every failure branch sets PayFinish, releases the lock for mPayID and hides the network
        /// notice. A null request gives -2000, while a transport error, empty body or unparseable
        /// body gives -2100.
        /// </summary>
        public void OnOrderRequestRespond()
        {
            if (mStage != MidasTransactionStage.RequestBuyInfo) return;

            if (mOrderRequestOp == null)
            {
                Debug.LogError("MidasPayTransaction platform request null");
                mStage = MidasTransactionStage.PayFinish;
                if (mCallback != null)
                {
                    SDKPayRet ret = new SDKPayRet();
                    ret.resultCode = -2000;
                    ret.resultMsg = "PlatformRequestNull";
                    mCallback(ret);
                    mCallback = null;
                }

                RemovePayLock(mPayID);

                NetworkNoticeView.Hide();
            }
            else if (mOrderRequestOp.state == DownloadState.Error)
            {
                Debug.LogError("MidasPayTransaction platform request error " + (string.IsNullOrEmpty(mOrderRequestOp.error) ? "" : mOrderRequestOp.error));
                mStage = MidasTransactionStage.PayFinish;
                if (mCallback != null)
                {
                    SDKPayRet ret = new SDKPayRet();
                    ret.resultCode = -2100;
                    ret.resultMsg = "PlatformRequestFailed";
                    mCallback(ret);
                    mCallback = null;
                }

                RemovePayLock(mPayID);

                NetworkNoticeView.Hide();

                MessageBoxView.ShowMessageBox(Global.GetLang("ZhiGouNetError"), Global.GetLang("STR_101244"),
                    (msb) => { msb.CloseWindow(); }, -1, null);
            }
            else
            {
                // The bytes are read before Release because the operation is released and cleared
                // right after.
                byte[] bytes = mOrderRequestOp.bytes;
                mOrderRequestOp.Release();
                mOrderRequestOp = null;

                if (bytes == null)
                {
                    Debug.LogError("MidasPayTransaction platform request respond null data");
                    mStage = MidasTransactionStage.PayFinish;
                    if (mCallback != null)
                    {
                        SDKPayRet ret = new SDKPayRet();
                        ret.resultCode = -2100;
                        ret.resultMsg = "PlatformRequestFailed";
                        mCallback(ret);
                        mCallback = null;
                    }

                    RemovePayLock(mPayID);

                    NetworkNoticeView.Hide();
                }
                else
                {
                    string str = System.Text.Encoding.UTF8.GetString(bytes);
                    // LitJson can throw on malformed text rather than return null, so a throw is
                    // treated the same as a null result.
                    ServerGetOrderData responsePara = null;
                    try { responsePara = LitJson.JsonMapper.ToObject<ServerGetOrderData>(str); }
                    catch (Exception e) { Debug.LogError("MidasPayTransaction platform request respond parse exception " + e.Message); }
                    
                    if (responsePara == null)
                    {
                        Debug.LogError("MidasPayTransaction platform request respond parse error");
                        mStage = MidasTransactionStage.PayFinish;
                        if (mCallback != null)
                        {
                            SDKPayRet ret = new SDKPayRet();
                            ret.resultCode = -2100;
                            ret.resultMsg = "PlatformRequestFailed";
                            mCallback(ret);
                            mCallback = null;
                        }

                        RemovePayLock(mPayID);

                        NetworkNoticeView.Hide();
                    }
                    else if (responsePara.strExchangeOrder.Contains("-"))
                    {
                        mStage = MidasTransactionStage.PayFinish;
                        RemovePayLock(mPayID);
                        NetworkNoticeView.Hide();

                        MessageBoxView.ShowMessageBox(Global.GetLang("MidasLoginExpired"),
                            Global.GetLang("Cancel"),(s)=> 
                        {
                            s.CloseWindow();
                            if (mCallback != null) mCallback(new SDKPayRet()
                            {
                                resultCode = -1000,
                                resultMsg = "LoginExpired"
                            });
                            mCallback = null;
                        }, Global.GetLang("STR_101244"), (s) =>
                         {
                             s.CloseWindow();
                             mCallback = null;
                             JoystickModule.ReturnLogin(BackLoginEvent.GameToSDKLoginAndAutoLogin);
                         });
                    }
                    else
                    {
                        // PC pays through the hotfix interface using the exchange order itself,
                        // while other platforms pass it to the SDK as the order token URL.
                        if (ZalbeRia.Application.platformID == ZalbeRia.EPlatformID.PC)
                        {
                            mStage = MidasTransactionStage.MidasPay;
                            MidasPayServiceHotfixGameInterface.BuyGameGoods(mSpendRMB, responsePara.strExchangeOrder);
                        } else
                        {
                            HandleBuyGoodsOrder(responsePara.strExchangeOrder);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// orderTokenUrl为下单中获取的后台订单Token地址
        /// </summary>
        /// <param name="orderTokenUrl"></param>
        public void HandleBuyGoodsOrder(string orderTokenUrl = "")
        {

            // Set before the SDK call so a pay result or expiry arriving afterwards is accepted by
            // the stage checks.
            mStage = MidasTransactionStage.MidasPay;

            SDKLoginResult loginResult = SDKInterface.Instance.Result;
            GoodsPayRequest req = new GoodsPayRequest();
            req.offerId = MidasConstParams.offerID; //App在平台侧的唯一ID，应用基础信息中获取
            req.openId = loginResult.openID;    //授权时获取的openid
            req.openkey = loginResult.token;    //授权时获取的accesstoken
            req.sessionId = MidasConstParams.sessionId;
            req.sessionType = MidasConstParams.sessionType;
            // The zone is "<serverId>_<roleId>", and goodsZoneId below is built the same way.
            req.zoneId = GameLoginManager.Contex.ServerID + "_" + Global.Data.roleData.RoleID;
            req.pf = loginResult.pf;
            req.pfKey = loginResult.pfKey;
            req.productId = mProductID;    //商品Productid,创建道具时指定
            // If moneyRate were 10, spending 6 with goodNum 1 on product "p1" gives "p1*60*1".
            // channelExtras below uses the same price and count, but with mPayID in place of the
            // product id.
            req.payItem = mProductID + "*" + (mSpendRMB * MidasConstParams.moneyRate) + "*" + mGoodNum;//道具信息，商品名*商品价值* 购买数量
            req.saveValue = mGoodNum.ToString();
            req.channelExtras = "payItem=" + mPayID + "*" + (mSpendRMB * MidasConstParams.moneyRate) + "*" + mGoodNum;
            // HandlePayResult reads the direct-buy id back out of this string, so its
            // "type=...&zhigouid=..." shape must be kept.
            req.appExtends = "type=zhigou&zhigouid=" + mPayID;
            req.payChannel = MidasConstParams.paychannel;
            req.tokenType = MidasConstParams.tokenType;
            req.goodsTokenUrl = orderTokenUrl;    //后台订单Token地址
            req.goodsZoneId = GameLoginManager.Contex.ServerID + "_" + Global.Data.roleData.RoleID;    //账号区服ID
            Debug.Log("MidasPayTransaction : BuyGameGoods  " + req.channelExtras);

            // The black background is closed again in HandlePayExpired and HandlePayResult.
            Global.OpenChargeBlackBg();
            SDKInterface.Instance.BuyGameGoods(req);
        }

        public void HandlePayExpired()
        {
            // Only an in-progress SDK payment can expire; in any other stage this does nothing.
            if (mStage != MidasTransactionStage.MidasPay) return;

            Global.CloseChargeBlackBg();
            Debug.Log("MidasPayTransaction : HandlePayExpired");

            mStage = MidasTransactionStage.PayFinish;
            RemovePayLock(mPayID);

            NetworkNoticeView.Hide();

            MessageBoxView.ShowMessageBox(Global.GetLang("MidasLoginExpired"),
                  Global.GetLang("Cancel"), (s) =>
                  {
                      s.CloseWindow();
                      if (mCallback != null) mCallback(new SDKPayRet()
                      {
                          resultCode = -1000,
                          resultMsg = "LoginExpired"
                      });
                      mCallback = null;
                  }, Global.GetLang("STR_101244"), (s) =>
                  {
                      s.CloseWindow();
                      mCallback = null;
                      JoystickModule.ReturnLogin(BackLoginEvent.GameToSDKLoginAndAutoLogin);
                  });
        }

        public void HandlePayResult(SDKPayRet ret)
        {
            // Results for a transaction that is not in MidasPay are logged and dropped without
            // changing the stage.
            if (mStage != MidasTransactionStage.MidasPay)
            {
                Debug.LogError("MidasPayTransaction unhandled situation : receive pay result before pay info respond " + ret.appExtends);
                return;
            }

            Global.CloseChargeBlackBg();
            string appEx = ret.appExtends;
            // These early returns leave the stage at MidasPay, so a later matching result can
            // still finish the transaction.
            if (string.IsNullOrEmpty(appEx))
            {
                Debug.LogError("MidasPayTransaction unhandled situation : appEx is null");
                NetworkNoticeView.Hide();
                return;
            }
            else if (!appEx.Contains("zhigou"))
            {
                Debug.LogError("MidasPayTransaction unhandled situation : buy goods transaction received charge money result " + appEx);
                NetworkNoticeView.Hide();
                return;
            }

            Debug.Log("MidasPayTransaction : HandlePayResult " + appEx);
            // Expects "type=zhigou&zhigouid=1234" and takes "1234": the second '&'-separated part,
            // then the text after its first '='. A string without those separators raises an index
            // exception here.
            string zhigouId = appEx.Split(new char[] { '&' })[1].Split(new char[] { '=' })[1];

            // A failed payment passes the SDK result through unchanged and releases the lock for
            // the id parsed from the result, not for mPayID.
            if (ret.resultCode != 0)
            {
                Debug.LogError("MidasPayTransaction HandlePayResult error:" + ret.resultCode);
                mStage = MidasTransactionStage.PayFinish;
                if (mCallback != null) mCallback(ret);
                mCallback = null;
                RemovePayLock(zhigouId);

                NetworkNoticeView.Hide();
            }
            else
            {
                // Success keeps the result in mPayResult but does not release the purchase lock.
                mStage = MidasTransactionStage.PayFinish;
                mPayResult = ret;
                if (mCallback != null) mCallback(mPayResult);
                mCallback = null;

                NetworkNoticeView.Hide();
            }
        }

        public void HandlePromotionInfo(string info)
        {
            Debug.LogError("MidasPayTransaction direct buy good transaction doesn't handle promotion info callback " + info);
        }


        /// <summary>
        /// The first keys use Add, which throws on a duplicate key; the later ones use the indexer,
        /// which overwrites. With money 6, moneyRate 10, id "88" and num 1, payitem is the
        /// percent-encoded form of "88*60*1".
        /// </summary>
        public string GetMsdkPayInfo(int money, string productId, string zhigouId, string goodName, string goodinfo, int num = 1)
        {
            Dictionary<string, string> msdkPayInfo = new Dictionary<string, string>();
            msdkPayInfo.Add("serverId", MidasPayServiceHotfixGameInterface.Get_Hotfix_ZoneID());
            msdkPayInfo.Add("platuid", GameLoginManager.Contex.PlatformUID);
            msdkPayInfo.Add("orderId", "");

            msdkPayInfo.Add("paymoney", (money * MidasConstParams.moneyRate).ToString()); //充值金额
            msdkPayInfo.Add("goodId", productId); //商品ID
            msdkPayInfo.Add("offerId", MidasPayServiceHotfixGameInterface.Get_Hotfix_offerID());
            msdkPayInfo.Add("appid", SDKInterface.Instance.GetAppID());
            msdkPayInfo.Add("pf", MidasPayServiceHotfixGameInterface.Get_Hotfix_PF(GameLoginManager.Contex.SDKPf));
            msdkPayInfo.Add("openKey", GameLoginManager.Contex.SDKToken);
            msdkPayInfo.Add("sessionId", MidasConstParams.sessionId);
            msdkPayInfo.Add("sessionType", MidasConstParams.sessionType);
            msdkPayInfo.Add("pfKey", GameLoginManager.Contex.SDKPfKey);
            msdkPayInfo.Add("ptid", PlatSDKMgr.MSDKPlatId());
            msdkPayInfo.Add("channel", SDKInterface.Instance.Result.channelID.ToString());
            msdkPayInfo["payitem"] = UrlEncode(zhigouId + "*" + money * MidasConstParams.moneyRate + "*" + num);
            msdkPayInfo["goodsmeta"] = UrlEncode(goodName + "*" + goodinfo);
            msdkPayInfo["appmode"] = "1";
            msdkPayInfo["roleId"] = Global.Data.roleData.RoleID.ToString();
            msdkPayInfo["itemId"] = zhigouId;
            msdkPayInfo["goodsurl"] = UnifiedConfig.SpecialPara.GetStringData("ZhiGouImage");

            string paras = MUJson.jsonEncode(msdkPayInfo);
            return paras;
        }

        /// <summary>
        /// This path never sets mPayID, so appExtends ends with an empty id. On a failed payment,
        /// RemovePayLock then parses 0 and does nothing.
        /// </summary>
        public MidasDirectBuyGoodsTransaction(string offerId,string pf,string productId, string payItem, string orderTokenUrl, Action<SDKPayRet> callback)
        {
            mCallback = callback;
            HandleBuyPandoraGoodsOrder(offerId,pf,productId, payItem, orderTokenUrl);

        }
        public void HandleBuyPandoraGoodsOrder(string offerId, string pf, string productId, string payItem, string orderTokenUrl)
        {

            mStage = MidasTransactionStage.MidasPay;

            SDKLoginResult loginResult = SDKInterface.Instance.Result;

            GoodsPayRequest req = new GoodsPayRequest();
            req.offerId = offerId; //App在平台侧的唯一ID
            req.openId = loginResult.openID;    //授权时获取的openid
            req.openkey = loginResult.token;    //授权时获取的accesstoken
            req.sessionId = MidasConstParams.sessionId;
            req.sessionType = MidasConstParams.sessionType;
            // On iOS the caller's pf and a fixed zone "1" are used; on other platforms the login
            // pf and "<serverId>_<roleId>" are used.
            if (Application.platform == "iOS")
            {
                req.pf = pf;
                req.zoneId = "1";
            }
            else {
                req.pf = loginResult.pf;
                req.zoneId = GameLoginManager.Contex.ServerID + "_" + Global.Data.roleData.RoleID;
            }
            req.pfKey = loginResult.pfKey;
            req.productId = productId;    //商品Productid,创建道具时指定
            req.payItem = "";
            req.saveValue = "";
            // payItem and saveValue stay empty, and the caller's payItem string is passed through
            // only inside channelExtras.
            req.channelExtras = "payItem=" + payItem;
            req.appExtends = "type=zhigou&zhigouid=" + mPayID;
            req.payChannel = MidasConstParams.paychannel;
            req.tokenType = MidasConstParams.tokenType;
            req.goodsTokenUrl = orderTokenUrl;    //后台订单Token地址
            req.goodsZoneId = GameLoginManager.Contex.ServerID + "_" + Global.Data.roleData.RoleID;    //账号区服ID
            Debug.Log("MidasPayTransaction : BuyPandoraGoods  " + req.channelExtras);

            Global.OpenChargeBlackBg();
            SDKInterface.Instance.BuyGameGoods(req);
        }



        /// <summary>
        /// Every byte is escaped, plain ASCII included, so "A*" becomes "%41%2A". The bytes come
        /// from Encoding.Default, which depends on the runtime.
        /// </summary>
        private string UrlEncode(string str)
        {
            byte[] bytes = System.Text.Encoding.Default.GetBytes(str);
            string returnStr = "";
            for (int i = 0; i < bytes.Length; i++)
            {
                returnStr += "%";
                returnStr += bytes[i].ToString("X2");
            }
            return returnStr;
        }

        private long GetLongZhiGouId(string zhiGouIdStr)
        {
            long zhiGouId;
            // TryParse leaves 0 on failure, so null, empty or non-numeric ids all come back as 0.
            long.TryParse(zhiGouIdStr, out zhiGouId);
            return zhiGouId;
        }

        private void RemovePayLock(string zhiGouIdStr)
        {
            long zhiGouId = GetLongZhiGouId(zhiGouIdStr);
            // Ids that are zero or negative, which includes unparseable ones, leave every lock
            // untouched; month-card ids are skipped as well.
            if (zhiGouId <= 0) return;

            if (!YunYingActivityHotfixGameInterface.CheckIsMonthCard(zhiGouId))
            {
                ZhiGouHotfixGameInterface.RemovePayLock(zhiGouId);
            }
        }
    }
}
