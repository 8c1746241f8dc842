/*
 * Represents a dropped item pack in the scene. Start takes a pooled root actor with a name label,
 * settles the final item id and display name, and registers the pack. LoadGoodsPack then loads its
 * model asynchronously, and LoadComplete starts an arc from the drop origin to the pack's ground
 * position. After landing, the pack shows a quality-coloured label, an optional quality effect and
 * a sound. A pickup removes the model and flies a trail effect toward the picking sprite before
 * the pack destroys itself. Static pools of roots and mesh holders are shared by all packs, and
 * OnFrameRender drives both motions each frame.
 */
using System;
using System.Collections.Generic;
using System.Text;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using AldaRix.Grid;
using Server.Data;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameCore
{
    public class GGoodsPack : ISceneObject
    {
        /// <summary>
        /// Upper bound on pooled roots kept by ReleaseRoot; any further released roots are
        /// destroyed.
        /// </summary>
        public static int GoodsPackPoolSize = 20;
        private static List<GoodsPackRoot> GoodsPackRootPool = new List<GoodsPackRoot>(GoodsPackPoolSize);        
        /// <summary>
        /// Fills the root pool ahead of time with hidden drop actors, each with the label template
        /// loaded and its name text block found, so early drops skip instantiation.
        /// </summary>
        public static void PreloadRoots()
        {
            for (int i = 0; i < 20; i++)
            {
                GoodsPackRoot root = new GoodsPackRoot();
                root.rootObj = GameObject.InstantiatePrefab("/Game/Prefabs/DropActor.DropActor_C");
                root.hudWidget = root.rootObj.GetComponent<TMWidgetComponent>();
                root.hudWidget.LoadTemplate("UI/CommonUI/DropInfoWidget.DropInfoWidget");
                root.hudWidget.SetWidgetVisibility(null, false);
                
                root.nameText = root.hudWidget.FindWidgetByName("Name") as TextBlock;
                root.hudWidget.SetWidgetVisibility(null, false);
                GoodsPackRootPool.Add(root);
            }
        }

        /// <summary>
        /// Pops from the end of the pool and discards entries whose actor is no longer valid. When
        /// the pool runs dry it builds a fresh root the same way PreloadRoots does.
        /// </summary>
        public static GoodsPackRoot GetRoot()
        {
            while (GoodsPackRootPool.Count > 0)
            {
                GoodsPackRoot root = GoodsPackRootPool[GoodsPackRootPool.Count - 1];
                GoodsPackRootPool.RemoveAt(GoodsPackRootPool.Count - 1);
                if (root.rootObj)
                {
                    return root;
                }
            }
            GoodsPackRoot result = new GoodsPackRoot();
            result.rootObj = GameObject.InstantiatePrefab("/Game/Prefabs/DropActor.DropActor_C");
            result.hudWidget = result.rootObj.GetComponent<TMWidgetComponent>();
            result.hudWidget.LoadTemplate("UI/CommonUI/DropInfoWidget.DropInfoWidget");
            result.hudWidget.SetWidgetVisibility(null, false);            
            result.nameText = result.hudWidget.FindWidgetByName("Name") as TextBlock;            
            return result;
        }

        /// <summary>
        /// Roots whose actor is gone are dropped. Live ones are hidden and kept up to
        /// GoodsPackPoolSize; beyond that their actor is destroyed.
        /// </summary>
        private static void ReleaseRoot(GoodsPackRoot root)
        {
            if (root.rootObj)
            {
                root.hudWidget.SetWidgetVisibility(null, false);
                if (GoodsPackRootPool.Count < GoodsPackPoolSize)
                {
                    GoodsPackRootPool.Add(root);
                }
                else
                {
                    root.rootObj.Destroy();
                }
            }
        }

        /// <summary>
        /// Cap on pooled mesh holders for equipment drops, enforced in ReleaseContent.
        /// </summary>
        public static int GoodsPackContentPoolSize = 10;
        private static List<GoodsPackContent> GoodsPackContentPool = new List<GoodsPackContent>(GoodsPackContentPoolSize);        

        /// <summary>
        /// Taken in Start and returned to the pool by DestoryModel, after which it is null.
        /// </summary>
        public GoodsPackRoot mRoot = null;
        public GoodsPackContent mBodyContent = null;
        public GameObject mBodyObject = null;        
        public string mAssetPath = "";
        /// <summary>
        /// Id of the pending async load. It is nonzero only while a load is in flight, so
        /// DestoryModel can cancel it.
        /// </summary>
        public long mLoadID = 0;
        private ParticleContainer Drop_ParticleContainer = null;
        private string mDropEffectAssetName = null;
        public int Quality = 0;

        public bool mNameVisible = false;
        public bool mEffectVisible = false;
        
        public bool mStarted = false;
        public bool mDestroyed = false;

        public NewGoodsPackData mGoodsPackData = null;
        
        private ZalbeRia.Vector2 Drop_TargetPos = ZalbeRia.Vector2.zero;
        private ZalbeRia.Vector2 Drop_FromPos = ZalbeRia.Vector2.zero;
        private ZalbeRia.Vector3 Drop_TragetSize = ZalbeRia.Vector3.zero;
        private ZalbeRia.Vector3 Drop_FromSize = ZalbeRia.Vector3.zero;
        private float mDropTargetHeight = 0;
        private float mDropStartHeight = 0;
        /// <summary>
        /// Peak of the drop arc above the start height, used by the curve parameters computed in
        /// DropMoveStart.
        /// </summary>
        private float mDropCurveMaxHeight = 500.0f;
        private int mDropStartTime = 0;
        /// <summary>
        /// Drop duration read from config in seconds; Drop_Move multiplies it by 1000 to compare
        /// with the millisecond clock.
        /// </summary>
        private float mDropTotalTime = 0;        

        //拾取相关
        public bool mAlreadyPickUpGoodsPack = false;
        /// <summary>
        /// Pickup flight time in milliseconds. It is overwritten from config when a pickup starts
        /// and compared directly with elapsed Time.milliseconds.
        /// </summary>
        public float mPickTime = 3 * 1000;
        public bool mIsPicking = false;
        private string mPickUpEffectAssetPath = "";
        public ParticleContainer PickUp_ParticleContainer = null;
        public float PickUp_StartTime = 0;
        public static int NextPickUpTime = 0;//为了防止播放声音过多
        /// <summary>
        /// Number of pickup trails in flight across all packs. It rises when a trail starts and
        /// falls in PickUpMoveEnd, and new pickups skip the animation once it passes the quality
        /// limit.
        /// </summary>
        public static int mPickUpEffectNum = 0;
        #region ISceneObject相关
        public long SceneID
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }
        #endregion ISceneObject相关

        public int GoodsID
        {
            get;
            set;
        }

        public long OwnerRoleID
        {
            get;
            set;
        }

        public long ProduceTicks
        {
            get;
            set;
        }
        //辅助参数 曲线
        private float mDropCurveParamA;
        private float mDropCurveParamB;

        /// <summary>
        /// Only stores the data; nothing is created until Start.
        /// </summary>
        public GGoodsPack(NewGoodsPackData data)
        {
            mGoodsPackData = data;         
        }

        public void Start()
        {
            // The guard makes Start take effect once, even if it is called again.
            if (mStarted) return;
            mStarted = true;
            //开始创建掉落包
            mRoot = GetRoot();
            //设置位置
            mRoot.rootObj.cachedTransform.position = TM3DUtility.GetGroundPos(new Point(mGoodsPackData.toX, mGoodsPackData.toY));
            // For the two special item ids configured in SpecialPara, the drop amount selects a
            // replacement item id from the local key/value tables.
            if (mGoodsPackData.DropRandValue > 0)
            {
                if (GoodsID == UnifiedConfig.SpecialPara.GetIntData("FallTongQianGoodsID"))
                {
                    int[] keys = GameInstance.LocalData.GoodsPackJinBiKey;
                    int[] Value = GameInstance.LocalData.GoodsPackJinBiValue;
                    if (keys != null && Value != null && Value.Length == keys.Length)
                    {
                        // Scans from the last key down and takes the first key not above the
                        // amount. With keys {0,100,1000} and amount 250, it stops at index 1 and
                        // uses Value[1]. If no key matches, the id stays unchanged; missing or
                        // mismatched tables skip the lookup entirely.
                        for (int i = keys.Length - 1; i >= 0; i--)
                        {
                            if (mGoodsPackData.DropRandValue >= keys[i])
                            {
                                this.GoodsID = Value[i];
                                break;
                            }
                        }
                    }
                }
                else if (GoodsID == UnifiedConfig.SpecialPara.GetIntData("FallJinMangGoodsID"))
                {
                    int[] keys = GameInstance.LocalData.GoodsPackJinMangKey;
                    int[] Value = GameInstance.LocalData.GoodsPackJinMangValue;
                    if (keys != null && Value != null && Value.Length == keys.Length)
                    {
                        for (int i = keys.Length - 1; i >= 0; i--)
                        {
                            if (mGoodsPackData.DropRandValue >= keys[i])
                            {
                                this.GoodsID = Value[i];
                                break;
                            }
                        }
                    }
                }
            }

            GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(GoodsID);
            // An unknown item id ends Start here, after the root has been taken but before the
            // pack is registered with either manager.
            if (goodVO == null)
                return;
            // Amounts above 1 are shown as a prefix, so an amount of 5 gives "5" followed by the
            // item title.
            if (mGoodsPackData.DropRandValue > 1)
            {
                Name = mGoodsPackData.DropRandValue + goodVO.Title_Language;
            }
            else
            {
                Name = goodVO.Title_Language;
            }
            // Registers the pack on the visibility manager's delayed-load list and in the scene
            // object registry.
            GoodsPackVisibleManager.Instance.AddGoodsPackForDelayLoad(this);
            ObjectsManager.AddGGoodsPack(this);
        }

        /// <summary>
        /// Can run again for the same pack. Any previous body is released first, then the asset
        /// path is rebuilt and an async load is started with LoadComplete as its callback.
        /// </summary>
        public void LoadGoodsPack()
        {         
            if (mIsPicking || mDestroyed) return; //如果正在拾取 就不需再创建掉落物    
            if (mBodyContent != null)
            {
                ReleaseContent(mBodyContent);
                mBodyContent = null;
            }
            else if (null != mBodyObject)
            {
                mBodyObject.cachedTransform.Detach();
                mBodyObject.Destroy();
            }
            mBodyObject = null;
            GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(GoodsID);
            if (goodVO == null)
                return;
            // Equipment drops reuse a pooled static-mesh holder and load a mesh. Other items load
            // a drop prefab built from the item's fall icon name, so icon X gives
            // /Game/Prefabs/Drop/X.X_C.
            if (GoodsManager.IsEquip(goodVO))
            {
                mAssetPath = goodVO.GetEquipUIResName(Global.Data.roleData.RoleSex);
                // A path with no dot gets its last segment appended as the object name, so
                // /A/B/Sword becomes /A/B/Sword.Sword.
                if (mAssetPath.LastIndexOf('.') < 0)
                {
                    int pos = mAssetPath.LastIndexOf('/');
                    mAssetPath = new StringBuilder(mAssetPath).Append('.').Append(mAssetPath.Substring(pos + 1)).ToString(); 
                }               
                mBodyContent = GetContent();
            }
            else
            {
                mAssetPath = new StringBuilder("/Game/Prefabs/Drop/").Append(goodVO.FallGoodsIcon).Append('.').Append(goodVO.FallGoodsIcon).Append("_C").ToString();
            }
            // The returned id lets DestoryModel cancel the load if the pack goes away first.
            mLoadID = AssetManager.LoadAssetAsync(mAssetPath, LoadComplete);
        }        

        private void LoadComplete(bool success)
        {
            mLoadID = 0;
            // While the load was running, the pack may have been destroyed or picked up, or its
            // root released. Each of these ends the callback without touching the scene.
            if (mDestroyed || mRoot == null || !mRoot.rootObj || !success) return;
            GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(GoodsID);
            // Uses the same equipment test as LoadGoodsPack to decide whether the pooled holder
            // fetched there is used.
            if (goodVO != null && GoodsManager.IsEquip(goodVO))
            {
                mBodyObject = mBodyContent.bodyObj;
                mBodyObject.tag = SceneID; ;
                // Snapping to the root places the body there first; the category offset is then
                // applied as a local position.
                mBodyObject.cachedTransform.AttachTo(mRoot.rootObj.cachedTransform, EAttachMethod.SnapToTarget);
                mBodyContent.meshComponent.SetMesh(mAssetPath); ;
                // Supplies the per-category rotation, final size and offset. Without a row, only
                // an error is logged.
                DropDeviationVO DropDeviationVO = ConfigVO<DropDeviationVO>.Instance.GetData(goodVO.Categoriy);
                if (DropDeviationVO != null)
                {
                    //缩放逻辑
                    Drop_FromSize = Vector3.one * UnifiedConfig.SpecialPara.GetFloatData("DropSize_Text1");
                    Drop_TragetSize = DropDeviationVO.Size;
                    //旋转
                    mBodyObject.cachedTransform.localRotation = DropDeviationVO.Rotate;
                    mBodyObject.cachedTransform.localScale = Drop_FromSize;
                    mBodyObject.cachedTransform.localPosition = DropDeviationVO.Offset;
                }
                else
                {
                    Debug.LogError("DropDeviationVO is null for good catetory : " + goodVO.Title_Language + " | " + goodVO.Categoriy);
                }
            }
            else
            {
                // Non-equipment drops instantiate the loaded prefab and aim for unit scale.
                GameObject weaponObject = GameObject.InstantiatePrefab(mAssetPath, false);
                if (null == weaponObject) return;                
                Drop_FromSize = Vector3.one * UnifiedConfig.SpecialPara.GetFloatData("DropSize_Text1");
                Drop_TragetSize = Vector3.one;
                mBodyObject = weaponObject;
                mBodyObject.tag = SceneID; ;
                mBodyObject.cachedTransform.AttachTo(mRoot.rootObj.cachedTransform, EAttachMethod.SnapToTarget);
                mBodyObject.cachedTransform.localScale = Drop_FromSize;
                MeshComponent meshComponent = mBodyObject.GetComponent<MeshComponent>();
                if (meshComponent) meshComponent.SetCastShadow(false);
            }
            //播放掉落动画
            DropMoveStart(TM3DUtility.GetGroundPos(new Point(mGoodsPackData.DropFromX, mGoodsPackData.DropFromY)), mRoot.rootObj.cachedTransform.position);                  
        }

        /// <summary>
        /// Only x and y move linearly. Height follows a parabola that starts at 0, peaks at
        /// mDropCurveMaxHeight at t = B, and ends at the height difference.
        /// </summary>
        public void DropMoveStart(ZalbeRia.Vector3 from, ZalbeRia.Vector3 to)
        {
            Drop_FromPos = new Vector2(from.x, from.y);
            Drop_TargetPos = new Vector2(to.x, to.y);
            mDropTargetHeight = to.z;
            mDropStartHeight = from.z;

            // The same horizontal position means there is no flight: the pack lands at once,
            // whatever the height difference.
            if (Drop_FromPos == Drop_TargetPos)
            {
                DropOutEnd();
            }
            else
            {
                mIsDropOut = true;
                float DeltaH = to.z - from.z;
                // With s = √((H − ΔH)/H), B = 1/(1+s) and A = −H/B² give z(0) = 0 and z(1) = ΔH.
                // For ΔH = 0 and H = 500: s = 1, B = 0.5 and A = −2000, so the peak of 500 comes
                // at half time. ΔH must not exceed H for the square root to be real.
                mDropCurveParamB = 1 / (1 + Mathf.Sqrt((mDropCurveMaxHeight - DeltaH) / mDropCurveMaxHeight));
                mDropCurveParamA = -mDropCurveMaxHeight / (mDropCurveParamB * mDropCurveParamB);

                mDropStartTime = Time.milliseconds;
                mDropTotalTime = UnifiedConfig.SpecialPara.GetFloatData("DropTime_Text1");
                mIsDropOut = true;
            }
        }

        public void Drop_Move()
        {
            if (mIsDropOut && !mDestroyed && mRoot != null && mRoot.rootObj)
            {
                if (mIsPicking || HasDestroy())//判断之前有的称号掉落出来的 而且动画还没有播完 并且不知道为什么没有删除掉 在这里再检测下
                    return;
                // param runs from 0 at the start to 1 after mDropTotalTime seconds and is not
                // clamped; the landing step snaps to the final position.
                float deltTime = Time.milliseconds - mDropStartTime;
                float param = deltTime / (mDropTotalTime * 1000);
                Vector2 cp_pos = Vector2.Lerp(Drop_FromPos, Drop_TargetPos, param);
                // Scale grows from zero to the target size over the flight, regardless of the
                // Drop_FromSize set on load.
                ZalbeRia.Vector3 change_size = ZalbeRia.Vector3.Lerp(ZalbeRia.Vector3.zero, Drop_TragetSize, param);
                if (mBodyObject) mBodyObject.cachedTransform.localScale = change_size;
                // Height offset from the parabola, added to the start height.
                float change_delta_Z = mDropCurveParamA * (param - mDropCurveParamB) * (param - mDropCurveParamB) + mDropCurveMaxHeight;
                mRoot.rootObj.cachedTransform.position = new Vector3(cp_pos.x, cp_pos.y, mDropStartHeight + change_delta_Z);

                // The grid coordinate uses the negated world x, the same as in DropOutEnd.
                mCoordinate.X = (int)(-cp_pos.x);
                mCoordinate.Y = (int)(cp_pos.y);

                if (param >= 1)
                {
                    DropOutEnd();
                }
            }
        }

        public void DropOutEnd()
        {
            mIsDropOut = false;
            if (mIsPicking || HasDestroy()) return;//判断之前有的称号掉落出来的 而且动画还没有播完 并且不知道为什么没有删除掉 在这里再检测下            
            // Landing resets rotation and snaps exactly to the target, since the last frame of the
            // arc can run past param 1.
            mRoot.rootObj.cachedTransform.rotation = Quaternion.identity;
            mRoot.rootObj.cachedTransform.position = new Vector3(Drop_TargetPos.x, Drop_TargetPos.y, mDropTargetHeight);                        
            mCoordinate.X = (int)mRoot.rootObj.cachedTransform.position.x * -1;
            mCoordinate.Y = (int)mRoot.rootObj.cachedTransform.position.y;

            GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(GoodsID);
            if (goodVO == null)
                return;
            //设置名字
            mRoot.hudWidget.localPosition = new Vector3(0.0f, 0.0f, (float)120f);    
            mRoot.nameText.text = Name;
            //掉落品质区分颜色
            DropColorVO dropColorVO = ConfigVO<DropColorVO>.Instance.GetData(goodVO.GoodsQuality);
            if (dropColorVO != null)
            {
                mRoot.nameText.SetColor(dropColorVO.DropColor);               
                if (!string.IsNullOrEmpty(dropColorVO.QualityEffect))
                {
                    mDropEffectAssetName = new StringBuilder("ArtResources/").Append(dropColorVO.QualityEffect).ToString();
                }
                this.Quality = goodVO.GoodsQuality;
            }
            if (!string.IsNullOrEmpty(goodVO.DropSound))
            {
                CriAtomStatics.PlayCue3DAsync(goodVO.DropSound, mRoot.rootObj.cachedTransform.position, mRoot.rootObj.cachedTransform.rotation.eulerAngles, 1.0f);
            }
            // Only landed packs are added here; Start registered the pack only for delayed
            // loading.
            GoodsPackVisibleManager.Instance.AddGoodsPack(this);
        }

        //设置产品特效的可见性，用于优化
        public void SetDropEffectVisible(bool show)
        {
            // Does nothing when the state is unchanged or the quality has no effect.
            if (mEffectVisible == show || string.IsNullOrEmpty(mDropEffectAssetName)) return;
            mEffectVisible = show;
            if (mEffectVisible)
            {
                // The first show takes a container from the particle manager and plays the effect
                // on the root. Later shows only re-enable it.
                if (Drop_ParticleContainer == null)
                {
                    Drop_ParticleContainer = ParticleEffectManager.GetParticleContainer();
                    Drop_ParticleContainer.particle.Play(mDropEffectAssetName, 0, 0, 1.0f);
                    Drop_ParticleContainer.tranform.AttachTo(mRoot.rootObj.cachedTransform, EAttachMethod.SnapToTarget);
                }
                else
                {
                    Drop_ParticleContainer.particle.SetVisible(true, false);
                    Drop_ParticleContainer.particle.Active(true);
                }
            }
            else
            {
                // Hiding keeps the container; DestoryModel returns it to the particle manager.
                if (Drop_ParticleContainer != null)
                {
                    Drop_ParticleContainer.particle.SetVisible(false, false);
                }
            }
        }

        public void PickUpGoodsPackByAnimation(GSprite sprite)
        {
            // A pack can be picked up only once; later calls return at once.
            if (mAlreadyPickUpGoodsPack || mDestroyed) return;
            mAlreadyPickUpGoodsPack = true;
            // The trail animation runs only while the pack has a live root and the global trail
            // count does not exceed QualityManager.MaxVisibleGoodsMoveEffect. Otherwise the pack
            // is destroyed straight away.
            if (mRoot != null && mRoot.rootObj && mPickUpEffectNum <= QualityManager.MaxVisibleGoodsMoveEffect)
            {                
                GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(GoodsID);
                // The pickup sound is throttled globally to at most one per second across all
                // packs.
                if (Time.milliseconds > NextPickUpTime)
                {
                    if (goodVO != null && !string.IsNullOrEmpty(goodVO.GetSound))
                    {
                        NextPickUpTime = Time.milliseconds + 1000;
                        AldaRix.Audio.TMAudioManager.PlayCue2D(goodVO.GetSound, 1f);
                    }
                }
                // Both the transform and its current position are kept. The trail can then follow
                // a moving sprite, and fall back to the last position if the transform becomes
                // invalid.
                mPickTargetTrans = sprite.The3DGameObject.cachedTransform;
                mPickTargetPos = mPickTargetTrans.position;
                PickUp_StartTime = Time.milliseconds;
                mPickTime = UnifiedConfig.SpecialPara.GetFloatData("CollectResultTime");
                mIsPicking = true;
                // Clearing the drop flag stops Drop_Move from moving the root any further.
                mIsDropOut = false;
                //播放拾取相关特效
                DropColorVO dropColorVO = ConfigVO<DropColorVO>.Instance.GetData(this.Quality);
                if (dropColorVO != null)
                {
                    if (this.mRoot.rootObj != null)
                    {
                        // The counter rises only together with creating the trail container.
                        // PickUpMoveEnd, which is reached only when that container exists, lowers
                        // it again.
                        mPickUpEffectNum++;
                        mPickUpEffectAssetPath = new StringBuilder("ArtResources/").Append(dropColorVO.TrailEffect).ToString();
                        PickUp_ParticleContainer = ParticleEffectManager.GetParticleContainer();
                        PickUp_ParticleContainer.particle.Play(mPickUpEffectAssetPath, 0, 0, 1.0f);
                        // The trail starts at the root's position before DestoryModel hands the
                        // model and root back.
                        PickUp_ParticleContainer.tranform.position = mRoot.rootObj.cachedTransform.position;
                        DestoryModel();
                    }
                }
            }
            else
            {
                Destroy();
            }
        }

        public void PickUpMove()
        {
            if (mIsPicking && !mDestroyed)
            {
                Vector3 toPos = mPickTargetPos;
                if (mPickTargetTrans)
                    toPos = mPickTargetTrans.position;
                toPos = toPos + new Vector3(0, 0, 100);//加上一个偏差

                // The trail container is created only when a DropColorVO row exists, and
                // mIsPicking is set before that check. Without it the pack is simply finished.
                if (this.PickUp_ParticleContainer == null)
                {
                    mIsPicking = false;
                    Destroy();
                    return;
                }
                // Within 25 units of the target, the flight ends at once.
                float dis = Vector3.Distance(this.PickUp_ParticleContainer.tranform.position, toPos);
                if (dis <= 25)
                {
                    PickUpMoveEnd(toPos);
                }
                else
                {
                    float deltaTime = Time.milliseconds - PickUp_StartTime;
                    if (deltaTime < mPickTime)
                    {
                        // Each frame, the trail covers the fraction elapsed/mPickTime of the
                        // remaining distance, so its steps grow as time passes. At 1500 of 3000
                        // ms, it closes half of the remaining gap in that frame.
                        float param = deltaTime / mPickTime;
                        this.PickUp_ParticleContainer.tranform.position = ZalbeRia.Vector3.Lerp(this.PickUp_ParticleContainer.tranform.position, toPos, param);
                    }
                    else
                    {
                        // Past mPickTime, the trail snaps to the target and the pack ends, even if
                        // the trail is still far away.
                        PickUpMoveEnd(toPos);
                    }
                }
            }
        }

        /// <summary>
        /// Places the trail on the target, releases the global trail slot and destroys the pack,
        /// which also returns the trail container.
        /// </summary>
        public void PickUpMoveEnd(ZalbeRia.Vector3 toPos)
        {
            if (this.PickUp_ParticleContainer != null)
            {
                this.PickUp_ParticleContainer.tranform.position = toPos;
            }
            mIsPicking = false;
            mPickUpEffectNum--;
            Destroy();
        }
        #region ISceneObject相关
        /// <summary>
        /// True only while the drop arc is animating. DropMoveStart sets it; DropOutEnd or a pickup
        /// clears it.
        /// </summary>
        private bool mIsDropOut = false;       
        public bool DropOut
        {
            get { return mIsDropOut; }
        }
        public bool isDestory
        {
            get
            {
                return mDestroyed;
            }
        }

        public ZalbeRia.Vector3 mPickTargetPos;
        public ZalbeRia.Transform mPickTargetTrans;       

        //coordinate 在obj休眠的情况下也可用
        public AldaRix.Grid.Point mCoordinate = AldaRix.Grid.Point.zero;
        public AldaRix.Grid.Point Coordinate
        {
            get { return mCoordinate; }
            set { mCoordinate = value; }
        }

        /// <summary>
        /// Both accessors read mRoot, which is null after DestoryModel, so they are usable only
        /// while the pack holds its root.
        /// </summary>
        public ZalbeRia.GameObject The3DGameObject
        {
            get { return mRoot.rootObj; }
        }
        public ZalbeRia.Vector3 WorldPos
        {
            get
            {
                return mRoot.rootObj.cachedTransform.position;
            }
        }

        public void ShowObject()
        {
            
        }

        public void HideObject()
        {
            
        }

        /// <summary>
        /// Returns early when the state is unchanged or there is no root widget. In the second case
        /// mNameVisible keeps its old value, so a later call tries again.
        /// </summary>
        public void ShowObjectTitle(bool show)
        {
            if (show == mNameVisible) return;
            if (mRoot == null || !mRoot.hudWidget) return;

            mNameVisible = show;
            mRoot.hudWidget.SetWidgetVisibility(null, show);
        }

        /// <summary>
        /// Stores the setting, then applies it to every pack registered in ObjectsManager.
        /// </summary>
        public static void ShowGoodsPackTitle(bool show)
        {
            GameInstance.LocalData.ShowGoodsPackTitle = show;//修改设置
            //通知场景内物件修改自己的可见状态
            Dictionary<long, GGoodsPack> goodsPackList = ObjectsManager.GetAllGoodsPack();
            Dictionary<long, GGoodsPack>.Enumerator enumerator = goodsPackList.GetEnumerator();
            while (enumerator.MoveNext())
            {
                enumerator.Current.Value.ShowObjectTitle(show);
            }
        }

        /// <summary>
        /// Tears down the visible parts in order: cancel any pending load, return the quality
        /// effect, return or destroy the body, return the root to the pool, and leave the
        /// visibility manager. The pickup trail is left running. Each object field is checked
        /// before use and cleared after, so a later Destroy releases only what remains.
        /// </summary>
        public void DestoryModel()
        {                        
            if (mLoadID != 0) ZalbeRia.AssetManager.StopLoadAsset(mLoadID);                        
            if (Drop_ParticleContainer != null)
            {
                ParticleEffectManager.ReleaseParticleContainer(Drop_ParticleContainer);
                Drop_ParticleContainer = null;
            }
            if (mBodyContent != null)
            {
                ReleaseContent(mBodyContent);
                mBodyContent = null;
            }
            else if (mBodyObject)
            {
                mBodyObject.cachedTransform.Detach();
                mBodyObject.Destroy();
            }
            mBodyObject = null;

            if (mRoot != null) {
                ReleaseRoot(mRoot);
                mRoot = null;
            }

            GoodsPackVisibleManager.Instance.RemoveGoodsPack(this);
        }

        public void Destroy()
        {            
            // The flag is set before teardown, so repeated or re-entrant calls return immediately.
            if (mDestroyed) return;
            mDestroyed = true;
            DestoryModel();            
            // The pickup trail outlives DestoryModel and is returned only here.
            if (PickUp_ParticleContainer != null)
            {
                ParticleEffectManager.ReleaseParticleContainer(PickUp_ParticleContainer);
                PickUp_ParticleContainer = null;
            }
        }

        public bool HasDestroy()
        {
            return mDestroyed;
        }

        /// <summary>
        /// Per-frame driver. Each motion method checks its own flag, so only the active phase does
        /// any work.
        /// </summary>
        public void OnFrameRender()
        {
            if (mDestroyed) return;
                      
            Drop_Move();//掉落运动
            PickUpMove();//拾取运动  
        }
        #endregion ISceneObject相关

        //掉落相关
        public static GoodsPackContent GetContent()
        {
            while (GoodsPackContentPool.Count > 0)
            {
                GoodsPackContent content = GoodsPackContentPool[GoodsPackContentPool.Count - 1];
                GoodsPackContentPool.RemoveAt(GoodsPackContentPool.Count - 1);
                if (content.bodyObj)
                {
                    return content;
                }
            }
            GoodsPackContent result = new GoodsPackContent();
            result.bodyObj = new GameObject(false);
            result.meshComponent = result.bodyObj.AddComponent<StaticMeshComponent>();
            result.meshComponent.SetCastShadow(false);
            return result;
        }

        /// <summary>
        /// Detaches the holder and clears its mesh before pooling, so the next GetContent receives
        /// it empty. Over the pool cap, the object is destroyed instead.
        /// </summary>
        private static void ReleaseContent(GoodsPackContent content)
        {
            if (content.bodyObj)
            {
                content.bodyObj.cachedTransform.Detach();
                content.meshComponent.SetMesh(null);
                if (GoodsPackContentPool.Count < GoodsPackContentPoolSize)
                {
                    GoodsPackContentPool.Add(content);
                }
                else
                {
                    content.bodyObj.Destroy();
                }
            }
        }
    }
}
