/*
 * Exposes red packet checks and actions by forwarding them to the hotfix type named
 * RedPacketMoudle, which is given without a namespace. Most calls go through its InvokeInterface
 * entry, with the method name as a string selector and arguments wrapped by Global.CreateParams.
 * GetDanMuIcon and GetOneRedPacket use HotfixGameInterface.InvokeModuleMethod instead.
 */
using AldaRix.GameFramework;
using Framework.Hotfix;

namespace AldaRix.GameLogic
{
    public class RedPacketHotfixGameInterface
    {

        /// <summary>
        /// 已经抢到红包的列表
        /// </summary>
        public static bool IsGetedRedPacket(long packetID) { 
            return (bool)HotfixManager.Instance.InvokeStatic("RedPacketMoudle", "InvokeInterface", "IsGetedRedPacket", Global.CreateParams(packetID));
        }
        /// <summary>
        /// 已经被抢光或者已经抢过
        /// </summary>
        public static int IsLooked(long packetID) {
            // The IsLooked selector is unboxed to int, not bool, so a null reply or a boxed bool
            // throws here.
            return (int)HotfixManager.Instance.InvokeStatic("RedPacketMoudle", "InvokeInterface", "IsLooked", Global.CreateParams(packetID));
        }
        /// <summary>
        /// 通知服务器抢取红包
        /// </summary>
        public static void CMD_SPR_RED_PACKET_PICKRequest(long packetID, int operateType) {
            // The packet id and the operate type are wrapped together in that order for the pick
            // request.
            HotfixManager.Instance.InvokeStatic("RedPacketMoudle", "InvokeInterface", "CMD_SPR_RED_PACKET_PICKRequest", Global.CreateParams(packetID, operateType));
        }
        /***
        是否是本阵营限定红包限制
        */
        public static bool IsPickLimit(int redpacketType) {
            return (bool)HotfixManager.Instance.InvokeStatic("RedPacketMoudle", "InvokeInterface", "IsPickLimit", Global.CreateParams(redpacketType));
        }
        public static int GetRedPacketType(int chatChannel) {
            return (int)HotfixManager.Instance.InvokeStatic("RedPacketMoudle", "InvokeInterface", "GetRedPacketType", Global.CreateParams(chatChannel));
        }

        public static string GetDanMuIcon(int redpacketType) {
            // An as cast is used, so a reply that is not a string yields null instead of throwing.
            return HotfixGameInterface.InvokeModuleMethod("RedPacketMoudle", "GetDanMuIcon", redpacketType) as string;
        }

        /// <summary>
        /// 自动抢一个红包
        /// </summary>
        public static void GetOneRedPacket() {
            HotfixGameInterface.InvokeModuleMethod("RedPacketMoudle", "GetOneRedPacket");
        }
    }
}
