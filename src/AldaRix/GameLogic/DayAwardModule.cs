/*
 * Keeps the cumulative login reward state returned by the server and offers bit helpers over its
 * awardFlag mask. The two static request methods serialize a request and send it on the game
 * client with its command id. The matching callbacks decode the reply, update the module's data
 * and raise DayAwardRefresh. A claim reply does not reload the data; it sets the claimed day's bit
 * locally, with day N mapped to bit N-1.
 */
using System;
using AldaRix.GameFramework;
using AldaRix.Network;
using ZalbeRia;
using Mellalia.Contract.Data.Activity.TotalLogin;

namespace AldaRix.GameLogic
{
    public class DayAwardModule : LogicModuleBase
    {
        public TotalLoginDataRsp TotalLoginData = new TotalLoginDataRsp();

        /// <summary>
        /// Sets bit Index when n is 1 and clears it when n is 0; any other n returns Num unchanged.
        /// SetIndex(5, 1, 1) gives 7, and SetIndex(7, 0, 0) gives 6.
        /// </summary>
        public int SetIndex(int Num, int Index, int n)
        {
            if (n == 1)
            {//设为1
                Num |= (1 << Index);
            }
            else if (n == 0)
            {//设为0
                Num &= (~(1 << Index));
            }
            return Num;
        }

        /// <summary>
        /// True when bit Index of Num is set: GetboolSetting(6, 1) is true and GetboolSetting(6, 0)
        /// is false.
        /// </summary>
        public bool GetboolSetting(int Num, int Index)
        {
            if ((Num & (1 << Index)) == (1 << Index))
            {
                return true;
            }
            return false;
        }

        #region 网络
        /// <summary>
        /// 1 查询累计登录信息
        /// </summary>
        public static void RequestCMD_SPR_QUERYTOTALLOGININFO()
        {
            TCPClient tcpClient = GameInstance.Game.GameClient;

            TotalLoginDataReq req = new TotalLoginDataReq();

            byte[] bytes = DataHelperEx.ObjectToBytes<TotalLoginDataReq>(req);
            tcpClient.SendData(TCPOutPacket.MakeTCPOutPacket(tcpClient.OutPacketPool, bytes, 0, bytes.Length, (int)TCPGameServerCmds.CMD_SPR_QUERYTOTALLOGININFO));
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_QUERYTOTALLOGININFO)]
        public static void CMD_SPR_QUERYTOTALLOGININFO(SocketConnectEventArgs e)
        {
            ZalbeRia.Debug.LogWarning("CMD_SPR_QUERYTOTALLOGININFO.....", false);
            TotalLoginDataRsp rsp = DataHelperEx.BytesToObject<TotalLoginDataRsp>(e.bytesData, 0, e.bytesData.Length);
            if (rsp != null)
            {
                // Replaces the whole stored response with the decoded one.
                ModuleManager.Instance.GetUILogic<DayAwardModule>().TotalLoginData = rsp;
                UIEventCenter.Instance.Execute(EventType.DayAwardRefresh);
            }
        }
        /// <summary>
        /// 2 领取累计登录奖励
        /// </summary>
        public static void RequestCMD_SPR_GETTOTALLOGINAWARD(int DayID)
        {
            TCPClient tcpClient = GameInstance.Game.GameClient;

            CSTotalLoginGetAwardReq req = new CSTotalLoginGetAwardReq();
            req.dayID = DayID;

            byte[] bytes = DataHelperEx.ObjectToBytes<CSTotalLoginGetAwardReq>(req);
            tcpClient.SendData(TCPOutPacket.MakeTCPOutPacket(tcpClient.OutPacketPool, bytes, 0, bytes.Length, (int)TCPGameServerCmds.CMD_SPR_GETTOTALLOGINAWARD));
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_GETTOTALLOGINAWARD)]
        public static void CMD_SPR_GETTOTALLOGINAWARD(SocketConnectEventArgs e)
        {
            ZalbeRia.Debug.LogWarning("CMD_SPR_GETTOTALLOGINAWARD.....", false);
            SCTotalLoginGetAwardRsp rsp = DataHelperEx.BytesToObject<SCTotalLoginGetAwardRsp>(e.bytesData, 0, e.bytesData.Length);
            if (rsp != null)
            {
                var dayAwardModule = ModuleManager.Instance.GetUILogic<DayAwardModule>();
                // Day ids start at 1, so claiming day 3 sets bit 2, turning an awardFlag of 3 into
                // 7.
                dayAwardModule.TotalLoginData.awardFlag = dayAwardModule.SetIndex(dayAwardModule.TotalLoginData.awardFlag, rsp.dayID - 1, 1);
                UIEventCenter.Instance.Execute(EventType.DayAwardRefresh);
            }
        }
        #endregion
    }
}
