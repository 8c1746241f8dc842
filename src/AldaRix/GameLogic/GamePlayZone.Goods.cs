/*
 * Keeps the client's copy of the player's items in step with goods packets from the game server,
 * and decides which quick-use, identify or trade prompt to raise for a new item. ADD_GOODSRespond
 * builds a GoodsData from an add packet and files it into the bag named by its site. For the main
 * bag and the WuDouFenShen bag it hands the database ID to ProcessFirstGoods, which reads the item
 * back from those bags and pushes at most one prompt. MOD_GOODSRespond and USEGOODSRespond change
 * the count, site and equipped state of items already held, moving them between bags or dropping
 * them at zero count. The handlers share Global.Data.roleData, the bag lists behind
 * BagCangKuManager and GoodsManager, and the equipped-item map
 * GameInstance.LocalData.RoleUsingGoodsDataList.
 */
using System;
using System.Collections.Generic;

using ZalbeRia;

using Server.Data;
using Server.Tools;
using AldaRix.Network;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using AldaRix.GameData;
using AldaRix.GameLogic;


namespace AldaRix.GameLogic
{
    public partial class GamePlayZone
    {
        /// <summary>
        /// Acts only when the task's config row and the leader's task record both exist and their
        /// progress values DoingTaskVal1 and DoingTaskVal2 pass TaskVOLogic.JugeTaskComplete;
        /// otherwise it returns without doing anything. For a complete task it reads the
        /// destination and the two target slots through Super into local variables.
        /// </summary>
        public void ShowCompleteTaskWizard(int taskID)
        {
            TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData(taskID);
            if(taskVO==null)
                return;

            bool IsTaskComplete = false;
            Server.Data.TaskData taskData = AldaRix.GameData.LeaderTaskDataHelper.GetTaskDataByID(taskID, false);
            if (taskData == null)
            { return; }

            if (TaskVOLogic.JugeTaskComplete(taskVO, taskData.DoingTaskVal1, taskData.DoingTaskVal2))
            { IsTaskComplete = true; }


            if (IsTaskComplete)
            {
                // GetTaskDestNPCID takes npcID, monsterID and destMapID by ref, so their starting
                // values reach that call. The other locals get their values from the out
                // parameters of GetTaskTargetID.
                int taskThruKind = 0;
                int npcID = -1;
                int monsterID = 3;      //目标NPC配为0时会传3
                int mapID = 0;
                int taskCount = 0;
                int bookIndex = -1;
                int chapterIndex = -1;
                int destMapID = 0;
                Super.GetTaskDestNPCID(taskVO, ref npcID, ref monsterID, ref destMapID);

                // Reads target slot 1, replacing npcID and mapID with that slot's values.
                Super.GetTaskTargetID(taskVO, 1, out taskThruKind, out npcID, out taskCount, out mapID, out taskCount, false, out bookIndex, out chapterIndex);
                // A slot-1 target with a zero count on the same map as the destination ends the
                // method before slot 2 is read. For example, taskCount 0, destMapID 5 and mapID 5
                // returns here, while mapID 6 goes on.
                if (taskCount == 0 && destMapID == mapID)
                    return;

                // Reads target slot 2, this time writing monsterID too and overwriting the value
                // GetTaskDestNPCID placed there.
                Super.GetTaskTargetID(taskVO, 2, out taskThruKind, out npcID, out monsterID, out mapID, out taskCount, false, out bookIndex, out chapterIndex);
            }
        }


        /// <summary>
        /// Empties the client caches of other roles and of equipped role and mount items. With the
        /// default nClearType of 0 it also empties the player's goods list; any other value keeps
        /// that list. Each collection is null-checked first, so a missing one is skipped rather
        /// than raising an exception.
        /// </summary>
        private void ClearGameData(int nClearType = 0)
        {
            if (nClearType == 0)
            {
                if (Global.Data.roleData != null)
                {
                    if (Global.Data.roleData.GoodsDataList != null)
                    {
                        Global.Data.roleData.GoodsDataList.Clear();
                    }
                }
            }           
            if (Global.Data.OtherRoles != null)
            {
                Global.Data.OtherRoles.Clear();
            }
            if (GameInstance.LocalData.RoleUsingGoodsDataList != null)
            {
                GameInstance.LocalData.RoleUsingGoodsDataList.Clear();
            }
            if (GameInstance.LocalData.MountUsingGoodsDataList != null)
            {
                GameInstance.LocalData.MountUsingGoodsDataList.Clear();
            }
        }

