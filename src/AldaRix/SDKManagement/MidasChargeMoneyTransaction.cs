/*
 * Drives one in-game currency purchase through the SDK payment flow in two round trips. The
 * constructor sends the pay request at once and sets mStage to MidasPay. On success,
 * HandlePayResult reads the spent amount back out of appExtends, reports it to the game and asks
 * the SDK for promotion info. HandlePromotionInfo then finishes by passing the saved pay result to
 * the callback. mStage gates the handlers so out-of-stage calls are ignored or logged, and
 * mCallback is cleared whenever it is invoked or abandoned, so it fires at most once.
 */
using System;
using ZalbeRia;
using ZalbeRia.MSDK;
using AldaRix.GameFramework;
using AldaRix.GameLogic;


namespace AldaRix.SDKManagement
{
    public class MidasChargeMoneyTransaction : IMidasPayTransaction
    {
        System.Action<SDKPayRet> mCallback;
        string mProductID;
        int mSpendMoney;

        SDKPayRet mPayResult = null;
        /// <summary>
        /// Starts at ResolveUrl, but the constructor moves it straight to MidasPay. PayFinish is
        /// terminal, since no method changes the stage once it is reached.
        /// </summary>
        MidasTransactionStage mStage = MidasTransactionStage.ResolveUrl;

        public MidasTransactionType Type
        {
            get { return MidasTransactionType.ChargeMoney; }
        }

        public bool IsPayStatus
        {
            get { return mStage == MidasTransactionStage.MidasPay; }
        }
        
        public bool Finished
        {
            get { return mStage == MidasTransactionStage.PayFinish; }
        }

        public MidasChargeMoneyTransaction(int spendMoney, string productID, System.Action<SDKPayRet> callback)
        {
            mCallback = callback;
            mSpendMoney = spendMoney;
            mProductID = productID;

            mStage = MidasTransactionStage.MidasPay;
            SDKLoginResult res = SDKInterface.Instance.Result;
            // zoneId and goodsZoneId join server ID and role ID with an underscore, e.g. server 12
            // and role 345 give "12_345". payItem, saveValue and channelExtras all carry
            // spendMoney times moneyRate, so 6 with a rate of 10 gives "60". appExtends carries
            // the unscaled spendMoney, which HandlePayResult later parses back.
            var request = new BasePayRequest()
            {
                // 申请的应用米大师分配的offerId
                offerId = MidasConstParams.offerID,
                // 玩家的openId
                openId = res.openID,
                // 玩家的openKey(qq)
                openkey = res.token,
                //session类型，可选值：
                //wc_actoken; standard value = media access token
                //ACCESS_TOKEN: general login token
                //READONLY_QQ: 如果是QQ登录并且只需读取基本游戏存档上的信息，用本票据即可
                //READONLY_WX: 如果是微信登录并且只需读取基本游戏存档上的信息，用本票据即可
                //READONLY_YYB: 如果是应用宝OpenID登录并且只需读取基本游戏存档上的信息，用本票据即可
                //READONLY_GUEST: 如果游客登录并且只需读取基本游戏存档上的信息，用本票据即可
                // 如果是rolling支付类型，则token值不会过期
                // sessionType取值优先级为： 读取基本游戏存档券>应用票据>平台票据
                sessionType = MidasConstParams.sessionType,
                // openId所对应的角色所在的区服ID。米大师侧需要用这个streamingurl进行相关的反作弊处理，该区号会用于根据offerid 获取到接入方运营后台的相应的通知发货URL。
                zoneId = GameLoginManager.Contex.ServerID+"_"+Global.Data.roleData.RoleID,
                // 用于支付串的拼接，也可以填入授权串token,或门票ticket的值。
                // 传入的sessionId为空的话，支付sdk会获取玩家当前登录态，并将以下三个参数拼接用于支付串的sessionId
                // “hy_gameid”: 手游传"wc_actoken"，页游传”openid”
                // “openid”: netmode单机传22，联网传拉起授权时得到的openid
                // “access_token”: 获取到有效的openid后填入此字段，openid对应的授权票据（页游应用票据，手游tmg_access_token/wc_access_token）
                sessionId = MidasConstParams.sessionId,
                // 渠道标识。
                // “wechat”: 手游微信支付
                pf = res.pf,
                // 与pf搭配使用，midas后台生成，sdk直接透传midas, midas用于保存用户风险等级。
                //手游微信：“openId”
                //手游手Q：手游微信：“uin”
                //页游wechat(包括微信登录&&绑定QQ登录) : “uin”
                //页游qq(包括QQ登录&&绑定微信登录)：“uin”
                //手Q登录:openid
                //游客登录：(guid）md5
                pfKey = res.pfKey,
                // 米大师平台上为游戏的每一个道具生成的道具ID
                productId = productID,
                // 用户本次的购买数量。 限定此支付渠道的支付额度(totalFee=payItem* 数量; 1<=x<=9999999)，超出会报错
                payItem = (spendMoney * MidasConstParams.moneyRate).ToString(),
                // 用户本次购买的道具数量
                saveValue = (spendMoney * MidasConstParams.moneyRate).ToString(),
                //渠道调用扩展字段
                // 金币充值(手游类型)1)微信支付的计费方式，"payItem={道具ID}"；2)手游手Q支付的计费方式，"payItem={道具ID，道具个数，道具单价}"； 3)手Q钱包支付的计费方式，"payItem={道具ID，道具价格，是否返回优惠内容（填写“1”代表返回）}"
                // 道具充值 (手游类型)1)微信支付的计费方式，"saveValue={道具个数(购买数量)}"；2)手游手Q支付的计费方式，"payItem={道具ID，道具个数，道具单价}"； 3)手Q钱包支付的计费方式，"saveValue={道具个数(购买数量)}"
                channelExtras = string.Format("payItem={0}", (spendMoney * MidasConstParams.moneyRate)),
                //应用扩展字段
                //json格式 (游戏类型)游戏提供的扩展信息
                appExtends = string.Format("type=gamecoin&money={0}", spendMoney),
                // “wechat” :微信
                payChannel = MidasConstParams.paychannel,
                //透传字段
                extras = MidasConstParams.extras,
                acctType = MidasConstParams.acctType,
                goodsZoneId = GameLoginManager.Contex.ServerID+"_"+Global.Data.roleData.RoleID
            };
            // The charge overlay is shown before the SDK call; HandlePayResult and
            // HandlePayExpired close it when the result or the expiry arrives.
            Global.OpenChargeBlackBg();
            SDKInterface.Instance.BuyGameCurrency(request);
        }

