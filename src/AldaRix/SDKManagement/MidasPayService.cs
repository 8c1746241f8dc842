using System.Collections;
using System.Collections.Generic;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using LitJson;
using Server;
using Server.Tools;
using System;
using ZalbeRia;
using static AldaRix.GameLogic.UnifiedConfig;
using ZalbeRia.MSDK;
using KeyValuePair = System.Collections.Generic.KeyValuePair<string, string>;

namespace AldaRix.SDKManagement
{
    public static class MidasInitParams
    {
        public static bool payOpen = true;
        public static string processName = "local"; //local  boss
        public static bool enableLog = false;
        public static string idc = "local"; //depend on channel
        public static string idcInfo = "";
        public static string env = "test";
    }


    public static class MidasConstParams
    {
        public static string sessionId
        {
            get
            {
                // QQ  用itopid  value=   openid 参数的值
                // wx   hy_gameid  value= skey 参数的值
                if (SDKInterface.Instance.Result.channelID == 1 || SDKInterface.Instance.Result.channelID == 2)
                {
                    return "itopid";
                }
                else
                {
                    return "hy_gameid";
                }

            }
        }

        public static string sessionType
        {
            get
            {
                // QQ  用 itop
                // wx    st_dummy
                if (SDKInterface.Instance.Result.channelID == 1 || SDKInterface.Instance.Result.channelID == 2)
                {
                    return "itop";
                }
                else
                {
                    return "st_dummy";
                }
            }
        }


        public static string offerID
        {
            get
            {
                if (SDKInterface.Instance.IsSupportCrossPlatLogin)
                {
                    string roundLoginPlat = PlayerPrefs.GetString("PlatformLoginChannel", "");
                    if (roundLoginPlat == "Android")
                    {
                        return "MIDAS_OFFER_ID_ANDROID";
                    }
                    else if (roundLoginPlat == "IOS")
                    {
                        return "MIDAS_OFFER_ID_IOS";
                    }
                    else
                    {
                        return "0";
                    }
                }
                else
                {
                    if (Application.platform == "Android")
                        return "MIDAS_OFFER_ID_ANDROID";
                    else if (Application.platform == "iOS")
                        return "MIDAS_OFFER_ID_IOS";
                    else
                        return "0";
                }
            }
        }


        public static int moneyRate = 10;

        public static string currencyType = "";

        public static string country = "";

        public static string paychannel = "";
        //登陆类渠道:网游：common 、 deaault acctType=默认(common) rolecard=角色卡账户pp：android=无此参数
        public static string acctType = "common";

        public static int tokenType = 1;

        public static string extras = "{\"uiconfig\":{\"unit\":\"\",\"isShowNum\":true,\"isShowListOtherNum\":true,\"isCanChange\":false,\"extras\":\"\",\"resData\":\"\",\"resId\":0,\"mallLogo\":0},\"drmConfig\":{\"discountType\":\"\",\"discountUrl\":\"\",\"discoutId\":\"\",\"drmInfo\":\"\"},\"others\":{\"mallType\":\"\",\"h5Url\":\"\"}}";
    }

    public class MidasPayService : IPayService
    {
        public Hashtable mpInfo = null;
        public Dictionary<string, Hashtable> mpDetail = new Dictionary<string, Hashtable>();
        public string actsetId = "";
        public bool isFirstCharge = false;

        public IMidasPayTransaction ActiveTransaction = null;

        static MidasPayService mInstance = null;
        public static MidasPayService Instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new MidasPayService();
                    SDKInterface.Instance.SetPayServiceInstance(mInstance);
                }