        /// <summary>
        /// Handles a modify-goods packet for an item the client should already hold. The item is
        /// looked up by database ID alone, then by ID plus the packet's site, then in the gem bag,
        /// and the first hit is updated in place, moved or removed. A negative State drops the
        /// packet with nothing changed.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_MOD_GOODS)]
        public void MOD_GOODSRespond(SocketConnectEventArgs e)
        {
            // The packet arrives as objectData, and the as cast yields null for any other type,
            // which AssertNetworkException then rejects.
            var goodsDataTemp = e.objectData as SCModGoods;
			Debug.LogError ("CMD_SPR_MOD_GOODS");
            if (!AssertNetworkException(goodsDataTemp != null, e.CmdID)) return;
            int retCode = goodsDataTemp.State;
            if (retCode < 0) return;

            GoodsData goodsData = GoodsManager.GetGoodsDataByDbID(goodsDataTemp.ID);
            // An item that is not found counts as having an old count of 0.
            // QuickUseHotfixGameInterface.AddGoodsData is still told about the change, with a null
            // item, before the lookups by site or in the gem bag.
            int oldGoodsCount = 0;
            if (goodsData != null)
            {
                oldGoodsCount = goodsData.GCount;
            }
            int newGoodsCount = goodsDataTemp.Count;
            QuickUseHotfixGameInterface.AddGoodsData(goodsData, oldGoodsCount, newGoodsCount);

            if (goodsData != null)
            {
                int newHint = goodsDataTemp.NewHint;
                int oldCount = goodsData.GCount;
                int oldBagIndex = goodsData.BagIndex;

                // A packet saying the item is not in use clears its ExcellenceDic_Wash, whether
                // the new count is positive or zero.
                if (goodsDataTemp.IsUsing == 0)
                {
                    goodsData.ExcellenceDic_Wash = null;
                }
                GoodVO temGoodVO = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);

                // A positive count means the item still exists. The packet's use flag, site,
                // count, bag slot and binding replace the cached values before the new site
                // decides where the item now lives.
                if (goodsDataTemp.Count > 0)
                {
                    goodsData.Using = goodsDataTemp.IsUsing;
                    goodsData.Site = goodsDataTemp.Site;
                    goodsData.GCount = goodsDataTemp.Count;
                    goodsData.BagIndex = goodsDataTemp.BagIndex;
                    goodsData.Binding = goodsDataTemp.nBinding;

                    long ticks = goodsDataTemp.EndTicks;
                    // EndTicks is read as DateTime ticks and formatted with the yyyy-MM-dd
                    // HH:mm:ss pattern. A value of zero or below leaves the old Endtime in place.
                    if (ticks > 0)
                        goodsData.Endtime = string.Format("{0:yyyy-MM-dd HH:mm:ss}", new DateTime(ticks));
                    // YangCheng data is refreshed for every category except GongXun and Treasure,
                    // and is skipped when there is no GoodVO row for the goods ID.
                    if (temGoodVO != null && temGoodVO.Categoriy != (int)EquipCategoriy.GongXun && temGoodVO.Categoriy != (int)EquipCategoriy.Treasure)
                    {
                        EquipManager.RefreshYangChengData(goodsData, "");
                    }

                    // The site, already copied from the packet, decides the move. A TargetSale
                    // item is taken out of the bag lists.
                    if (goodsData.Site == (int)SaleTypes.TargetSale)
                    {
                        GoodsData dataMoved = goodsData.Clone();
                        BagCangKuManager.RemoveGoodsData(goodsData);
                    }
                    else if (goodsData.Site == (int)SaleTypes.BaoShiBaoGuo)
                    {

                        // A gem-bag item is rebuilt as a new GoodsData with the listed fields
                        // copied, and fields not listed keep their defaults in the copy. The copy
                        // is handed to the gem bag before the original is removed from the bag
                        // lists.
                        var corp = new GoodsData()
                        {
                            Id = goodsData.Id,
                            GoodsID = goodsData.GoodsID,
                            Using = goodsData.Using,
                            Forge_level = goodsData.Forge_level,
                            Starttime = goodsData.Starttime,
                            Endtime = goodsData.Endtime,
                            Site = goodsData.Site,

                            Quality = goodsData.Quality,
                            GCount = goodsData.GCount,
                            Binding = goodsData.Binding,

                            Jewellist = goodsData.Jewellist,
                            BagIndex = goodsData.BagIndex,
                            AddPropIndex = goodsData.AddPropIndex,
                            BornIndex = goodsData.BornIndex,
                            Lucky = goodsData.Lucky,
                            Strong = goodsData.Strong,

                            ExcellenceInfo = goodsData.ExcellenceInfo,
                            ExcellenceDic = goodsData.ExcellenceDic,

                            AppendPropLev = goodsData.AppendPropLev,
                            ChangeLifeLevForEquip = goodsData.ChangeLifeLevForEquip,

                            InsureCount = goodsData.InsureCount
                        };

                        Global.AddBaoShiBaoGuoData(corp);

    
                        BagCangKuManager.RemoveGoodsData(goodsData);
                    }
                    else if (goodsData.Site == (int)SaleTypes.ElementGemBag)
                    {
                        // Same handling for the element gem bag, with Global.AddElementGemBagData
                        // receiving the copy.
                        var corp = new GoodsData()
                        {
                            Id = goodsData.Id,
                            GoodsID = goodsData.GoodsID,
                            Using = goodsData.Using,
                            Forge_level = goodsData.Forge_level,
                            Starttime = goodsData.Starttime,
                            Endtime = goodsData.Endtime,
                            Site = goodsData.Site,

                            Quality = goodsData.Quality,
                            GCount = goodsData.GCount,
                            Binding = goodsData.Binding,

                            Jewellist = goodsData.Jewellist,
                            BagIndex = goodsData.BagIndex,
                            AddPropIndex = goodsData.AddPropIndex,
                            BornIndex = goodsData.BornIndex,
                            Lucky = goodsData.Lucky,
                            Strong = goodsData.Strong,

                            ExcellenceInfo = goodsData.ExcellenceInfo,
                            ExcellenceDic = goodsData.ExcellenceDic,

                            AppendPropLev = goodsData.AppendPropLev,
                            ChangeLifeLevForEquip = goodsData.ChangeLifeLevForEquip,

                            InsureCount = goodsData.InsureCount
                        };

                        Global.AddElementGemBagData(corp);
                        BagCangKuManager.RemoveGoodsData(goodsData);
                    }
                    else if ((int)SaleTypes.SaleForLingBao == goodsData.Site)
                    {
                        // For SaleForLingBao the copy also carries the identification, awake level
                        // and unseal count. The original's count is zeroed before it leaves the
                        // bag lists.
                        var corp = new GoodsData()
                        {
                            Id = goodsData.Id,
                            GoodsID = goodsData.GoodsID,
                            Using = goodsData.Using,
                            Forge_level = goodsData.Forge_level,
                            Starttime = goodsData.Starttime,
                            Endtime = goodsData.Endtime,
                            Site = goodsData.Site,

                            Quality = goodsData.Quality,
                            GCount = goodsData.GCount,
                            Binding = goodsData.Binding,

                            Jewellist = goodsData.Jewellist,
                            BagIndex = goodsData.BagIndex,
                            AddPropIndex = goodsData.AddPropIndex,
                            BornIndex = goodsData.BornIndex,
                            Lucky = goodsData.Lucky,
                            Strong = goodsData.Strong,

                            ExcellenceInfo = goodsData.ExcellenceInfo,
                            ExcellenceDic = goodsData.ExcellenceDic,

                            AppendPropLev = goodsData.AppendPropLev,
                            ChangeLifeLevForEquip = goodsData.ChangeLifeLevForEquip,

                            InsureCount = goodsData.InsureCount,

                            nIdentified = goodsData.nIdentified,

                            EquipAwakeLevel = goodsData.EquipAwakeLevel,
                                
                            UnSealNum = goodsData.UnSealNum
                        };

                        goodsData.GCount = 0;

                        BagCangKuManager.RemoveGoodsData(goodsData);
                    }
                    else if ((int)SaleTypes.MyRole == goodsData.Site) //从英雄装备栏卸载到背包
                    {
                        // The MyRole site also ends with the original removed from the bag lists.
                        var corp = new GoodsData()
                        {
                            Id = goodsData.Id,
                            GoodsID = goodsData.GoodsID,
                            Using = goodsData.Using,
                            Forge_level = goodsData.Forge_level,
                            Starttime = goodsData.Starttime,
                            Endtime = goodsData.Endtime,
                            Site = goodsData.Site,

                            Quality = goodsData.Quality,
                            GCount = goodsData.GCount,
                            Binding = goodsData.Binding,

                            Jewellist = goodsData.Jewellist,
                            BagIndex = goodsData.BagIndex,
                            AddPropIndex = goodsData.AddPropIndex,
                            BornIndex = goodsData.BornIndex,
                            Lucky = goodsData.Lucky,
                            Strong = goodsData.Strong,

                            ExcellenceInfo = goodsData.ExcellenceInfo,
                            ExcellenceDic = goodsData.ExcellenceDic,

                            AppendPropLev = goodsData.AppendPropLev,
                            ChangeLifeLevForEquip = goodsData.ChangeLifeLevForEquip,

                            InsureCount = goodsData.InsureCount,

                            nIdentified = goodsData.nIdentified,
                        };
                        BagCangKuManager.RemoveGoodsData(goodsData);
                    }
                }
                else
                {
                    // A count of zero or below removes the item. GCount is zeroed first, so
                    // anything else holding this same object sees it as empty.
                    goodsData.GCount = 0;
                    BagCangKuManager.RemoveGoodsData(goodsData);
                }

                // The mod type is applied to goodsData even when the branch above removed it from
                // the bags, because the object itself is still in hand.
                switch (goodsDataTemp.ModType)
                {
                    // Generic changes and slot moves refresh the equip effect flags. An in-use
                    // item that is equipment other than a horse or pet piece is written into
                    // RoleUsingGoodsDataList, where the indexer adds or replaces the entry for
                    // goodsData.Id.
                    case (int)ModGoodsTypes.Default:
                    case (int)ModGoodsTypes.EquipUnloadToSlot:
                    case (int)ModGoodsTypes.EquipLoadFromSlot:
                    case (int)ModGoodsTypes.EquipLoadOfInherit:
                        {
                            GoodsManager.EquipIsOutEffect();
                            GoodsManager.EquipIsAwakenEffect();
                            GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);
                            //装备属性变化时需要角色界面的界面
                            if (goodsData.Using == 1)
                            {
                                if (goodVO != null && GoodsManager.IsEquip(goodVO)
                                    && goodVO.Categoriy != (int)EquipCategoriy.Horse
                                    && goodVO.Categoriy != (int)EquipCategoriy.Pet)
                                {
                                    GameInstance.LocalData.RoleUsingGoodsDataList[goodsData.Id] = goodsData;
                                }
                            }
                        }
                        break;
                    // Putting on gear: if the item has a 3D model for the role's sex,
                    // ServerChangeCode is called with null to redraw. The item is then recorded as
                    // equipped and LoadEquip is raised, so the effect, set-bonus and inheritance
                    // checks that follow see the updated map.
                    case (int)ModGoodsTypes.EquipLoad:
                        {
                            Debug.LogError("________ModGoodsTypes.EquipLoad");
                            if (!string.IsNullOrEmpty(GoodVOLogic.GetGoods3DResNameByID(goodsData.GoodsID, Global.Data.roleData.RoleSex)))
                            {
                                GameInstance.Game.GameScene.ServerChangeCode(null);
                            }


                            GameInstance.LocalData.RoleUsingGoodsDataList[goodsData.Id] = goodsData;
                            UIEventCenter.Instance.Execute(EventType.LoadEquip, new object[] { goodsData });
                            GoodsManager.EquipIsOutEffect();
                            GoodsManager.EquipIsAwakenEffect();
                            GoodsManager.CheckTaoZhuangHint(goodsData);
                            AdvanceModule.WhetherCanInheritance();
                        }
                        break;
                    // Taking off gear mirrors EquipLoad: the look is refreshed when a model
                    // exists, the entry is removed from RoleUsingGoodsDataList, and UnLoadEquip is
                    // raised. No set-bonus or inheritance check follows.
                    case (int)ModGoodsTypes.EquipUnload:
                        {
                            Debug.LogError("________ModGoodsTypes.EquipUnload EquipUnload");
                            if (!string.IsNullOrEmpty(GoodVOLogic.GetGoods3DResNameByID(goodsData.GoodsID, Global.Data.roleData.RoleSex)))
                            {
                                GameInstance.Game.GameScene.ServerChangeCode(null);
                            }


                            if (GameInstance.LocalData.RoleUsingGoodsDataList.ContainsKey(goodsData.Id))
                            {
                                GameInstance.LocalData.RoleUsingGoodsDataList.Remove(goodsData.Id);
                            }
                            UIEventCenter.Instance.Execute(EventType.UnLoadEquip, new object[] { goodsData });
                            GoodsManager.EquipIsOutEffect();
                            GoodsManager.EquipIsAwakenEffect();
                        }
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Not found by ID alone, so the lookup is retried with the packet's site as well.
                goodsData = GoodsManager.GetGoodsDataByDbID(goodsDataTemp.ID, goodsDataTemp.Site);

                if (goodsData != null)
                {
                    if (goodsDataTemp.IsUsing == 0)
                    {
                        goodsData.ExcellenceDic_Wash = null;
                    }
                    // This path copies the same five fields as the first path, but leaves Endtime
                    // and YangCheng data as they were.
                    if (goodsDataTemp.Count > 0)
                    {
                        // A rise in count lights the material-bag red dot for the item's current
                        // site, read before the packet's site is copied in. For example, a cached
                        // count of 3 with a packet count of 5 sets the dot; a packet count of 2
                        // does not.
                        if (goodsDataTemp.Count > goodsData.GCount)
                        {
                            YueLiEntryModule.SetMaterialBagRedDotValue(goodsData.Site, true);
                        }
                        goodsData.Using = goodsDataTemp.IsUsing;
                        goodsData.Site = goodsDataTemp.Site;
                        goodsData.GCount = goodsDataTemp.Count;
                        goodsData.BagIndex = goodsDataTemp.BagIndex;
                        goodsData.Binding = goodsDataTemp.nBinding;
                    }
                    else
                    {
                        goodsData.GCount = 0;
                        // The packet's site is passed so that BagCangKuManager removes the item
                        // from that bag.
                        BagCangKuManager.RemoveGoodsData(goodsData, goodsDataTemp.Site);
                    }
                }
                else
                {
                    //从宝石包裹找
                    goodsData = Global.GetBaoShiGoodsDataByDbID(goodsDataTemp.ID);
                    if (goodsData != null)
                    {
                        // Gem-bag items keep their binding: only the use flag, site, count and bag
                        // slot are copied. When the new site is the main bag, the item is added
                        // there first and then removed from the gem bag.
                        if (goodsDataTemp.Count > 0)
                        {
                            goodsData.Using = goodsDataTemp.IsUsing;
                            goodsData.Site = goodsDataTemp.Site;
                            goodsData.GCount = goodsDataTemp.Count;
                            goodsData.BagIndex = goodsDataTemp.BagIndex;
                            if (goodsData.Site == (int)SaleTypes.Sale)
                            {
                                BagCangKuManager.AddGoodsData(goodsData, (int)SaleTypes.Sale);
                                int result = Global.RemoveBaoShiGoodsData(goodsData);
                            }
                        }
                        else
                        {
                            // A count of zero or below drops the item from the gem bag.
                            int result = Global.RemoveBaoShiGoodsData(goodsData);
                        }
                    }
                }
            }

