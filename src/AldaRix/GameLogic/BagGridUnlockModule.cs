/*
 * Holds which bag grid and bag type the player is unlocking, and sends two bag-grid requests to
 * the game server: a grid-tick request and a paid unlock of a number of grids. InitData sets
 * OpenGridIndex and BagType and fires the tick request at once; OpenView opens the unlock-grid
 * window.
 */
using AldaRix.GameFramework;
using AldaRix.Network;
using Server.Data;

namespace AldaRix.GameLogic
{
    public class BagGridUnlockModule : LogicModuleBase
    {
        public int OpenGridIndex = 0; //背包开启格子的索引
        public int BagType = 0;   //1为普通背包，2为装备背包
        public void InitData(int index,int bagType)
        {
            OpenGridIndex = index;
            BagType = bagType;
            // The request goes out with the default BagGoodsID type; bagType is only stored.
            RequestOpenGridTime();
        }
        public void OpenView(int time)
        {
            UIViewManager.Instance.OpenWindow(UIViewID.UnlockGrid);
        }
        public void RequestOpenGridTime(SaleGoodsConsts type = SaleGoodsConsts.BagGoodsID)
        {
            // Nothing is sent unless the game is in play.
            if (!Global.Data.PlayGame) return;
            var client = GameInstance.Game.GameClient;

            MsgBagGridTickReq tMsg = new MsgBagGridTickReq();
            tMsg.m_type = (int)type; //商品类型判断是背包解锁还是仓库解锁
            tMsg.mNone = 1;
            // The message is serialised to bytes and wrapped in a TCP packet from the client's
            // pool, tagged with the grid-tick command.
            byte[] sendBytes = DataHelperEx.ObjectToBytes<MsgBagGridTickReq>(tMsg);
            client.SendData(TCPOutPacket.MakeTCPOutPacket(client.OutPacketPool, sendBytes, 0, sendBytes.Length, (int)TCPGameServerCmds.CMD_SPR_BAG_GRIDTICK));
        }
        //根据解锁的格子数量与类型
        public void RequestOpenGridByMoney(int addGridNum,int type,int costCoin)
        {
            if (!Global.Data.PlayGame)
            {
                return;
            }
            var client = GameInstance.Game.GameClient;

            MsgBagUnlockGridReq tMsg = new MsgBagUnlockGridReq();
            tMsg.m_count = addGridNum;
            tMsg.m_type = type;
            tMsg.m_useDiamond = costCoin;
            byte[] sendBytes = DataHelperEx.ObjectToBytes<MsgBagUnlockGridReq>(tMsg);
            client.SendData(TCPOutPacket.MakeTCPOutPacket(client.OutPacketPool, sendBytes, 0, sendBytes.Length, (int)TCPGameServerCmds.CMD_SPR_BAG_GRID_UNLOCK));
        }
    }
}
