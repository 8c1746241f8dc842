/*
 * Applies server replies about bags, storage and items to the client's local goods state. Each
 * method tagged with [NetworkCallback] deserializes e.bytesData into a reply type and checks its
 * error code. It then edits records owned by GoodsManager, BagCangKuManager, EquipManager or
 * Global.Data.roleData, and fires GameScene or UIEventCenter events so that open views redraw from
 * the new data. Counts and grid numbers from the server are stored as they arrive and are not
 * recomputed on the client. A record is added or removed only when a destination stack does not
 * yet exist or a source count reaches zero. A separate group of methods forwards fixed points in
 * the zone's lifecycle, by method name, to an object created through the hotfix manager.
 */
using System.Collections.Generic;
using AldaRix.Network;
using AldaRix.GameLogic;
using Server.Data;
using Server.Tools;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public partial class GamePlayZone
    {
        public int CurDongingTask = 0;
        /// <summary>
        /// The scene and UI objects are created together with the zone. The GameScene and GameUI
        /// properties therefore return a live object unless a caller replaces the public field.
        /// </summary>
        public AldaRix.GameCore.GameScene mGameScene = new GameCore.GameScene();
        public GameUI mGameUI = new GameUI();
        public GameScene GameScene { get { return mGameScene; } }

        public GameUI GameUI { get { return mGameUI; } }

        public AutoController mPlayerAutoController = new AutoController();
        public AutoController PlayerAutoController { get { return mPlayerAutoController; } }

        /// <summary>
        /// Starts as an empty SCMapChange instead of null, so it holds a default message before any
        /// map change is stored.
        /// </summary>
        private SCMapChange mLastReceiveMapChange = new SCMapChange();

        /// <summary>
        /// Registration runs in the constructor, once for each instance, before any other member of
        /// the zone is used.
        /// </summary>
        public GamePlayZone()
        {
            InitNetCommandCallbacks();
        }

        #region 客户端热更新
        //客户端热更新
        public void InitHotfixGamePlayZone()
        {
            // A new object is requested only while the field is null, so repeated calls do not
            // create a second hotfix object. If Instantiate returns null, the field stays null and
            // the next call tries again.
            if (mHotfixGamePlayZone == null)
            {
                mHotfixGamePlayZone = Framework.Hotfix.HotfixManager.Instance.Instantiate("HotfixGame.GameLogic.HotfixGamePlayZone");
                if (mHotfixGamePlayZone != null)
                {
                    // Init is sent only to an object that was just created, right after
                    // Instantiate succeeds.
                    mHotfixGamePlayZone.Invoke("Init");
                }
            }
        }
        /// <summary>
        /// Sends InitCmd only if InitHotfixGamePlayZone has already produced an object. Called
        /// earlier, it does nothing and nothing retries it later.
        /// </summary>
        public void InitHotfixGamePlayZoneCmd()
        {
            if (mHotfixGamePlayZone != null)
            {
                mHotfixGamePlayZone.Invoke("InitCmd");
            }
        }
        /// <summary>
        /// Like the forwarders below, this does nothing when no hotfix object exists. The string
        /// passed to Invoke chooses the target by name, so it must keep matching the hotfix type.
        /// </summary>
        public void OnHotfixGamePlayZone_PlayGameRespond()
        {
            if (mHotfixGamePlayZone != null)
            {
                mHotfixGamePlayZone.Invoke("PLAY_GAMERespond");
            }
        }

        public void OnHotfixGamePlayZone_MAPCHANGERespond()
        {
            if (mHotfixGamePlayZone != null)
            {
                mHotfixGamePlayZone.Invoke("MAPCHANGERespond" );
            }
        }

        public void OnHotfixGamePlayZone_GameScene_EndGamePlay()
        {
            if (mHotfixGamePlayZone != null)
            {
                mHotfixGamePlayZone.Invoke("GameScene_EndGamePlay");
            }
        }
        #endregion


        #region MyRegion
        /// <summary>
        /// Lowers each sold record's GCount by the sold count and drops the record once the count
        /// is zero or below. For example, selling 3 from a stack of 5 leaves 2, while selling 5
        /// removes the record.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_BAGITEM_BATCHSALE)]
        public void CMD_BAGITEM_BATCHSALE_Respond(SocketConnectEventArgs e)
        {
            SCGoodsData_BatchSale m_SCGoodsData_BatchSale =
                DataHelper.BytesToObject<SCGoodsData_BatchSale>(e.bytesData, 0, e.bytesData.Length);
            // Any nonzero errorCode skips every local change, so all counts stay as they were.
            if (m_SCGoodsData_BatchSale.errorCode != 0)
            {
                Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_BAGITEM_BATCHSALE, m_SCGoodsData_BatchSale.errorCode);
            }
            else
            {
                foreach (SaleGoodsDataInfo item in m_SCGoodsData_BatchSale.saleGoodsDatas)
                {
                    // The lookup needs both dbid and bagType because each record is looked up
                    // inside one specific bag.
                    Server.Data.GoodsData goodsData = GoodsManager.GetGoodsDataByDbID(item.dbid, item.bagType);
                    goodsData.GCount -= item.count;
                    if (goodsData.GCount <= 0)
                        BagCangKuManager.RemoveGoodsData(goodsData, item.bagType, false);
                }
                // Fires only after every entry has been applied, and passes listeners the same
                // list the loop used.
                UIEventCenter.Instance.Execute(EventType.BatchSaleSuccess, m_SCGoodsData_BatchSale.saleGoodsDatas);
            }

        }
        #endregion

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_GET_MERGENEWGOODS)]
        public void GET_MERGENEWGOODSRespond(SocketConnectEventArgs e)
        {

            var message = DataHelperEx.BytesToObject<GoodsMergeResult>(e.bytesData, 0, e.bytesData.Length);
            // Replies for a different RoleID are dropped without any message. For the current
            // role, a Result of 0 sends the whole message to NotifyHeCheng listeners, and any
            // other value is shown as an error hint.
            if (message.RoleID == Global.Data.roleData.RoleID)
            {
                if (message.Result == 0)
                {
                    UIEventCenter.Instance.Execute(EventType.NotifyHeCheng, message);
                }
                else
                {
                    Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_SPR_GET_MERGENEWGOODS, message.Result);
                }

            }

        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_GEM_INSERT_COMPOSE_EQUIP)]
        public void GET_XiangQianHeChengResponse(SocketConnectEventArgs e)
        {
            GemInsertComposeEquipRsp rsp = DataHelperEx.BytesToObject<GemInsertComposeEquipRsp>(e.bytesData, 0, e.bytesData.Length);
            // A null reply is logged and ignored. Otherwise every field, errorCode included, is
            // passed on unchecked, so both success and failure are handled by
            // OnHandleCombineResponse.
            if(rsp == null)
            {
                Debug.LogError("GemInsertComposeEquipRsp is Null");
                return;
            }
            int errorCode = rsp.errorCode;
            long equipDbId = rsp.equipDbId;
            int slotIdx = rsp.slotIndex;
            long composeGoodDbId = rsp.composeGoodDbId;
            int newGemGoodId = rsp.newGemGoodId;
            EquipForgeHotfixGameInterface.OnHandleCombineResponse(errorCode, equipDbId, slotIdx, composeGoodDbId, newGemGoodId);
     
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_BAG_GRID_UNLOCK)]
        //用元宝解锁格子或限时解锁
        public void EXTBAGNUMBYYUANBAORespond(SocketConnectEventArgs e)
        {
            BagGridData data = DataHelperEx.BytesToObject<BagGridData>(e.bytesData, 0, e.bytesData.Length);

            // Any error code other than OK counts as a failure here. Only OK falls through to
            // the unlock path.
            if (data.ErrorCode != (int)GlobalErrorCode.OK)
            {
                Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_SPR_BAG_GRID_UNLOCK, data.ErrorCode);
            }
            else
            {

                Debug.LogWarning("收到解锁格子消息" + data.OpenNum + " | " + data.OpenTick + " | " + data.UseCount + " | ");
                // Only the Inventory bag is handled. Other bag types return after the error check
                // without any change.
                var bagType = (SaleGoodsConsts)data.BagType;

                if (bagType != SaleGoodsConsts.Inventory)
                    return;
                var bagData = BagCangKuManager.GetBagDetail((int)SaleGoodsConsts.Inventory).BagInfoData;//背包数据

                // addCount must be computed before the local OpenNum is overwritten two lines
                // below. For example, a local 40 and a server 45 give 5, which appears in the hint
                // and is passed to ExtendGridRecive. Reversing the two steps would always give 0.
                int addCount = data.OpenNum - bagData.OpenNum;//格子增加了几个格子
                Super.HintMainText(string.Format(Global.GetLang("DirectUnlockGridTip"), addCount));
                bagData.OpenNum = data.OpenNum;
                bagData.OpenTick = data.OpenTick;
                // The unlock window is closed only after OpenNum and OpenTick have been stored.
                UIViewManager.Instance.CloseWindow(UIViewID.UnlockGrid);
                var Logic = ModuleManager.Instance.GetUILogic<BagLogic>();
                Logic.ExtendGridRecive(addCount);
                // Runs last, so handlers of the expansion event see the new grid count.
                GameInstance.Game.GameScene.StartExecute_BagGridExpansionEvent();

            }

        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_BAG_GRIDTICK)]
        //服务端背包格子剩余起租时间
        public void QUERYOPENGRIDTICKRespond(SocketConnectEventArgs e)
        {
            Debug.LogWarning("收到解锁格子消息");
            var data = DataHelperEx.BytesToObject<MsgBagGridTickRsp>(e.bytesData, 0, e.bytesData.Length);
            // A null reply is replaced by a default with type 0 and tick 0. That default then goes
            // through the same Inventory check as a real reply.
            if (data == null)
            {
                data = new MsgBagGridTickRsp();
                data.m_type = 0;
                data.m_openTick = 0;
            }
            var bagType = (SaleGoodsConsts)data.m_type;

            if (bagType != SaleGoodsConsts.Inventory)
                return;
            var bagData = BagCangKuManager.GetBagDetail((int)SaleGoodsConsts.Inventory).BagInfoData;//背包数据
            // OpenTick is stored before UpdateGridOnlineTimeByType runs, and that method receives
            // the raw m_type.
            bagData.OpenTick = data.m_openTick;

            var unlockGrid = ModuleManager.Instance.GetUILogic<BagGridUnlockModule>();
            BagCangKuManager.UpdateGridOnlineTimeByType(data.m_type);
            // The unlock view is opened with the new tick only when a BagGridUnlockModule logic
            // object exists. The return that follows has no further effect because the method ends
            // there anyway.
            if (unlockGrid != null)
            {
                unlockGrid.OpenView(data.m_openTick);
                return;
            }


        }
        [NetworkCallback(TCPGameServerCmds.CMD_EQUIP_DEVELOP_CHANGE)]
        //刷新养成数据
        public void CMD_EQUIP_DEVELOP_CHANGE_Respond(SocketConnectEventArgs e)
        {

            // A null message is logged and ignored. Otherwise the whole received list goes to
            // EquipManager in a single call.
            var message = DataHelperEx.BytesToObject<SCEquipDevelopInfo>(e.bytesData, 0, e.bytesData.Length);
            if (message == null)
            {
                Debug.LogError("CMD_EQUIP_DEVELOP_CHANGE_Respond is Null");
                return;
            }
            EquipManager.RefreshAllYangChengData(message.equipDevelopInfo);

        }

        [NetworkCallback(TCPGameServerCmds.CMD_EQUIP_DEVELOP_JEWELLIST)]
        //刷新锻造镶嵌数据
        public void CMD_EQUIP_DEVELOP_JEWELLIST_Respond(SocketConnectEventArgs e)
        {

            var message = DataHelperEx.BytesToObject<SCJewelListAll>(e.bytesData, 0, e.bytesData.Length);
            if (message == null)
            {
                Debug.LogError("CMD_EQUIP_DEVELOP_JEWELLIST_Respond is Null");
                return;
            }
            else
            {
                // A null or empty list changes nothing. Each entry pairs an equipment grid index
                // with its jewel list and is applied in list order, so when two entries share an
                // index, EquipManager receives the later one last.
                if (message.AllJewelList != null && message.AllJewelList.Count > 0)
                {
                    for (int i = 0; i < message.AllJewelList.Count; i++)
                    {
                        EquipManager.RefreshXiangQianDataByServer(message.AllJewelList[i].equipGridIdx, message.AllJewelList[i].jewelList);
                    }
                }
            }

        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_GEM_ELEMENT_JEWELLIST)]
        //刷新驭灵镶嵌数据
        public void CMD_SPR_GEM_ELEMENT_JEWELLIST_Respond(SocketConnectEventArgs e)
        {

            // Uses the same message type and the same loop as the handler above, but each entry
            // goes to RefreshElementGemByServer.
            var message = DataHelperEx.BytesToObject<SCJewelListAll>(e.bytesData, 0, e.bytesData.Length);
            if (message == null)
            {
                Debug.LogError("CMD_SPR_GEM_ELEMENT_JEWELLIST_Respond is Null");
                return;
            }
            else
            {
                if (message.AllJewelList != null && message.AllJewelList.Count > 0)
                {
                    for (int i = 0; i < message.AllJewelList.Count; i++)
                    {
                        EquipManager.RefreshElementGemByServer(message.AllJewelList[i].equipGridIdx, message.AllJewelList[i].jewelList);
                    }
                }
            }

        }


        [NetworkCallback(TCPGameServerCmds.CMD_SPR_BAG_UNLOCK)]
        //提交仓库钥匙时仓库以解锁格子数量的返回事件
        public void CMD_SPR_BAG_UNLOCKRespond(SocketConnectEventArgs e)
        {
            // Returns without doing anything if the reply or the role data is missing.
            var data = DataHelperEx.BytesToObject<BagGridData>(e.bytesData, 0, e.bytesData.Length);

            if (data == null || Global.Data == null || Global.Data.roleData == null)
            {
                return;
            }
            // Only codes below OK raise a hint, and handling then continues to the bag type check.
            if (data.ErrorCode < (int)GlobalErrorCode.OK)
            {
                Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_SPR_BAG_UNLOCK, data.ErrorCode);
            }
            // Bag types outside the Storage..WareHouse4 range are ignored. This check relies on
            // the storage bag values being contiguous in SaleGoodsConsts.
            if (data.BagType < (int)SaleGoodsConsts.Storage || data.BagType > (int)SaleGoodsConsts.WareHouse4)
            {
                return;
            }
            BagDetailData bagData = null;


            bagData = BagCangKuManager.GetBagDetail(data.BagType);
            // The whole BagGridData object from the reply becomes the bag's BagInfoData, replacing
            // the earlier object instead of single fields.
            bagData.BagInfoData = data;


            var cangkuLogic = ModuleManager.Instance.GetUILogic<CangKuUILogic>();

            // The storage window switches to this bag's tab only if that window is open.
            if (cangkuLogic != null && cangkuLogic.IsOpened)
            {
                cangkuLogic.ChangeCangKuTab(data.BagType);
            }

        }


        [NetworkCallback(TCPGameServerCmds.CMD_SPR_BAGACCESSSETTING)]
        public void CMD_SPR_BAGACCESSSETTINGRespond(SocketConnectEventArgs e)
        {
            BagAccessSettingRsp data = DataHelperEx.BytesToObject<BagAccessSettingRsp>(e.bytesData, 0, e.bytesData.Length);
            if (data == null)
            {
                Debug.LogError("BagAccessSettingRsp is Null");
                return;
            }

            // The setting is narrowed with a byte cast before it is stored on the current role
            // data.
            byte bagAccessSetting = (byte)data.set;
            var curRoleData = Global.Data.roleData;
            curRoleData.BagAccessSetting = bagAccessSetting;
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_BAG_GET_GOODS)]
        //背包数据返回
        public void CMD_SPR_BAG_GET_GOODSRespond(SocketConnectEventArgs e)
        {
            MsgBagGoodsDataRsp data = DataHelperEx.BytesToObject<MsgBagGoodsDataRsp>(e.bytesData, 0, e.bytesData.Length);

            if (data == null || Global.Data == null || Global.Data.roleData == null)
            {
                return;
            }

            // The bag type is read from BagInfoData inside the message, and that bag's detail
            // object is fetched before the switch.
            var bagType = data.BagInfoData.BagType;
            var bagData = BagCangKuManager.GetBagDetail(bagType);
            switch (bagType)
            {

                case (int)SaleGoodsConsts.Inventory:
                    // Ensures the role's goods list is not null. It is replaced only when the
                    // message carries a list, while the bag detail is assigned the message list as
                    // it is.
                    if (Global.Data.roleData.GoodsDataList == null)
                    {
                        Global.Data.roleData.GoodsDataList = new List<Server.Data.GoodsData>();

                    }
                    List<GoodsData> allBagDatas = data.GoodsDataList;
                    if (allBagDatas != null)
                    {
                        Global.Data.roleData.GoodsDataList = allBagDatas;
                    }
                    bagData.GoodsDataList = data.GoodsDataList;

                    bagData.BagInfoData = data.BagInfoData;
                    // FullBag turns on when GetBaoGuoSpaceCount reports zero or fewer free slots.
                    // It is evaluated after the new lists are stored, so it reflects this reply.
                    RedDotMain.SetRedDotActive(RedDotId.FullBag, GoodsManager.GetBaoGuoSpaceCount() <= 0);
                    GameInstance.Game.GameScene.StartExecute_GetBagGoodDataEvent();
                    GameInstance.Game.GameScene.StartExecute_UpdateGoodsDataEvent();

                    // The ChouJiang bag red dot is also recomputed here from whatever that bag
                    // currently holds.
                    RedDotMain.SetRedDotActive(RedDotId.ChouJiangBag, BagCangKuManager.GetGoodsDataListByBagType((int)SaleGoodsConsts.BagChouJiang).Count > 0);
                    break;
                // These bag types share one path. A null list becomes an empty list so later
                // readers can count it, then the general goods update fires. Stone_Bag
                // additionally raises XingShuBagUpdate.
                case (int)SaleGoodsConsts.Equip:
                case (int)SaleGoodsConsts.Crystal:
                case (int)SaleGoodsConsts.Skill_Book:
                case (int)SaleGoodsConsts.Stone_Bag:
                case (int)SaleGoodsConsts.BackUp_Bag:
                case (int)SaleGoodsConsts.Inventory2:
                case (int)SaleGoodsConsts.Inventory3:
                case (int)SaleGoodsConsts.Ride:
                    bagData.GoodsDataList = data.GoodsDataList;
                    if (bagData.GoodsDataList == null)
                        bagData.GoodsDataList = new List<GoodsData>();
                    bagData.BagInfoData = data.BagInfoData;
                    GameInstance.Game.GameScene.StartExecute_UpdateGoodsDataEvent();

                    if (bagType == (int)SaleGoodsConsts.Stone_Bag)
                        UIEventCenter.Instance.Execute(EventType.XingShuBagUpdate);

                    break;
                // The same null-to-empty step as above, but this case fires the LingYu-specific
                // event instead of the general goods update.
                case (int)SaleGoodsConsts.LingYu_Bag:
                    bagData.GoodsDataList = data.GoodsDataList;
                    if (bagData.GoodsDataList == null)
                        bagData.GoodsDataList = new List<GoodsData>();

                    bagData.BagInfoData = data.BagInfoData;
                    GameInstance.Game.GameScene.StartExecute_GetLingYuBagGoodDataEvent();
                    break;
                // These two bag types store their list on role data instead of the bag detail and
                // fire no scene event here. A null list is stored as null.
                case (int)SaleGoodsConsts.Ride_Equip_Bag:
                    Global.Data.roleData.UsingGemGoodsList = data.GoodsDataList;
                    break;
                case (int)SaleGoodsConsts.Element_Equip_Bag:
                    Global.Data.roleData.UsingElementGemGoodsList = data.GoodsDataList;
                    break;
                // After storing the list, the ChouJiang red dot is refreshed from the new
                // contents, followed by the general goods update.
                case (int)SaleGoodsConsts.BagChouJiang:
                    bagData.GoodsDataList = data.GoodsDataList;
                    if (bagData.GoodsDataList == null)
                        bagData.GoodsDataList = new List<GoodsData>();

                    bagData.BagInfoData = data.BagInfoData;
                    RedDotMain.SetRedDotActive(RedDotId.ChouJiangBag, BagCangKuManager.GetGoodsDataListByBagType((int)SaleGoodsConsts.BagChouJiang).Count > 0);
                    GameInstance.Game.GameScene.StartExecute_UpdateGoodsDataEvent();
                    break;
                // Any bag type without its own case is stored the same way as the shared case
                // above, without the Stone_Bag extra.
                default:
                    bagData.GoodsDataList = data.GoodsDataList;
                    if (bagData.GoodsDataList == null)
                        bagData.GoodsDataList = new List<GoodsData>();

                    bagData.BagInfoData = data.BagInfoData;
                    GameInstance.Game.GameScene.StartExecute_UpdateGoodsDataEvent();
                    break;

            }
            // Fires for every bag type once the switch has finished, including types that fell to
            // default.
            UIEventCenter.Instance.Execute(EventType.GetBagData, bagType);
        }


        [NetworkCallback(TCPGameServerCmds.CMD_SPR_BAG_MOVE_GOODS)]
        //背包数据移动返回
        public void CMD_SPR_BAG_MOVE_GOODSRespond(SocketConnectEventArgs e)
        {
            MsgBagGoodsMoveRsp data = DataHelperEx.BytesToObject<MsgBagGoodsMoveRsp>(e.bytesData, 0, e.bytesData.Length);

            if (data == null || Global.Data == null || Global.Data.roleData == null)
            {
                return;
            }
            ProfilerDebug.Stop("ssssss");
            Debug.LogWarning("收到放入物品 : " + Time.milliseconds);
            Debug.LogWarning("CMD_SPR_BAG_MOVE_GOODS | " + data.m_errorCode);
            // A failed move returns before any lookup, so no local record is touched.
            if (data.m_errorCode != (int)GlobalErrorCode.OK)
            {
                Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_SPR_BAG_MOVE_GOODS, data.m_errorCode);
                return;
            }
            //以下展开的每一个if段提取不出方法的原因是改动太大导致依赖该逻辑的功能会出问题
            if (data.m_src_type == (int)SaleGoodsConsts.Storage ||
                data.m_src_type == (int)SaleGoodsConsts.WareHouse2 ||
                data.m_src_type == (int)SaleGoodsConsts.WareHouse3 ||
                data.m_src_type == (int)SaleGoodsConsts.WareHouse4 ||
                data.m_dest_type == (int)SaleGoodsConsts.Storage ||
                data.m_dest_type == (int)SaleGoodsConsts.WareHouse2 ||
                data.m_dest_type == (int)SaleGoodsConsts.WareHouse3
                || data.m_dest_type == (int)SaleGoodsConsts.WareHouse4

                )
            {
                // This branch covers moves where either side is Storage or WareHouse2..4. Both
                // records are looked up by db id in their own bag, and a null destData means the
                // destination has no stack yet.
                CangKuUILogic cangkuLogic = ModuleManager.Instance.GetUILogic<CangKuUILogic>();

                Server.Data.GoodsData srcData = null;
                Server.Data.GoodsData destData = null;

                srcData = GoodsManager.GetGoodsDataByDbID(data.m_src_goodsDbId, data.m_src_type);
                destData = GoodsManager.GetGoodsDataByDbID(data.m_dest_goodsDbId, data.m_dest_type);



                // Inventory to storage. Both counts come from the server rather than being
                // computed here. For example, moving 3 from a stack of 10 into an empty slot gives
                // m_dest_goodsCount 3 and m_src_goodsCount 7. A clone with count 3, the new Id and
                // the new Site is added, and the source is set to 7.
                if (data.m_src_type == (int)SaleGoodsConsts.Inventory && data.m_dest_type > 0)
                {
                    Debug.LogError("添加到仓库1 | " + data.m_src_goodsDbId + " | " + data.m_dest_goodsDbId);
                    Debug.LogError("添加到仓库2 | " + data.m_src_goodsCount + " | " + data.m_dest_goodsCount);
                    Debug.LogError("添加到仓库3 | " + data.m_src_type + " | " + data.m_dest_type);
                    if (destData == null)
                    {
                        #region 这里是从背包移动到仓库的操作

                        GoodsData newGoodsData = new GoodsData();
                        // Cloning keeps the source item's attributes. Only the count, Id and Site
                        // are overwritten for the destination.
                        newGoodsData = srcData.Clone();

                        newGoodsData.GCount = data.m_dest_goodsCount;
                        newGoodsData.Id = data.m_dest_goodsDbId;
                        newGoodsData.Site = data.m_dest_type;
                        Debug.LogError("添加到仓库4 | " + newGoodsData.GCount + " | " + newGoodsData.Id);

                        BagCangKuManager.AddGoodsData(newGoodsData, data.m_dest_type);


                        #endregion
                    }

                    else
                    {
                        destData.GCount = data.m_dest_goodsCount;
                    }
                    // A source count of 0 means the whole stack moved, so the source record is
                    // removed. This runs after the clone, so the attributes were copied first.
                    if (data.m_src_goodsCount == 0)
                    {
                        BagCangKuManager.RemoveGoodsData(srcData, data.m_src_type, true);
                    }
                    else
                    {
                        srcData.GCount = data.m_src_goodsCount;
                    }

                    GameInstance.Game.GameScene.StartExecute_UpdateGoodsDataEvent();
                    // The open storage window is refreshed on the Inventory tab in this direction,
                    // and on the source bag's tab in the reverse direction below.
                    if (cangkuLogic != null && cangkuLogic.IsOpened)
                    {
                        cangkuLogic.UpdateGoodsData((int)SaleGoodsConsts.Inventory);
                    }
                }
                else if (data.m_src_type > 0 && data.m_dest_type == (int)SaleGoodsConsts.Inventory)
                {
                    Debug.LogError("添加到背包1 | " + data.m_src_goodsDbId + " | " + data.m_dest_goodsDbId);
                    Debug.LogError("添加到背包2 | " + data.m_src_goodsCount + " | " + data.m_dest_goodsCount);
                    Debug.LogError("添加到背包3 | " + data.m_src_type + " | " + data.m_dest_type);

                    if (destData == null)
                    {
                        GoodsData newGoodsData = new GoodsData();

                        newGoodsData = srcData.Clone();
                        newGoodsData.GCount = data.m_dest_goodsCount;
                        newGoodsData.Id = data.m_dest_goodsDbId;
                        newGoodsData.Site = data.m_dest_type;

                        Debug.LogError("添加到背包4 | " + newGoodsData.GCount + " | " + newGoodsData.Id);


                        BagCangKuManager.AddGoodsData(newGoodsData, data.m_dest_type);
                    }

                    else
                    {
                        destData.GCount = data.m_dest_goodsCount;
                        Debug.LogError("添加到背包5 | " + data.m_src_type + " | " + data.m_dest_type);
                    }
                    if (data.m_src_goodsCount == 0)
                    {
                        BagCangKuManager.RemoveGoodsData(srcData, data.m_src_type, true);
                    }
                    else
                    {
                        srcData.GCount = data.m_src_goodsCount;
                    }

                    GameInstance.Game.GameScene.StartExecute_UpdateGoodsDataEvent();
                    if (cangkuLogic != null && cangkuLogic.IsOpened)
                    {
                        cangkuLogic.UpdateGoodsData(data.m_src_type);
                    }
                }
            }
            else
            {
                // Moves in either direction between Inventory and Equip, Pet, Element_Equip_Bag,
                // Ride_Equip_Bag or Ride, plus BagChouJiang to Inventory, take this path. Here the
                // source is updated or removed before the destination is built.
                if ((data.m_src_type == (int)SaleGoodsConsts.Inventory && data.m_dest_type == (int)SaleGoodsConsts.Equip) || (data.m_src_type == (int)SaleGoodsConsts.Equip && data.m_dest_type == (int)SaleGoodsConsts.Inventory)
                    || (data.m_src_type == (int)SaleGoodsConsts.Inventory && data.m_dest_type == (int)SaleGoodsConsts.Pet) ||
                    (data.m_src_type == (int)SaleGoodsConsts.Pet && data.m_dest_type == (int)SaleGoodsConsts.Inventory) ||
                     (data.m_src_type == (int)SaleGoodsConsts.Element_Equip_Bag && data.m_dest_type == (int)SaleGoodsConsts.Inventory) ||
                     (data.m_src_type == (int)SaleGoodsConsts.Inventory && data.m_dest_type == (int)SaleGoodsConsts.Element_Equip_Bag) ||
                 (data.m_src_type == (int)SaleGoodsConsts.Inventory && data.m_dest_type == (int)SaleGoodsConsts.Ride_Equip_Bag) ||
                    (data.m_src_type == (int)SaleGoodsConsts.Ride_Equip_Bag && data.m_dest_type == (int)SaleGoodsConsts.Inventory)
               || (data.m_src_type == (int)SaleGoodsConsts.Inventory && data.m_dest_type == (int)SaleGoodsConsts.Ride) ||
                    (data.m_src_type == (int)SaleGoodsConsts.Ride && data.m_dest_type == (int)SaleGoodsConsts.Inventory)
                    || (data.m_src_type == (int)SaleGoodsConsts.BagChouJiang && data.m_dest_type == (int)SaleGoodsConsts.Inventory)
                    )
                {
                    Server.Data.GoodsData srcData = null;
                    Server.Data.GoodsData destData = null;
                    srcData = GoodsManager.GetGoodsDataByDbID(data.m_src_goodsDbId, data.m_src_type);
                    destData = GoodsManager.GetGoodsDataByDbID(data.m_dest_goodsDbId, data.m_dest_type);

                    // Even when the source record is removed first, the clone below still uses the
                    // srcData reference. The new destination record also takes m_dest_index as its
                    // BagIndex.
                    if (data.m_src_goodsCount == 0)
                    {
                        BagCangKuManager.RemoveGoodsData(srcData, data.m_src_type, true);
                    }
                    else
                    {
                        srcData.GCount = data.m_src_goodsCount;
                    }

                    if (destData == null)
                    {
                        destData = srcData.Clone();
                        destData.Id = data.m_dest_goodsDbId;

                        destData.GCount = data.m_dest_goodsCount;
                        destData.Site = data.m_dest_type;

                        destData.BagIndex = data.m_dest_index;
                        BagCangKuManager.AddGoodsData(destData, data.m_dest_type);
                    }
                    else
                    {
                        destData.GCount = data.m_dest_goodsCount;
                    }

                    GameInstance.Game.GameScene.StartExecute_UpdateGoodsDataEvent();
                }
                else
                {
                    // Every other pair of bag types outside the storage branch runs the same steps
                    // as the branch above, with the source first and the destination second,
                    // ending in one general goods update.
                    Server.Data.GoodsData srcData = null;
                    Server.Data.GoodsData destData = null;
                    srcData = GoodsManager.GetGoodsDataByDbID(data.m_src_goodsDbId, data.m_src_type);
                    destData = GoodsManager.GetGoodsDataByDbID(data.m_dest_goodsDbId, data.m_dest_type);
                    if (data.m_src_goodsCount == 0)
                    {
                        BagCangKuManager.RemoveGoodsData(srcData, data.m_src_type, true);
                    }
                    else
                    {
                        srcData.GCount = data.m_src_goodsCount;
                    }

                    if (destData == null)
                    {
                        destData = srcData.Clone();
                        destData.Id = data.m_dest_goodsDbId;

                        destData.GCount = data.m_dest_goodsCount;
                        destData.Site = data.m_dest_type;

                        destData.BagIndex = data.m_dest_index;
                        BagCangKuManager.AddGoodsData(destData, data.m_dest_type);
                    }
                    else
                    {
                        destData.GCount = data.m_dest_goodsCount;

                    }

                    GameInstance.Game.GameScene.StartExecute_UpdateGoodsDataEvent();
                }
            }
        }


        [NetworkCallback(TCPGameServerCmds.CMD_SPR_BAG_MOVE_ALLGOODS)]
        public void CMD_SPR_BAG_MOVE_ALLGOODSRespond(SocketConnectEventArgs e)
        {

            SCMsgBagGoodsMoveAll received = DataHelperEx.BytesToObject<SCMsgBagGoodsMoveAll>(e.bytesData, 0, e.bytesData.Length);
            // A null reply returns before anything is logged or shown.
            if (received == null)
                return;
            Debug.LogWarning("CMD_SPR_BAG_MOVE_ALLGOODSRespond : " + received.errorCode + " : " + received.m_src_type + " : " + received.m_dest_type + " : ");

            if (received.errorCode == (int)GlobalErrorCode.OK)
            {
                var bagType = (SaleGoodsConsts)received.m_src_type;

                // Applied only when the source is a storage bag, or when the ChouJiang bag moves
                // to Inventory or BindDiamond. Any other successful bulk move changes nothing
                // locally.
                if (
                    bagType == SaleGoodsConsts.Storage ||
                    bagType == SaleGoodsConsts.WareHouse2 ||
                    bagType == SaleGoodsConsts.WareHouse3
                   || bagType == SaleGoodsConsts.WareHouse4

                   || (bagType == SaleGoodsConsts.BagChouJiang && (received.m_dest_type == (int)SaleGoodsConsts.Inventory || received.m_dest_type == (int)SaleGoodsConsts.BindDiamond))
                   )
                {
                    if (received.dbids != null)
                    {
                        for (int i = 0; i < received.dbids.Count; i++)
                        {
                            // Each db id is passed together with both bag types to the
                            // three-argument AddGoodsData overload, in list order.
                            BagCangKuManager.AddGoodsData(received.dbids[i], received.m_src_type, received.m_dest_type);
                        }

                        // The goods update and the Inventory tab refresh run once after the loop
                        // instead of once per item, and both are skipped when dbids is null.
                        CangKuUILogic cangkuLogic = ModuleManager.Instance.GetUILogic<CangKuUILogic>();
                        GameInstance.Game.GameScene.StartExecute_UpdateGoodsDataEvent();
                        if (cangkuLogic != null && cangkuLogic.IsOpened)
                        {
                            cangkuLogic.UpdateGoodsData((int)SaleGoodsConsts.Inventory);
                        }
                    }
                }
            }
            else
            {
                // Failures show a message built from GlobalErrorCode.FAIED and the received code,
                // instead of the ShowErrorCodeHint helper the other handlers use.
                Super.HintMainText(Global.GetErrorCodeMessage((int)GlobalErrorCode.FAIED, received.errorCode));
            }
        }



        [NetworkCallback(TCPGameServerCmds.CMD_SPR_BAG_GOODS_DESTORY)]
        //摧毁物品
        public void CMD_SPR_BAG_GOODS_DESTORY(SocketConnectEventArgs e)
        {
            MsgBagGoodsDestoryRsp received = DataHelperEx.BytesToObject<MsgBagGoodsDestoryRsp>(e.bytesData, 0, e.bytesData.Length);
            // Null replies return here, so the later null check always passes.
            if (received == null)
                return;
            Debug.LogError("CMD_SPR_BAG_GOODS_DESTORY " + received.m_errorCode + "   " + received.m_type);
            if (received != null && received.m_errorCode == (int)GlobalErrorCode.OK)
            {
                // Only a destruction in the Inventory bag is applied locally. Other bag types and
                // failed replies are only logged.
                if ((SaleGoodsConsts)received.m_type == SaleGoodsConsts.Inventory)
                {
                    Server.Data.GoodsData srcData = null;

                    srcData = GoodsManager.GetGoodsDataByDbID(received.m_goodsDbId, received.m_type);

                    // Removed with the flag set to true, as in the move handlers, and followed by
                    // the general goods update.
                    BagCangKuManager.RemoveGoodsData(srcData, received.m_type, true);
                    GameInstance.Game.GameScene.StartExecute_UpdateGoodsDataEvent();
                }
            }
        }



        [NetworkCallback(TCPGameServerCmds.CMD_GOODSDATA_IDENTIFY)]
        //鉴定返回
        public void CMD_GOODSDATA_IDENTIFY(SocketConnectEventArgs e)
        {
            SCGoodsData_Identify recived = DataHelperEx.BytesToObject<SCGoodsData_Identify>(e.bytesData, 0, e.bytesData.Length);

            if (recived == null)
            {
                return;
            }
            if (recived.errorCode == 0)
            {
                // The item is searched in Inventory first and, if it is not found there, in the
                // BagXunBao bag.
                GoodsData g = GoodsManager.GetGoodsDataByDbID(recived.dbid, (int)SaleGoodsConsts.Inventory);
                if (g == null)//背包找不到去寻宝的背包找
                {
                    g = GoodsManager.GetGoodsDataByDbID(recived.dbid, (int)SaleGoodsConsts.BagXunBao);
                }
                Debug.LogError(string.Format("identify_rsp.dbid {0}", recived.dbid));
                // Identified attributes from the reply are written onto the existing record in
                // place. The item is marked bound, identified and new, and GainTime is set to the
                // corrected current time as a string.
                g.ExcellenceDic = recived.ExcellenceDic;

                g.EquipSuitGroupID = recived.EquipSuitGroupId;
                g.Jewellist = recived.Jewellist;
                g.Binding = 1;
                g.nIdentified = 1;
                g.IsNewGood = true;
                g.Forge_Star = recived.Forge_Star;
                g.GainTime = TimeManager.GetCorrectDateTime().ToString();
                // The equipment tip is closed only if it currently shows this same db id from the
                // player's own bag. A tip for another item or another owner stays open.
                EquipTipView equipTipView = UIViewManager.Instance.FindWindow(UIViewID.EquipTip) as EquipTipView;
                if (equipTipView != null && equipTipView.CurShowGoodsData.Id == recived.dbid && equipTipView.GoodsOwnerTypes == GoodsOwnerTypes.SelfBag)
                {
                    UIViewManager.Instance.CloseWindow(UIViewID.EquipTip);
                }
                // The events and the red-dot removal run after the record has been rewritten, so
                // listeners read the identified data. The red-dot key is the db id converted to a
                // string.
                GameInstance.Game.GameScene.StartExecute_UpdateGoodsDataEvent();
                UIEventCenter.Instance.Execute(EventType.JianDingGoodsData, recived.dbid);
                GoodsManager.RemoveIdentifyRedDotStatus(recived.dbid.ToString());

                // Receives the record's Id and GoodsID together with true, after the record has
                // been updated.
                ProcessFirstGoods(g.Id, g.GoodsID, true);

                Super.HintMainText("JianDing_Success");
                // The reward popup shows only this one record, under the ResJianDing show id.
                AwardDataSet ad = new AwardDataSet();
                ad.mAwardShowID = new int[] { (int)AwardResValue.ResJianDing };
                ad.mGoodsDatas = new List<GoodsData>();
                ad.mGoodsDatas.Add(g);
                AwardGoodsSmallView.Show(ad);
            }
            else
            {

                // A nonzero errorCode leaves the record untouched and shows the hint for the
                // identify command.
                Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_GOODSDATA_IDENTIFY, recived.errorCode);
            }
        }
    }
}