            // The count-change event carries the packet's count, so a removed item reports 0 or
            // below. It fires only when one of the lookups found the item.
            if (goodsData != null)
            {
                UIEventCenter.Instance.Execute((int)EventType.NoticeGoodCountChange, new object[] { goodsData.GoodsID, goodsDataTemp.Count });
            }
            // The update event is started even when no lookup succeeded, in which case it receives
            // null.
            GameInstance.Game.GameScene.StartExecute_UpdateGoodsDataEvent(goodsData);

        }

        /// <summary>
        /// Deserialises a ChangeEquipData from the raw bytes and passes it to the scene's
        /// ServerChangeCode. A null result is ignored here, although MOD_GOODSRespond calls the
        /// same method with null itself.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_CHGCODE)]
        public void CHGCODERespond(SocketConnectEventArgs e)
        {
            ChangeEquipData goodsData = DataHelper.BytesToObject<ChangeEquipData>(e.bytesData, 0, e.bytesData.Length);
            if (goodsData != null)
            {
                mGameScene.ServerChangeCode(goodsData);
            }
        }

        /// <summary>
        /// Applies a show or hide toggle to one role's look. Type 1 sets IsShowTouKui, every other
        /// type sets isShowShiZhuang, and any state above 0 means shown. A nonzero errorCode leaves
        /// everything unchanged.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_TOUKUI_SHOWSTATE)]
        public void CMD_TOUKUI_SHOWSTATERespond(SocketConnectEventArgs e)
        {
            SCEquipSeting seting = DataHelper.BytesToObject<SCEquipSeting>(e.bytesData, 0, e.bytesData.Length);
            if (seting.errorCode == 0)
            {
                if (seting.rid == Global.Data.roleData.RoleID)
                {
                    if (seting.type == 1)
                        Global.Data.roleData.IsShowTouKui = (seting.state > 0);
                    else
				     	Global.Data.roleData.isShowShiZhuang = (seting.state > 0);
					// The leader or its body object may not exist yet, so the redraw is retried
					// once after half a second. Leader is read again when the delegate runs, not
					// captured now.
					if(GameInstance.Game.GameScene.Leader == null || GameInstance.Game.GameScene.Leader.BodyObject == null)
					{
						UIHelper.DelayInvokeOnlyOnce(0.5f, delegate(object ee,System.EventArgs s){
							mGameScene.ChangeBodyCode(AldaRix.GameFramework.GameInstance.Game.GameScene.Leader);
						});
					}
					else
					{
						mGameScene.ChangeBodyCode(AldaRix.GameFramework.GameInstance.Game.GameScene.Leader);
					}
                }
                else
                {
                    Server.Data.RoleData otherRoleData = null;
                    // Roles missing from OtherRoles are ignored. The sprite is found by the same
                    // rid and cast with as, so a sprite that is not a RoleSpriteBase reaches
                    // ChangeBodyCode as null.
                    if (Global.Data.OtherRoles.TryGetValue(seting.rid, out otherRoleData))
                    {
                        if (seting.type == 1)
                            otherRoleData.IsShowTouKui = (seting.state > 0);
                        else
                            otherRoleData.isShowShiZhuang = (seting.state > 0);

                        var role = ObjectsManager.FindSprite(seting.rid) as RoleSpriteBase;
                        mGameScene.ChangeBodyCode(role);

                    }
                }
            }
        }

