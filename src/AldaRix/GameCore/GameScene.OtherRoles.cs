/*
 * Applies server messages to the client scene: map changes, equipment, positions, NPCs,
 * experience, dropped goods packs and wing changes. It also queues other players for deferred
 * creation, creates their sprites, and balances their visibility, effects and shadows. Several
 * timer callbacks and event helpers are included too. Most server handlers return early while
 * EnableChangMap is false. Goods and money helpers only raise flags, and CheckRedDot_Tick later
 * turns those flags into one red-dot check per tick. World-boss drops that share a group are held
 * in ChestData until the last piece arrives, then released by timers.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ZalbeRia;
using AldaRix.GameCore;
using AldaRix.Grid;
using AldaRix.GameFramework;
using Framework.Hotfix;
using AldaRix.GameData;
using AldaRix.GameLogic;

using Server.Data;

namespace AldaRix.GameCore
{
    public partial class GameScene
    {
        /// <summary>
        /// Moves the local player to another map, optionally refilling life and magic first.
        /// </summary>
        public void ToMapConversionByMapCode(int mapCode, int mapX, int mapY, int direction,int relife,int mapInstID)
        {
            // Any positive relife sets life and magic to their maximums before the conversion
            // request, so the player arrives on the new map at full values.
            if (relife > 0)
            {
                Global.Data.roleData.NewLifeV = Global.Data.roleData.NewMaxLifeV;
                Global.Data.roleData.MagicV = Global.Data.roleData.MaxMagicV;
            }
            GameInstance.Game.SpriteMapConversion(-1, mapCode, mapX, mapY, direction, -1, mapInstID);
        }


        // 同步服务器穿装备等物品。
        public void ServerChangeCode(ChangeEquipData changeEquipData)
        {
            if (EnableChangMap == false)
                return;

            // The null case fires the equipment UI event and rebuilds the leader's body, but only
            // while the leader is alive.
            if (changeEquipData == null)
            {
                if (Global.Data.roleData.NewLifeV <= 0)
                    return;

                UIEventCenter.Instance.Execute(EventType.E_UPDATE_EQUIP);
                ChangeBodyCode(Leader);
                return;
            }

            #region 自己穿装备
            // For the leader, only an item already in the bag is updated; an Id not found in
            // GoodsDataList is ignored. This branch does not rebuild the leader's body.
            if (changeEquipData.RoleID == Global.Data.roleData.RoleID)
            {
                List<GoodsData> roleGoodsDataList = Global.Data.roleData.GoodsDataList;
                GoodsData equipGoodsData = roleGoodsDataList.Find((x => x.Id == changeEquipData.EquipGoodsData.Id));
                if (equipGoodsData == null)
                    return;

                int index = Global.Data.roleData.GoodsDataList.IndexOf(equipGoodsData);
                if (index < 0)
                    return;

                // When CopyGoodsDataFunc is set, the server values are copied into the existing
                // object, so any other holder of that reference sees the change. Otherwise the
                // list slot is replaced with the new object.
                if (CopyGoodsDataFunc != null)
                {
                    CopyGoodsDataFunc(equipGoodsData, changeEquipData.EquipGoodsData);
                }
                else
                {
                    Global.Data.roleData.GoodsDataList[index] = changeEquipData.EquipGoodsData;
                }
                return;
            }
            #endregion

            #region 他人
            else
            {
                // Roles the client does not know about are ignored.
                RoleData roleData;
                if ((Global.Data.OtherRoles.TryGetValue(changeEquipData.RoleID, out roleData) == false))
                    return;

                if (roleData.GoodsDataList == null)
                {
                    roleData.GoodsDataList = new List<GoodsData>();
                }

                // Merge rule by Id: an unknown item is appended, a known item with Using == 0 is
                // removed, and any other known item is replaced in place.
                GoodsData equipGoodsData = roleData.GoodsDataList.Find((x => x.Id == changeEquipData.EquipGoodsData.Id));
                if (equipGoodsData == null)
                {
                    roleData.GoodsDataList.Add(changeEquipData.EquipGoodsData);
                }
                else
                {
                    if (changeEquipData.EquipGoodsData.Using == 0)
                    {
                        int index = roleData.GoodsDataList.IndexOf(equipGoodsData);
                        roleData.GoodsDataList.RemoveAt(index);
                    }
                    else
                    {
                        int index = roleData.GoodsDataList.IndexOf(equipGoodsData);
                        roleData.GoodsDataList[index] = changeEquipData.EquipGoodsData;
                    }
                }

                GoodsData goodsData = changeEquipData.EquipGoodsData;
                // The body is rebuilt only if the role has a sprite in the scene that is still
                // alive. A dead sprite keeps its data change without a visual update.
                RoleSpriteBase roleSprite = ObjectsManager.FindSprite(changeEquipData.RoleID) as RoleSpriteBase;
                if (roleSprite != null)
                {
                    if (roleSprite.VLife <= 0.0)
                        return;

                    if (goodsData != null)
                    {
                        ChangeBodyCode(roleSprite);
                    }
                }
            }
            #endregion
        }

        // 同步服务器改变位置。
        public void ServerChangePos(long roleID, int x, int y, int direction, int actionType, int moveSpeed, bool bResetCamera, int skillId)
        {
            if (EnableChangMap == false)
                return;

            // A zero or negative speed falls back to 5000.
            if (moveSpeed <= 0)
                moveSpeed = 5000;

            // The leader is not found through ObjectsManager, so its id is mapped to Leader
            // directly.
            GSprite roleSprite = roleID == Global.Data.RoleID ? Leader : ObjectsManager.FindSprite(roleID);
            if (actionType == 4)
            {
                // 模拟移动。
                if (roleID != Global.Data.RoleID && roleSprite != null)
                {
                    if (skillId > 0)
                        roleSprite.StartMove2D(new Point(x, y), moveSpeed, EMoveType.SkillMove, null);
                    else
                        roleSprite.StartMove2D(new Point(x, y), moveSpeed, EMoveType.Straight, null);
                }
            }
            else if (actionType == 5)
            {
                // 模拟强制移动。
                if (roleSprite != null)
                {
                    // 怪物现在不能修改角度！
                    if (skillId <= 0)
                    {
                        // The squared distance is compared against 800, which is a distance of
                        // about 28.3. For example, a delta of (20,20) gives 800 and keeps the
                        // rotation, while (21,20) gives 841 and turns the sprite.
                        Point deltaPos = roleSprite.Coordinate - new Point(x, y);
                        if (deltaPos.X * deltaPos.X + deltaPos.Y * deltaPos.Y > 800)
                            roleSprite.Rotation = MathUtils.GetRotationByTwoPoint(new Point(x, y), roleSprite.Coordinate, roleSprite.Rotation);
                    }

                    roleSprite.StartMove2D(new Point(x, y), moveSpeed, EMoveType.ForceMove, null);
                }
            }
            // 传送1。
            else if (actionType == 6)
            {
                // A teleport for the leader is dropped while the leader is already in the Teleport
                // action.
                if (roleID == Global.Data.RoleID && Leader.RoleAction.ActiveState == GActions.Teleport)
                    return;

                if (roleSprite == null)
                    return;

                // After the sprite is placed, its stand layer is reset to 0 on both the sprite
                // and, for role sprites, the role data, so both agree.
                roleSprite.Coordinate = new Point(x, y);

                roleSprite.StandLayer = 0;

                RoleSpriteBase roleSprite4 = roleSprite as RoleSpriteBase;
                if (roleSprite4 != null)
                    roleSprite4.CurRoleData.CurrLayer = 0;
            }
            else
            {
                if (roleSprite == null)
                    return;

                // Monsters close to the target glide there. Monsters farther away stop and jump to
                // the point.
                if (roleSprite.SpriteType == GSpriteTypes.Monster)
                {
                    Point curPoint = roleSprite.Coordinate;
                    int deltaX = x - curPoint.X;
                    int deltaY = y - curPoint.Y;
                    // The nearness test is a box of 600 on each axis, not a circle. For example,
                    // (600,600) still glides even though its straight distance is about 849.
                    if (deltaX <= 600 && deltaX >= -600 && deltaY <= 600 && deltaY >= -600)
                    {
                        // The speed is twice the distance, with a floor of 400. For example, a
                        // delta of (100,0) gives 200, which is raised to 400, and (300,400) gives
                        // 500, so the speed is 1000.
                        float lenthPrsec = Mathf.Sqrt(deltaX * deltaX + deltaY * deltaY);
                        float rate = lenthPrsec / 0.5f;

                        if (rate < 400)
                            rate = 400;

                        // The facing is applied in the completion callback, so the monster turns
                        // only when the glide ends.
                        roleSprite.StartMove2D(new Point(x, y), rate, EMoveType.Straight, delegate(GSprite s)
                        {
                            s.YAngle = direction;
                        });
                    }
                    else
                    {
                        roleSprite.StopMove2D();
                        roleSprite.YAngle = direction;
                        roleSprite.Coordinate = new Point(x, y);
                    }
                }
                else
                {
                    // During a sequence the leader's sequence position is also forced, so the
                    // sequence player agrees with the server position.
                    if (GameInstance.LocalData.IsPlayingSequence)
                    {
                        SequencePlayer.MoveLeaderDuringSequence(new Point(x, y), GSprite.GetQuaternionByDir(direction));   // 如果在演示时，强制移动导致了放回，就会强制Leader的位置。
                    }

                    roleSprite.StopMove2D();
                    roleSprite.YAngle = direction;

                    // With bResetCamera, only the leader's root rotation is set from YAngle and
                    // the camera controller is re-initialised.
                    if (bResetCamera && roleSprite.SpriteType == GSpriteTypes.Leader)
                    {
                        roleSprite.RootTrans.eulerAngles = new Vector3(0.0f, 0.0f, roleSprite.YAngle);
                        CameraManager.Instance.InitCameraController(false, false);
                    }

                    // Only action types 0 and 1 animate the sprite toward the point. Other types
                    // just stop the sprite and set its facing.
                    if (actionType == 0 || actionType == 1)
                    {
                        AnimationMoveSprite(roleSprite, new Point(x, y));
                    }
                }
            }
        }

        // 服务器通知加入NPC
        public void ServerNewNPC(NPCRole npcData)
        {
            // NPCs are added only when a leader exists.
            if (EnableChangMap == false || Leader == null)
                return;

            AddNewNPC(npcData);
        }

        public void ServerDelNPC(long roleID)
        {
            if (EnableChangMap == false)
                return;

            DelNpc(roleID);
        }

        // 通知NPC状态改变
        public void ServerUpdateNPCTaskState(long npcRoleID, int state, bool refresh)
        {
            if (EnableChangMap == false)
                return;

            // The NPC id is the role id minus a fixed offset. For example, a role id of 2130706432
            // + 15 gives npc id 15. The same difference is sent with the UI event below.
            int npcId = (int)(npcRoleID - 2130706432L);

            NPCTaskState taskState = LeaderTaskDataHelper.GetNPCTaskState(npcId);
            // An existing entry is updated in place. Otherwise a new entry is appended, and the
            // list is created first if the role data has none.
            if (taskState != null)
            {
                taskState.TaskState = state;

            }
            else
            {
                List<NPCTaskState> taskStateList = Global.Data.roleData.NPCTaskStateList;
                if (taskStateList == null)
                {
                    taskStateList = new List<NPCTaskState>();
                    Global.Data.roleData.NPCTaskStateList = taskStateList;
                }

                taskState = new NPCTaskState();
                taskState.NPCID = npcId;
                taskState.TaskState = state;

                taskStateList.Add(taskState);
            }

            UIEventCenter.Instance.Execute(EventType.UpdateNpcTaskState, (int)(npcRoleID - 2130706432L));

            // 更新NPC在场景中显示。
            NpcSprite npcSprite = ObjectsManager.FindSprite(npcRoleID) as NpcSprite;
            // The data and UI are updated even if the NPC sprite is not in the scene; only the
            // sprite refresh is skipped.
            if (npcSprite == null)
                return;

            if (taskState != null)
                UpdateNPCTaskState(npcSprite, (NPCTaskStates)(taskState.TaskState));
        }

        /// <summary>
        /// Updates the leader's level and shows an experience hint for one source.
        /// </summary>
        public void ServerExpChange(int newLevel, long  newExperience, int isFromMap, int expChange, bool isLevelUp)
        {
            if (Leader != null)
            {
                Leader.TargetCharacter.Level = newLevel;
                if (isLevelUp)
                    Leader.PlayLevelUpEffect();
            }
             
            // The hint appears only when newExperience is non-zero and isFromMap is 5. A positive
            // expChange is shown with 100 added. For example, 50 is displayed as "(+150%)".
            if (newExperience != 0 && isFromMap == 5)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(Global.GetLang("STR_101339"));
                sb.Append(newExperience);
                if (expChange > 0) 
                {
                    sb.Append("(+");
                    sb.Append(expChange + 100);
                    sb.Append("%"); 
                    sb.Append(")"); 
                }
                 Super.HintMainText(sb.ToString(), false); 
            } 
        }

        #region 游戏中加入掉落物显示

        // 加入新掉落物
        public void ServerNewGoodsPack(NewGoodsPackData goodsPackData)
        {
            try
            {
                if (EnableChangMap == false)
                    return;

                if (Leader == null)
                    return;

                // A pack whose autoID is already in the scene is logged and ignored, so a repeated
                // message does not create a second pack.
                if (ObjectsManager.FindGoodsPack(goodsPackData.autoID)!= null)
                {
                    Debug.LogError("xxx 掉落错误！没显示模型");
                    return;
                }

                // 如果不是世界BOSS的奖励。
                if (goodsPackData.newGoodsPackGroupData == null ||
                    goodsPackData.newGoodsPackGroupData.GroupID == 0)
                {
                    GGoodsPack newGoodsPack = new GGoodsPack(goodsPackData);

                    newGoodsPack.SceneID = goodsPackData.autoID;
                    newGoodsPack.Coordinate = new Point(goodsPackData.DropFromX, goodsPackData.DropFromY);
                    newGoodsPack.OwnerRoleID = goodsPackData.ownerRoleID;
                    newGoodsPack.ProduceTicks = goodsPackData.productTicks;
                    newGoodsPack.GoodsID = goodsPackData.goodsID;
                    newGoodsPack.Coordinate = new Point(goodsPackData.toX, goodsPackData.toY);
                    newGoodsPack.Start();
                }
                else
                {
                    ChestData chestData = Singleton<ChestDataManager>.Instance.GetChestData(goodsPackData.newGoodsPackGroupData.GroupID);
                    if (chestData == null)
                    {
                        chestData = Singleton<ChestDataManager>.Instance.AddChestData(goodsPackData.newGoodsPackGroupData.GroupID);
                    }

                    // Every grouped piece is queued, including the last one, so ShowGoodsPack
                    // later creates all pieces together.
                    chestData.newGoodsPackDataList.Add(goodsPackData);

                    if (goodsPackData.newGoodsPackGroupData.Idx == goodsPackData.newGoodsPackGroupData.TotalCount)
                    {
                        string path = GameLogic.UnifiedConfig.SpecialPara.GetStringData(SpecialParamsID.WorldBossModel);
                        chestData.chestModelGameObject = GameObject.InstantiatePrefab(path);
                        // The timers are created only when both the model and its Animation
                        // component exist. Otherwise the queued packs stay in the chest data.
                        if (chestData.chestModelGameObject != null)
                        {
                            Vector3 pos = TM3DUtility.GetGroundPos(new Point(goodsPackData.DropFromX, goodsPackData.DropFromY), (System.Byte)ActiveLayerType.MiddleLayer);
                            chestData.chestModelGameObject.cachedTransform.position = pos;
                            Animation anim = chestData.chestModelGameObject.GetComponent<Animation>();
                            if (anim != null)
                            {
                                string actionName = GameLogic.UnifiedConfig.SpecialPara.GetStringData(SpecialParamsID.WorldBossAction);
                                anim.PlayWithoutBlend(actionName, false);

                                // Packs are released after WorldBossDelayTime. The chest is
                                // removed after that delay plus WorldBossDisappearTime, so it
                                // always outlives the release of its packs.
                                float delayTime = GameLogic.UnifiedConfig.SpecialPara.GetFloatData(SpecialParamsID.WorldBossDelayTime);
                                chestData.delayBurstTask = Singleton<TMTimer>.Instance.CreateTask( 0,
                                                                                       1, delayTime,
                                                                                       ShowGoodsPack,
                                                                                       chestData);

                                float chestKillTime = delayTime + GameLogic.UnifiedConfig.SpecialPara.GetFloatData(SpecialParamsID.WorldBossDisappearTime);
                                chestData.recycleChestTask = Singleton<TMTimer>.Instance.CreateTask(0,
                                                                                      1, chestKillTime,
                                                                                      delegate(object customData)
                                                                                      {
                                                                                          // The timer hands back the chest data as customData.
                                                                                          // The model is destroyed and the field cleared
                                                                                          // before the chest data is removed from the manager.
                                                                                          ChestData thisChestData = customData as ChestData;
                                                                                          if (thisChestData != null)
                                                                                          {
                                                                                              if (thisChestData.chestModelGameObject != null)
                                                                                              {
                                                                                                  thisChestData.chestModelGameObject.Destroy();
                                                                                                  thisChestData.chestModelGameObject = null;
                                                                                              }
                                                                                              Singleton<ChestDataManager>.Instance.RemoveChestData(chestData);
                                                                                          }
                                                                                      },
                                                                                      chestData);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.LogException(ex);
            }    
        }

        /// <summary>
        /// Clears all collected chest data held by the ChestDataManager singleton.
        /// </summary>
        public void CleanUpChestData()
        {
            Singleton<ChestDataManager>.Instance.ClearChestData();
        }

        /// <summary>
        /// Timer callback for grouped drops. It turns every queued NewGoodsPackData into a started
        /// GGoodsPack, keeps the created packs in gGoodsPackList, and then empties the queue.
        /// Nothing happens unless the chest data is still active.
        /// </summary>
        public void ShowGoodsPack(object customData)
        {
            if (customData != null)
            {
                ChestData chestData = customData as ChestData;
                if (chestData != null && chestData.active == true)
                {
                    for (int i = 0; i < chestData.newGoodsPackDataList.Count; i++)
                    {
                        GGoodsPack newGoodsPack = new GGoodsPack(chestData.newGoodsPackDataList[i]);

                        newGoodsPack.SceneID = chestData.newGoodsPackDataList[i].autoID;
                        newGoodsPack.Coordinate = new Point(chestData.newGoodsPackDataList[i].DropFromX, chestData.newGoodsPackDataList[i].DropFromY);
                        newGoodsPack.OwnerRoleID = chestData.newGoodsPackDataList[i].ownerRoleID;
                        newGoodsPack.ProduceTicks = chestData.newGoodsPackDataList[i].productTicks;
                        newGoodsPack.GoodsID = chestData.newGoodsPackDataList[i].goodsID;
                        newGoodsPack.Coordinate = new Point(chestData.newGoodsPackDataList[i].toX, chestData.newGoodsPackDataList[i].toY);
                        newGoodsPack.Start();

                        chestData.gGoodsPackList.Add(newGoodsPack);
                    }

                    chestData.newGoodsPackDataList.Clear();
                }
            }
        }

        // 场景中掉落物被删除
        public void ServerDelGoodsPack(long autoID, long toRoleID)
        {
            try
            {
                if (EnableChangMap == false)
                    return;

                if (Leader == null)
                    return;

                // An unknown autoID is ignored.
                GGoodsPack goodsPack = ObjectsManager.FindGoodsPack(autoID);
                if (goodsPack != null)
                {
                    if (toRoleID != Leader.RoleID)
                    {
                        goodsPack.Destroy();
                    }
                    else
                    {
                        goodsPack.PickUpGoodsPackByAnimation(Leader);
                    }
                } 
            }
            catch (Exception ex)
            {
                Debug.LogException(ex);
            }
        }

        // 处理掉落包上的拾取显示。
        public void ServerPickUpGoodsPack(long autoID, long toRoleID)
        {
            try
            {
                if (EnableChangMap == false || Leader == null)
                    return;

                GGoodsPack goodsPack = ObjectsManager.FindGoodsPack(autoID);
                if (goodsPack != null)
                {
                    goodsPack.PickUpGoodsPackByAnimation(Leader);
                }
            }
            catch (Exception ex)
            {
                Debug.LogException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Always returns false.
        /// </summary>
        public bool ShowPackUpHander()
        {
            return false;
        }

        // 更换角色羽翼。
        public void ReloadChiBangSprite(long roleId, bool isEquip=false, int chiBangId=0,int ModeId=0)
        { 
            if (roleId == -1)
            {
                if (Leader == null)
                    return;

                Leader.UpdateWingData(); 
            }  
            else
            {
                RoleData roleData = null;
                if (roleId == Global.Data.roleData.RoleID )
                {
                    roleData = Global.Data.roleData;
                    if (roleData.MyWingData == null)
                        roleData.MyWingData = new WingData();
                    // The bool is stored as a short flag: 1 when equipped, 0 otherwise. A missing
                    // WingData is created first.
                    roleData.MyWingData.equiped = (short)(isEquip == true ? 1 : 0);
                    roleData.MyWingData.modelid = ModeId;

                    Leader.UpdateWingData();
                    UIEventCenter.Instance.Execute(EventType.EquipWing);
                }
                else if (Global.Data.OtherRoles.ContainsKey(roleId))
                {
                    roleData = Global.Data.OtherRoles[roleId];
                    if (roleData.MyWingData == null)
                        roleData.MyWingData = new WingData();
                    roleData.MyWingData.equiped = (short)(isEquip == true ? 1 : 0);
                    roleData.MyWingData.modelid = ModeId;

                    OtherRoleSprite otherRoleSprite = ObjectsManager.FindSprite(roleId) as OtherRoleSprite;
                    if (otherRoleSprite != null && otherRoleSprite.VLife > 0 )
                    {
                        otherRoleSprite.UpdateWingData();
                    }
                }
            }
        }
        #region OtherRole的Loading队列
        // 服务器告诉客户端创建角色的时候, 有可能客户端现在正在Loading其它的角色就开始新的解析非常的费时间.
        // 所以我们先把这些角色放在队列里, 等到指定时间再依次创建.
        public void AddRoleToLoadingList(RoleData roleData, double x, double y, double direction, bool notifyServer = true)
        {
            OtherRoleItem loadingItem = new OtherRoleItem()
            {
                RoleData = roleData,
                X = x,
                Y = y,
                Direction = direction,
                NotifySever = notifyServer,
            };

            mOtherRoleLoadingList.Add(loadingItem);
        }

        // 因为OtherRoleSprite有可能在Loading队列中就离开了当前场景所以要先删除Loading队列里面的角色.
        public void RemoveRoleInLoadingList(long roleID)
        {
            // Only the first queued entry with this id is removed.
            for (int i = 0; i < mOtherRoleLoadingList.Count; ++i)
            {
                if (mOtherRoleLoadingList[i].RoleData.RoleID == roleID)
                {
                    mOtherRoleLoadingList.RemoveAt(i);
                    break;
                }
            }
        }

        // Loada队列管理
        public void CreateRoleInLoadingList()
        {
            if (mOtherRoleLoadingList.Count <= 0)
                return;

            // The entry is removed before any checks, so a null entry is simply dropped.
            OtherRoleItem otherRoleItem = mOtherRoleLoadingList[0];
            mOtherRoleLoadingList.RemoveAt(0);
            if (otherRoleItem == null)
                return;

            //* 队列里面的角色有可能已经创建执行过了,这次需要把它真正的创建出来.
            GSprite roleSprite = ObjectsManager.FindSprite(otherRoleItem.RoleData.RoleID);
            if (roleSprite != null)
            {
                roleSprite.Coordinate = new Point((int)otherRoleItem.X, (int)otherRoleItem.Y);
                // 和之前创建角色那里的代码功能一样
                // 如果角色是死亡的，不能创建，不然影响其他功能
                if (roleSprite.IsDeath && otherRoleItem.RoleData.LifeV > 0)
                {
                    mOtherRoleLoadingList.Add(otherRoleItem); 
                }
            }
            else
            {
                OtherRoleSprite newOtherRoleSprite = CreateOtherRoleSprite(otherRoleItem.RoleData, otherRoleItem.X, otherRoleItem.Y, otherRoleItem.Direction);
                if (newOtherRoleSprite != null)
                {
                    // Newly created sprites get slot -1.
                    newOtherRoleSprite.CurrentSlot = -1;
                }

                // The server is told the sprite finished loading only when the queue entry asked
                // for it.
                if (newOtherRoleSprite != null && otherRoleItem.NotifySever)
                    GameInstance.Game.SpriteLoadAlready(newOtherRoleSprite.RoleID);

                UIEventCenter.Instance.Execute(EventType.CreateOtherRoles, newOtherRoleSprite.RoleID);
            }
        }
        #endregion

        #region 创建移除OtherRole
        /// <summary>
        /// Builds and starts an OtherRoleSprite from server role data, registers it with
        /// ObjectsManager and RoleVisibleManager, and decides whether it is shown at once. Name,
        /// ride, BianShen, ghost state, speed and layer are set before Start.
        /// </summary>
        public OtherRoleSprite CreateOtherRoleSprite(RoleData roleData, double x, double y, double direction)
        {
            OtherRoleSprite otherRoleSprite = new OtherRoleSprite(roleData, false);

            CheckCurMapHaveThisRoleMercenary(roleData);
			
            otherRoleSprite.Name = "Role_" + roleData.RoleID;
            // The real role name is shown only after NamedTask reports the name task finished for
            // that role; otherwise a temporary name is used.
            if (NamedTask.IsFinishNameTask(roleData.RoleName, roleData.RoleID)) otherRoleSprite.VSName = roleData.RoleName;
            else otherRoleSprite.VSName = NamedTask.GetTempName();

            otherRoleSprite.ZMName = Global.GetZhanMengName(roleData);
            otherRoleSprite.ZMJobName = Global.GetZhanMengZhiWuName(roleData);

            otherRoleSprite.OldGridX = roleData.PosX / CurrentMapData.GridSizeX;
            otherRoleSprite.OldGridY = roleData.PosY / CurrentMapData.GridSizeX;
            otherRoleSprite.Direction = (int)direction;
            otherRoleSprite.Action = GActions.Stand;
            otherRoleSprite.UpdateAddMoveSkillSpeed(roleData.AoYiNotifyID);

            // On maps where riding is not allowed, the ride id is cleared in the role data itself,
            // so later reads of that data also see no ride.
            if (roleData.otherRideMiniData != null)
            {
                if (SettingMapVO.CanRide())
                {
                    otherRoleSprite.HorseID = roleData.otherRideMiniData.rideID;
                }
                else
                {
                    roleData.otherRideMiniData.rideID = 0;
                }
            }

            if (roleData.BuffDataList != null)
            {
                // Only the first buff that BianShenVO recognises is used.
                for (int x1 = 0; x1 < roleData.BuffDataList.Count; x1++)
                {
                    if (BianShenVO.IsBianShenData(roleData.BuffDataList[x1].BuffID))
                    {
                        otherRoleSprite.BianShenID = roleData.BuffDataList[x1].BuffID;
                        break;
                    }
                }
            }

            // A role with no life on a ghost map is created in ghost state.
            if (roleData.LifeV <= 0 && SettingMapVO.IsGhostMap())
            {
                otherRoleSprite.IsInGhostState = true;
            }

            // Attack speed is copied only when positive, so zero keeps the sprite's own value.
            if (roleData.AttackSpeed > 0)
                otherRoleSprite.AttackSpeed = (float)roleData.AttackSpeed;

            otherRoleSprite.IsZhanQuMap = Global.IsKuaFuNormalMap(-1);

            otherRoleSprite.StandLayer = roleData.CurrLayer;
            otherRoleSprite.Coordinate = new Point((int)x, (int)y);

            otherRoleSprite.Start();
             
            otherRoleSprite.MoveStateInSafeRegion = roleData.SafeRunState;

            ObjectsManager.Add(otherRoleSprite);  
            Debug.Log("OtherRole " + roleData.RoleID + " " + roleData.RoleName + " Coordinate:" + x + "," + y + " RootTrans:" + otherRoleSprite.RootTrans.position);

            // In the JingJiChang mode a visible limit of 0 is raised to 1, and enemy visibility is
            // applied through ArenaMainModule.
            int maxVisibleCount = QualityManager.MaxVisiblePlayer;
            //竞技场特殊处理隐藏玩家
            if (MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.JingJiChang)
            {
                maxVisibleCount = maxVisibleCount == 0 ? 1 : maxVisibleCount;
                ArenaMainModule.SetEnemyVisibility();
            }
            if (MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.GoldenArmyCS)
            {
                UIEventCenter.Instance.Execute(EventType.GolenArmyCreateOtherSprite, otherRoleSprite);
            }
            // In photo mode, visibility follows the photo filters. Otherwise the role is shown
            // only while other roles are visible and the visible count is below the limit. A role
            // whose ChuanDaoOppoRoleId is the leader is shown even past the limit. No branch here
            // hides the role.
            if (IsInScreenShotOtherVisible)
            {
                Private_SetOtherRoleVisibleInPhoto(otherRoleSprite);
            }
            else if (IsOtherRoleVisible && (VisibleOtherRoleCount < maxVisibleCount || roleData.ChuanDaoOppoRoleId == Global.Data.roleData.RoleID))
            {
                otherRoleSprite.ShowObject();
            }
            RoleVisibleManager.Instance.AddOtherRole(otherRoleSprite);
            return otherRoleSprite;
        }

        /// <summary>
        /// Movement is stopped before the sprite is removed from ObjectsManager.
        /// </summary>
        public void RemoveOtherRoleSprite(OtherRoleSprite otherRole)
        {
            otherRole.StopMove2D();
            ObjectsManager.RemoveSprite(otherRole.RoleID);
        }
        #endregion

        #region 事件监听
        /// <summary>
        /// Expects at least two parameters: an operation type and a role id. Only type 4 refreshes
        /// the name colour of that role's sprite.
        /// </summary>
        public void OnFriendDataChanged(EventObject objEvent)
        {
            DefaultEventObject e = objEvent as DefaultEventObject;
            if (e != null && e.Param != null && e.Param.Length > 1)
            {
                int operateType = (int)e.Param[0];
                long roleID = (long)e.Param[1];
                if (operateType == 4)
                {
                    OtherRoleSprite otherRole = ObjectsManager.FindSprite(roleID) as OtherRoleSprite;
                    if (otherRole != null)
                        otherRole.UpdateNameColor();
                }
            }
        } 
        #endregion

        #region Private方法
        /// <summary>
        /// Brings the number of visible other-role effects toward QualityManager.MaxEffectCount.
        /// Below the limit, effects are restored on visible roles; above it, they are cleared. The
        /// loop re-reads the count after each role and stops once the limit is reached. Hidden
        /// sprites are skipped.
        /// </summary>
        public void Private_UpdateOtherRoleEffectVisiblility()
        {
            // When the count already equals the limit there is nothing to do, and only the update
            // flag is cleared.
            if (VisibleOtherRoleEffectCount == QualityManager.MaxEffectCount)
            {
                NeedUpdateEffectVisibilities = false;
                return;
            }

            bool needRestoreEffect = VisibleOtherRoleEffectCount < QualityManager.MaxEffectCount;
            var otherRoleList = ObjectsManager.GetSpriteEnumerator();
            while (otherRoleList.MoveNext())
            {
                OtherRoleSprite roleSprite = otherRoleList.Current.Value as OtherRoleSprite;
                if (roleSprite == null || roleSprite.Visible == false)
                    continue;

                if (needRestoreEffect)
                {
                    roleSprite.RestoreEffects();

                    if (VisibleOtherRoleEffectCount >= QualityManager.MaxEffectCount)
                        break;
                }
                else
                {
                    roleSprite.ClearAllEffect(false);

                    if (VisibleOtherRoleEffectCount <= QualityManager.MaxEffectCount)
                        break;
                }
            }

            // The flag is cleared even when the loop runs out of visible roles before reaching the
            // limit.
            NeedUpdateEffectVisibilities = false;
        }

        /// <summary>
        /// Recounts from zero the visible, shadow-casting sprites in two totals: role sprites other
        /// than the leader, and NPC sprites.
        /// </summary>
        public void Private_UpdateVisibleShadowCount()
        {
            VisibleOtherRoleShadow = 0;
            var otheRoleSpriteList = ObjectsManager.GetSpriteEnumerator();
            while (otheRoleSpriteList.MoveNext())
            {
                RoleSpriteBase roleSprite = otheRoleSpriteList.Current.Value as RoleSpriteBase;
                if (roleSprite == null || roleSprite.SpriteType == GSpriteTypes.Leader)
                    continue;

                if (roleSprite.Visible && roleSprite.CastShadow == true)
                    VisibleOtherRoleShadow += 1;
            }

            VisibleNPCShadow = 0;
            var npcList = ObjectsManager.GetNpcSpriteEnumerator();
            while (npcList.MoveNext())
            {
                NpcSprite npcSprite = npcList.Current.Value;
                if (npcSprite == null)
                    continue;

                if (npcSprite.Visible && npcSprite.CastShadow == true)
                    VisibleNPCShadow += 1;
            }
        }

        /// <summary>
        /// Photo-mode filter, checked in order: teammates, same-BangHui roles, friends, then any
        /// other role that is none of those and not blacklisted. A role matching an enabled filter
        /// is shown; every other role is hidden.
        /// </summary>
        public void Private_SetOtherRoleVisibleInPhoto(OtherRoleSprite roleSprite)
        {
            if (IsTeamShow == true && LeaderDataHelper.IsTeamate(roleSprite.RoleID))
            {
                roleSprite.ShowObject();
            }
            else if(IsZhanMenShow == true && Global.IsSameBangHuiWithLeader(roleSprite.CurRoleData))
            {
                roleSprite.ShowObject();
            }
            else if (IsFriendShow == true && FriendHotfixGameInterface.IsFriend(roleSprite.RoleID))
            {
                roleSprite.ShowObject();
            }
            else if (IsOtherShow == true && !LeaderDataHelper.IsTeamate(roleSprite.RoleID) && !Global.IsSameBangHuiWithLeader(roleSprite.CurRoleData) && !FriendHotfixGameInterface.IsFriend(roleSprite.RoleID) && FriendHotfixGameInterface.GetIsInBlackList(roleSprite.RoleID) == false)
            {
                roleSprite.ShowObject();
            }
            else
            {
                roleSprite.HideObject();
            }
        }
        #endregion

        #region Private事件回调
        /// <summary>
        /// While connected, requests a time sync at most once per SYNC_SERVER_TIME_INTERVAL.
        /// NextSyncServerTime is moved forward before the request, so the next ticks inside the
        /// interval skip it.
        /// </summary>
        public void PingTimeTick(object sender, System.EventArgs e)
        {
            if (GameConnectionManager.State == GameConnectionState.Connected)
            {
                if(ZalbeRia.Time.milliseconds > NextSyncServerTime)
                {
                    NextSyncServerTime = ZalbeRia.Time.milliseconds + SYNC_SERVER_TIME_INTERVAL;
                    GameInstance.Game.TimeSynchronizationByClient();
                }
            } 
        }

        /// <summary>
        /// Shows the network notice and starts a reconnect.
        /// </summary>
        public void OnPingTimeout()
        {
            NetworkNoticeView.Show(0);
            GameConnectionManager.ReconnectServer();
        }

        /// <summary>
        /// Runs the leader's automatic routines in a fixed order: magic-wait cancel, pickup
        /// timeout, auto fight, then auto collect. It does nothing while EnableChangMap is false.
        /// </summary>
        public void TraceEnemyTimer_Tick(object sender, System.EventArgs e)
        {
            if (EnableChangMap == false)
                return ;

            CancelAutoFightButWaitingMagic();
            PickUpOverTime();
            ProcessLeaderAutoFight();
            ProcessLeaderAutoCollect();
        }

        /// <summary>
        /// Sets nextDayTick to the next midnight after the corrected current time, in milliseconds.
        /// DateTime ticks are 100 ns, so dividing by 10000 gives milliseconds. Any time during a
        /// day gives midnight at the start of the next day.
        /// </summary>
        public void calcKuaTianTime()
        {
            //获取现在时间
            DateTime dtNow = Global.GetCorrectDateTime();
            //洗掉时分秒
            DateTime dtNowOnDate = new DateTime(dtNow.Year, dtNow.Month, dtNow.Day);
            //增加二十四小时
            dtNowOnDate = dtNowOnDate.AddHours(24);
            //转化成以毫秒为单位的tick
            nextDayTick = dtNowOnDate.Ticks / 10000;
        }

        public void KuaTian_Tick(object sender, System.EventArgs e)
        {
            // The next boundary is recomputed before NextDayCome is raised, so the event fires
            // once per boundary crossed rather than on every tick.
            if (Global.GetCorrectLocalTime() >nextDayTick )
            {
                calcKuaTianTime();
                UIEventCenter.Instance.Execute(EventType.NextDayCome);
            }
        }

        /// <summary>
        /// Turns the flags set by the StartExecute helpers into at most one red-dot event per tick.
        /// Goods takes priority over money. Both flags are cleared afterwards, so a money request
        /// raised in the same tick as a goods one does not produce its own event.
        /// </summary>
        public void CheckRedDot_Tick(object sender, System.EventArgs e)
        {
            if (Global.Data.PlayGame == false)
                return;

            if (IsExecuteCheckRedDotFromGoodsEvent)
            {
                UIEventCenter.Instance.Execute(EventType.CheckRedDotFromGoods);
            }
            else if (IsExecuteCheckRedDotFromMoneyEvent)
            {
                UIEventCenter.Instance.Execute(EventType.CheckRedDotFromMoney);
            }

            IsExecuteCheckRedDotFromGoodsEvent = false;
            IsExecuteCheckRedDotFromMoneyEvent = false;
        }
        #endregion

        #region Helper方法
        /// <summary>
        /// The UpdateMoney event is always raised. The money red-dot check is requested only for
        /// money types outside the listed group.
        /// </summary>
        public void StartExecute_UpdateMoneyEvent(int moneyType)
        {
            UIEventCenter.Instance.Execute(EventType.UpdateMoney, moneyType);

            MoneyTypes moneyTypeEnum = (MoneyTypes)moneyType;

            switch (moneyTypeEnum)
            {
                case MoneyTypes.Wood:
                case MoneyTypes.Grass:
                case MoneyTypes.Mineral:
                case MoneyTypes.LieShaZhi: 
                case MoneyTypes.None: 
                case MoneyTypes.AssistFightScore:
                case MoneyTypes.Error:
                    break;
                default:
                    IsExecuteCheckRedDotFromMoneyEvent = true;
                    break;
            }
        }

        /// <summary>
        /// Each goods helper sets the goods red-dot flag before raising its UI event, so
        /// CheckRedDot_Tick runs one batched check for all goods changes within a tick.
        /// </summary>
        public void StartExecute_AddGoodsDataEvent(GoodsData goodsData)
        {
            IsExecuteCheckRedDotFromGoodsEvent = true;
            UIEventCenter.Instance.Execute(EventType.AddGoodsData, goodsData);
        }

        public void StartExecute_RemoveGoodsDataEvent(GoodsData goodsData)
        {
            IsExecuteCheckRedDotFromGoodsEvent = true;
            UIEventCenter.Instance.Execute(EventType.RemoveGoodsData, goodsData);
        }

        /// <summary>
        /// With no goods data the UpdateGoodsData event is raised with no argument; otherwise the
        /// item is passed along.
        /// </summary>
        public void StartExecute_UpdateGoodsDataEvent(GoodsData goodsData = null)
        {
            IsExecuteCheckRedDotFromGoodsEvent = true;
            if (goodsData != null)
            {
                UIEventCenter.Instance.Execute(EventType.UpdateGoodsData, goodsData);
            }
            else
            {
                UIEventCenter.Instance.Execute(EventType.UpdateGoodsData);
            }
        }

        public void StartExecute_GetBagGoodDataEvent()
        {
            IsExecuteCheckRedDotFromGoodsEvent = true;
            UIEventCenter.Instance.Execute(EventType.GetBagGoodData);
        }

        public void StartExecute_GetLingYuBagGoodDataEvent()
        {
            IsExecuteCheckRedDotFromGoodsEvent = true;
            UIEventCenter.Instance.Execute(EventType.GetLingYuBagGoodData);
        }

        public void StartExecute_BagGridExpansionEvent()
        {
            IsExecuteCheckRedDotFromGoodsEvent = true;
            UIEventCenter.Instance.Execute(EventType.BagGridExpansion);
        }
        #endregion
    }
}
