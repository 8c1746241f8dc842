/*
 * Runs the bag screen. It finds which equipped item fills a given equipment slot, and it sends
 * equip, unequip, batch-sale, helmet and fashion visibility requests to the game server as
 * serialized TCP packets. It also builds the 3D preview of the player's character inside the bag
 * scene, which happens as a chain of calls: LoadModel finds the anchor, camera and warehouse actor
 * in the scene object, PreLoadRoleModel starts an async prefab load, LoadRoleComplete creates the
 * object and starts async skeleton assembly, and LoadEquipCompleted plays the stand animation,
 * creates ShowRoleManeger and loads the attached parts. Two loading handles track pending async
 * work so StopLoadRoleModel can cancel it. mPlayer and ShowRoleManeger are shared by the event
 * callbacks, which re-assemble the model, and are torn down by InternalClose and OnResetData.
 */
using System;
using System.Collections.Generic;

using Server.Tools;
using Server.Data;

using ZalbeRia;

using AldaRix.GameCore;
using AldaRix.GameFramework;
using AldaRix.GameData;
using AldaRix.Network;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 包裹逻辑类
    /// </summary>
    public class BagLogic : LogicModuleBase
    {
        #region 单例
        /// <summary>
        /// Backing cache for Instance; it stays null until Instance is first read and the module
        /// manager returns the bag module.
        /// </summary>
        public static BagLogic _Instance;
        /// <summary>
        /// 单例方法
        /// </summary>
        /// <value>The instance.</value>
        public static BagLogic Instance
        {
            get
            {
                // The lookup runs only while the cache is null, so a null result from the manager
                // is retried on the next access.
                if (_Instance == null)
                    _Instance = ModuleManager.Instance.GetUILogic<BagLogic>();

                return _Instance;
            }
        }

        #endregion

        /// <summary>
        /// 物品数据
        /// </summary>
        /// <value>The goods data.</value>
        public List<GoodsData> GoodsData
        {
            get
            {
                // Reads and writes the same list as the public field mGoodsData, so a change made
                // through either one is seen by the other.
                return mGoodsData;
            }
            set
            {
                mGoodsData = value;
            }
        }

        /// <summary>
        /// 玩家3D模型
        /// </summary>
        public GameObject mPlayer;
        /// <summary>
        /// 背包地图
        /// </summary>
        public GameObject mMap;
        /// <summary>
        /// 相机
        /// </summary>
        public Camera mCamera;
        /// <summary>
        /// mTarget
        /// </summary>
        public Transform mTargetTransform;
        /// <summary>
        /// 仓库模型
        /// </summary>
        public ChildActorComponent mCangKuModel;
        /// <summary>
        /// 玩家模型的路径
        /// </summary>
        public string mModelPath;
        /// <summary>
        /// 背景图片地址
        /// </summary>
        string mBackgroundMapPath;
        /// <summary>
        /// mPlayerLoadingHandle
        /// </summary>
        long mPlayerLoadingHandle = 0;
        /// <summary>
        /// mPlayerAssembleSkeletonLoadingHandle
        /// </summary>
        private long mPlayerAssembleSkeletonLoadingHandle = 0;

        /// <summary>
        /// 物品数据
        /// </summary>
        public List<GoodsData> mGoodsData = new List<GoodsData>();
        /// <summary>
        /// 是否显示模型
        /// </summary>
        public bool mIsShowModel = true;
        /// <summary>
        /// 获取模型显示状态
        /// </summary>
        public bool IsShowModel
        {
            // Starts true, is set true again by every model load and by ShowModel(true), and
            // becomes false on ShowModel(false) or InternalClose.
            get { return mIsShowModel; }
        }
        /// <summary>
        /// mPreLoad
        /// </summary>
        public bool mPreLoad = false;
        /// <summary>
        /// 获取主玩家对象
        /// </summary>
        /// <value>主玩家显示对象</value>
        public GameObject Player
        {
            // Null until a prefab load succeeds, and null again after close, reset or a failed
            // reload.
            get { return mPlayer; }
        }

        public Vector3 TargetPos
        {
            get
            {
                // mTargetTransform is set only by LoadModel, so this needs a bag scene to have
                // been loaded first.
                return mTargetTransform.position;
            }
        }

        /// <summary>
        /// Set by PreLoadRoleModel from the role's occupation ID and later handed to the gaze
        /// controller once the model is assembled.
        /// </summary>
        private OccupationVO occVO;

        /// <summary>
        /// 最近一次打开背包的时间
        /// </summary>
        public long mLastOpenBagTime = 0;

        /// <summary>
        /// 最近一次打开背包的时间
        /// </summary>
        public long LastOpenBagTime
        {
            // A value of 0 or less means no open has been recorded yet; InternalOpen relies on
            // this to record only the first open.
            get { return mLastOpenBagTime; }
            set { mLastOpenBagTime = value; }
        }

        /// <summary>
        /// 模型管理器
        /// </summary>
        public ShowRoleManager ShowRoleManeger = null;

        /// <summary>
        /// Resets the global bag parameters on every open, but stamps LastOpenBagTime only when
        /// none is recorded. Close does not reset that time, so a later open keeps the earlier
        /// value unless SaveLastOpenTime replaces it.
        /// </summary>
        protected internal override void InternalOpen(params object[] argument)
        {
            //摧毁背包时不会删除globalData
            Global.InitBagParams();

            if (LastOpenBagTime <= 0)
            {
                LastOpenBagTime = TimeManager.GetCorrectLocalTime();
            }
        }

        /// <summary>
        /// 得到位置所在的装备
        /// 返回当前装备
        /// </summary>
        /// <returns></returns>
        public GoodsData GetGoodsDataFormRoleData(int pos)
        {
            // Scans the equipped items in dictionary order and returns the first one whose
            // category, hand type and BagIndex match slot pos, which ranges from 0 to 10. Each
            // item's growth data is refreshed before it is tested. Items with no config entry and
            // archangel equipment are skipped.
            Dictionary<long, GoodsData> roleUsingGoodsDataList = GameInstance.LocalData.RoleUsingGoodsDataList;
            if (roleUsingGoodsDataList == null)
            {
                return null;
            }
            // With no role data, the occupation stays 0 and is still passed to GetHandType.
            int occID = 0;
            if (Global.Data.roleData != null)
            {
                occID = Global.Data.roleData.OccupationID;
            }
            //数据影射  1为武器 2为衣服 3为饰品  4为护腕 5为腰带  6为领袖  7为经脉
            foreach (GoodsData goods in roleUsingGoodsDataList.Values)
            {
                //体验刷新物品数据
                EquipManager.RefreshYangChengData(goods, "");  
                // Items whose GoodsID has no config row cannot be classified, so they are never
                // returned.
                GoodVO goodsVo = FlatBufferVO<GoodVO>.Instance.GetData(goods.GoodsID);
                if (goodsVo == null)
                {
                    continue;
                }
                int category = goodsVo.Categoriy;
                // Slots 0 and 1 are decided by the hand type for this occupation together with
                // BagIndex.
                int goodRType = goodsVo.GetHandType(occID);
                int bagIndex = goods.BagIndex;

                //不主动获取天罡装备
                if (GoodsManager.IsArchangelEquipments(goodsVo))
                {
                    continue;
                }

               
                switch (pos)
                {
                    case 0:

                        // Slot 0 takes a weapon-range category with hand type 1, or any
                        // non-fashion item with hand type 2 that sits at a nonzero BagIndex. For
                        // example, a hand-type-2 item at BagIndex 3 lands here, while the same
                        // item at BagIndex 0 goes to slot 1.
                        if (category >= (int)EGoodCategory.IronSword && category <= (int)EGoodCategory.WeapondScaner && goodRType == 1)
                        {
                            return goods;

                        }
                        else if (goodRType == 2 && bagIndex != 0 && !GoodsManager.IsFashion(goods))
                        {
                            return goods;

                        }
                        break;
                    case 1:
                        // Slot 1 mirrors slot 0: a weapon-range category with hand type 0, or a
                        // non-fashion item with hand type 2 at BagIndex 0.
                        if (category >= (int)EGoodCategory.IronSword && category <= (int)EGoodCategory.WeapondScaner && goodRType == 0)
                        {
                            return goods;
                        }
                        else if (goodRType == 2 && bagIndex == 0 && !GoodsManager.IsFashion(goods))
                        {
                            return goods;
                        }
                        break;

                    case 2://衣服

                        // Slot 2 matches the Bow category and logs the GoodsID on the error
                        // channel each time it is found.
                        if (category == (int)EGoodCategory.Bow)
                        {
                            Debug.LogError("获取已经穿戴的数据   " + goods.GoodsID);
                            return goods;
                        }
                        break;
                    case 3://饰品
                        if (category == (int)EGoodCategory.Necklace)
                            return goods;
                        break;
                    case 4://头盔
                        if (category == (int)EGoodCategory.Wriststrap)
                            return goods;
                        break;
                    case 5://护腕
                        if (category == (int)EGoodCategory.Girdle)
                            return goods;
                        break;
                    case 6://腰带
                        // Slots 6 and 7 both hold Amulet items and are told apart only by
                        // BagIndex: 0 goes to slot 6, and any other value goes to slot 7.
                        if (category == (int)EGoodCategory.Amulet && goods.BagIndex == 0)
                            return goods;
                        break;
                    case 7://领袖
                        if (category == (int)EGoodCategory.Amulet && goods.BagIndex != 0)
                            return goods;
                        break;
                    case 8://鞋
                        if (category == (int)EGoodCategory.Shoe)
                            return goods;
                        break;
                    case 9://经脉
                        if (category == (int)EGoodCategory.Meridian)
                            return goods;
                        break;
                    case 10://坐骑
                        if (category == (int)EGoodCategory.Horse)
                            return goods;
                        break;
                }

            }
            // Null when nothing matches, which is also the result for any pos outside 0 to 10
            // because every case then falls through.
            return null;
        }

        /// <summary>
        /// 背包装备邦ding
        /// </summary>
        /// <param name="sourceGoodsData">选择背包物品</param>
        /// <param name="targetGoodsData">已经装备的装备 没初始化0</param>
        public void ReplaceEquip(GoodsData sourceGoodsData, GoodsData targetGoodsData)
        {
            GoodVO sourceGoodsVO = FlatBufferVO<GoodVO>.Instance.GetData(sourceGoodsData.GoodsID);
            //发送协议修改
            long id = 0;
            //判断是否可以穿戴装备
            if (BagCangKuManager.LastBagCount(0) <= 0)
            {
                // The bag has no free cell, so a swap cannot put the replaced item back. With a
                // target the request is refused and a tip is shown; without one, a plain equip
                // request is sent with no replace id.
                if (targetGoodsData != null)
                {
                    //身上装备必须有目标替换才可以
                    Super.ShowTextTipMessage(Global.GetLang("EquipUseNoBag"), false);
                    return;
                }
                else
                {
                    SpriteModGoods((int)BagModGoods.Using, sourceGoodsData.Id, sourceGoodsData.GoodsID, sourceGoodsData.Using, sourceGoodsData.Site, sourceGoodsData.GCount, sourceGoodsData.BagIndex);
                }
            }
            else
            {
                // With room in the bag, the request carries the target's Id as replaceDbid, or 0
                // when nothing is being replaced.
                if (targetGoodsData != null)
                {
                    GoodVO targetGoodsVO = FlatBufferVO<GoodVO>.Instance.GetData(targetGoodsData.GoodsID);
                    id = targetGoodsData.Id;
                }
                SpriteModGoods((int)BagModGoods.Using, sourceGoodsData.Id, sourceGoodsData.GoodsID, sourceGoodsData.Using, sourceGoodsData.Site, sourceGoodsData.GCount, sourceGoodsData.BagIndex, string.Empty, id);
            }
        }
        
        /// <summary>
        /// 装备
        /// </summary>
        /// <param name="goodsData"></param>
        public void LoadEquip(GoodsData goodsData)
        {
            // Looks up the item config and the item's equip position, then hands both to
            // GoodsManager.LoadEquip. A missing config row makes the call do nothing.
            GoodVO goodsVO = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);
            if (BagCangKuManager.LastBagCount(0) <= 0)
            {
                // When the bag is full, equipping is allowed only if nothing is already worn in
                // that category and position, because a worn item would need a free cell to go
                // back into.
                if (goodsVO != null)
                {
                    int bagPos = BagUtil.FindEquipBagIndex(goodsData.Id);
                    GoodsData data = BagUtil.FindUsingEuip(goodsVO.Categoriy, bagPos);
                    if (data != null)
                    {
                        //身上装备必须有目标替换才可以
                        Super.ShowTextTipMessage(Global.GetLang("EquipUseNoBag"), false);
                        return;
                    }

                    //增加作用判断
                    EGoodCategory category = (EGoodCategory)goodsVO.Categoriy;
                    GoodsManager.LoadEquip(goodsData, (int)category, bagPos);
                }
            }
            else
            {
                // With bag space, the item is equipped at its found position whether or not
                // something is already worn there.
                if (goodsData != null)
                {
                    if (goodsVO != null)
                    {
                        //增加作用判断
                        EGoodCategory category = (EGoodCategory)goodsVO.Categoriy;
                        int bagIndex = BagUtil.FindEquipBagIndex(goodsData.Id);
                        GoodsManager.LoadEquip(goodsData, (int)category, bagIndex);
                    }
                }
            }
        }

        /// <summary>
        /// 卸载装备
        /// </summary>
        /// <param name="goosData"></param>
        public void UnloadEquip(GoodsData goodsData)
        {
            //判断背包是否可以放下
            if (BagCangKuManager.CanAddGoods(goodsData, 0))
            {
                // Only items currently marked as worn are unequipped. The local Using field is
                // flipped before sending, so the packet carries the new unloaded state.
                if (goodsData.Using == (int)EGoodUserType.UserLoad)
                {
                    goodsData.Using = (int)EGoodUserType.UserUnload;

                    SpriteModGoods((int)BagModGoods.UnUsing, goodsData.Id, goodsData.GoodsID, goodsData.Using, goodsData.Site, goodsData.GCount, goodsData.BagIndex, "");
                }
            }
            else
            {
                // Shown when the bag cannot take the item back, and nothing is sent.
                Super.HintMainText(Global.GetLang("STR_101633"), false, false);
            }


        }
        /// <summary>
        /// Starts an async load of the occupation's simple model for the role's sex. Any earlier
        /// pending load is cancelled first, so only the latest request reaches LoadRoleComplete.
        /// preLoad true keeps the finished model hidden and detached.
        /// </summary>
        public void PreLoadRoleModel(bool preLoad = true)
        {
            //如果在加载则停止
            StopLoadRoleModel();

            // Requires Global.Data.roleData to be set, and requires the occupation to have a
            // config row, because occVO is used without a null check.
            int occID = Global.Data.roleData.OccupationID;
            occVO = FlatBufferVO<OccupationVO>.Instance.GetData(occID);
            //模型
            mModelPath = occVO.GetSimpleModelBP(Global.Data.roleData.RoleSex);

            mPreLoad = preLoad;

            // The handle stays nonzero until LoadRoleComplete runs or StopLoadRoleModel cancels
            // it.
            mPlayerLoadingHandle = AssetManager.LoadAssetAsync(mModelPath, LoadRoleComplete);
        }

        /// <summary>
        /// 停止加载玩家模型
        /// </summary>
        public void StopLoadRoleModel()
        {
            // A zero handle means nothing is pending. Clearing it after stopping makes repeated
            // calls do nothing.
            if (mPlayerLoadingHandle != 0)
            {
                AssetManager.StopLoadAsset(mPlayerLoadingHandle);
                mPlayerLoadingHandle = 0;
            }

            if (mPlayerAssembleSkeletonLoadingHandle != 0)
            {
                // The skeleton-assembly handle is stopped and then cleared.
                AssetManager.StopLoadAsset(mPlayerAssembleSkeletonLoadingHandle);
                mPlayerAssembleSkeletonLoadingHandle = 0;
            }
        }

        /// <summary>
        /// Callback for the prefab load. It first destroys the old model and its part manager, even
        /// when the load failed, so a failed reload leaves mPlayer null.
        /// </summary>
        void LoadRoleComplete(bool success)
        {
            if (mPlayer != null)
            {
                mPlayer.cachedTransform.Detach();
                mPlayer.Destroy();
                mPlayer = null;
            }
            if (ShowRoleManeger != null)
            {
                ShowRoleManeger.Clear();
                ShowRoleManeger = null;
            }
            mIsShowModel = true;
            // The prefab load has finished, so its handle is cleared before the skeleton stage
            // begins.
            mPlayerLoadingHandle = 0;

            if (!success)
                return;

            //创建主玩家显示对象
            mPlayer = GameObject.InstantiatePrefab(mModelPath);

            // The object stays inactive until LoadEquipCompleted decides whether to attach and
            // show it.
            mPlayer.SetActive(false);
            //更新相机
            UICamControlHotfixGameInterface.SetCurrentRole(mPlayer);

            //组装角色
            AssambledMeshComponent enitiyModel = mPlayer.AddComponent<AssambledMeshComponent>();

            // Assembly runs asynchronously; its handle lets StopLoadRoleModel cancel it, and
            // LoadEquipCompleted runs when it finishes.
            mPlayerAssembleSkeletonLoadingHandle = SkeletonUtil.AssembleSkeletonAsync(enitiyModel, Global.Data.roleData,
                LoadEquipCompleted);

            enitiyModel.GetMasterSkeletalMeshComponent().SetCollisionType(ECollisionType.QueryAndPhysics);

            SkeletalMeshComponent smc = enitiyModel.GetMasterSkeletalMeshComponent();
            if (smc != null)
            {
                smc.SetBoundsScale(4f);
            }
        }

        /// <summary>
        /// 绑定装备
        /// </summary>
        public void LoadEquipCompleted()
        {
            // The model may have been destroyed by a close or reset before assembly finished, and
            // in that case nothing happens.
            if (mPlayer != null)
            {
                mPlayerAssembleSkeletonLoadingHandle = 0;
                //开始播放站立动画
                Animation animation = mPlayer.GetComponent<Animation>();
                // The idle animation name starts as UIStand, gets a role-specific prefix, then may
                // be swapped for the school's replacement. The same three steps are used in
                // CallBack and RefreshFashion.
                string stand = "UIStand";
                stand = LeaderDataHelper.GetPrefixAnimName(stand, Global.Data.roleData, animation);
                stand = SchoolAnimReplaceVO.GetRelaceAnimName(stand, Global.Data.roleData.SchoolID);
                animation.Play(stand, WrapMode.Loop);

                ShowRoleManeger = new ShowRoleManager(mPlayer, Global.Data.roleData);


                // Only a non-preload load with an anchor present attaches and shows the model. A
                // preload leaves it inactive.
                if (!mPreLoad && mTargetTransform != null)
                {
                    mPlayer.cachedTransform.AttachTo(mTargetTransform);
                    mPlayer.SetActive(true);
                }

                // Each part calls LoadModelComplete when it finishes, so the model can be
                // re-hidden while the warehouse is open.
                ShowRoleManeger.LoadWeapon(LoadModelComplete, false);
                ShowRoleManeger.LoadWing(LoadModelComplete, false);
                ShowRoleManeger.LoadHunQi(LoadModelComplete, false);
                ShowRoleManeger.showRoleManagerHotfix?.Invoke(UIConst.LoadStr, ShowRoleManeger.BodyObject, ShowRoleManeger.GetRoleData);

                ShowRoleManeger.ShowSuitEffect();
                ShowRoleManeger.ShowFashionSuitEffect();

                RoleGazeController.OnEnableGaze(mPlayer, true, occVO, Global.Data.roleData.RoleSex);

                // Announces that the bag model is ready; this fires only when the model still
                // exists at this point.
                UIEventCenter.Instance.Execute(EventType.BagModelLoadCompleted);
            }
        }

        /// <summary>
        /// 武器，翅膀加载完成
        /// </summary>
        public void LoadModelComplete()
        {
            // A part that finishes loading while the warehouse view is open would otherwise leave
            // the model visible, so it is hidden again.
            if (BagCangKuManager.IsOpenCangKu)
            {
                ShowModel(false);
            }
        }

        /// <summary>
        /// 加载地图
        /// </summary>
        /// <param name="map">Map.</param>
        public void LoadModel(GameObject map)
        {
            // A null map is ignored and leaves every reference unchanged.
            if (map != null)
            {
                mMap = map;
                // The anchor, camera and warehouse actor are found by child name, so renaming them
                // in the scene asset breaks these lookups.
                mTargetTransform = mMap.GetComponentByName<Transform>("UnityTransform");
                mCamera = mMap.GetComponentByName<Camera>("UnityCamera");
                mCangKuModel = mMap.GetComponentByName<ChildActorComponent>("NPC_001");
                // The warehouse actor starts hidden; ShowCangKuModel toggles it later.
                if (mCangKuModel != null) 
                    mCangKuModel.SetVisible(false);

                //destroy原有玩家模型
                if (mPlayer != null)
                {
                    // The old model is destroyed here before the reload. LoadRoleComplete would
                    // otherwise destroy it when the new prefab arrives.
                    mPlayer.Destroy();
                    mPlayer = null;
                }

                // Loads with preload off, so the model attaches to the new anchor once assembled.
                PreLoadRoleModel(false);

            }
        }

        /// <summary>
        /// 重置模型
        /// </summary>
        public void ResetModel()
        {
            // Needs a scene, a model and an anchor; otherwise it does nothing. It shows the model
            // and snaps it back to the anchor's transform.
            if (mMap != null && mPlayer != null && mTargetTransform != null)
            {
                ShowModel(true);

                mPlayer.cachedTransform.Detach();
                mPlayer.cachedTransform.AttachTo(mTargetTransform, EAttachMethod.SnapToTarget);
                // Expects ShowRoleManeger to exist, which holds once assembly has completed for
                // the current mPlayer.
                ShowRoleManeger.SetLocalPosition();
            }
        }

        /// <summary>
        /// 现实隐藏头像
        /// </summary>
        /// <param name="isChecked"></param>
        public void SetHeadVisible(bool isChecked, GoodVO vo, bool send = false)
        {
            // isChecked means the helmet is shown. vo is the helmet's config entry and may be
            // null. Hair and face follow the helmet rules only while it is shown; hiding it
            // restores both.
            if (mPlayer != null)
            {
                AssambledMeshComponent enitiyModel = mPlayer.GetComponent<AssambledMeshComponent>();

                if (isChecked)
                {
                    bool bool_b = true;
                    //性别 0男 1女
                    bool_b = vo == null || LeaderDataHelper.CheckDownLoadComplete((int)EModelType.Body, vo.NewSuitID);
                    // The helmet-driven hair and face rules apply when there is no helmet entry or
                    // when the suit's body resources are downloaded; until then hair and face keep
                    // their current visibility.
                    if (bool_b)
                    {
                        SkeletalMeshComponent smcHair = enitiyModel.GetSkeletalMeshComponent("hair");
                        int sex = Global.Data.roleData.RoleSex;

                        if (smcHair != null)
                        {
                            // Hair shows only when the helmet entry allows it, while a null vo
                            // keeps the face visible.
                            smcHair.SetVisible(vo != null && vo.GetIsShowHair(sex));
                        }

                        SkeletalMeshComponent smcFace = enitiyModel.GetSkeletalMeshComponent("face");
                        if (smcFace != null)
                        {
                            smcFace.SetVisible(vo == null || vo.GetIsShowFace(sex)); ;
                        }
                    }
                }
                else
                {
                    // Without a helmet, hair and face are always shown.
                    SkeletalMeshComponent smcHair = enitiyModel.GetSkeletalMeshComponent("hair");
                    if (smcHair != null)
                    {
                        smcHair.SetVisible(true);
                    }

                    SkeletalMeshComponent smcFace = enitiyModel.GetSkeletalMeshComponent("face");
                    if (smcFace != null)
                    {
                        smcFace.SetVisible(true);   
                    }
                }

                // The head mesh follows isChecked in both branches.
                SkeletalMeshComponent smc = enitiyModel.GetSkeletalMeshComponent("head");
                if (smc != null)
                {
                    smc.SetVisible(isChecked);
                }

                // The server is told only when send is true, so local refreshes can change the
                // model without a request.
                if (send)
                    RequestHeadVisible(isChecked);
            }
        }

        /// <summary>
        /// 发送头盔状态
        /// </summary>
        /// <param name="bool">If set to <c>true</c>  is checked.</param>
        public static void RequestHeadVisible(bool isChecked)
        {
            // state 1 means show and -1 means hide. type 1 selects the helmet here, and
            // RequestFashionSuitVisible sends type 2 on the same command.
            CSEquipSeting cs = new CSEquipSeting();
            cs.state = isChecked ? 1 : -1;
            cs.type = 1;

            var bytes = DataHelperEx.ObjectToBytes<CSEquipSeting>(cs);
            TCPOutPacket packet = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, bytes, 0, bytes.Length, (ushort)TCPGameServerCmds.CMD_TOUKUI_SHOWSTATE);
            GameInstance.Game.GameClient.SendData(packet);
        }

        /// <summary>
        /// 设置时装是否可见
        /// </summary>
        /// <param name="Visible"></param>
        public void SetFashionSuitVisible(bool Visible)
        {
            // Assembles the preview again with the fashion flag written into the leader's current
            // role data, then always notifies the server, even when the transform state skips the
            // rebuild.
            if (mPlayer != null)
            {
                AssambledMeshComponent enitiyModel = mPlayer.GetComponent<AssambledMeshComponent>();
                
                if (enitiyModel == null)
                {
                    // Adds the assembly component if it is missing, so the reassembly below has a
                    // target.
                    enitiyModel = mPlayer.AddComponent<AssambledMeshComponent>();
                }

                LeaderSprite leaderSprite = GameInstance.Game.GameScene.Leader;

                // The rebuild is skipped while the leader is transformed and not riding.
                if (((!leaderSprite.IsBianShen || leaderSprite.IsBianShenRide) && mPlayer != null))
                {
                    // The flag is written into the leader's shared role data because the assembly
                    // reads it from there.
                    leaderSprite.CurRoleData.isShowShiZhuang = Visible; //设置是否显示时装
                    // No completion callback is passed, so LoadEquipCompleted does not run again
                    // and the parts reload right away on the existing manager.
                    SkeletonUtil.AssembleSkeletonAsync(enitiyModel, leaderSprite.CurRoleData);
                    //重新加载几个组件
                    if (ShowRoleManeger != null)
                    {
                        ShowRoleManeger.LoadWeapon();
                        ShowRoleManeger.LoadWing();
                        ShowRoleManeger.LoadHunQi();
                        ShowRoleManeger.RefreshAnim("UIStand");
                        ShowRoleManeger.ShowFashionSuitEffect();
                        ShowRoleManeger.showRoleManagerHotfix?.Invoke(UIConst.LoadStr, ShowRoleManeger.BodyObject, ShowRoleManeger.GetRoleData);
                    }
                }

                //请求服务器端拆卸时装部位
                RequestFashionSuitVisible(Visible);
            }
        }

        /// <summary>
        /// 请求服务器时装状态
        /// </summary>
        public static void RequestFashionSuitVisible(bool Visible)
        {
            CSEquipSeting cs = new CSEquipSeting();
            cs.state = Visible ? 1 : -1;
            cs.type = 2;

            var bytes = DataHelperEx.ObjectToBytes<CSEquipSeting>(cs);
            TCPOutPacket packet = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, bytes, 0, bytes.Length, (ushort)TCPGameServerCmds.CMD_TOUKUI_SHOWSTATE);
            GameInstance.Game.GameClient.SendData(packet);
        }

        /// <summary>
        /// Because &amp;&amp; binds before ||, this returns when the leader is in a no-body
        /// transform without riding, or when there is no model. Otherwise it reassembles from the
        /// leader's current data and refreshes the weapon, the suit effect and the stand animation.
        /// </summary>
        public void CallBack(EventObject obj)
        {
            LeaderSprite leader = GameInstance.Game.GameScene.Leader;
            if (leader.IsNoRoleBodyBianShen && !leader.IsBianShenRide || mPlayer == null)
            {
                return;
            }

            SkeletonUtil.AssembleSkeletonAsync(mPlayer.GetComponent<AssambledMeshComponent>(), leader.CurRoleData);

            // ShowRoleManeger stays null until assembly completes, while mPlayer is known to be
            // non-null.
            if (ShowRoleManeger != null)
            {
                ShowRoleManeger.LoadWeapon();

                ShowRoleManeger.ShowSuitEffect();
            }
            //切换武器
            leader.LoadWeapon();
            //开始播放站立动画
            if (mPlayer != null)
            {
                Animation animation = mPlayer.GetComponent<Animation>();
                string stand = "UIStand";
                stand = LeaderDataHelper.GetPrefixAnimName(stand, Global.Data.roleData, animation);
                stand = SchoolAnimReplaceVO.GetRelaceAnimName(stand, Global.Data.roleData.SchoolID);
                animation.Play(stand, WrapMode.Loop);
            }
        }

        /// <summary>
        /// Like CallBack, but it checks IsBianShen instead of the no-body transform flag. It also
        /// reloads wing, HunQi and the fashion effect.
        /// </summary>
        public void RefreshFashion()
        {
            LeaderSprite leader = GameInstance.Game.GameScene.Leader;
            if (leader.IsBianShen && !leader.IsBianShenRide || mPlayer == null)
            {
                return;
            }

            SkeletonUtil.AssembleSkeletonAsync(mPlayer.GetComponent<AssambledMeshComponent>(), leader.CurRoleData);
            // Expects ShowRoleManeger to exist, which holds only after LoadEquipCompleted has run
            // for the current model.
            ShowRoleManeger.LoadWeapon();
            ShowRoleManeger.LoadWing();
            ShowRoleManeger.LoadHunQi();
            ShowRoleManeger.ShowFashionSuitEffect();
            ShowRoleManeger.showRoleManagerHotfix?.Invoke(UIConst.LoadStr, ShowRoleManeger.BodyObject, ShowRoleManeger.GetRoleData);


            //开始播放站立动画
            if (mPlayer != null)
            {
                Animation animation = mPlayer.GetComponent<Animation>();
                string stand = "UIStand";
                stand = LeaderDataHelper.GetPrefixAnimName(stand, Global.Data.roleData, animation);
                stand = SchoolAnimReplaceVO.GetRelaceAnimName(stand, Global.Data.roleData.SchoolID);
                animation.Play(stand, WrapMode.Loop);
            }
        }

        /// <summary>
        /// 羽翼穿戴完成回调
        /// </summary>
        /// <param name="obj">Object.</param>
        public void WingCallBack(EventObject obj)
        {
            // Expects ShowRoleManeger to exist, which holds only after the model has finished
            // assembling.
            ShowRoleManeger.LoadWing();
        }


        /// <summary>
        /// 现实影响回调
        /// </summary>
        /// <param name="obj"></param>
        public void ShiLiCallBack(EventObject obj)
        {
            // Same precondition as WingCallBack: the part manager must already exist.
            ShowRoleManeger.LoadHunQi();
        }

        /// <summary>
        /// 显示模型
        /// </summary>
        /// <param name="show">If set to <c>true</c> show.</param>
        public void ShowModel(bool show)
        {
            // Does nothing until the part manager exists, and mIsShowModel is left unchanged in
            // that case.
            if (mPlayer != null && ShowRoleManeger != null)
            {
                mIsShowModel = show;
                //显示模型
                mPlayer.SetActive(show);

                ShowRoleManeger.ShowRoleInfo(show);
            }
        }

        /// <summary>
        /// 显示仓库
        /// </summary>
        /// <param name="show">If set to <c>true</c> show.</param>
        public void ShowCangKuModel(bool show)
        {
            // Showing the warehouse detaches the player from the anchor. Hiding it, or showing it
            // with no player, calls ResetModel, which reattaches and shows the player when scene,
            // model and anchor all exist.
            if (mCangKuModel != null)
            {
                if (show && mPlayer != null)
                {
                    mPlayer.cachedTransform.Detach();
                }
                else
                {
                    ResetModel();
                }

                mCangKuModel.SetVisible(show);
            }
        }

        /// <summary>
        /// 操作装备
        /// </summary>
        /// <param name="goodsData">Goods data.</param>
        public static void SpriteModGoods(int modType, long id, int goodsID, int isusing, int site, int gcount, int bagIndex, string extraParams = "", long replaceDbid = 0)
        {
            // Requests are dropped without notice while the client is not in a game.
            if (!Global.Data.PlayGame)
                return;

            CSModGoods cs = new CSModGoods();
            cs.roleId = Global.Data.RoleID;
            cs.modType = modType;
            cs.id = id;
            cs.goodsID = goodsID;
            cs.isusing = isusing;
            cs.site = site;
            cs.gcount = gcount;
            cs.bagindex = bagIndex;
            cs.extraParams = extraParams;
            cs.replaceDbid = replaceDbid;
            // Every request is logged on the error channel with its role, type and ids.
            Debug.LogError("SpriteModGoods | RoleID: " + cs.roleId + " | modType: " + modType + " | id: " + id + " | goodsID: " + goodsID + " | isusing: " + isusing);
            byte[] bytes = DataHelper.ObjectToBytes<CSModGoods>(cs);
            TCPOutPacket packet = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, bytes, 0, bytes.Length, (ushort)TCPGameServerCmds.CMD_SPR_MOD_GOODS);
            GameInstance.Game.GameClient.SendData(packet);
        }

        /// <summary>
        /// 批量出售协议请求
        /// </summary>
        /// <param name="data">Data.</param>
        public static void CMD_BAGITEM_BATCHSALE_Request(CSGoodsData_BatchSale data)
        {
            // Unlike SpriteModGoods, this sends without checking whether the client is in a game.
            byte[] bytes = DataHelper.ObjectToBytes<CSGoodsData_BatchSale>(data);
            TCPOutPacket packet = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, bytes, 0, bytes.Length, (ushort)TCPGameServerCmds.CMD_BAGITEM_BATCHSALE);
            GameInstance.Game.GameClient.SendData(packet);
        }

        /// <summary>
        /// 获取扩充背包数量
        /// </summary>
        /// <param name="openNum">Open number.</param>
        public void ExtendGridRecive(int openNum)
        {
            //刷新已经使用的格子数量
            UIEventCenter.Instance.Execute(EventType.ExtendGrid);
        }

        /// <summary>
        /// 保存上次打开背包的时间
        /// </summary>
        /// <param name="openTime"></param>
        public void SaveLastOpenTime(long openTime)
        {
            // Overwrites the stamp unconditionally, unlike InternalOpen, which fills it only when
            // none is recorded.
            LastOpenBagTime = openTime;
        }

        /// <summary>
        /// Cancels pending loads, resets the gaze controller and drops the scene reference. The
        /// part manager is cleared but still referenced, and mPlayer is neither destroyed nor
        /// cleared here.
        /// </summary>
        public void Clear()
        {
            //如果在加载则停止
            StopLoadRoleModel();
            RoleGazeController.Reset();
            if (mMap != null)
                mMap = null;

            if (ShowRoleManeger != null)
                ShowRoleManeger.Clear();
        }

        /// <summary>
        /// 重写内部关闭方法
        /// </summary>
        protected override void InternalClose()
        {
            // Marks the model hidden, disposes the part manager and destroys the model. Loading
            // handles and LastOpenBagTime are left as they are.
            mIsShowModel = false;
            if (ShowRoleManeger != null)
            {
                ShowRoleManeger.Clear();
                ShowRoleManeger = null;
            }
                

            if (mPlayer != null)
            {
                mPlayer.Destroy();
                mPlayer = null;
            }

            if (mMap != null)
                mMap = null;
        }

        public override void OnResetData(BackLoginEvent backEvent)
        {
            // The base reset runs first, then the same teardown as InternalClose, except that
            // mIsShowModel is left unchanged.
            base.OnResetData(backEvent);

            if (ShowRoleManeger != null)
            {
                ShowRoleManeger.Clear();
                ShowRoleManeger = null;
            }
            if (mPlayer != null)
            {
                mPlayer.Destroy();
                mPlayer = null;
            }

            if (mMap != null) mMap = null;
        }
    }
}