        /// <summary>
        /// Turns an add-goods packet into a cached GoodsData and files it by site. Packets that
        /// fail to deserialise, belong to another role or carry a negative ID are dropped.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_ADD_GOODS)]
        public void ADD_GOODSRespond(SocketConnectEventArgs e)
        {
            AddGoodsData addGoodsData = DataHelper.BytesToObject<AddGoodsData>(e.bytesData, 0, e.bytesData.Length);
            if (addGoodsData == null)
                return;
            
            long newId = addGoodsData.id;
            if (Global.Data.roleData.RoleID != addGoodsData.roleID || newId < 0)
                return;

            string newEndTime = addGoodsData.newEndTime;
            // Every '$' in the end time becomes ':', so a value shaped 'HH$mm$ss' reads
            // 'HH:mm:ss'.
            newEndTime = newEndTime.Replace("$", ":");

            // The new item gets a fixed Starttime string rather than one from the packet; every
            // other field here comes from addGoodsData.
            var corp = new GoodsData()
            {
                Id = newId,
                GoodsID = addGoodsData.goodsID,
                Using = addGoodsData.IsUsing,
                Forge_level = addGoodsData.forgeLevel,
                Starttime = "1900-01-01 12:00:00",
                Endtime = newEndTime,
                Site = addGoodsData.site,

                Quality = addGoodsData.quality,
                GCount = addGoodsData.goodsNum,
                Binding = addGoodsData.binding,

                Jewellist = addGoodsData.jewellist,
                AddPropIndex = addGoodsData.addPropIndex,
                BornIndex = addGoodsData.bornIndex,
                Lucky = addGoodsData.lucky,
                Strong = addGoodsData.strong,

                ExcellenceInfo = addGoodsData.ExcellenceProperty,

                AppendPropLev = addGoodsData.nAppendPropLev,
                ChangeLifeLevForEquip = addGoodsData.ChangeLifeLevForEquip,

                BagIndex = addGoodsData.bagIndex,

                WashProps = addGoodsData.washProps,
                ExcellenceDic = addGoodsData.ExcellenceDic,
                InsureCount = addGoodsData.InsureCount,
                nIdentified = addGoodsData.nIdentified,
                nIsPick = addGoodsData.nIsPick,
                GainTime = addGoodsData.GainTime,
                LuckyHit = addGoodsData.LuckyHit,
                Star_WashProps = addGoodsData.Star_WashProps,
                Star_Wash_NotSaveProps = addGoodsData.Star_Wash_NotSaveProps,

                EquipSuitGroupID = addGoodsData.EquipSuitGroupId,

                JieShu = addGoodsData.JieShu,    
                ZhuanShuID = addGoodsData.ZhuanShuID,

                ExcellenceDic_Wash = addGoodsData.ExcellenceDic_Wash,
                Forge_Exp = addGoodsData.Forge_Exp,
                Forge_Star = addGoodsData.forge_star,    
            };
            // ZhuiJiaDic and the two epigraph prop collections are copied only when the packet has
            // them, so a null keeps GoodsData's own default. The suit ID and rune fields below are
            // copied as they are, null or not.
            if (addGoodsData != null && addGoodsData.ZhuiJiaDic != null) {
                corp.ZhuiJiaDic = addGoodsData.ZhuiJiaDic;
            }
            
            corp.Epigraph_SuitId = addGoodsData.Epigraph_SuitID;
            if (addGoodsData != null && addGoodsData.Epigraph_BaseProps != null) {
                corp.Epigraph_BaseProps = addGoodsData.Epigraph_BaseProps;
            }
            if (addGoodsData != null && addGoodsData.Epigraph_RandomProps != null) {
                corp.Epigraph_RandomProps = addGoodsData.Epigraph_RandomProps;
            }

            corp.EquipRune_Props = addGoodsData.EquipRune_Props;
            corp.EquipRune_NoSave_Props = addGoodsData.EquipRune_NoSave_Props;
            corp.EquipRune_WashTimes = addGoodsData.EquipRune_WashTimes;
            corp.EquipRune_LuckyV = addGoodsData.EquipRune_LuckyV;
            corp.EquipRune_AwakeLV = addGoodsData.EquipRune_AwakLv;   
            corp.CuiLianlevel = addGoodsData.CuiLianLevel;

            // Set on every added item, whatever its site.
            corp.IsNewGood = true;


            // Main bag: whether any item with this goods ID was already held must be checked
            // before AddGoodsData, because afterwards the lookup would find the new item itself.
            if (addGoodsData.site == (int)SaleTypes.Sale)
            {
                bool firstGoods = false;//是否是第一次获得该物品，如果是第一次，则获得结算展示是道具图片
                if (GoodsManager.GetGoodsDataByID(addGoodsData.goodsID) == null)
                {
                    firstGoods = true;
                }


                BagCangKuManager.AddGoodsData(corp, (int)SaleTypes.Sale);
                
                int newHint = addGoodsData.newHint;

                // A newHint of -1 raises a prompt only for items that GoodsManager.IsNeedJianDing
                // accepts; any other value always goes on to ProcessFirstGoods.
                if (newHint == -1)
                {
                    if (GoodsManager.IsNeedJianDing(corp, false))
                    {
                        ProcessFirstGoods(newId, addGoodsData.goodsID, firstGoods);
                    }
                }
                else
                {
                    //需求要求BOSS击杀和出现装备开帧增加延迟
                    int[] iArrData = UnifiedConfig.SpecialPara.GetIntArrData("BossDeathGSBoxStoneID");
                    // Goods IDs listed under BossDeathGSBoxStoneID have their prompt delayed by
                    // BossAwardDelayTime milliseconds when that value is positive. For example, a
                    // delay of 800 runs ProcessFirstGoods 800 ms later. The early return also
                    // skips the update event at the end of this method.
                    if (iArrData != null && iArrData.Length > 0)
                    {
                        for (int i = 0; i < iArrData.Length; i++)
                        {
                            //吸收石
                            if (addGoodsData.goodsID == iArrData[i])
                            {
                                int delayTime = UnifiedConfig.SpecialPara.GetIntData("BossAwardDelayTime");
                                if (delayTime > 0)
                                {
                                    AldaRix.GameFramework.SimpleYieldCommand.WaitForMilliSeconds(delayTime, () =>
                                    {
                                        ProcessFirstGoods(newId, addGoodsData.goodsID, firstGoods);
                                    });
                                    return;
                                }
                            }
                        }
                    }
                    // Reached when the ID is not listed or the configured delay is 0 or less.
                    ProcessFirstGoods(newId, addGoodsData.goodsID, firstGoods);                    
                }
            }
            else if (addGoodsData.site == (int)SaleTypes.SaleForPortableBag)
            {
                GoodsManager.AddPortableGoodsData(corp);
            }
            else if (addGoodsData.site == (int)SaleTypes.EquipmentBag)
            {
                // Equipment-bag items are appended straight to that bag's list instead of going
                // through AddGoodsData. If the list does not exist, the item is not stored
                // anywhere.
                System.Collections.Generic.List<Server.Data.GoodsData> goodsDataList = BagCangKuManager.GetGoodsDataListByBagType((int)SaleTypes.EquipmentBag);
                if (goodsDataList != null)
                {
                    goodsDataList.Add(corp);
                }
                int newHint = addGoodsData.newHint;                
            }
            else if (addGoodsData.site == (int)SaleTypes.BaoShiBaoGuo)
            {
                Global.AddBaoShiBaoGuoData(corp);
            }
            else if(addGoodsData.site == (int)SaleTypes.ElementGemBag)
            {
                Global.AddElementGemBagData(corp);
            }
            else if (addGoodsData.site == (int)SaleTypes.BagForMeiRiLingQu)
            {
                BagCangKuManager.AddGoodsData(corp, (int)SaleTypes.BagForMeiRiLingQu);       
            }
            else if (addGoodsData.site == (int)SaleTypes.BagForChengJieRiLiLi_Xiaofei)
            {
                BagCangKuManager.AddGoodsData(corp, (int)SaleTypes.BagForChengJieRiLiLi_Xiaofei);        
            }
            else if (addGoodsData.site == (int)SaleTypes.BagForZhanLiQiangHua)
            {
                // Besides the add, pet red dots are rechecked for this goods ID.
                BagCangKuManager.AddGoodsData(corp, (int)SaleTypes.BagForZhanLiQiangHua);

                PetInterface.CheckReddot(corp.GoodsID);
            }
            else if (addGoodsData.site == (int)SaleTypes.BagForChengJieMiDongShangCheng)
            {
                BagCangKuManager.AddGoodsData(corp, (int)SaleTypes.BagForChengJieMiDongShangCheng); 
            }
            else if (addGoodsData.site == (int)SaleTypes.BagForWuDouFenShen)
            {
                // Uses the same newHint rule as the main bag, but always reports the item as first
                // gained and has no boss delay.
                BagCangKuManager.AddGoodsData(corp, (int)SaleTypes.BagForWuDouFenShen);
                int newHint = addGoodsData.newHint;
                if (newHint == -1)
                {
                    if (GoodsManager.IsNeedJianDing(corp, false))
                    {
                        ProcessFirstGoods(newId, addGoodsData.goodsID, true);
                    }
                }
                else
                {
                    ProcessFirstGoods(newId, addGoodsData.goodsID, true);
                }
            }
            else
            {
                // Any other site goes to the bag list for that site number.
                BagCangKuManager.AddGoodsData(corp, addGoodsData.site);
            }

            // In battle scenes the update event is skipped, so listeners are not told about the
            // add there.
            if (!QualityManager.IsInBattleScene)
                GameInstance.Game.GameScene.StartExecute_UpdateGoodsDataEvent(corp);
        }