                return mInstance;
            }
        }

        #region IPayService implementation

        public void InitService(int serverID, long roleID)
        {
            SDKInterface.Instance.SetPayLogEnable(MidasInitParams.enableLog);

            // 初始化 paysdk
            // zoneid  只能使用数字或下划线
            SDKLoginResult loginResult = SDKInterface.Instance.Result;
            BasePayRequest request = new BasePayRequest
            {
                offerId = MidasConstParams.offerID,
                openId = loginResult.openID,
                openkey = loginResult.token,
                sessionId = MidasConstParams.sessionId,
                sessionType = MidasConstParams.sessionType,
                zoneId = serverID + "_" + roleID,
                pf = loginResult.pf,
                pfKey = loginResult.pfKey,
                goodsZoneId = serverID + "_" + roleID
            };


            SDKInterface.Instance.InitPayService(request, MidasInitParams.idc, MidasInitParams.idcInfo, MidasInitParams.env);
        }

        public bool SimulatorIOSPayLimit()
        {
            if(SDKInterface.Instance.IsSupportCrossPlatLogin)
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
        

        public void BuyGameCurrency(int spendRMB, string productId, Action<SDKPayRet> callback)
        {
            if(SimulatorIOSPayLimit())
            {
                return;
            }

            if (Time.milliseconds < mTimeBlock)
                return;
            MSDKHub.ReportEvent("ChongZhi", new List<KeyValuePair>
            {
                new KeyValuePair("productId", productId.ToString()),
                new KeyValuePair("time", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")),
            });
            mTimeBlock = Time.milliseconds + 1000;
            Debug.Log("BuyGameCurrency " + spendRMB + " | " + productId);
            if (Application.platformID == ZalbeRia.EPlatformID.PC)
            {
                MidasPayServiceHotfixGameInterface.BuyGameCurrency(spendRMB);
            }
            else
            {
                
                if (ActiveTransaction != null)
                    ActiveTransaction.Abort();
                ActiveTransaction = new MidasChargeMoneyTransaction(spendRMB, productId, callback);
            }
            MsdkDataReportModule.StartChargeReport(spendRMB.ToString());
        }

        public void BuyGameGoods(string productId, int spendRMB, string zhigouId, string goodName, string goodinfo, int num, Action<SDKPayRet> callback)
        {
            if (SimulatorIOSPayLimit())
            {
                return;
            }

            if (Time.milliseconds < mTimeBlock) return;
            NetworkNoticeView.Show(40000);
            mTimeBlock = Time.milliseconds + 1000;

            MSDKHub.ReportEvent("ZhiGou", new List<KeyValuePair>
            {
                new KeyValuePair("zhigouId", zhigouId.ToString()),
                new KeyValuePair("time", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")),
            });

            Debug.Log("BuyGameGoods " + spendRMB + " | " + productId + " | " + zhigouId + " | " +
                      goodName + " | " + goodinfo + 
                      " | " + num);
            if (ActiveTransaction != null)
                ActiveTransaction.Abort();
            ActiveTransaction = new MidasDirectBuyGoodsTransaction(spendRMB, productId, zhigouId,
                goodName, goodinfo, num, callback);

            MsdkDataReportModule.StartChargeReport(spendRMB.ToString());
        }

        public void BuyPandoraGoods(string offerId, string goodsTokenUrl, string pf, string productId, string payItem, Action<SDKPayRet> callback)
        {
            if (SimulatorIOSPayLimit())
            {
                return;
            }

            if (Application.platformID == ZalbeRia.EPlatformID.PC)
            {
                Super.HintMainText(Global.GetLang("HW_Text45"));
                NetworkNoticeView.Hide();
                return;
            }
            if (Time.milliseconds < mTimeBlock) return;
            
            NetworkNoticeView.Show(40000);
            mTimeBlock = Time.milliseconds + 1000;

            MSDKHub.ReportEvent("ZhiGou", new List<KeyValuePair>
            {
                new KeyValuePair("zhigouId", "0"),
                new KeyValuePair("time", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")),
            });
            if(ActiveTransaction != null)
                ActiveTransaction.Abort();
            ActiveTransaction = new MidasDirectBuyGoodsTransaction(offerId, pf, productId, payItem,
                goodsTokenUrl, callback);
        }

        public void GetPromotionInfo()
        {
            SDKLoginResult loginResult = SDKInterface.Instance.Result;
            BasePayRequest request = new BasePayRequest
            {
                offerId = MidasConstParams.offerID,
                openId = loginResult.openID,
                openkey = loginResult.token,
                sessionId = MidasConstParams.sessionId,
                sessionType = MidasConstParams.sessionType,
                zoneId = GameLoginManager.Contex.ServerID + "_" + Global.Data.roleData.RoleID,
                pf = loginResult.pf,
                pfKey = loginResult.pfKey,
                payChannel = MidasConstParams.paychannel
            };
            Debug.Log("MidasPayTransaction GetPromotionInfo");
            SDKInterface.Instance.GetPromotionInfo(request);
        }

        public bool CheckMoneyfirstCharge(int money)
        {
            if(Application.cachedIsEditor)
            {
                return false;
            }

            string countMoney = (money*MidasConstParams.moneyRate).ToString();

            if (mpDetail.ContainsKey(countMoney))
            {
                string sendTips = mpDetail[countMoney]["send_ext"].ToString();
                if (!sendTips.Equals(Global.GetLang("STR_111091")))
                {
                    Debug.Log("IsfirstCharge " + money + "=false");
                    return false;
                }
            }else return false;

            return true;
        }

        
        //ret=0&msg={"mp_info":{"month_save":"","prize_info":[],"buy_price":"6","array_extinfo":[],"actset_id":"693700","buy_num":"6","send_value":"10","price":"6","send_type":"0","ad_id":"","totalSave":"0","prize_type":"0","mp_id":"417","discount":"11","extinfo":"","start_time":"1470106933","diamond":"0","total_save":"0","month_save_flag":"0","money":"6","isdiscount":"false","send_ext":"充值可领取60钻石。<;br/><;b>﻿限购1次<;/b>﻿"};,"first_save_flag":"1","ret":0}

        public void ParseMPInfo(string jsonStr)
        {
            mpInfo = null;
            Hashtable data = MUJson.jsonDecode(jsonStr) as Hashtable;
            if (data != null)
            {
                string ret = data["ret"].ToString();
                if (ret != "0")
                    return;
                if (data.Contains("msg"))
                {
                    data = data["msg"] as Hashtable;
                }
                isFirstCharge = (data.Contains("first_save_flag") && data["first_save_flag"].ToString() == "1");
                mpInfo = data["mp_info"] as Hashtable;
                if (mpInfo != null && mpInfo.Contains("actset_id"))
                    actsetId = mpInfo["actset_id"].ToString();
                if (mpInfo != null && mpInfo.Contains("utp_mpinfo_detail"))
                {
                    Hashtable detail = mpInfo["utp_mpinfo_detail"] as Hashtable;
                    if (detail != null && detail.Contains("rank_info"))
                    {
                        ArrayList rankList = detail["rank_info"] as ArrayList;
                        if (rankList != null)
                        {
                            for (int i = 0; i < rankList.Count; i++)
                            {
                                Hashtable item = rankList[i] as Hashtable;
                                if (item != null && item.ContainsKey("num"))
                                    mpDetail[item["num"].ToString()] = item;
                            }
                        }
                    }
                }
            }
        }

        #endregion
        
        public void HandleApplicationPause()
        {
            if(ActiveTransaction != null)
            {
                if (ActiveTransaction.Type == MidasTransactionType.ChargeMoney)
                {
                    if (ActiveTransaction.IsPayStatus)
                    {
                        ChongZhiHotfixGameInterface.ChargeReminder(false);
                    }
                }
                else if(ActiveTransaction.Type == MidasTransactionType.BuyGoods)
                {
                    if(Application.platform == "Android")
                    {
                        if(ActiveTransaction.IsPayStatus)
                        {
                            NetworkNoticeView.Hide();
                        }
                    }
                }

                Global.CloseChargeBlackBg();
            }
        }

        #region NeedAdd

        #region PayCallBackFromMsdk

        //[支付结果通知]
        public void OnPayFinish(SDKPayRet result)
        {
            if (ActiveTransaction != null)
                ActiveTransaction.HandlePayResult(result);
            else
                Debug.LogError("MidasPayService : receive pay callback without active transaction " + result.appExtends);
        }

        //[会话过期通知]
        public void OnPayExpired()
        {
            if (ActiveTransaction != null)
                ActiveTransaction.HandlePayExpired();
            else
                Debug.LogError("MidasPayService : receive login expire callback without active transaction");
        }
        #endregion

        #region PayCallBackFromMidas

        // Midas_Protocol_01
        public void OnInitCallback(string info)
        {
        }

        // Midas_Protocol_04
        public void OnReprovidCallback(string info)
        {
        }

        // Midas_Protocol_06
        public void OnPromotionInfoCallback(string info)
        {
            ParseMPInfo(info);
            if (ActiveTransaction != null)
                ActiveTransaction.HandlePromotionInfo(info);
        }

        #endregion


        #region inherited members

        public IMidasPayTransaction Get_ActiveTransaction
        {
            get
            {
                return ActiveTransaction;
            }
        }

        #endregion
        #endregion

        private int mTimeBlock = 0;
    }
}
