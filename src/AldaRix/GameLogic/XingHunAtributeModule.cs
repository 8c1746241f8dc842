/*
 * Client logic for items tracked by dbid: it equips and unequips them, levels them up, washes
 * their properties, saves or drops a wash, locks single properties and recycles them. The send
 * methods check Global.Data.PlayGame, build a request and push it through
 * GameInstance.Game.GameClient. The target is LastSelectID, LockIndex, DivideList or a passed
 * dbid, so the UI must set these before sending. The static callbacks parse each reply and show an
 * error hint when errorCode is negative. Otherwise they update the GoodsData found through
 * GoodsManager and the module instance from ModuleManager, then raise UIEventCenter events.
 */
using System.Collections.Generic;
using ZalbeRia;
using Server;
using Server.Data;
using AldaRix.Network;
using AldaRix.GameCore;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
	public class XingHunAtributeModule : LogicModuleBase
	{
		/// <summary>
		/// Filled together with FreeXiLianNum by InitData, through ref arguments to
		/// XingMingManager.GetUnlockStarNum.
		/// </summary>
		public int OpenSlotNum;
		public int FreeXiLianNum;
		/// <summary>
		/// Set from the free-wash-count reply, then raised by one on each successful wash reply
		/// while it is below FreeXiLianNum.
		/// </summary>
		public int UsedFreeFreshNum;

		public string mModelPath;
		public GameObject mMap;
		public Camera mCamera;
		public Transform mTargetTransform;
		private GryoscopeDetector mGryoscoper;
		private float mLookDistance;
		private Vector3 mCamLookAtOrigin;
		
		protected internal override void InternalOpen (params object[] argument)
		{

			ShiLuoZhiTaHotfixGameInterface.Send_CMD_SPR_TOWER_GET_UI_INFO (TowerType.WanMoTa);
		}

		public override void Update ()
		{
			// Update does nothing while mGryoscoper is null, which is its state after ClearData.
			if(mGryoscoper != null){
				mGryoscoper.Update ();
			}
		}

		//星命
		public bool OpenXingHunBag = false;
		public bool OpenDividePanel = false;
		public int CurSelectedTab = 8001;
		public bool IsEquipedRecive = false;
		public int SelectedIndex = 0;
		/// <summary>
		/// Target dbid for level-up, wash, wash-result and lock requests; each successful equip
		/// reply overwrites it with the item's Id.
		/// </summary>
		public long LastSelectID = -1;
		public List<long> DivideList = new List<long>();
		/// <summary>
		/// The lock reply writes to this list at the server-given index, so the list must already
		/// hold an entry there.
		/// </summary>
		public List<bool> LockedIndexList = new List<bool>();
		public List<int> SelectColorList = new List<int>(){0, 1, 2};
		public int CostGoodID = 910000;
		public int OpenSlotMax = 10;
		public int LockIndex = 0;
		/// <summary>
		/// Starts null; ReciveXHLoadEquip calls Add or Remove on it with no null check, so it must
		/// be assigned before an equip reply arrives.
		/// </summary>
		public List<GoodsData> UsedGoodsDataList = null;
		public ShowRoleManager showRoleManeger = null;
		public bool InitDataComplete = false;
		public bool IsReciveXiLian = false;
		/// <summary>
		/// Reads the unlocked slot count and the free wash count for the given level, then raises
		/// XHGetSLZTInfo so listeners can react.
		/// </summary>
		public void InitData(int level)
		{
			XingMingManager.GetUnlockStarNum(level, ref OpenSlotNum, ref FreeXiLianNum);
			UIEventCenter.Instance.Execute(EventType.XHGetSLZTInfo);
		}
		public List<TMWidgetComponent> XingHunWidgetList = null;
		public void LoadModel()
		{
			XingHunWidgetList = new List<TMWidgetComponent> ();

			XingHunWidgetList.Clear ();

		
			// Looks up ten widgets by name, "TMWidget00" to "TMWidget09" (for example i = 3 gives
			// "TMWidget03"), so mMap must be set first; a missing widget is added as whatever the
			// lookup returns.
			for (int i = 0; i < 10; i++) {
				TMWidgetComponent tmWidget = this.mMap.GetComponentByName<TMWidgetComponent> ("TMWidget0" + i);
				XingHunWidgetList.Add (tmWidget);
			}

		}

		private Vector2 mLastGryoRotation = Vector2.zero;
		private void HandleDeviceRotation(Vector2 rotation)
		{
			// Exponential smoothing that keeps 70% of the old value and takes 30% of the new. With
			// a steady y of 10 starting from 0, y goes 3, then 5.1; the first frame gives angle
			// 180 + 6 × 3 = 198.
			this.mLastGryoRotation = this.mLastGryoRotation * 0.7f + rotation * 0.3f;

			float angle = 180f + 6f * this.mLastGryoRotation.y;
			mCamera.localEulerAngles = new Vector3(0, 0, angle);
			// Puts the camera mLookDistance units back along its rotated local x axis from
			// mCamLookAtOrigin, then aims it at that origin, so it circles the same point.
			Vector3 newCamPos = this.mCamLookAtOrigin - this.mCamera.rotation * new Vector3(mLookDistance, 0, 0);
			this.mCamera.LookAtFromPos(newCamPos, mCamLookAtOrigin);
		}

		public void ClearData()
		{
			// Dropping the detector first stops Update from driving it while the map and camera
			// are torn down.
			mGryoscoper = null;

			CameraManager.Instance.OpenMainCamera ();

			if(mMap != null){
				mMap.Destroy ();
				mMap = null;
			}

			if(showRoleManeger != null){
				showRoleManeger.Clear ();
				showRoleManeger = null;
			}

			if(XingHunWidgetList != null){
				XingHunWidgetList.Clear ();
				XingHunWidgetList = null;
			}
		}


		#region 发消息
		public void SendFreeFreshNum()
		{
			if (!Global.Data.PlayGame) {
				return;
			}
			TCPClient client = GameInstance.Game.GameClient;
			string roleIdText = "";//发送玩家DBID

			// The payload is the role id as a ":"-joined string, not a serialized message object.
			roleIdText = TMTools.GetStringWithSplitStr(":",Global.Data.RoleID);
			client.SendData(TCPOutPacket.MakeTCPOutPacket (client.OutPacketPool, roleIdText, (int)TCPGameServerCmds.CMD_XINGMING_FREE_WASH_NUM));
		}

		public void SendXHLevelUp()
		{
			if (!Global.Data.PlayGame) {
				return;
			}
			TCPClient client = GameInstance.Game.GameClient;
			MsgXingMingUpgradeReq xhLevelUp = new MsgXingMingUpgradeReq ();

			xhLevelUp.dbid = this.LastSelectID;
			byte[] dataBytes = DataHelperEx.ObjectToBytes <MsgXingMingUpgradeReq>(xhLevelUp);
			client.SendData(TCPOutPacket.MakeTCPOutPacket(client.OutPacketPool, dataBytes, 0, dataBytes.Length, (int)TCPGameServerCmds.CMD_XINGMING_LEVELUP));
		}

		public void SendXHXiLian()
		{
			if (!Global.Data.PlayGame) {
				return;
			}
			TCPClient client = GameInstance.Game.GameClient;
			MsgXingMingWashReq req = new MsgXingMingWashReq ();

			req.dbid = this.LastSelectID;

			// Cleared before the wash request goes out; ReciveXHXiLian sets it again only on a
			// successful reply.
			this.IsReciveXiLian = false;

			byte[] dataBytes = DataHelperEx.ObjectToBytes <MsgXingMingWashReq>(req);
			client.SendData(TCPOutPacket.MakeTCPOutPacket(client.OutPacketPool, dataBytes, 0, dataBytes.Length, (int)TCPGameServerCmds.CMD_XINGMING_WASH));
		}
		public void SendSaveXiLianResult(int type)
		{
			if (!Global.Data.PlayGame) {
				return;
			}
			TCPClient client = GameInstance.Game.GameClient;
			MsgXingMingWashResultReq req = new MsgXingMingWashResultReq ();

			req.dbid = this.LastSelectID;
			// The server echoes operType back. The reply handler closes the quick-wash window for
			// 0 and commits the unsaved properties for 1.
			req.operType = type;

			byte[] dataBytes = DataHelperEx.ObjectToBytes <MsgXingMingWashResultReq>(req);
			client.SendData(TCPOutPacket.MakeTCPOutPacket(client.OutPacketPool, dataBytes, 0, dataBytes.Length, (int)TCPGameServerCmds.CMD_XINGMING_WASH_RESULT));
		}

		public void SendLockAttr()
		{
			if (!Global.Data.PlayGame) {
				return;
			}
			TCPClient client = GameInstance.Game.GameClient;
			MsgXingMingLockReq req = new MsgXingMingLockReq ();

			req.dbid = this.LastSelectID;

			// Index of the property to lock; the reply's index is later used on Star_WashProps and
			// LockedIndexList.
			req.index = this.LockIndex;

			byte[] dataBytes = DataHelperEx.ObjectToBytes <MsgXingMingLockReq>(req);
			client.SendData(TCPOutPacket.MakeTCPOutPacket(client.OutPacketPool, dataBytes, 0, dataBytes.Length, (int)TCPGameServerCmds.CMD_XINGMING_LOCK));
		}

		public void SendLoadEquip(long dbid)
		{
			if (!Global.Data.PlayGame) {
				return;
			}
			Debug.LogWarning("请求星命装备或者卸下", false);
			TCPClient client = GameInstance.Game.GameClient;
			MsgXingMingEquipReq equip = new MsgXingMingEquipReq ();

			equip.dbid = dbid;

			byte[] dataBytes = DataHelperEx.ObjectToBytes <MsgXingMingEquipReq>(equip);

			//判断是否已经穿上装备&&装备是否向兄弟装备的限制
			GoodsData equipData = GoodsManager.GetGoodsDataByDbID (equip.dbid);
			GoodsData invalidSameGoods = XingMingManager.EquipSameXH (equipData);

			// If the item is already in use, the request goes out only when
			// BagCangKuManager.CanAddGoods accepts the item from XingMingManager.EquipSameXH;
			// otherwise it always goes out. equipData is dereferenced, so the dbid must be known
			// to GoodsManager.
			if(equipData.Using > 0){
				if(BagCangKuManager.CanAddGoods(invalidSameGoods)){
					client.SendData(TCPOutPacket.MakeTCPOutPacket(client.OutPacketPool, dataBytes, 0, dataBytes.Length, (int)TCPGameServerCmds.CMD_XINGMING_EQUIP));
				}
			} else {
				client.SendData(TCPOutPacket.MakeTCPOutPacket(client.OutPacketPool, dataBytes, 0, dataBytes.Length, (int)TCPGameServerCmds.CMD_XINGMING_EQUIP));
			}

		
		}

		public void SendDivide()
		{
			if (!Global.Data.PlayGame) {
				return;
			}
			TCPClient client = GameInstance.Game.GameClient;
			MsgXingMingRecycleReq divideReq = new MsgXingMingRecycleReq ();

			// The live DivideList is handed to the request, not a copy.
			divideReq.dbids = this.DivideList;

			byte[] dataBytes = DataHelperEx.ObjectToBytes <MsgXingMingRecycleReq>(divideReq);
			client.SendData(TCPOutPacket.MakeTCPOutPacket(client.OutPacketPool, dataBytes, 0, dataBytes.Length, (int)TCPGameServerCmds.CMD_XINGMING_RECYCLE));
		}
		#endregion


		#region 收消息
		[NetworkCallback(  TCPGameServerCmds.CMD_XINGMING_FREE_WASH_NUM)]
		public static void ReciveFreeFreshNum(SocketConnectEventArgs e)
		{
			MsgXingMingFreeWashNumData req = DataHelperEx.BytesToObject <MsgXingMingFreeWashNumData>( e.bytesData, 0, e.bytesData.Length);

			// An unparsable reply is logged and leaves UsedFreeFreshNum unchanged.
			if(req == null){
				Debug.LogError("MsgXingMingFreeWashNumData is null !");
				return;
			}

			int washNum = req.washnum;
			XingHunAtributeModule xunLogic = ModuleManager.Instance.GetUILogic<XingHunAtributeModule>();
			xunLogic.UsedFreeFreshNum = washNum;
		}

		[NetworkCallback(TCPGameServerCmds.CMD_XINGMING_EQUIP)]
		public static void ReciveXHLoadEquip( SocketConnectEventArgs e )
		{
			Debug.LogWarning ("穿戴结果返回");
			MsgXingMingEquipRsp equipReq = DataHelperEx.BytesToObject <MsgXingMingEquipRsp>(e.bytesData, 0, e.bytesData.Length);
			if(equipReq == null) {
				return;
			}
			if (equipReq.errorCode < 0)
			{
				Global.ShowErrorCodeHint ((TCPGameServerCmds.CMD_XINGMING_EQUIP), equipReq.errorCode);
			}
			else 
			{
				XingHunAtributeModule xh = ModuleManager.Instance.GetUILogic<XingHunAtributeModule>();

				//从背包拿数据
				GoodsData temp = GoodsManager.GetGoodsDataByDbID(equipReq.dbid);

				if(temp == null)
				{
					return ;
				}
				Debug.LogWarning ("ReciveXHLoadEquip | "+ equipReq.dbid + " | " + temp.BagIndex + " | " + temp.Using);


				// After the server reply, Using > 0 means the item is now worn: it is added to
				// UsedGoodsDataList and IsEquipedRecive is set; otherwise it is removed.
				if (temp.Using > 0) 
				{
					xh.UsedGoodsDataList.Add (temp);
					xh.IsEquipedRecive = true;
				} else {
					xh.UsedGoodsDataList.Remove (temp);
				}
				xh.LastSelectID = temp.Id;//一定要赋值哈
				xh.SelectedIndex = temp.BagIndex;//更换图标的标志

				// Carries the dbid and the server's equipIndex, so listeners can update the right
				// slot before the attribute view refreshes.
				UIEventCenter.Instance.Execute( EventType.XHLodadAndUnLoad , new object[]{equipReq.dbid, equipReq.equipIndex});
				UIEventCenter.Instance.Execute( EventType.XHRefreshAttrview );
			}

		}

		[NetworkCallback(  TCPGameServerCmds.CMD_XINGMING_LEVELUP)]
		public static void ReciveXHLevelUp( SocketConnectEventArgs e)
		{
			MsgXingMingUpgradeRsp xhLevelResultReq = DataHelperEx.BytesToObject<MsgXingMingUpgradeRsp>(e.bytesData, 0, e.bytesData.Length);
			if (xhLevelResultReq.errorCode < 0)
			{
				Global.ShowErrorCodeHint ((TCPGameServerCmds.CMD_XINGMING_LEVELUP), xhLevelResultReq.errorCode);
			}
			else
			{
				//从背包拿数据
				GoodsData temp = GoodsManager.GetGoodsDataByDbID(xhLevelResultReq.dbid);
			
				if(temp == null)
				{
					return ;
				}

				// Both counts are taken before Forge_level is raised, so the hint appears only
				// when this level-up crosses a threshold. If level 4 gives 2 active attributes and
				// level 5 gives 3, upgrading from 4 shows it.
				int AfterActiveAttrNum = XingMingManager.GetActivedAttrNum(temp.Forge_level +1);
				int BeforeActiveAttrNum = XingMingManager.GetActivedAttrNum(temp.Forge_level );
				if(AfterActiveAttrNum > BeforeActiveAttrNum)
				{
					Super.HintMainText("XM_UnlockAttrUp");
				}

				// The local level is raised here rather than read from the reply, keeping the bag
				// copy in step with the server.
				temp.Forge_level++;

				Debug.LogError("收到升级消息返回 " +temp.Forge_level);

				UIEventCenter.Instance.Execute( EventType.XHLevelUp);

			}
		}

		[NetworkCallback( TCPGameServerCmds.CMD_XINGMING_RECYCLE )]
		public static void ReciveXHDivide( SocketConnectEventArgs e )
		{
			MsgXingMingRecycleRsp xhRecycleReq = DataHelperEx.BytesToObject<MsgXingMingRecycleRsp>( e.bytesData, 0, e.bytesData.Length );

			// A reply that cannot be parsed still raises the divide event. A successful reply
			// raises it too.
			if(xhRecycleReq == null)
			{
				Debug.LogError("收到分解消息返回 ");
				UIEventCenter.Instance.Execute( EventType.XHDivide);

				return;
			}

			// An error reply shows a hint and skips the divide event.
			if (xhRecycleReq.errorCode < 0)
			{
				Global.ShowErrorCodeHint ( (TCPGameServerCmds.CMD_XINGMING_RECYCLE) , xhRecycleReq.errorCode);
				return;
			}

			UIEventCenter.Instance.Execute( EventType.XHDivide);
		}

		[NetworkCallback( TCPGameServerCmds.CMD_XINGMING_WASH )]
		public static void ReciveXHXiLian( SocketConnectEventArgs e )
		{
			MsgXingMingWashRsp xhWashReq = DataHelperEx.BytesToObject<MsgXingMingWashRsp>( e.bytesData, 0, e.bytesData.Length );

			if (xhWashReq.errorCode < 0)
			{
				Global.ShowErrorCodeHint ( (TCPGameServerCmds.CMD_XINGMING_WASH) , xhWashReq.errorCode);
				return;
			}
			else
			{
				Debug.LogError("收到洗练结果。。。。");

				//背包已经有这个装备数据 赋值

				GoodsData equipData_Now = GoodsManager.GetGoodsDataByDbID (xhWashReq.dbid);

				if(equipData_Now == null){
					return;
				}
				// The washed properties are kept as unsaved until a wash-result reply either
				// commits or drops them.
				equipData_Now.Star_Wash_NotSaveProps = xhWashReq.props;


				XingHunAtributeModule logicComponent = ModuleManager.Instance.OpenUILogic<XingHunAtributeModule>();
				logicComponent.IsReciveXiLian = true;

				// The count stops at FreeXiLianNum: with 3 free washes and 3 used, it stays 3.
				if(logicComponent.UsedFreeFreshNum< logicComponent.FreeXiLianNum){
					logicComponent.UsedFreeFreshNum++;
				}
				// The XHXiLian event is raised in both cases; the quick-wash window is opened
				// first if it is closed.
				if (UIViewManager.Instance.IsWindowOpen (UIViewID.XMQuickXiLian)) {
					UIEventCenter.Instance.Execute(EventType.XHXiLian);
				} else {
					UIViewManager.Instance.OpenWindow (UIViewID.XMQuickXiLian);
					UIEventCenter.Instance.Execute(EventType.XHXiLian);
				}
			}
		}

		[NetworkCallback( TCPGameServerCmds.CMD_XINGMING_WASH_RESULT )]
		public static void ReciveXHXiLianResult( SocketConnectEventArgs e )
		{
			MsgXingMingWashResultRsp xhWashResultReq = DataHelperEx.BytesToObject<MsgXingMingWashResultRsp>( e.bytesData, 0, e.bytesData.Length );

			if (xhWashResultReq.errorCode < 0)
			{
				Global.ShowErrorCodeHint ( (TCPGameServerCmds.CMD_XINGMING_WASH_RESULT) , xhWashResultReq.errorCode);
				return;
			}
			else
			{
				GoodsData temp = GoodsManager.GetGoodsDataByDbID(xhWashResultReq.dbid);
				if(temp == null)
				{
					return ;
				}

				// operType 0 closes the quick-wash window; 1 makes the unsaved properties the
				// item's Star_WashProps.
				if(xhWashResultReq.operType == 0){//返回
					UIViewManager.Instance.CloseWindow (UIViewID.XMQuickXiLian);
				}else if(xhWashResultReq.operType == 1){
					List<ExtPropData> Temp = new List<ExtPropData>();
					Temp = temp.Star_Wash_NotSaveProps;

					temp.Star_WashProps = Temp;

					UIEventCenter.Instance.Execute(EventType.XHXiLianSave);
				}

				// The unsaved properties are cleared for every successful result, whichever
				// operType came back.
				temp.Star_Wash_NotSaveProps = null;


				// Raised on every success, in addition to the event raised above for operType 1.
				UIEventCenter.Instance.Execute(EventType.XHXiLianSave);
			}
		}

		[NetworkCallback( TCPGameServerCmds.CMD_XINGMING_LOCK )]
		public static void ReciveXHLockResult( SocketConnectEventArgs e )
		{
			MsgXingMingLockRsp xhLockResultReq = DataHelperEx.BytesToObject<MsgXingMingLockRsp>( e.bytesData, 0, e.bytesData.Length );

			if (xhLockResultReq.errorCode < 0)
			{
				Global.ShowErrorCodeHint ( (TCPGameServerCmds.CMD_XINGMING_LOCK) , xhLockResultReq.errorCode);
				return;
			}
			else
			{
				Debug.LogError("收到锁定或者解锁属性 | " + xhLockResultReq.index);

				XingHunAtributeModule xunLogic = ModuleManager.Instance.OpenUILogic<XingHunAtributeModule>();

				if (xhLockResultReq.isLock)
					Super.HintMainText ("XM_LockAttr");
				else
					Super.HintMainText ("XM_UnlockAttr");

				GoodsData temp = GoodsManager.GetGoodsDataByDbID(xhLockResultReq.dbid);

				// The item must exist, and the index must be within both Star_WashProps and
				// LockedIndexList, or these writes throw.
				temp.Star_WashProps[xhLockResultReq.index].isLock = xhLockResultReq.isLock;
				xunLogic.LockedIndexList[xhLockResultReq.index] = xhLockResultReq.isLock;

				UIEventCenter.Instance.Execute( EventType.XHLock , xhLockResultReq.isLock);

			}
		}

		#endregion

	}
}
