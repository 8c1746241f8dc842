/*
 * Turns each add-goods notification from the game server into one text-and-image tip per non-null
 * goods entry. The static network callback looks up the module instance and, only when it exists,
 * decodes the payload and passes it to OnHandleAdvanceResponse.
 */
using AldaRix.GameFramework;
using AldaRix.Network;
using ZalbeRia;
using Mellalia.Contract.Protocol.Game;

namespace AldaRix.GameLogic
{
    public class CommonTipModule : LogicModuleBase
    {
        protected internal override void InternalOpen(params object[] argument)
        {
            
        }

        protected override void InternalClose()
        {

        }

        [NetworkCallback(TCPGameServerCmds.CMD_AddGoods_Notify)]
        public static void OnAddGoodsResponse(SocketConnectEventArgs e)
        {
            CommonTipModule commonTipModule = ModuleManager.Instance.GetUILogic<CommonTipModule>();
            if (commonTipModule != null)
            {
                MsgAddGoodsNotify msgAddGoodsNotify = DataHelperEx.BytesToObject<MsgAddGoodsNotify>(e.bytesData, 0, e.bytesData.Length);
                commonTipModule.OnHandleAdvanceResponse(msgAddGoodsNotify);
            }
        }


        public void OnHandleAdvanceResponse(MsgAddGoodsNotify msgAddGoodsNotify)
        {
            if (msgAddGoodsNotify != null && msgAddGoodsNotify.infos != null)
            {
                for (int i = 0; i < msgAddGoodsNotify.infos.Count; i++)
                {
                    if (msgAddGoodsNotify.infos[i] != null)
                    {
                        GoodsInfo goodsInfo = msgAddGoodsNotify.infos[i];
                        // Each tip shows the goods id and count, with the same localized text for
                        // every entry.
                        Super.ShowTextImageTipMessage0(goodsInfo.GoodsID, goodsInfo.Count, Global.GetLang("EquipJiCheng1"), false);
                    }
                }
            }
        }
    }
}
