/*
 * Sends knowledge commit, one-key commit-all and recycle requests to the game server, and handles
 * their replies. Each request serializes a message, wraps it in a TCP out-packet from the client's
 * pool tagged with a command id, and sends it. Replies come back through methods marked
 * NetworkCallback with the same command id. A single commit records the player's item count (bag
 * plus warehouse) when it is sent, and the reply handler shows that count in a tip and then resets
 * it.
 */
using AldaRix.GameFramework;
using ZalbeRia;
using Module_Knowledge;
using Server.Data;
using ProtoBuf.Serializers;
using AldaRix.Network;
using PELLAREX;
using Server.Tools;

namespace AldaRix.GameLogic
{
	public class YueLiHandBookModule:LogicModuleBase
	{
		/// <summary>
		/// Copied from the entry module on open; left unchanged (null at first) when that module is
		/// not available.
		/// </summary>
		public YueLiEntryData mEntryData;
		protected internal override void InternalOpen(params object[] argument)
		{
			YueLiEntryModule yueLiEntryModule = ModuleManager.Instance.GetUILogic<YueLiEntryModule>();
			if (yueLiEntryModule != null)
			{
				mEntryData = yueLiEntryModule.GetData();
			}
		}
		/// <summary>
		/// Nothing is released here; mEntryData and the pending commit count keep their values.
		/// </summary>
		protected override void InternalClose()
		{
		}
        /// <summary>
        /// 玩家手动提交知识
        /// </summary>
        public void RequestCommitMonsterKnowledge(int monsterKnowledgeId,int vCommitType)
        {
            MsgKnowledgeCommitReq msg = new MsgKnowledgeCommitReq();
            msg.KnowledgeId = monsterKnowledgeId;
            msg.ConmitType = vCommitType;
          

            byte[] bytes = DataHelper.ObjectToBytes<Server.Data.MsgKnowledgeCommitReq>(msg);
            var outpacket = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, bytes, 0, bytes.Length, (ushort)TCPGameServerCmds.CMD_SPR_KNOWLEDGE_COMMIT);
            GameInstance.Game.GameClient.SendData(outpacket);
            // The commit type picks the config table for the item: 2 reads the monster table, 1
            // the character table, and any other value sends the request without recording a
            // count.
            if (vCommitType == 2)
            {
                MonsterKnowledgeVO data = ConfigVO<MonsterKnowledgeVO>.Instance.GetData(monsterKnowledgeId);
                if (data != null)
                {
                    // Read right after sending and before any reply is handled, so it reflects
                    // local holdings at send time; if the config row is missing the field keeps
                    // its previous value.
                    mLastMonsterCommintCount = GoodsManager.GetTotalGoodsCountByIDIncludeWarehouse(data.Item);
                }
   
            }
            else if(vCommitType == 1)
            {
                CharacterKnowledgeVO data = ConfigVO<CharacterKnowledgeVO>.Instance.GetData(monsterKnowledgeId);
                if (data != null)
                {
                    mLastMonsterCommintCount = GoodsManager.GetTotalGoodsCountByIDIncludeWarehouse(data.Item);
                }
            }

        }
        /// <summary>
        /// 玩家一键提交知识
        /// </summary>
        public void RequestCommitAllMonsterKnowledge()
        {
            // Carries only the role id; no knowledge id or commit type is sent for the one-key
            // commit.
            CSCommonProtoRequest msg = new CSCommonProtoRequest();
            msg.RoleID = Global.Data.RoleID;
                                        
            byte[] bytes = DataHelper.ObjectToBytes<Server.Data.CSCommonProtoRequest>(msg);
            var outpacket = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, bytes, 0, bytes.Length, (ushort)TCPGameServerCmds.CMD_SPR_KNOWLEDGE_ONEKEY_COMMIT_ALL);
            GameInstance.Game.GameClient.SendData(outpacket);

        }


        [NetworkCallback(TCPGameServerCmds.CMD_SPR_KNOWLEDGE_ONEKEY_COMMIT_ALL)]
        public static void OnCommitAllMonsterKnowledgeResponse(SocketConnectEventArgs e)
        {
            // The reply is parsed only while the module is open; otherwise it is dropped without
            // any hint.
            YueLiHandBookModule module = ModuleManager.Instance.GetUILogic<YueLiHandBookModule>();
            if (module != null)
            {
                var tempMsg = DataHelperEx.BytesToObject<SCKonwledgeOnekeyCommitAllRsp>(e.bytesData, 0, e.bytesData.Length);
                if (tempMsg == null)
                {
                    Debug.LogError("SCKonwledgeOnekeyCommitAllRsp is Null");
                    return;
                }
                int errorCode = tempMsg.errcode;
                int goldCount = tempMsg.GoldCount;
                if (errorCode == 0)
                {
                    // On success a fixed hint text is shown; this path never reads or resets
                    // mLastMonsterCommintCount.
                    Super.HintMainText("Knowledge37");
                }
                else
                {
                     Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_SPR_KNOWLEDGE_ONEKEY_COMMIT_ALL, errorCode);
                }
            }

        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_KNOWLEDGE_COMMIT)]
        public static void OnCommitMonsterKnowledgeResponse(SocketConnectEventArgs e)
        {
            YueLiHandBookModule module = ModuleManager.Instance.GetUILogic<YueLiHandBookModule>();
            
            // As with commit-all, the reply is ignored when the module is not open, and the
            // pending count is then not reset.
            if (module != null)
            {
                var tempMsg = DataHelperEx.BytesToObject<MsgKnowledgeCommitRsp>(e.bytesData, 0, e.bytesData.Length);
                if (tempMsg == null)
                {
                    Debug.LogError("MsgKnowledgeCommitRsp is Null");
                    return;
                }
                int errorCode = tempMsg.errcode;
                int commitedMonsterKnowledgeId = tempMsg.knowledgeId;

                // The knowledge id is also looked up as a goods id, and the first value of its
                // JinJieCostMoneys list gives the money type, e.g. a list starting with 3 gives
                // type 3; the default is 1 when the goods or the list is missing.
                GoodVO goodItem = FlatBufferVO<GoodVO>.Instance.GetData(tempMsg.knowledgeId);
                int moneyType = 1;
                if (goodItem != null)
                {
                    var vMoneyList = UtilityFunctions.ConvertStringToIntList(goodItem.JinJieCostMoneys);
                    if (!UtilityFunctions.IsNullOrEmpty(vMoneyList))
                    {
                        moneyType = vMoneyList[0];
                    }
                }
                int vGoldCount = tempMsg.GoldCount;
                // The coin tip depends only on a positive gold count and is shown before the error
                // code is looked at.
                if (vGoldCount > 0)
                {
                    //魔法币
                    Super.ShowTextImageTipMessage0(GoodsManager.GetGoodIDByMoneyType(moneyType), vGoldCount, Global.GetLang("Knowledge_Coin"));
                }
                // Hands the result to the instance so the tip can use the count stored when the
                // request was sent.
                module.OnHandleCommitMonsterKnowledgeResponse(errorCode, commitedMonsterKnowledgeId, tempMsg.ConmitType);
               
            }

        }

        public void OnHandleCommitMonsterKnowledgeResponse(int errorCode, int monsterKnowledgeId,int vType)
        {
            if (errorCode == 0)
            {
                GoodVO goods = FlatBufferVO<GoodVO>.Instance.GetData(monsterKnowledgeId);

                if (goods != null)
                {
                    //type2-怪物  type1-角色
                    string vTextTip = string.Format(Global.GetLang("Knowledge18"), mLastMonsterCommintCount, goods.Title_Language);
                    Super.ShowTextTipMessage(vTextTip);
                }
               
            }
            else
            {
                Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_SPR_KNOWLEDGE_COMMIT, errorCode);
            }
            // Reset on success and on failure alike, so a later commit whose config lookup fails
            // cannot show this stale count.
            mLastMonsterCommintCount = 0;
        }

        /// <summary>
        /// Only one pending commit is tracked, so sending a second commit before the first reply
        /// arrives overwrites the count.
        /// </summary>
        public int mLastMonsterCommintCount = 0;
        /// <summary>
        /// 知识回收
        /// </summary>
        /// <param name="vGoodsId"></param>
        /// <param name="vDecompositionAmount"></param>
        public void RequestDecomposition_UpMsg(int vGoodsId, int vDecompositionAmount)
        {
            // The request names the goods id and the number to recycle; both go to the server
            // unchecked.
            SCKonwledgeRecycle_Request vHotBinInOutMessage = new SCKonwledgeRecycle_Request();
            vHotBinInOutMessage.GoodsID = vGoodsId;
            vHotBinInOutMessage.Count = vDecompositionAmount;


            byte[] bytes = DataHelper.ObjectToBytes<SCKonwledgeRecycle_Request>(vHotBinInOutMessage);
            var outpacket = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, bytes, 0, bytes.Length, (ushort)TCPGameServerCmds.CMD_SPR_KNOWLEDGE_RECYCLE);
            GameInstance.Game.GameClient.SendData(outpacket);
         
        }

        /// <summary>
        /// 知识回收结果回传
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_KNOWLEDGE_RECYCLE)]
        public void RequestDecomposition_DownMsg(SocketConnectEventArgs e)
        {
            // Unlike the two static callbacks, this one is an instance method and does not look up
            // the module; a successful reply gives no feedback here, and only a non-zero error
            // code shows a hint.
            var tempMsg = DataHelperEx.BytesToObject<SCKonwledgeRecycle_Reply>(e.bytesData, 0, e.bytesData.Length);
            if (tempMsg == null)
            {
                Debug.LogError("SCKonwledgeRecycle_Reply is Null");
                return;
            }
            int errcode = tempMsg.Errorcode;
          
            if (errcode != 0)
            {
                Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_SPR_KNOWLEDGE_RECYCLE, errcode);
            }
        }
    }
}
