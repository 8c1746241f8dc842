/*
 * Caches per-role pinch data fetched from the server and keeps at most one query in flight.
 * GetPinchDataFromServer applies any cached value at once, queues the role id, and calls Send if
 * idle. Send dequeues one id, sends it and sets the processing flag. The reply callback clears the
 * flag, stores and applies the result, then calls Send for the next id. All state is static and
 * shared, and RegisterNetworkCallback must be called on a play zone before replies can arrive.
 */
using System.Collections.Generic;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using AldaRix.Network;
using Server.Data;
using Server.Tools;

namespace AldaRix.GameLogic
{
    public class PinchDataCacheManager
    {
        /// <summary>
        /// Keyed by role id. A stored value may be null when the reply carried no PinchValue.
        /// </summary>
        public static Dictionary<long, PinchData> mPinchDatas = new Dictionary<long, PinchData>();

        public static Queue<long> mQueue = new Queue<long>();

        /// <summary>
        /// True from a Send until its reply arrives; meanwhile new requests only wait in the queue.
        /// </summary>
        public static bool mIsProcessing = false;

        public static void RegisterNetworkCallback(GamePlayZone playZone)
        {
            playZone.RegisterGameCommandCallback((int)TCPGameServerCmds.CMD_SPR_QUERY_PINCHVALUE, CMD_SPR_QUERY_PINCHVALUE);
        }

        public static PinchData TryGetPinchData(long roleId)
        {
            PinchData ret;
            mPinchDatas.TryGetValue(roleId, out ret);
            return ret;
        }

        public static void GetPinchDataFromServer(long roleId)
        {
            PinchData ret;
            // Cached data is shown immediately, but a new query is still queued, so the server
            // reply later replaces it.
            if(mPinchDatas.TryGetValue(roleId, out ret))
            {
                RefreshPinchData(roleId, ret);
            }

            // Ids are not de-duplicated; asking twice for one role sends two queries.
            mQueue.Enqueue(roleId);
            if (!mIsProcessing)
                Send();
        }

        public static void CleanCache()
        {
            mPinchDatas.Clear();
            // mIsProcessing is left as it is, so if a reply is still pending the next request
            // waits for it.
            mQueue.Clear();
        }

        public static void Send()
        {
            // With an empty queue nothing is sent and the flag keeps its value.
            if(mQueue.Count > 0)
            {
                long roleId = mQueue.Dequeue();
                TCPClient tcpClientObj = GameInstance.Game.GameClient;
                byte[] bytesCmd = DataHelper.ObjectToBytes<long>(roleId);
                tcpClientObj.SendData(TCPOutPacket.MakeTCPOutPacket(tcpClientObj.OutPacketPool, bytesCmd, 0, bytesCmd.Length, (int)TCPGameServerCmds.CMD_SPR_QUERY_PINCHVALUE));
                mIsProcessing = true;
            }
        }

        public static void RefreshPinchData(long roleId, PinchData pinchData)
        {
            RoleData roleDataEx;
            // Only roles present in OtherRoles are touched. A null pinchData keeps the old value
            // but still refreshes the sprite.
            if(Global.Data.OtherRoles.TryGetValue(roleId, out roleDataEx))
            {
                if (pinchData != null)
                    roleDataEx.PinchValue = pinchData;

                RoleSpriteBase sprite = ObjectsManager.FindSprite(roleId) as RoleSpriteBase;
                if (null != sprite)
                    sprite.RefreshPinchData();
            }
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_QUERY_PINCHVALUE)]
        public static void CMD_SPR_QUERY_PINCHVALUE(SocketConnectEventArgs e)
        {
            PinchDataRst rst =
                DataHelper.BytesToObject<PinchDataRst>(e.bytesData, 0, e.bytesData.Length);
            // The flag is cleared before the reply is validated, so a null reply or one with
            // roleId <= 0 still lets the queue continue.
            mIsProcessing = false;

            if (null != rst && rst.roleId > 0)
            {
                mPinchDatas[rst.roleId] = rst.PinchValue;
                RefreshPinchData(rst.roleId, rst.PinchValue);
            }

            Send();
        }
    }
}
