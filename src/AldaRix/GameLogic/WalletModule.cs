/*
 * Sends wallet charge requests for currency top-ups or goods purchases, handles the server's reply
 * by firing one-shot result callbacks, and applies pushed wallet balance changes to the local role
 * data. Callers set BuyGameCurrency_Callback or BuyGameGoods_Callback, then call
 * CSWalletChargeFun, and the CMD_WALLET_USE_MONEY handler invokes and clears them. Because the
 * callbacks are static, a new assignment replaces any pending one of the same kind.
 */
using Framework.Hotfix;
using AldaRix.Network;
using Server.Data;
using System;
using AldaRix.GameFramework;
using ZalbeRia;
using ZalbeRia.MSDK;

namespace AldaRix.GameLogic
{
    public class WalletModule : LogicModuleBase
    {
        /// <summary>
        /// Set by the caller before a currency charge; each invocation clears it, so it fires at
        /// most once per assignment.
        /// </summary>
        public static Action<GallenexRet> BuyGameCurrency_Callback;  	//港台充值回调

        public static Action<GallenexRet> BuyGameGoods_Callback;			//港台购买礼包回调

        [NetworkCallback(TCPGameServerCmds.CMD_WALLET_USE_MONEY)]
        public static void CMD_WALLET_USE_MONEY_Receive(SocketConnectEventArgs e)
        {
            SCWalletCharge data = e.bytesData.BytesToObject<SCWalletCharge>(0, e.bytesData.Length);
            GallenexRet gallenexRet = new GallenexRet();
            if (data != null)
            {
                // payRetInfo carries the server error code, or -1 when the payload could not be
                // deserialized; 0 means success.
                gallenexRet.payRetInfo = data.ErrCode;
            }
            else
            {
                gallenexRet.payRetInfo = -1;
            }
            NetworkNoticeView.Hide();

            ZalbeRia.Debug.LogError("devA | CMD_WALLET_USE_MONEY_Receive | data | " + data);

            // On success only the callback whose id is non-zero fires; if both ProductId and
            // ZhiGouId are zero, neither fires and both stay set.
            if (data != null && data.ErrCode == 0)
            {
                //钱币充值
                if (data.ProductId != 0)
                {
                    if (BuyGameCurrency_Callback != null)
                    {
                        BuyGameCurrency_Callback(gallenexRet);
                        BuyGameCurrency_Callback = null;
                    }
                }
                //礼包购买
                if (data.ZhiGouId != 0)
                {
                    if (BuyGameGoods_Callback != null)
                    {
                        BuyGameGoods_Callback(gallenexRet);
                        BuyGameGoods_Callback = null;
                    }
                }
            }
            else
            {
                ZalbeRia.Debug.LogError("devA | CMD_WALLET_USE_MONEY_Receive | data.ErrCode | " + gallenexRet.payRetInfo);
                // On any failure both callbacks receive the error and are cleared, because the
                // reply's ids are not consulted in this branch.
                Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_WALLET_USE_MONEY, gallenexRet.payRetInfo);

                if (BuyGameCurrency_Callback != null)
                {
                    BuyGameCurrency_Callback(gallenexRet);
                    BuyGameCurrency_Callback = null;
                }
                if (BuyGameGoods_Callback != null)
                {
                    BuyGameGoods_Callback(gallenexRet);
                    BuyGameGoods_Callback = null;
                }
            }
        }

        /** 通知玩家钱包钱币数量改变 */
        [NetworkCallback(TCPGameServerCmds.CMD_WALLET_CHANGE)]
        public static void CMD_WALLET_CHANGE_Receive(SocketConnectEventArgs e)
        {
            SCWalletMoneyChange data = e. bytesData.BytesToObject<SCWalletMoneyChange>(0, e.bytesData.Length);
            NetworkNoticeView.Hide();
            if (data != null)
            {
                ZalbeRia.Debug.LogError("devA | CMD_WALLET_CHANGE_Receive | data.roleID | " + data.roleID + " | data.currWalletMoney | " + data.currWalletMoney);
                // A balance for another role is logged and ignored rather than written into the
                // local role data.
                if (data.roleID == Global.Data.roleData.RoleID)
                {
                    Global.Data.roleData.WalletMoney = data.currWalletMoney;
                }
                else
                {
                    ZalbeRia.Debug.LogError("CMD_WALLET_CHANGE  data.roleID  != Global.Data.roleData.RoleID ");
                }
            }
            else
            {
                ZalbeRia.Debug.LogError("CMD_WALLET_CHANGE data == null ");
            }
        }

        //发送港台充值通知
        public static void CSWalletChargeFun(int ProductId, long ZhiGouId)
        {
            ZalbeRia.Debug.LogError("devA | CSWalletChargeFun | ProductId | " + ProductId + " | ZhiGouId | " + ZhiGouId);
            CSWalletCharge data = new CSWalletCharge();
            data.ProductId = ProductId;
            data.ZhiGouId = ZhiGouId;
            // The request carries both ids, and the outgoing packet uses the same
            // CMD_WALLET_USE_MONEY command whose reply is handled above.
            byte[] bytes = DataHelperEx.ObjectToBytes(data);
            TCPOutPacket cOut = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, bytes, 0, bytes.Length, (ushort)TCPGameServerCmds.CMD_WALLET_USE_MONEY);
            GameInstance.Game.GameClient.SendData(cOut);
        }
    }
}