        /// <summary>
        /// Chooses at most one quick prompt for an item just added to the main bag or the
        /// WuDouFenShen bag, searching them in that order. Usable, quick-usable equipment may get a
        /// trade-listing, identify or wear prompt, and other goods may get a use prompt. An item
        /// with no prompt yet falls back to the trade-listing check at the end.
        /// </summary>
        public void ProcessFirstGoods(long dbID, int goodsID, bool firstGoods)
        {
            Server.Data.GoodsData goodsData = GoodsManager.GetGoodsDataByDbID(dbID, (int)SaleTypes.Sale);
            if (goodsData == null)
            {
                goodsData = GoodsManager.GetGoodsDataByDbID(dbID, (int)SaleTypes.BagForWuDouFenShen);
            }
            if (goodsData == null)
                return;

            int categoryType = GoodVOLogic.GetCategoriyByGoodsID(goodsData.GoodsID);
            // CanUseGoods is already part of this test, so canWear below is always true inside
            // this branch.
            if ((GoodsManager.IsEquip(goodsID) || EquipManager.IsMountEquip(goodsData)) && GoodsManager.CanUseGoods(goodsData.GoodsID) && GoodsManager.CheckEquipCanQuickUse(goodsData))
            {
                bool canWear = GoodsManager.CanUseGoods(goodsData.GoodsID);
                if (canWear)
                {
                    // The identify and trade decisions are skipped while the bag window is open.
                    if (UIViewManager.Instance.FindWindow(UIViewID.Bag) == null)
                    {
                        if (GoodsManager.IsNeedJianDing(goodsData))
                        {
                            // bisick decides between offering a trade listing and offering
                            // identification. It becomes true when the item's quality is above the
                            // EquipQuality_Identify setting, for example setting 3 with quality 4.
                            // At or below that setting, mount gear asks the hotfix QuickUseLogic
                            // module, and other gear compares its NewSuitID with the fixed suit ID
                            // for its own grid.
                            bool bisick = false;
                            GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);                          
                            if(goodVO != null)
                            {
                                if(goodVO.GoodsQuality > UnifiedConfig.SpecialPara.GetIntData("EquipQuality_Identify"))
                                {
                                    bisick = true;
                                }                                
                                else
                                {
                                    if(EquipManager.IsMountEquip(goodsData))
                                    {
                                        bisick = (bool) HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.QuickUseLogic", "ProcessFirstGoods_HorseEquipQuickTrade", new object[]{goodsData});                                        
                                    }
                                    else
                                    {
                                        EquipGridIndex gridIndex = GoodsManager.GetEquipPositionMySelf(goodsData);
                                        int fixedSuitID = GoodsManager.GetFixedSuitIDByEquipIndex(gridIndex);
                                        // With a fixed suit of 5, NewSuitID 4 gives true, and
                                        // NewSuitID 5 gives true only when the forge stars for
                                        // that grid are at max. A fixed suit of 0 never matches
                                        // through the equal branch.
                                        if (goodVO.NewSuitID < fixedSuitID)
                                        {
                                            bisick = true;
                                        }
                                        else if (goodVO.NewSuitID == fixedSuitID && fixedSuitID != 0)
                                        {
                                            if(GoodsManager.CheckIfForgeStarMaxByIndex(gridIndex))
                                            {
                                                bisick = true;
                                            }
                                        }    
                                    }                                    
                                }                               
                            }

                            // A bisick item that fails the trade checks falls through to the wear
                            // check instead of being offered identification.
                            if (bisick)
                            {                             
                                if (SystemOpen.IsGongNengOpend(SystemOpenID.JiaoYiHang) && SystemOpen.IsGongNengOpend(SystemOpenID.JiaoYiHangJiaoYi) && TradeBankHotfixGameInterface.IsOpenMark() && GoodsManager.GoodsDataIsBusiness(goodsData) && GoodsManager.GoodsIsShowQuickTradeTips(goodsData.GoodsID))
                                {
                                    QuickUseHotfixGameInterface.Push(goodsData, HintType.JiaoYiHangQuickShangJia, 0);                                
                                    return;
                                }
                            }
                            else
                            {
                                // Only items that CanQuickJianDing accepts get the identify
                                // prompt; other items fall through as well.
                                if (GoodsManager.CanQuickJianDing(goodsData))
                                {
                                    QuickUseHotfixGameInterface.Push(goodsData, HintType.EquipForJianDing, 0, false, false);
                                    return;
                                }
                            }                            
                        }
                    }
                }

                // Any compare state above 0 from GetEquipZhanLiCompareState is passed on to the
                // EquipForUse prompt. Items that still need identification get no wear prompt, and
                // neither does anything while the bag or horse-equipment window is open.
                int compareState = (int)GoodsManager.GetEquipZhanLiCompareState(goodsData, true);
                if (compareState > 0)
                {
                    if (canWear && !GoodsManager.IsNeedJianDing(goodsData))
                    {
                        if (UIViewManager.Instance.FindWindow(UIViewID.Bag) == null && UIViewManager.Instance.FindWindow(UIViewID.HorseEquipMainUIView) == null)
                        {
                            QuickUseHotfixGameInterface.Push(goodsData, HintType.EquipForUse, compareState);                            
                            return;
                            //已经属于装备范围
                        }
                    }
                }
            }
            else
            {
                // Non-equipment must be allowed quick use by both GoodsManager and the hotfix
                // interface. Once it is, the method returns whether or not CanUseGoods lets it
                // push GoodForUse, so the trade fallback is not tried.
                if (GoodsManager.GoodIsCanQuickUse(goodsID))
                {
                    if (GoodsManagerHotfixInterface.GoodsIsCanQuickUse(goodsID))
                    {
                        bool canWear = GoodsManager.CanUseGoods(goodsID);
                        Debug.LogError("canWear:" + canWear);
                        if (canWear)
                        {
                            QuickUseHotfixGameInterface.Push(goodsData, HintType.GoodForUse, 0);                            
                        }
                        return;
                        //已经属于道具范围
                    }
                }
            }

