/*
 * Sends a protobuf request that names a source item, a count and a target item, and handles the
 * server's reply on the same command id. SendMsg fills a CSHandChoicePack, serializes it and sends
 * it through the game client's packet pool. ReceiveMsg is bound to CMD_HANDCHOICE_PACK and decodes
 * an SCHandChoicePack. It shows a hint for any nonzero errorCode; otherwise it refreshes the
 * OptionalPackage window if that window is open. ErrorCode holds shared integer result codes,
 * where zero is success and failures are negative.
 */
using ProtoBuf;
using Server.Data;
using Server.Tools;
using AldaRix.GameFramework;
using AldaRix.Network;
namespace AldaRix.GameLogic
{
    public class OptionalPackageModule : LogicModuleBase
    {
        /// <summary>
        /// packageID becomes the source goods id and goodsID the chosen target. Nothing is awaited
        /// here; the answer arrives later through ReceiveMsg.
        /// </summary>
        public void SendMsg(int packageID, int count, int goodsID)
        {
            CSHandChoicePack cspack = new CSHandChoicePack();
            cspack.sourceGoodsId = packageID;
            cspack.sourceCount = count;
            cspack.targetGoodsId = goodsID;

            byte[] sendData = DataHelper.ObjectToBytes<CSHandChoicePack>(cspack);
            // The whole serialized buffer is sent, from offset 0 to its full length, and tagged
            // with the command id that ReceiveMsg is registered for.
            TCPOutPacket cmd = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, sendData, 0, sendData.Length, (int)TCPGameServerCmds.CMD_HANDCHOICE_PACK);
            GameInstance.Game.GameClient.SendData(cmd);
        }

        [NetworkCallback(TCPGameServerCmds.CMD_HANDCHOICE_PACK)]
        public static void ReceiveMsg(SocketConnectEventArgs e)
        {
            SCHandChoicePack pack = DataHelper.BytesToObject<SCHandChoicePack>(e.bytesData, 0, e.bytesData.Length);
            // Any nonzero code stops here after the hint, so the window is left untouched on
            // failure.
            if (pack.errorCode != 0)
            {
                Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_HANDCHOICE_PACK, pack.errorCode);
                return;
            }
            // The refresh happens only if the window is currently found. With the window closed, a
            // success reply has no visible effect here.
            OptionalPackageView ui = UIViewManager.Instance.FindWindow(UIViewID.OptionalPackage) as OptionalPackageView;
            if (ui != null)
            {
                ui.Refresh(false);
                ui.RefreshAllItem();
            }
        }
    }

    [ProtoContract]
    public class CSHandChoicePack
    {
        /// <summary>
        /// ProtoMember numbers are the wire tags. Renumbering them breaks decoding of messages
        /// built with the old tags.
        /// </summary>
        [ProtoMember(1)]
        public int sourceGoodsId;

        [ProtoMember(2)]
        public int sourceCount;

        [ProtoMember(3)]
        public int targetGoodsId;
    }

    [ProtoContract]
    public class SCHandChoicePack
    {
        /// <summary>
        /// errorCode is the only field ReceiveMsg reads. The echoed source fields are decoded but
        /// not used here.
        /// </summary>
        [ProtoMember(1)]
        public int errorCode;

        [ProtoMember(2)]
        public int sourceGoodsId;

        [ProtoMember(3)]
        public int sourceCount;
    }


    public class ErrorCode
    {
        /// <summary>
        /// Success, ERR_SUCCEED and LimitActivity_Success all equal 0, so a check against any of
        /// them matches the same result.
        /// </summary>
        public const int Success = 0;
        public const int ERR_SUCCEED = 0;
        public const int LimitActivity_Success = 0;
        public const int Params_Error = -1;
        public const int Lack_Res = -2; //资源不足
        public const int Lack_Item = -3; //物品不足
        public const int Token_Losed = -4;
        public const int DB_Busy = -5;
        public const int GongNengOpen_Error = -6;
        public const int No_Data = -7;
        public const int No_Config_Data = -8; //未找到配置 
        public const int Data_Error = -9; //数据不对
        public const int Lack_JieShu = -10; //阶数不足

        // Bag
        public const int Lack_Bag = -11; //不足放入背包里

        // Equip
        public const int Fail_Equip = -12;

        public const int Category_Error = -13;

        public const int NoEquipPos = -14;

        public const int FullLevel = -15;

        public const int EquipSuit_Error = -16;//装备已套装化
    }
}