        public void PCPaySucc()
        {
        }

        public void Abort()
        {
            // Setting PayFinish makes every later handler return or only log, and dropping the
            // callback means the caller is not notified.
            mStage = MidasTransactionStage.PayFinish;
            mCallback = null;
        }

        /// <summary>
        /// 登录过期后支付强行终止回调
        /// </summary>
        public void HandlePayExpired()
        {
            // Only a transaction still waiting for its pay result reacts; once a result or Abort
            // has moved the stage on, expiry is ignored.
            if (mStage != MidasTransactionStage.MidasPay)
                return;
            
            Global.CloseChargeBlackBg();

            Debug.Log("MidasPayTransaction : HandlePayExpired", true, false);
            // The stage is finished before the dialog opens, so a pay result arriving while it is
            // shown is ignored.
            mStage = MidasTransactionStage.PayFinish;
            NetworkNoticeView.Hide();
            // The first button reports a synthetic failure to the caller, with resultCode -1000
            // and message LoginExpired. The second button drops the callback without notifying
            // anyone and returns to SDK login with auto-login. Both clear mCallback.
            MessageBoxView.ShowMessageBox(Global.GetLang("MidasLoginExpired"), Global.GetLang("Cancel"),
                (s)=>
                {
                    s.CloseWindow();
                    if( mCallback != null )
                        mCallback(new SDKPayRet()
                        { resultCode = -1000, resultMsg = "LoginExpired" });
                    mCallback = null;
                },
                Global.GetLang("STR_101244"), 
                (s)=>
                {
                    s.CloseWindow();
                    mCallback = null;
                    JoystickModule.ReturnLogin(BackLoginEvent.GameToSDKLoginAndAutoLogin, false);
                }, true, -1, null,MessageBoxType.NetWork);
        }

