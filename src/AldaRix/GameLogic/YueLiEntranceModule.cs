/*
 * Sends the one-key knowledge submission for a label to the game server and handles the reply. The
 * request is serialized and sent under CMD_SPR_KNOWLEDGE_ONEKEY_COMMIT. The static callback for
 * the same command decodes the reply and passes its error code and label to the module instance.
 * On success the handler shows a localized tip, rechecks upgrade red points on the entry data
 * cached at open, and raises YueLiMonsterItemChanged.
 */
using AldaRix.GameFramework;
using Server.Data;
using AldaRix.Network;
using ProtoBuf.Serializers;
using Server.Tools;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 月历-月历入口
    /// </summary>
    public class YueLiEntranceModule : LogicModuleBase
    {
        public YueLiEntryData mEntryData;
        public static bool IsPreviewScene = false;
        /// <summary>
        /// If YueLiEntryModule is not found, mEntryData keeps its previous value, which the success
        /// handler relies on.
        /// </summary>
        protected override internal void InternalOpen(params object[] argument)
        {
            YueLiEntryModule yueLiEntryModule = ModuleManager.Instance.GetUILogic<YueLiEntryModule>();
            if (yueLiEntryModule != null)
            {
                mEntryData = yueLiEntryModule.GetData();
            }
        }

        protected override void InternalClose()
        {
        }

        /// <summary>
        /// 怪物知识一键提交
        /// </summary>
        /// <param name="knowledgeLabelId"></param>
        public void RequestOnKeyCommitMonsterKnowledge(int knowledgeLabelId)
        {
            CSKonwledgeOnekeyCommitReq csData = new CSKonwledgeOnekeyCommitReq();
            csData.labelId = knowledgeLabelId;
            var packetBytes = DataHelper.ObjectToBytes<CSKonwledgeOnekeyCommitReq>(csData);
            var tcpOutPacket = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, packetBytes, 0, packetBytes.Length, (short)TCPGameServerCmds.CMD_SPR_KNOWLEDGE_ONEKEY_COMMIT);
            GameInstance.Game.GameClient.SendData(tcpOutPacket);
        }

        /// <summary>
        /// 怪物知识一键提交服务端回包
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_KNOWLEDGE_ONEKEY_COMMIT)]
        public static void OnOnKeyCommitMonsterKnowledgeResponse(SocketConnectEventArgs e)
        {
            // When this module is not found, the reply is dropped without being decoded.
            YueLiEntranceModule module = ModuleManager.Instance.GetUILogic<YueLiEntranceModule>();
            if (module != null)
            {
                SCKonwledgeOnekeyCommitRsp rprData = DataHelperEx.BytesToObject<SCKonwledgeOnekeyCommitRsp>(e.bytesData, 0, e.bytesData.Length);
                if (rprData == null)
                {
                    ZalbeRia.Debug.LogError(" KonwledgeOnekeyCommitRsp is Null", false, false);
                    return;
                }
                int errorCode = rprData.errcode;
                int knowledgeLabelId = rprData.labelId;
                module.OnHandleOnKeyCommitMonsterKnowledgeResponse(errorCode, knowledgeLabelId);
            }
        }
        /// <summary>
        /// 怪物知识一键提交服务端回包处理
        /// </summary>
        /// <param name="errorCode"></param>
        /// <param name="knowledgeLabelId"></param>
        public void OnHandleOnKeyCommitMonsterKnowledgeResponse(int errorCode, int knowledgeLabelId)
        {
            // Zero means success; any other code is shown as the server's error hint for this
            // command.
            if (errorCode == 0)
            {
                // The tip appears only when both the label config and its map config exist, but
                // the red-point check and the event below run on every success.
                KnowledgeLabelVO knowledgeLabelVO = ConfigVO<KnowledgeLabelVO>.Instance.GetData(knowledgeLabelId);
                if (knowledgeLabelVO != null)
                {
                    SettingMapVO vo = FlatBufferVO<SettingMapVO>.Instance.GetData(knowledgeLabelVO.MapID);
                    if (vo != null)
                    {
                        //获得[怪物名称]知识点[x]个
                        string styleText = string.Format(Global.GetLang("Knowledge36"), vo.GetName_Language());
                        Super.ShowTextTipMessage(styleText, false);
                    }
                }

                // 一键提交后需要判断是否有道具是否可以升级
                mEntryData.CheckKnowledgeLabelUpgradeRedPoint();
                UIEventCenter.Instance.Execute(EventType.YueLiMonsterItemChanged, new object[0]);
            }
            else
            {
                Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_SPR_KNOWLEDGE_ONEKEY_COMMIT, errorCode, new string[0]);
            }
        }
    }
}