            // Fallback for items no branch above prompted: the trade house and its trading feature
            // must be open, the trade mark set, the item tradeable and its quick-trade tips
            // enabled.
            if (SystemOpen.IsGongNengOpend(SystemOpenID.JiaoYiHang) && SystemOpen.IsGongNengOpend(SystemOpenID.JiaoYiHangJiaoYi) && TradeBankHotfixGameInterface.IsOpenMark() && GoodsManager.GoodsDataIsBusiness(goodsData) && GoodsManager.GoodsIsShowQuickTradeTips(goodsData.GoodsID))
            {
                QuickUseHotfixGameInterface.Push(goodsData, HintType.JiaoYiHangQuickShangJia, 0);               
            }
        }

        /// <summary>
        /// Answers whether a prompt would be due for the item, without pushing one, and returns
        /// false when the item is in neither bag. Unlike ProcessFirstGoods it has no identification
        /// branch, so gear that still needs identification can return true here through the wear
        /// test.
        /// </summary>
        public bool CheckGoodIsCanPushToQuickUseDialog(long dbID, int goodsID, bool firstGoods)
        {
            Server.Data.GoodsData goodsData = GoodsManager.GetGoodsDataByDbID(dbID, (int)SaleTypes.Sale);
            if (goodsData == null)
            {
                goodsData = GoodsManager.GetGoodsDataByDbID(dbID, (int)SaleTypes.BagForWuDouFenShen);
            }
            if (goodsData == null)
                return false;

            int categoryType = GoodVOLogic.GetCategoriyByGoodsID(goodsData.GoodsID);
            if ((GoodsManager.IsEquip(goodsID) || EquipManager.IsMountEquip(goodsData)) && GoodsManager.CanUseGoods(goodsData.GoodsID) && GoodsManager.CheckEquipCanQuickUse(goodsData))
            {
                int compareState = (int)GoodsManager.GetEquipZhanLiCompareState(goodsData, true);
                if (compareState > 0)
                {
                    bool canWear = GoodsManager.CanUseGoods(goodsData.GoodsID);
                    if (canWear)
                    {
                        if (UIViewManager.Instance.FindWindow(UIViewID.Bag) == null && UIViewManager.Instance.FindWindow(UIViewID.HorseEquipMainUIView) == null)
                        {                        
                            return true;
                            //已经属于装备范围
                        }
                    }
                }
            }
            else
            {
                // Goods allowed quick use but not usable fall through to the trade check here,
                // whereas ProcessFirstGoods returns before reaching it. This path also leaves out
                // the hotfix quick-use check.
                if (GoodsManager.GoodIsCanQuickUse(goodsID))
                {
                    bool canWear = GoodsManager.CanUseGoods(goodsID);
                    if (canWear)
                    {                  
                        return true;
                        //已经属于道具范围
                    }
                }
            }

            if (SystemOpen.IsGongNengOpend(SystemOpenID.JiaoYiHang) && SystemOpen.IsGongNengOpend(SystemOpenID.JiaoYiHangJiaoYi) && TradeBankHotfixGameInterface.IsOpenMark() && GoodsManager.GoodsDataIsBusiness(goodsData) && GoodsManager.GoodsIsShowQuickTradeTips(goodsData.GoodsID))
            {
                return true;               
            }

            return false;
        }

        /// <summary>
        /// Applies the server's reply to using an item. A negative Error leaves the cache
        /// untouched; otherwise the item is looked up in the bag that GetGoodsDataSiteByDBID
        /// reports for its ID.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_USEGOODS)]
        public void USEGOODSRespond(SocketConnectEventArgs e)
        {
            var newGoods = e.objectData as SC_SprUseGoods;
            if (!AssertNetworkException(newGoods != null, e.CmdID)) return;

            GoodsData goodsData = null;
            int retCode = newGoods.Error;
            long dbID = newGoods.DbId;
            int newCount = newGoods.Cnt;

            if (retCode >= 0)
            {
                int bagType = GoodsManager.GetGoodsDataSiteByDBID(dbID);
                goodsData = GoodsManager.GetGoodsDataByDbID(dbID, bagType);

                if (goodsData != null)
                {
                    int oldCount = goodsData.GCount;
                    int fireCount = newCount;

                    // A positive new count is stored as it is. Zero or below clears the use flag,
                    // zeroes the count and removes the item from that bag, with false as the third
                    // argument.
                    if (newCount > 0)
                    {
                        goodsData.GCount = newCount;
                    }
                    else
                    {
                        if (goodsData.Using > 0)
                        {
                            goodsData.Using = 0;
                        }
                        goodsData.GCount = 0;
                        BagCangKuManager.RemoveGoodsData(goodsData, bagType, false);
                    }

                    // Cooldown, sound and hint run for every successful use, including the last
                    // one. The remove and update events then both fire on the same object, and the
                    // count event reports the new GCount, which is 0 when the item is used up.
                    GoodsManager.AddGoodsCoolDown(goodsData);
                    GoodsManager.PlaySoundAfterUse(goodsData.GoodsID);  //使用物品音效不同
                    GoodsManager.ShowHintAfterUse(goodsData.GoodsID);   //使用物品后显示textHint, 如果有道具使用结果的话
                    GameInstance.Game.GameScene.StartExecute_RemoveGoodsDataEvent(goodsData);
                    UIEventCenter.Instance.Execute((int)EventType.NoticeGoodCountChange, new object[] { goodsData.GoodsID, goodsData.GCount });

                    GameInstance.Game.GameScene.StartExecute_UpdateGoodsDataEvent(goodsData);
                }
            }
        }
        
    }
}