        public void HandlePayResult(SDKPayRet ret)
        {
            if (mStage != MidasTransactionStage.MidasPay)
                return;
            
            Global.CloseChargeBlackBg();

            // Any non-zero resultCode is a failure: the transaction ends and the SDK result goes
            // to the caller unchanged.
            if (ret.resultCode != 0)
            {
                Debug.LogError("MidasPayTransaction HandlePayResult error:" + ret.resultCode, true, false);
                mStage = MidasTransactionStage.PayFinish;
                if (mCallback != null)
                    mCallback(ret);
                mCallback = null;
            }
            else
            {
                string info = ret.appExtends;
                // An empty appExtends is only logged; the stage stays MidasPay, so a later result
                // or expiry is still handled.
                if (string.IsNullOrEmpty(info))
                {
                    Debug.LogError("MidasPayTransaction unhandled situation : appEx is null", true, false);
                }
                else if (info.Contains("gamecoin"))
                {
                    mStage = MidasTransactionStage.MidasPromotion;
                    mPayResult = ret;
                    // Parses the value the constructor wrote: "type=gamecoin&money=6" splits on
                    // '&' to "money=6", then on '=' to "6", giving 6. The pay result itself is
                    // held in mPayResult and delivered only after promotion info arrives.
                    int payMoney = Global.SafeConvertToInt32(info.Split('&')[1].Split('=')[1]);
                    Debug.Log($"MidasPayTransaction : HandlePayResult {info}  payMoney:{payMoney}", true, false);

                    GameInstance.Game.SendTencentChargeInfo(payMoney, "");

                    SDKLoginResult res = SDKInterface.Instance.Result;
                    // This second request reuses the login identity, zone and channel fields but
                    // carries no product, amount or extension fields.
                    var request = new BasePayRequest()
                    {
                        // 申请的应用米大师分配的offerId
                        offerId = MidasConstParams.offerID,
                        // 玩家的openId
                        openId = res.openID,
                        // 玩家的openKey(qq)
                        openkey = res.token,
                        //session类型，可选值：
                        //wc_actoken; standard value = media access token
                        //ACCESS_TOKEN: general login token
                        //READONLY_QQ: 如果是QQ登录并且只需读取基本游戏存档上的信息，用本票据即可
                        //READONLY_WX: 如果是微信登录并且只需读取基本游戏存档上的信息，用本票据即可
                        //READONLY_YYB: 如果是应用宝OpenID登录并且只需读取基本游戏存档上的信息，用本票据即可
                        //READONLY_GUEST: 如果游客登录并且只需读取基本游戏存档上的信息，用本票据即可
                        // 如果是rolling支付类型，则token值不会过期
                        // sessionType取值优先级为： 读取基本游戏存档券>应用票据>平台票据
                        sessionType = MidasConstParams.sessionType,
                        // openId所对应的角色所在的区服ID。米大师侧需要用这个streamingurl进行相关的反作弊处理，该区号会用于根据offerid 获取到接入方运营后台的相应的通知发货URL。
                        zoneId = GameLoginManager.Contex.ServerID + "_" + Global.Data.roleData.RoleID,
                        // 用于支付串的拼接，也可以填入授权串token,或门票ticket的值。
                        // 传入的sessionId为空的话，支付sdk会获取玩家当前登录态，并将以下三个参数拼接用于支付串的sessionId
                        // “hy_gameid”: 手游传"wc_actoken"，页游传”openid”
                        // “openid”: netmode单机传22，联网传拉起授权时得到的openid
                        // “access_token”: 获取到有效的openid后填入此字段，openid对应的授权票据（页游应用票据，手游tmg_access_token/wc_access_token）
                        sessionId = MidasConstParams.sessionId,
                        // 渠道标识。
                        // “wechat”: 手游微信支付
                        pf = res.pf,
                        // 与pf搭配使用，midas后台生成，sdk直接透传midas, midas用于保存用户风险等级。
                        //手游微信：“openId”
                        //手游手Q：手游微信：“uin”
                        //页游wechat(包括微信登录&&绑定QQ登录) : “uin”
                        //页游qq(包括QQ登录&&绑定微信登录)：“uin”
                        //手Q登录:openid
                        //游客登录：(guid）md5
                        pfKey = res.pfKey,
                        // “wechat” :微信
                        payChannel = MidasConstParams.paychannel
                    };
                    Debug.Log("MidasPayTransaction GetPromotionInfo", true, false);
                    SDKInterface.Instance.GetPromotionInfo(request);
                }
                else
                {
                    // A success whose appExtends lacks gamecoin is logged and leaves the stage at
                    // MidasPay.
                    Debug.LogError("MidasPayTransaction unhandled situation : charge money transaction received direct buy goods result "+info, true, false);
                }
            }
        }

        public void HandlePromotionInfo(string info)
        {
            // Valid only after a successful gamecoin pay result. The caller receives the saved pay
            // result, and the promotion info string is used only in the error log.
            if (mStage == MidasTransactionStage.MidasPromotion)
            {
                mStage = MidasTransactionStage.PayFinish;
                if (mCallback != null)
                {
                    mCallback(mPayResult);
                }
                mCallback = null;
            }
            else
            {
                Debug.LogError("MidasPayTransaction unhandled situation : receive promotion info before pay result "+info, true, false);
            }
        }

    }
}
