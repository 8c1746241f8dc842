/*
 * JiangLiModule owns the JiangLiData reward state and exchanges packets with the game server.
 * Request methods build TCP packets and send them through GameInstance.Game.GameClient. The static
 * NetworkCallback handlers decode each reply and pass it to the module instance from
 * ModuleManager.GetUILogic, and the reply is dropped when that returns null. Successful replies
 * update the role's knowledge data in Global.Data and JiangLiData, recheck the red point, and
 * refresh or close the views the UI registered with SetJiangLiView and SetJiHuoView.
 * YueLiProduceModule, also here, requests formula info and broadcasts the reply through
 * UIEventCenter.
 */
using Server.Tools;
namespace AldaRix.GameLogic
{
	using ProtoBuf.Serializers;
	using System.Collections.Generic;
	using GameFramework;
	using Network;
	using Server;
	using Server.Data;
	using ZalbeRia;

	/// <summary>
	/// 奖励 逻辑功能模块
	/// </summary>
	public class JiangLiModule : LogicModuleBase
	{
		/// <summary>
		/// This object is created once per module instance. InternalOpen reinitializes the same
		/// object on every open, so views holding a reference from GetData keep seeing current
		/// contents.
		/// </summary>
		public JiangLiData mJiangLiData = new JiangLiData();

		/// <summary>
		/// 奖励 页签
		/// </summary>
		public YueLiJiangLiView mJiangLiView = null;

		/// <summary>
		/// 激活 页签
		/// </summary>
		public YueLiJiHuoView mJiHuoView = null;

		protected internal override void InternalOpen(params object[] argument)
		{
			mJiangLiData.Initialize();
		}

		protected override void InternalClose()
		{

		}

		/// <summary>
		/// 获取 数据类
		/// </summary>
		/// <returns></returns>
		public JiangLiData GetData()
		{
			return mJiangLiData;
		}

		/// <summary>
		/// 设置 奖励页签 ui
		/// </summary>
		/// <param name="yueLiJiangLiView"></param>
		public void SetJiangLiView(YueLiJiangLiView yueLiJiangLiView)
		{
			mJiangLiView = yueLiJiangLiView;
		}

		/// <summary>
		/// 设置 激活页签 ui
		/// </summary>
		/// <param name="yueLiJiHuoView"></param>
		public void SetJiHuoView(YueLiJiHuoView yueLiJiHuoView)
		{
			mJiHuoView = yueLiJiHuoView;
		}

		/// <summary>
		/// 请求 激活高级奖励
		/// </summary>
		public void RequestActivateAdvancedAward()
		{
			// The body is an empty string; the command id alone makes the request.
			var outpacket = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, string.Empty, (ushort)TCPGameServerCmds.CMD_SPR_KNOWLEDGE_ACTIVE_ADVANCE_AWARD);
			GameInstance.Game.GameClient.SendData(outpacket);
		}

		/// <summary>
		/// 接收 激活高级奖励返回
		/// </summary>
		/// <param name="e"></param>
		[NetworkCallback(TCPGameServerCmds.CMD_SPR_KNOWLEDGE_ACTIVE_ADVANCE_AWARD)]
		public static void OnHandleActivateAdvanceAwardResponse(SocketConnectEventArgs e)
		{
			// The reply body is a single int error code, decoded over the whole buffer.
			var errorCode = DataHelperEx.BytesToObject<int>(e.bytesData, 0, e.bytesData.Length);

			var moduleLogic = ModuleManager.Instance.GetUILogic<JiangLiModule>();
			if (moduleLogic != null)
			{
				moduleLogic.OnActivateAdvancedAwardResponse(errorCode);
			}
		}

		/// <summary>
		/// 接收 知识点变化
		/// </summary>
		/// <param name="e"></param>
		[NetworkCallback(TCPGameServerCmds.CMD_NTF_KNOWLEDGE_POINT)]
		public static void OnHandleKnowledgePointChange(SocketConnectEventArgs e)
		{
			// Writes the new point value straight into role data, whether or not the module is
			// open. It is skipped when role or knowledge data is null, and no view is refreshed
			// here.
			var knowledgePoint = DataHelperEx.BytesToObject<int>(e.bytesData, 0, e.bytesData.Length);
			if (Global.Data.roleData != null && Global.Data.roleData.knowledgeData != null)
			{
				Global.Data.roleData.knowledgeData.KnowledgePoint = knowledgePoint;
			}
		}

		/// <summary>
		/// 处理 激活高级奖励返回
		/// </summary>
		/// <param name="errorCode"></param>
		public void OnActivateAdvancedAwardResponse(int errorCode)
		{
			// On success the role flag, read for the icon red tip, and the module flag, read by
			// the lock image and the tip's WeiKaiQi text, are both set. Only then does the red
			// point check run, so it sees the activated state. The reward tab is refreshed with
			// true and the activation view is closed.
			if (errorCode == ErrorCode.Success)
			{
				Global.Data.roleData.knowledgeData.IsActiveAdvancedAward = true;

				mJiangLiData.isAdvanceAwardActivated = true;
				mJiangLiData.CheckKnowledgeJiangLiRedPoint();

				Super.ShowTextTipMessage(Global.GetLang("STR_101765"), false);
				if (mJiangLiView != null)
				{
					mJiangLiView.UpdateView(true);
				}
				if (mJiHuoView != null)
				{
					mJiHuoView.CloseWindow();
				}
			}
			else
			{
				Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_SPR_KNOWLEDGE_ACTIVE_ADVANCE_AWARD, errorCode);
			}
		}

        /// <summary>
        /// 请求 领取奖励
        /// </summary>
        public void RequestGetAward(int id, bool isAdvance)
        {
			// id selects the list row and isAdvance selects which half of it, normal or advance,
			// to claim.
			var req = new KonwledgeGetAwardReq
			{
				id = id,
				isadvance = isAdvance,
			};
			var sendData = DataHelperEx.ObjectToBytes<KonwledgeGetAwardReq>(req);
			var outpacket = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, sendData, 0, sendData.Length, (ushort)TCPGameServerCmds.CMD_SPR_KNOWLEDGE_GET_AWARD);
            GameInstance.Game.GameClient.SendData(outpacket);
        }

		/// <summary>
		/// 接收 领取奖励返回
		/// </summary>
		/// <param name="e"></param>
		[NetworkCallback(TCPGameServerCmds.CMD_SPR_KNOWLEDGE_GET_AWARD)]
		public static void OnHandleGetAwardResponse(SocketConnectEventArgs e)
		{
			var errorCode = DataHelperEx.BytesToObject<int>(e.bytesData, 0, e.bytesData.Length);

			var moduleLogic = ModuleManager.Instance.GetUILogic<JiangLiModule>();
			if (moduleLogic != null)
			{
				moduleLogic.OnGetAwardResponse(errorCode);
			}
		}

		/// <summary>
		/// 处理 领取奖励返回
		/// </summary>
		/// <param name="errorCode"></param>
		public void OnGetAwardResponse(int errorCode)
		{
			// This reply only triggers a refresh. In this file only OnOneKeyGetAwardResponse marks
			// an item obtained.
			if (errorCode == ErrorCode.Success)
			{
				var moduleLogic = ModuleManager.Instance.GetUILogic<JiangLiModule>();
				if (moduleLogic != null)
				{
					moduleLogic.SetAwardUI();
				}
			}
			else
			{
				Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_SPR_KNOWLEDGE_GET_AWARD, errorCode);
			}
		}
		/// <summary>
		/// 一键领取 请求
		/// </summary>
		public void RequestOneKeyGetAward()
		{
			var outpacket = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, string.Empty, (ushort)TCPGameServerCmds.CMD_SPR_KNOWLEDGE_GET_AWARD_ONEKEY);
			GameInstance.Game.GameClient.SendData(outpacket);
		}

		/// <summary>
		/// 一键领取 结果
		/// </summary>
		/// <param name="e"></param>
		[NetworkCallback(TCPGameServerCmds.CMD_SPR_KNOWLEDGE_GET_AWARD_ONEKEY)]
		public static void OneKeyGetAward_DownMsg(SocketConnectEventArgs e)
		{
			var errorCode = DataHelperEx.BytesToObject<int>(e.bytesData, 0, e.bytesData.Length);
			// The code is compared with the literal 0. A non-zero code does nothing here: no hint
			// and no refresh.
			if (errorCode == 0)
			{
				var moduleLogic = ModuleManager.Instance.GetUILogic<JiangLiModule>();
				if (moduleLogic != null)
				{
					moduleLogic.SetAwardUI();
				}
			}
		}

		/// <summary>
		/// Refreshes the reward tab with false before recomputing red points. Each step is skipped
		/// when its target is null.
		/// </summary>
		private void SetAwardUI()
		{
			if (mJiangLiView != null) mJiangLiView.UpdateView(false);
			if (mJiangLiData != null) mJiangLiData.CheckKnowledgeJiangLiRedPoint();
		}


		/// <summary>
		/// 一键领取 返回
		/// </summary>
		/// <param name="e"></param>
		[NetworkCallback(TCPGameServerCmds.CMD_SPR_KNOWLEDGE_NTF_GET_AWARD)]
		public static void OnHandleOneKeyGetAwardResponse(SocketConnectEventArgs e)
		{
			var resp = DataHelperEx.BytesToObject<KonwledgeNtfGetAward>(e.bytesData, 0, e.bytesData.Length);
			var moduleLogic = ModuleManager.Instance.GetUILogic<JiangLiModule>();
			if (moduleLogic != null)
			{
				moduleLogic.OnOneKeyGetAwardResponse(resp);
			}
		}

		/// <summary>
		/// 处理 领取奖励返回
		/// </summary>
		/// <param name="konwledgeNtfGetAward"></param>
		public void OnOneKeyGetAwardResponse(KonwledgeNtfGetAward konwledgeNtfGetAward)
		{
			// For the notified id, marks the normal or advance half obtained in JiangLiData. It
			// mirrors the same flag into the role's awardDict, creating the dictionary and the
			// entry when missing. Then it shows tip messages according to the KnowledgeAwardVO
			// config for that id.
			if (konwledgeNtfGetAward != null)
			{
				var listItemData = mJiangLiData.GetListItemData(konwledgeNtfGetAward.id);
				if (konwledgeNtfGetAward.isadvance == true)
				{
					listItemData.advanceItemData.isObtained = true;
				}
				else
				{
					listItemData.normalItemData.isObtained = true;
				}

				if (Global.Data.roleData.knowledgeData.awardDict == null)
				{
					Global.Data.roleData.knowledgeData.awardDict = new System.Collections.Generic.Dictionary<int, KnowledgeAwardItemData>();
				}

				KnowledgeAwardItemData itemData = null;
				// When the id is missing, a new entry is stored before its flag is set. When
				// found, the existing entry is updated in place.
				if (!Global.Data.roleData.knowledgeData.awardDict.TryGetValue(konwledgeNtfGetAward.id, out itemData))
				{
					if (itemData == null)
					{
						itemData = new KnowledgeAwardItemData();
					}
					Global.Data.roleData.knowledgeData.awardDict[konwledgeNtfGetAward.id] = itemData;
				}

				if (konwledgeNtfGetAward.isadvance == true)
				{
					itemData.IsGetAdvance = true;
				}
				else
				{
					itemData.IsGetNormal = true;
				}

				var award = FlatBufferVO<KnowledgeAwardVO>.Instance.GetData(konwledgeNtfGetAward.id);
				if (award != null)
				{
					if (konwledgeNtfGetAward.isadvance == true)
					{
						// For type 1 the param is "|"-separated entries of comma-separated ints,
						// and each entry's first two ints go to one tip. For example,
						// "1001,5|1002,3" shows two tips, (1001,5) and (1002,3). Type 2 shows one
						// fixed language string, and any other type shows nothing.
						if (award.AdvancedType == 1)
						{
							var strItemArray = TMTools.ParseStringArray(award.AdvancedParam, '|');
							for (int i = 0; i < strItemArray.Length; i++)
							{
								var strArray = TMTools.ParseStringToIntArray(strItemArray[i], ',');
								Super.ShowTextImageTipMessage0(strArray[0], strArray[1], "", false, false);
							}
						}
						else if (award.AdvancedType == 2)
						{
							Super.ShowTextTipMessage(Global.GetLang("STR_101766"), false);
						}
					}
					else
					{
						// Normal rewards follow the same type 1 and type 2 rules, reading
						// OrdinaryType and OrdinaryParam.
						if (award.OrdinaryType == 1)
						{
							var strItemArray = TMTools.ParseStringArray(award.OrdinaryParam, '|');
							for (int i = 0; i < strItemArray.Length; i++)
							{
								var strArray = TMTools.ParseStringToIntArray(strItemArray[i], ',');
								Super.ShowTextImageTipMessage0(strArray[0], strArray[1], "", false, false);
							}
						}
						else if (award.OrdinaryType == 2)
						{
							Super.ShowTextTipMessage(Global.GetLang("STR_101766"), false);
						}
					}
				}
            }
		}

		/// <summary>
		/// 请求 使用物品
		/// </summary>
		public void RequestUseGoods(int goodsId)
		{
			// The goods id is serialized as the whole request body.
			var sendData = DataHelperEx.ObjectToBytes<int>(goodsId);
			var outpacket = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, sendData, 0, sendData.Length, (ushort)TCPGameServerCmds.CMD_SPR_KNOWLEDGE_USE_GOODS);
			GameInstance.Game.GameClient.SendData(outpacket);
		}

		/// <summary>
		/// 接收 使用物品返回
		/// </summary>
		/// <param name="e"></param>
		[NetworkCallback(TCPGameServerCmds.CMD_SPR_KNOWLEDGE_USE_GOODS)]
		public static void OnHandleUseGoodsResponse(SocketConnectEventArgs e)
		{
			var errorCode = DataHelperEx.BytesToObject<int>(e.bytesData, 0, e.bytesData.Length);

			var moduleLogic = ModuleManager.Instance.GetUILogic<JiangLiModule>();
			if (moduleLogic != null)
			{
				moduleLogic.OnUseGoodsResponse(errorCode);
			}
		}

		/// <summary>
		/// 处理 使用物品返回
		/// </summary>
		/// <param name="errorCode"></param>
		public void OnUseGoodsResponse(int errorCode)
		{
			// Only failures are handled; a success reply causes no UI change here.
			if (errorCode != ErrorCode.Success)
			{
				Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_SPR_KNOWLEDGE_USE_GOODS, errorCode);
			}
		}
	}


	/// <summary>
	/// 月力 生产 逻辑功能模块
	/// </summary>
	public class YueLiProduceModule : LogicModuleBase
	{
		protected internal override void InternalOpen(params object[] _argument)
		{

		}

		/// <summary>
		/// 请求 月力-图鉴信息
		/// </summary>
		public void RequestYueLiInfo()
		{
			var req = new CSBuildInfos
			{
				symble = 1
			};
			byte[] sendData = DataHelper.ObjectToBytes(req);
			TCPOutPacket outpacket = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, sendData, 0, sendData.Length, (ushort)TCPGameServerCmds.CMD_DB_PRODUCE_FORMULA_TUJIAN_INFO);
			GameInstance.Game.GameClient.SendData(outpacket);
		}

		/// <summary>
		/// 接收 月力-图鉴信息
		/// </summary>
		/// <param name="e"></param>
		[NetworkCallback(TCPGameServerCmds.CMD_DB_PRODUCE_FORMULA_TUJIAN_INFO)]
		public static void ResponseYueLiInfo(SocketConnectEventArgs e)
		{
			// A reply that decodes to null is replaced with a new SCTuJianInfo, so the error-code
			// check runs on that object instead of dereferencing null.
			var resp = DataHelper.BytesToObject<SCTuJianInfo>(e.bytesData, 0, e.bytesData.Length);

			if (resp == null)
			{
				resp = new SCTuJianInfo();
			}

			// On success, both formula lists from the reply are broadcast as
			// YueLiProduceFormulaInfo to whatever listens on UIEventCenter.
			if (resp.errorCode != ErrorCode.Success)
			{
				Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_PRODUCE_MATERIAL_FORMULA, resp.errorCode);
			}
			else
				UIEventCenter.Instance.Execute(EventType.YueLiProduceFormulaInfo, resp.activeFormulaInfos, resp.firstActiveFormulaInfos);
		}

	}
}
