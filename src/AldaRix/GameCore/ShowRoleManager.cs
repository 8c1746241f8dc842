/*
 * Shows one player character and dresses it with weapons, wings, hun qi and suit effects. It
 * either adopts an existing body object or loads the occupation's model asynchronously under a new
 * root, assembles its skeleton and applies the role's pinch values. Each attachment method fills a
 * load-data object and hands it to a resource loader. That loader's completion handler (the
 * On...LoadCompleted methods) then creates, attaches and styles the object, and calls back the
 * caller. The role data, loading priority, active loaders and attached objects are shared by all
 * of these steps, and Clear stops every pending load and destroys every created object.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;
using AldaRix.GameLogic;
using Server.Data;
using AldaRix.GameData;
using System.Runtime.CompilerServices;
using AldaRix.GameFramework;
using Framework.Hotfix;
namespace AldaRix.GameCore
{
    /// <summary>
    /// There are two construction paths. The first takes a body that already exists and sets it up
    /// at once. The second loads the model itself and finishes setup later, in LoadNakedComplete
    /// and then OnAssembleCompleted.
    /// </summary>
    public class ShowRoleManager
    {
        public PinchDataManager mPinchDataManager;
        public MeshModifyManager mMeshModifyManager;
        /// <summary>
        /// Every loader reads this role data. ChangeHunQi can replace it, and all later loads then
        /// use the new data.
        /// </summary>
        private RoleData mRoleData;
        /// <summary>
        /// Called once the skeleton assembly finishes, and also when assembly ends after the body
        /// was already destroyed. It is not called when the model asset fails to load.
        /// </summary>
        public System.Action mLoadComplete;
        public HudWidgetAttachment mHeadInfo;
        /// <summary>
        /// Only the loading constructor creates a root. For a manager built around an existing body
        /// it stays null, and RootTransform returns null.
        /// </summary>
        public GameObject mRootObject = null;
        /// <summary>
        /// A handle of zero means no load is in progress. Clear stops and zeroes any nonzero
        /// handle.
        /// </summary>
        public long mPlayerLoadingHandle = 0L;
        public long mSkeletonLoadingHandle = 0L;
        private string mModelPath;
        /// <summary>
        /// Passed on to the skeleton assembly and to the weapon and wing loads, but not to the
        /// preview wing or hun qi loads.
        /// </summary>
        private int mLoadingPriority = 0;
        public GameObject mBodyObject = null;
        private bool mShowHeader;
        public AssambledMeshComponent mAssembleComponent;
        public WeaponResLoader mWeaponLoader = null;
        /// <summary>
        /// Slot 0 holds the left-hand weapon and slot 1 the right-hand weapon. This matches the
        /// fallback sockets chosen in OnWeaponLoadCompleted and SwitchWeaponPosition.
        /// </summary>
        public WeaponObject[] mWeaponObjects = new WeaponObject[2];
        public GameObject mWingsObject;
        public WingsResLoader mWingsLoader = null;
        public HotfixObject showRoleManagerHotfix = null;
        public HunQiResLoader mHunQiLoader = null;
        public GameObject mHunQiObject;
        public Animation mWingAnim;
        public Animation mRoleAnim;
        public bool mIsShowWing = true;
        public bool mIsShowHunQi = true;
        public Vector3 mCenterPosition;
        /// <summary>
        /// When true, LoadNakedComplete starts the weapon, wing, hun qi and suit effect loads by
        /// itself as soon as the body exists.
        /// </summary>
        public bool mLoadOtherAuto = true;
        /// <summary>
        /// Within this class the flag is only ever set to true, in PreviewLoadFashionWeapon. While
        /// it is set and a preview list exists, PlayRoleAnim resolves animation names against the
        /// previewed fashions.
        /// </summary>
        public bool bIsPreviewFashion = false;
        public WeaponLoadData WeaponLoaderData = null;
        private List<int> previewFashionList = null;
        public GameObject SuitEffect = null;
                        
        /// <summary>
        /// Filled and cleared by FashionHotfixGameInterface, which is handed this list. Clear
        /// destroys every entry and empties the list.
        /// </summary>
        private List<GameObject> FashionSuitEffectPlayers = new List<GameObject>();

        /// <summary>
        /// Adopts a body that already exists, so no asynchronous model load happens. The animation,
        /// mesh-modify and pinch managers are ready as soon as the constructor returns.
        /// </summary>
        public ShowRoleManager(GameObject ParentBodyObject, RoleData roleData)
        {
            mBodyObject = ParentBodyObject;
            mRoleData = roleData;
            if (GameFramework.Global.IsRoleSpriteHotfixOpen)
                showRoleManagerHotfix = HotfixManager.Instance.Instantiate("AldaRix.GameLogic.ShowRoleManagerHotfix");

            mRoleAnim = mBodyObject.GetComponent<Animation>();
            mAssembleComponent = mBodyObject.GetComponent<AssambledMeshComponent>();
            // The named child animation replaces the body-level Animation fetched above. The
            // mesh-modify manager is built from this named child together with the separate face
            // animation.
            mRoleAnim = mBodyObject.GetComponentByName<Animation>("TMPlayerAnim");
            Animation animFace = mBodyObject.GetComponentByName<Animation>("TMPlayerAnim_Face");
            mMeshModifyManager = new MeshModifyManager(mRoleAnim,mBodyObject.GetComponent<AssambledMeshComponent>(), roleData, animFace);
            mPinchDataManager = new PinchDataManager();

            // The pinch manager is cleared, then parsed from the role's sex and pinch values. Its
            // OffsetHigh result lifts the body along local Z, the same placement that
            // SetLocalPosition and OnAssembleCompleted apply later.
            mPinchDataManager.Clear();
            mPinchDataManager.ParseDic(mRoleData.RoleSex, mRoleData.PinchValue, mMeshModifyManager, true);
            mBodyObject.cachedTransform.localPosition = new Vector3(0.0f, 0.0f, mPinchDataManager.OffsetHigh);
        
        }

        /// <summary>
        /// Does nothing until a mesh-modify manager exists. That means it has no effect on the
        /// loading path until OnAssembleCompleted has run.
        /// </summary>
        public void RefreshHair(string fixedResource, bool bIsPreview = false)
        {
            if (mMeshModifyManager != null)
            {
                mMeshModifyManager.RefreshHair(mRoleData, fixedResource, bIsPreview);
            }
        }

        /// <summary>
        /// Reapplies the height offset computed by the pinch manager. The body keeps zero X and Y
        /// and takes OffsetHigh as its local Z.
        /// </summary>
        public void SetLocalPosition()
        {
            if (mBodyObject && mPinchDataManager != null)
            {
                mBodyObject.cachedTransform.localPosition = new Vector3(0.0f, 0.0f, mPinchDataManager.OffsetHigh);
            }
        }

        public RoleData GetRoleData
        {
            get
            {
                return mRoleData;
            }
        }

        public Transform RootTransform
        {
            get
            {
                if (mRootObject)
                    return mRootObject.cachedTransform;
                return null;
            }
        }

        public AssambledMeshComponent PlayerAssambledMeshComponent
        {
            get
            {
                return mAssembleComponent;
            }
        }

        public GameObject BodyObject
        {
            get
            {
                return mBodyObject;
            }
        }

        public WeaponObject[] WeaponObjects
        {
            get
            {
                return mWeaponObjects;
            }
        }

        public GameObject WingsObject
        {
            get
            {
                return mWingsObject;
            }
        }

        public GameObject HunQiObject
        {
            get
            {
                return mHunQiObject;
            }
        }

        public Animation WingAnim
        {
            get => mWingAnim;
        }

        public Animation RoleAnim
        {
            get => mRoleAnim;
        }

        /// <summary>
        /// Creates an empty root object and starts loading the model asynchronously. The body is
        /// created later, in LoadNakedComplete, so BodyObject is null until that handler succeeds.
        /// </summary>
        public ShowRoleManager(RoleData roleData, System.Action LoadComplete, bool showHeaderInfo = true, bool LoadOtherAuto = true, bool showSimpleModel = false, int priority = 0)
        {
            mRoleData = roleData;

            mRootObject = new GameObject();

            if (GameFramework.Global.IsRoleSpriteHotfixOpen)
                showRoleManagerHotfix = HotfixManager.Instance.Instantiate("AldaRix.GameLogic.ShowRoleManagerHotfix");

            OccupationVO occupationVO = FlatBufferVO<OccupationVO>.Instance.GetData(roleData.Occupation);
            // The occupation config gives the model path for this sex. A full model is used by
            // default, and the simple variant when showSimpleModel is set.
            mModelPath = showSimpleModel ? occupationVO.GetSimpleModelBP(roleData.RoleSex) : occupationVO.GetModel(roleData.RoleSex);
            mLoadingPriority = priority;
            mLoadComplete = LoadComplete;
            mShowHeader = showHeaderInfo;
            mLoadOtherAuto = LoadOtherAuto;
            if (mPlayerLoadingHandle != 0)
            {
                AssetManager.StopLoadAsset(mPlayerLoadingHandle);
                mPlayerLoadingHandle = 0;
            }
            // The handle is kept so that Clear can cancel the load if the manager is torn down
            // before LoadNakedComplete runs.
            mPlayerLoadingHandle = AssetManager.LoadAssetAsync(mModelPath, LoadNakedComplete, priority);
        }

        /// <summary>
        /// Handles the end of the model load. On failure, or if Clear has already removed the root,
        /// it returns without notifying the caller.
        /// </summary>
        public void LoadNakedComplete(bool success)
        {
            if (!success)
                return;
            mBodyObject = GameObject.InstantiatePrefab(mModelPath);
            if (mBodyObject == null || mRootObject == null)
                return;            
            // The body stays hidden until OnAssembleCompleted activates it, so a half-assembled
            // skeleton is never shown.
            mBodyObject.SetActive(false);
            mRoleAnim = mBodyObject.GetComponent<Animation>();
            mBodyObject.cachedTransform.AttachTo(mRootObject.cachedTransform, EAttachMethod.SnapToTarget);
            mAssembleComponent = mBodyObject.GetComponent<AssambledMeshComponent>();
            // The skeleton handle is stored so that Clear can stop the assembly.
            // OnAssembleCompleted sets it back to zero when assembly finishes.
            mSkeletonLoadingHandle = SkeletonUtil.AssembleSkeletonAsync(mAssembleComponent, mRoleData, OnAssembleCompleted, 0, mLoadingPriority);
            SkeletalMeshComponent skeletalMesh = mAssembleComponent.GetMasterSkeletalMeshComponent();
            if (skeletalMesh != null)
            {
                skeletalMesh.SetBoundsScale(4.0f);
            }
                        
            if (mShowHeader)
            {
                // The head display is built from the role's name and its alliance position name,
                // and is then filled from the role data. Its photo and progress bar are turned
                // off.
                mHeadInfo = new HudWidgetAttachment(mBodyObject, null, mRoleData.RoleName, Global.GetBHName(null), Global.GetZhanMengZhiWuName(mRoleData), 1, 0);
                mHeadInfo.InitShowByRoleData(mRoleData);
                mHeadInfo.ShowPhoto(false);
                mHeadInfo.ForseProgressBarVisiblty(false);
            }
            // These calls run before skeleton assembly has finished. The attachments are therefore
            // parented to a body that is still inactive.
            if (mLoadOtherAuto)
            {
                LoadWeapon();
                LoadWing();
                LoadHunQi();
                showRoleManagerHotfix?.Invoke(UIConst.LoadStr, mBodyObject, mRoleData);
                ShowSuitEffect();
            }
            
        }

        public GameObject GetGameObj()
        {
            return mRootObject;
        }

        /// <summary>
        /// Builds weapon load data from the current role and starts a new weapon load. The result
        /// arrives in OnWeaponLoadCompleted, which keeps the data in WeaponLoaderData for
        /// SwitchWeaponPosition.
        /// </summary>
        public void LoadWeapon(System.Action LoadWeaponCompleted = null, bool focusLoadFashion = false)
        {
            WeaponLoaderData = new WeaponLoadData();
            WeaponLoaderData.parent = BodyObject;
            WeaponLoaderData.occupation = mRoleData.Occupation;
            WeaponLoaderData.occupationId = mRoleData.OccupationID;
            WeaponLoaderData.roleSex = mRoleData.RoleSex;
            WeaponLoaderData.LoadWeaponCompleted = LoadWeaponCompleted;
            WeaponLoaderData.goodsDataList = mRoleData.GoodsDataList;
            WeaponLoaderData.wingData = mRoleData.MyWingData;
            WeaponLoaderData.equipDevelopInfos = mRoleData.equipDevelopInfos;
            // Fashion weapons are taken from the role's own data here. PreviewLoadFashionWeapon
            // supplies an explicit list instead.
            WeaponLoaderData.fashionList = LeaderDataHelper.GetWeaponFashions(mRoleData);
            // This works out to focusLoadFashion || isShowShiZhuang. Forcing gives true; otherwise
            // the role's own show-fashion flag is used.
            WeaponLoaderData.bShowFashion = focusLoadFashion ? focusLoadFashion : mRoleData.isShowShiZhuang;
            WeaponLoaderData.priority = mLoadingPriority;
            mWeaponLoader = new WeaponResLoader(WeaponLoaderData, OnWeaponLoadCompleted);
        }

        /// <summary>
        /// Plays the given animation on a loop. The name goes through the same fashion-prefix and
        /// school-replacement steps as PlayRoleAnim.
        /// </summary>
        public void RefreshAnim(string anim = "UIStand")
        {
            PlayRoleAnim(anim, WrapMode.Loop);
        }

        /// <summary>
        /// Loads weapons for a fashion preview, with fashion display forced on. It also turns on
        /// preview mode, so later role animations use prefixes resolved from previewFashion.
        /// </summary>
        public void PreviewLoadFashionWeapon(List<int> previewFashion, System.Action LoadWeaponCompleted = null)
        {
            WeaponLoaderData = new WeaponLoadData();
            WeaponLoaderData.parent = BodyObject;
            WeaponLoaderData.occupation = mRoleData.Occupation;
            WeaponLoaderData.occupationId = mRoleData.OccupationID;
            WeaponLoaderData.roleSex = mRoleData.RoleSex;
            WeaponLoaderData.LoadWeaponCompleted = LoadWeaponCompleted;
            WeaponLoaderData.goodsDataList = mRoleData.GoodsDataList;
            WeaponLoaderData.wingData = mRoleData.MyWingData;
            WeaponLoaderData.equipDevelopInfos = mRoleData.equipDevelopInfos;
            WeaponLoaderData.bShowFashion = true;
            WeaponLoaderData.fashionList = previewFashion;
            previewFashionList = previewFashion;
            bIsPreviewFashion = true;
            mWeaponLoader = new WeaponResLoader(WeaponLoaderData, OnWeaponLoadCompleted);
        }
        
        /// <summary>
        /// Both current weapons are destroyed before the new load starts, so the character holds no
        /// weapon until OnWeaponLoadCompleted attaches the replacements.
        /// </summary>
        public void ChangeWeapon(List<GoodsData> GoodsDataList, System.Action LoadWeaponCompleted = null) {
            for (int i = 0; i < 2; i++)
            {
                if (mWeaponObjects[i] != null)
                {
                    mWeaponObjects[i].Destroy();
                    mWeaponObjects[i] = null;
                }
            }
            WeaponLoadData data = new WeaponLoadData();
            data.parent = BodyObject;
            // Unlike LoadWeapon, this sets no fashion list, show-fashion flag or priority. It also
            // does not store the data in WeaponLoaderData, so SwitchWeaponPosition keeps using the
            // previous load's sockets.
            data.CanChangeWeapon = true;
            data.occupation = mRoleData.Occupation;
            data.occupationId = mRoleData.OccupationID;
            data.roleSex = mRoleData.RoleSex;
            data.LoadWeaponCompleted = LoadWeaponCompleted;
            // The caller's callback is kept, so LoadWeaponCompleted passed to this method is
            // invoked when the load finishes.
            data.goodsDataList = GoodsDataList;
            data.wingData = mRoleData.MyWingData;
            data.equipDevelopInfos = mRoleData.equipDevelopInfos;
            mWeaponLoader = new WeaponResLoader(data, OnWeaponLoadCompleted);
        }

        /// <summary>
        /// Moves the loaded weapons between hand sockets and back sockets. It uses socket names
        /// from the last LoadWeapon or preview load data when available, and hard-coded defaults
        /// otherwise.
        /// </summary>
        public void SwitchWeaponPosition(bool isHoldInHand)
        {
            if (BodyObject == null)
                return;
            // These are the defaults when no part data exists. A left-hand weapon goes on the back
            // socket named right, and a right-hand weapon on the one named left.
            string weaponRightHandPoint = "weapon_right";
            string weaponRightBackPoint = "BackWeapon_Left";
            string weaponLeftHandPoint = "weapon_left";
            string weaponLeftBackPoint = "BackWeapon_Right";

            if (WeaponLoaderData != null)
            {
                if (WeaponLoaderData != null)
                {
                    //左手武器
                    weaponLeftHandPoint = WeaponLoaderData.PartDataArray != null && WeaponLoaderData.PartDataArray[0] != null ? WeaponLoaderData.PartDataArray[0].HandSlotName : "weapon_left";
                    weaponLeftBackPoint = WeaponLoaderData.PartDataArray != null && WeaponLoaderData.PartDataArray[0] != null ? WeaponLoaderData.PartDataArray[0].BackSlotName : "BackWeapon_Right";
                    //右手武器
                    weaponRightHandPoint = WeaponLoaderData.PartDataArray != null && WeaponLoaderData.PartDataArray[1] != null ? WeaponLoaderData.PartDataArray[1].HandSlotName : "weapon_right";
                    weaponRightBackPoint = WeaponLoaderData.PartDataArray != null && WeaponLoaderData.PartDataArray[1] != null ? WeaponLoaderData.PartDataArray[1].BackSlotName : "BackWeapon_Left";
                }
            }
           
            // For example, isHoldInHand false with no part data attaches slot 1 to
            // "BackWeapon_Left" and slot 0 to "BackWeapon_Right".
            string rightHandPoint = isHoldInHand ? weaponRightHandPoint: weaponRightBackPoint;
            string leftHandPoint = isHoldInHand ? weaponLeftHandPoint : weaponLeftBackPoint;

            // Empty slots are skipped. Slot 1 always takes the right-side socket and slot 0 the
            // left-side one.
            for (int i = 0; i < 2; i++)
            {
                if (mWeaponObjects[i] != null)
                {
                    if (i == 1)
                    {
                        mWeaponObjects[i].AttachToSkeleton(BodyObject, rightHandPoint);
                    }
                    else
                    {
                        mWeaponObjects[i].AttachToSkeleton(BodyObject, leftHandPoint);
                    }
                }
            }
        }

        /// <summary>
        /// Destroys the current wing object first, then loads a new one only if there is something
        /// to show. Without role data it returns before destroying anything.
        /// </summary>
        public void LoadWing(System.Action LoadWingCompleted = null, bool focusLoadFashion = false)
        {
            if (mRoleData == null)
                return;
            if (null != mWingsObject)
            {
                mWingsObject.Destroy();
                mWingsObject = null;
            }
            Fashion3DVO VO = LeaderDataHelper.GetWingFashionVO(mRoleData);
            // The load is skipped only when both checks fail. For example, with a fashion VO but
            // fashion hidden and not forced, and with wing data whose equiped is 0, nothing loads
            // and the old wing stays removed.
            if ((VO == null || (!mRoleData.isShowShiZhuang && !focusLoadFashion)) && (mRoleData.MyWingData == null || mRoleData.MyWingData.equiped == 0))
                return;
            WingsLoadData data = new WingsLoadData();
            data.wingVO = mRoleData.MyWingData != null ? ConfigVO<WingVO>.Instance.GetData(mRoleData.MyWingData.modelid) : null;
            data.LoadWingCompleted = LoadWingCompleted;
            // The fashion VO is passed only when fashion is forced or shown. Otherwise the loader
            // gets only the equipped wing's config.
            data.FashionVO = (focusLoadFashion ? focusLoadFashion : mRoleData.isShowShiZhuang) ? VO :null;
            data.priority = mLoadingPriority;
            data.Sex = mRoleData.RoleSex;
            data.AwakeResource = FashionHotfixGameInterface.GetAwakeResource(VO, mRoleData);
            mWingsLoader = new WingsResLoader(data, OnWingsLoadCompleted);
        }

        /// <summary>
        /// Shows a given fashion wing for preview. Passing a null VO falls back to the role's
        /// equipped wing, and nothing loads when no wing is equipped either.
        /// </summary>
        public void PreviewLoadFashionWing(Fashion3DVO VO, System.Action LoadWingCompleted = null , string AwakeResource = null)
        {
            if (null != mWingsObject)
            {
                mWingsObject.Destroy();
                mWingsObject = null;
            }
            if(VO == null && (mRoleData.MyWingData == null || mRoleData.MyWingData.equiped == 0))
                return;
            WingsLoadData data = new WingsLoadData();
            data.wingVO = mRoleData.MyWingData != null ? ConfigVO<WingVO>.Instance.GetData(mRoleData.MyWingData.modelid) : null;
            data.LoadWingCompleted = LoadWingCompleted;
            data.Sex = mRoleData.RoleSex;
            data.FashionVO = VO;
            data.AwakeResource = AwakeResource;
            // Any load still running is stopped, so its late result cannot replace the previewed
            // wing.
            if(mWingsLoader != null)
            {
                mWingsLoader.Stop();
            }
            mWingsLoader = new WingsResLoader(data, OnWingsLoadCompleted);
        }

        /// <summary>
        /// Always stops the current hun qi load and destroys the current object first. When fashion
        /// is neither shown nor forced, the method ends there, which leaves the character without a
        /// hun qi.
        /// </summary>
        public void LoadHunQi(System.Action LoadHunQiCompleted = null, bool focusLoadFashion = false)
        {
            if (mRoleData == null)
                return;
            if (mHunQiLoader != null)
            {
                mHunQiLoader.Stop();
                mHunQiLoader = null;
            }

            if (null != mHunQiObject)
            {
                mHunQiObject.Destroy();
                mHunQiObject = null;
            }
            if (!mRoleData.isShowShiZhuang && !focusLoadFashion)
                return;
            HunQiLoadData data = new HunQiLoadData();
            data.parent = BodyObject;
            data.LoadHunQiCompleted = LoadHunQiCompleted;
            // Missing prestige or holy-item data becomes ID 0 rather than stopping the load.
            data.PrestigeCampID = mRoleData.PrestigeData != null ? mRoleData.PrestigeData.AppearanceInfluenceId : 0;
            data.ShengQiID = mRoleData.shengQiData != null ? mRoleData.shengQiData.ShengQiID:0 ;
            data.FashionVO = LeaderDataHelper.GetUsedFashionByType((int)FashionType.HunQi,mRoleData);
            data.AwakeResource = FashionHotfixGameInterface.GetAwakeResource(data.FashionVO, mRoleData);
            data.OccupationId = mRoleData.Occupation;
            mHunQiLoader = new HunQiResLoader(data, OnHunQiLoadCompleted);
        }

        /// <summary>
        /// Preview variant. A null VO only clears the current hun qi. Prestige and holy-item IDs
        /// are zeroed, so the fashion VO and awakening resource alone decide what appears.
        /// </summary>
        public void PreviewLoadHunQi(Fashion3DVO VO, System.Action LoadHunQiCompleted = null , string awakeResource = null)
        {
            if (mRoleData == null)
                return;
            if (mHunQiLoader != null)
            {
                mHunQiLoader.Stop();
                mHunQiLoader = null;
            }

            if (null != mHunQiObject)
            {
                mHunQiObject.Destroy();
                mHunQiObject = null;
            }
            if (VO == null)
                return;
            HunQiLoadData data = new HunQiLoadData();
            data.parent = BodyObject;
            data.LoadHunQiCompleted = LoadHunQiCompleted;
            data.PrestigeCampID = 0;
            data.ShengQiID = 0;
            data.FashionVO = VO;
            data.AwakeResource = awakeResource;
            data.OccupationId = mRoleData.Occupation;
            mHunQiLoader = new HunQiResLoader(data, OnHunQiLoadCompleted);
        }
        
        /// <summary>
        /// Has no effect when LoadNakedComplete was constructed with showHeaderInfo false, or has
        /// not run yet.
        /// </summary>
        public void ShowHeadInfo(bool show)
        {
            if (mHeadInfo != null)
                mHeadInfo.SetVisiblty(show);
        }

        /// <summary>
        /// Toggles all three attachment kinds together. Attachments that have not loaded yet are
        /// skipped, because each Show method checks for null.
        /// </summary>
        public void ShowRoleInfo(bool isShow)
        {
            ShowWing(isShow);
            ShowWeapon(isShow);
            ShowHunQi(isShow);
        }

        public void ReSetWeaponParticle()
        {
            if (mWeaponObjects != null)
            {
                for (int i = 0; i < mWeaponObjects.Length; ++i)
                {
                    if (mWeaponObjects[i] != null)
                    {
                        mWeaponObjects[i].ActiveAllParticle();
                    }
                }
            }
        }

        /// <summary>
        /// Particles are switched together with the weapon objects: enabled when shown, disabled
        /// when hidden.
        /// </summary>
        public void ShowWeapon(bool show)
        {
            if (mWeaponObjects == null || mWeaponObjects.Length == 0)
                return;
            for (int i = 0; i < mWeaponObjects.Length; ++i)
            {
                WeaponObject weaponObject = mWeaponObjects[i];
                if (weaponObject != null)
                {
                    weaponObject.SetActive(show);

                    if (show)
                    {
                        weaponObject.ActiveAllParticle();
                    }
                    else
                    {
                        weaponObject.DeactiveAllParticle();
                    }
                }
            }
        }

        /// <summary>
        /// The flag is updated only when a wing object exists, so it records the state last applied
        /// to a real object.
        /// </summary>
        public void ShowWing(bool show)
        {
            if (mWingsObject != null)
            {
                mIsShowWing = show;
                mWingsObject.SetActive(show);
            }
        }

        /// <summary>
        /// As with ShowWing, the flag changes only when a hun qi object exists.
        /// </summary>
        public void ShowHunQi(bool show)
        {
            if (mHunQiObject != null)
            {
                mIsShowHunQi = show;
                mHunQiObject.SetActive(show);
            }
        }

        /// <summary>
        /// Runs the action on each non-null fashion suit effect object. A null action or an empty
        /// list does nothing.
        /// </summary>
        public void TraverseFashionSuitEffect(System.Action<GameObject> action)
        {
            if(null == action)
                return;
            if (FashionSuitEffectPlayers.Count >0)
            {
                for (int i = 0; i < FashionSuitEffectPlayers.Count; i++)
                {
                    if (FashionSuitEffectPlayers[i] != null)
                    {
                        action(FashionSuitEffectPlayers[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Tears the manager down. Pending model, skeleton and attachment loads are stopped and
        /// their handles or loaders dropped before any object is destroyed. After this,
        /// OnAssembleCompleted sees no body and only signals completion.
        /// </summary>
        public void Clear()
        {
            if (mPlayerLoadingHandle != 0)
            {
                AssetManager.StopLoadAsset(mPlayerLoadingHandle);
                mPlayerLoadingHandle = 0;
            }
            if (mSkeletonLoadingHandle != 0)
            {
                AssetManager.StopLoadAsset(mSkeletonLoadingHandle);
                mSkeletonLoadingHandle = 0;
            }
            if (mWeaponLoader != null)
            {
                mWeaponLoader.Stop();
                mWeaponLoader = null;
            }
            if (mWingsLoader != null)
            {
                mWingsLoader.Stop();
                mWingsLoader = null;
            }
            if (mHunQiLoader != null)
            {
                mHunQiLoader.Stop();
                mHunQiLoader = null;
            }
            // The hotfix object, if present, is notified before the root and body it was given in
            // LoadNakedComplete are destroyed.
            showRoleManagerHotfix?.Invoke(UIConst.ClearStr);
            if (mRootObject != null)
            {
                mRootObject.Destroy();
                mRootObject = null;
            }
            if (mBodyObject != null)
            {
                mBodyObject.Destroy();
                mBodyObject = null;
            }
            
            for (int i = 0; i < 2; i++)
            {
                if (mWeaponObjects[i] != null)
                {
                    mWeaponObjects[i].Destroy();
                    mWeaponObjects[i] = null;
                }
            }
            if (null != mWingsObject)
            {
                mWingsObject.Destroy();
                mWingsObject = null;
            }
            if (null != mHunQiObject)
            {
                mHunQiObject.Destroy();
                mHunQiObject = null;
            }
            if (SuitEffect)
            {
                SuitEffect.Destroy();
                SuitEffect = null;
            }
            if (FashionSuitEffectPlayers.Count > 0)
            {
                for (var i = 0; i < FashionSuitEffectPlayers.Count; ++i)
                {
                    FashionSuitEffectPlayers[i].Destroy();
                    FashionSuitEffectPlayers[i] = null;
                }
                FashionSuitEffectPlayers.Clear();
            }
        }

        /// <summary>
        /// Finishes the loading path. It activates the body, starts the idle animation, builds the
        /// mesh-modify and pinch managers exactly as the adopting constructor does, and then
        /// notifies the caller.
        /// </summary>
        private void OnAssembleCompleted()
        {
            // If Clear ran while assembly was pending, the body is gone. The caller is still
            // notified so it does not wait forever.
            if (!mBodyObject)
            {
                if (mLoadComplete != null)
                    mLoadComplete();
                return;
            }
            mSkeletonLoadingHandle = 0;
            mBodyObject.SetActive(true);
            mRoleAnim = mBodyObject.GetComponent<Animation>();
            // Default play 
            string anim = "UIStand";
            // The fashion prefix is applied before the school replacement. The replacement
            // therefore looks up the already-prefixed name, in the same order as PlayRoleAnim.
            anim = LeaderDataHelper.GetPrefixAnimName(anim, mRoleData, mRoleAnim);
            anim = SchoolAnimReplaceVO.GetRelaceAnimName(anim, mRoleData.SchoolID);
            mRoleAnim.Play(anim, WrapMode.Loop, true);
            Animation animFace = mBodyObject.GetComponentByName<Animation>("TMPlayerAnim_Face");
            mMeshModifyManager = new MeshModifyManager(mRoleAnim, mBodyObject.GetComponent<AssambledMeshComponent>(), mRoleData, animFace);
            mPinchDataManager = new PinchDataManager();
            mPinchDataManager.Clear();
            mPinchDataManager.ParseDic(mRoleData.RoleSex, mRoleData.PinchValue, mMeshModifyManager, true);
            mBodyObject.cachedTransform.localPosition = new Vector3(0.0f,0.0f, mPinchDataManager.OffsetHigh);
            ShowFashionSuitEffect();
            if (mLoadComplete != null)
                mLoadComplete();

            // Collision on the master skeletal mesh is enabled only five frames later. The check
            // is on the assemble component captured in LoadNakedComplete, so a cleared manager is
            // not touched.
            SimpleYieldCommand.WaitForFrames(5, () =>
            {
                if (mAssembleComponent)
                    mAssembleComponent.GetMasterSkeletalMeshComponent().SetCollisionType(ECollisionType.QueryAndPhysics);
            });
        }

        /// <summary>
        /// Gets one resource name per weapon slot. An empty name removes that slot's weapon. A
        /// non-empty name creates or reuses a weapon object, attaches it to the hand socket, sets
        /// its mesh and then applies materials and particles.
        /// </summary>
        public void OnWeaponLoadCompleted(WeaponLoadData data, string[] gameObjectList)
        {
            // The loader is dropped first, so Clear no longer tries to stop a load that has
            // already finished.
            mWeaponLoader = null;
            for (int i = 0; i < 2; ++i)
            {
                if (string.IsNullOrEmpty(gameObjectList[i]))
                {
                    if (mWeaponObjects[i] != null)
                    {
                        mWeaponObjects[i].Destroy();
                        mWeaponObjects[i] = null;
                    }
                    continue;
                }
                // Part data supplies the hand socket. Without it, slot 1 falls back to
                // "weapon_right" and slot 0 to "weapon_left".
                string slotName = ((data.PartDataArray != null && data.PartDataArray[i] != null) ? data.PartDataArray[i].HandSlotName : (i == 1 ? "weapon_right" : "weapon_left"));
                if (mWeaponObjects[i] == null)
                {
                    mWeaponObjects[i] = new WeaponObject();
                    mWeaponObjects[i].AddComponent<StaticMeshComponent>();
                    mWeaponObjects[i].AttachToSkeleton(data.parent, slotName);
                }
                else
                {
                    // A reused weapon loses its old particles before reattaching, so effects from
                    // the previous weapon do not stack on the new mesh.
                    mWeaponObjects[i].ReleaseAllParticle();
                    mWeaponObjects[i].AttachToSkeleton(data.parent, slotName);
                }

                StaticMeshComponent meshComponent = mWeaponObjects[i].GetComponent<StaticMeshComponent>();
                meshComponent.SetMesh(gameObjectList[i]);
                // This is the equipped-item branch. The forge level decides the material, and
                // particles are created only once the download check for the item's suit succeeds.
                if (data != null && data.PartDataArray != null && data.PartDataArray.CheckArrayBound(i) && data.PartDataArray[i] != null && data.PartDataArray[i].data != null)
                {
                    GoodVO vo = FlatBufferVO<GoodVO>.Instance.GetData(data.PartDataArray[i].data.GoodsID);
                    if (vo != null)
                    {
                        int weaponForgeLevel = EquipManager.GetQiangHuaLevel(data.PartDataArray[i].data);
                        // When the data carries develop infos, the forge level is read from them
                        // rather than from the local equipment record.
                        if (data.equipDevelopInfos != null)
                        {
                            weaponForgeLevel = EquipManager.GetOtherQiangHuaLevel(data.equipDevelopInfos, data.PartDataArray[i].data);
                        }
                        int shaderValue = vo.GetNewShaderValueId(weaponForgeLevel);
                        SkeletonUtil.SetMaterials(meshComponent, shaderValue);
                        if (LeaderDataHelper.CheckDownLoadComplete(0, vo.NewSuitID))
                        {
                            WeaponEffectInfo[] effectInfos = EquipManager.GetWeaponEffect(data.PartDataArray[i].data, vo);
                            mWeaponObjects[i].InitWeaponParticles(effectInfos, meshComponent);
                        }
                       
                    }

                   
                }
                else
                {   //尝试获取时装
                    // The slot has no goods item but does have a fashion VO. The forge level is
                    // then taken from the matching hand's equipment grid instead of an item.
                    if (data != null && data.PartDataArray != null && data.PartDataArray.CheckArrayBound(i) && data.PartDataArray[i] != null && data.PartDataArray[i].data == null && data.PartDataArray[i].fashionVO != null)
                    {
                        if (LeaderDataHelper.CheckDownLoadComplete(1, data.PartDataArray[i].fashionVO.IsInPak))
                        {
                            int weaponForgeLevel0 = EquipManager.GetQiangHuaLevel(i == 1? EquipGridIndex.RightHand : EquipGridIndex.LeftHand );
                            if (data.equipDevelopInfos != null)
                            {
                                weaponForgeLevel0 = EquipManager.GetOtherQiangHuaLevel(data.equipDevelopInfos, i == 1 ? EquipGridIndex.RightHand : EquipGridIndex.LeftHand);
                            }
                            GoodVO vo = FlatBufferVO<GoodVO>.Instance.GetData(data.PartDataArray[i].fashionVO.GoodsID);
                            int shaderValueID = vo.GetNewShaderValueId(weaponForgeLevel0);
                            SkeletonUtil.SetMaterials(meshComponent, shaderValueID);
                            mWeaponObjects[i].InitWeaponParticles(data.PartDataArray[i].fashionVO.WeaponEffectInfos, meshComponent);
                        }
                    }
                }
                
            }
            // The caller's weapon callback runs only after both slots are processed.
            if (data.LoadWeaponCompleted != null)
                data.LoadWeaponCompleted();
        }

        /// <summary>
        /// Attaches a loaded wing to a socket in order of preference: the fashion's socket, then
        /// the wing config's socket, then "wingroot" when neither is set or the attach fails. If no
        /// object was produced, only the callback runs.
        /// </summary>
        public void OnWingsLoadCompleted(WingsLoadData data, GameObject go)
        {
            mWingsLoader = null;
            if (!go)
            {
                if (data.LoadWingCompleted != null)
                    data.LoadWingCompleted();
                return;
            }
            mWingsObject = go;
            bool result = false;
            if (data.FashionVO != null && !string.IsNullOrEmpty(data.FashionVO.WingSocket))
            {
                result = go.AttachToSkeleton(BodyObject, data.FashionVO.WingSocket);
            }
            else if (data.wingVO != null && !string.IsNullOrEmpty(data.wingVO.WingSocket))
            {
                result = go.AttachToSkeleton(BodyObject, data.wingVO.WingSocket);
            }

            // The "wingroot" fallback also catches a configured socket name that failed to attach.
            if (!result)
            {
                go.AttachToSkeleton(BodyObject, "wingroot");
            }
            mWingAnim = go.GetComponent<Animation>();
            // The wing idle animation is played on a loop straight away.
            mWingAnim.PlayWithoutBlend("Idle", true);
            if (data.LoadWingCompleted != null)
                data.LoadWingCompleted();
        }

        /// <summary>
        /// Attaches a loaded hun qi to the body root. Its local position comes from per-occupation
        /// config, and its scale from the fashion's special parameter. When the body is already
        /// gone, it returns without calling the callback.
        /// </summary>
        public void OnHunQiLoadCompleted(HunQiLoadData data, GameObject go)
        {
            mHunQiLoader = null;
            if (mBodyObject == null)
                return;
            if (!go)
            {
                if (data.LoadHunQiCompleted != null)
                    data.LoadHunQiCompleted();
                return;
            }
            mHunQiObject = go;
            mHunQiObject.cachedTransform.AttachTo(mBodyObject.cachedTransform, EAttachMethod.SnapToTarget);

            List<int> mXianShengHunQiPos = new List<int>();
            // The config holds one "|"-separated entry per occupation. Each entry is a
            // ","-separated list of integers.
            List<string> ShengWangConfigStr = UtilityFunctions.ConvertStringToStringList(UnifiedConfig.SpecialPara.GetStringData("Prestige_Overt"), "|");
            // The count check keeps OccupationId from indexing past the list. An occupation of 2
            // needs at least three entries.
            if (ShengWangConfigStr != null && ShengWangConfigStr.Count > data.OccupationId)//不同职业配置不同
            {
                mXianShengHunQiPos = UtilityFunctions.ConvertStringToIntList(ShengWangConfigStr[data.OccupationId], ",");
            }

            // Only the first three integers are used, as X, Y and Z. An entry such as "0,10,20"
            // places the object at (0, 10, 20), and a shorter entry leaves the position unchanged.
            if (mXianShengHunQiPos.Count >= 3)
            {
                mHunQiObject.cachedTransform.localPosition = new Vector3(mXianShengHunQiPos[0], mXianShengHunQiPos[1], mXianShengHunQiPos[2]);    //设置虹舞根节点位置。
            }

            float hunQiScale = 1.0f;
            if (data.FashionVO != null)
            {
                // The special parameter scales the object. "1.5" gives 1.5 times the size, while
                // an empty, unparsable, zero or negative value falls back to 1.
                if (!float.TryParse(data.FashionVO.SpecialParam, out hunQiScale) || hunQiScale <= 0)     //没配置特殊参数使用默认值
                {
                    hunQiScale = 1.0f;
                }
            }
            // The factor multiplies the object's current local scale rather than replacing it.
            mHunQiObject.cachedTransform.localScale = mHunQiObject.cachedTransform.localScale * hunQiScale;

            if (data.LoadHunQiCompleted != null)
                data.LoadHunQiCompleted();
        }
        
        /// <summary>
        /// Returns the wing animation's result, or 0 when there is no wing animation. Only
        /// WrapMode.Loop makes it loop, and every other mode plays once.
        /// </summary>
        public float PlayWingAnim(string name, WrapMode mode = WrapMode.Once, bool withoutBlend = false)
        {
            if (mWingAnim != null)
            {
                return mWingAnim.PlayWithoutBlend(name, mode == WrapMode.Loop);
            }
            return 0;
        }

        /// <summary>
        /// Turns the name into the clip actually played: first a fashion prefix, from the preview
        /// list while previewing or from the role otherwise, then the school replacement. Returns
        /// the animation's result, or 0 when there is no role animation.
        /// </summary>
        public float PlayRoleAnim(string name, WrapMode mode = WrapMode.Once, bool withoutBlend = false, bool bFocuseFashion = false)
        {
            if (mRoleAnim != null)
            {
                string playAnimt = name;
                if (bIsPreviewFashion && previewFashionList != null && previewFashionList.Count > 0)
                {
                    playAnimt = LeaderDataHelper.GetFashionPreviewPrefixAnimName(playAnimt, mRoleData, previewFashionList ,mRoleAnim);
                }
                else
                {
                    playAnimt = LeaderDataHelper.GetPrefixAnimName(playAnimt, mRoleData, mRoleAnim, bFocuseFashion);
                }
                playAnimt = SchoolAnimReplaceVO.GetRelaceAnimName(playAnimt, mRoleData.SchoolID);
                return mRoleAnim.Play(playAnimt, mode, withoutBlend);
            }
            return 0;
        }

        /// <summary>
        /// Compares the playing clip with the name after only the fashion prefix is applied. The
        /// school replacement used by PlayRoleAnim is not applied here.
        /// </summary>
        public bool CheckIsPlayingClip(string name)
        {
            if (mRoleAnim != null)
            {
                string playAnimt = name;
                playAnimt = LeaderDataHelper.GetPrefixAnimName(playAnimt, mRoleData, mRoleAnim);
                return mRoleAnim.playingClip.Equals(playAnimt);
            }
            return false;
        }

        /// <summary>
        /// Restyles only the weapon slot whose goods item has the same Id as goodsData. A shaderID
        /// above 0 overrides the forge-based value, a negative result resets the materials, and
        /// isRset always resets them.
        /// </summary>
        public void UpdateWeaponStreamLight(GoodsData goodsData, int shaderID = -1, bool isRset = false)
        {
            if (goodsData == null || mWeaponObjects == null)
                return;
            // The part data is read from a fresh load-data object that holds only the role's
            // current goods list. It is not the data the weapons were loaded with.
            WeaponLoadData data = new WeaponLoadData();
            data.goodsDataList = mRoleData.GoodsDataList;
            for (int i = 0; i < mWeaponObjects.Length; ++i)
            {
                if (mWeaponObjects[i] == null)
                    continue;
                StaticMeshComponent meshComponent = mWeaponObjects[i].GetComponent<StaticMeshComponent>();
                if (data != null && data.PartDataArray != null && data.PartDataArray.CheckArrayBound(i) && data.PartDataArray[i] != null &&
                    data.PartDataArray[i].data != null && data.PartDataArray[i].data.Id == goodsData.Id)
                {
                    GoodVO vo = FlatBufferVO<GoodVO>.Instance.GetData(data.PartDataArray[i].data.GoodsID);
                    if (vo != null)
                    {
                        if (isRset)
                        {
                            SkeletonUtil.ResetMaterials(meshComponent);
                        }
                        else
                        {
                            int shaderValue = shaderID > 0 ? shaderID : vo.GetNewShaderValueId(data.PartDataArray[i].data.Forge_level);
                            if (shaderValue < 0)
                            {
                                SkeletonUtil.ResetMaterials(meshComponent);
                                continue;
                            }
                            SkeletonUtil.SetMaterials(meshComponent, shaderValue);
                        }
                         
                    }
                }
            }
        }

        /// <summary>
        /// Same rule as UpdateWeaponStreamLight, applied to the five skeletal equipment parts of
        /// the assembled body. Here the match is on the goods object reference, not on its Id.
        /// </summary>
        public void UpdateEquipStreamLight(GoodsData goodsData, int shaderID = -1, bool isRset = false)
        {
            if (BodyObject == null)
            {
                Debug.LogError("BodyObject==null");
                return;
            }
            mAssembleComponent = BodyObject.GetComponent<AssambledMeshComponent>();
            if (goodsData == null || mAssembleComponent == null)
                return;
            RoleLoaderData data = new RoleLoaderData();
            data.roleSex = mRoleData.RoleSex;
            data.goodsDataList = mRoleData.GoodsDataList;
            var partArray = data.PartDataArray;
            // The loop covers the first five part indices. SkeletonUtil.GetPartTag maps each index
            // to the skeletal mesh component that is restyled.
            for (int i = 0; i < 5; i++)
            {
                var partData = partArray[i];
                if (partData == null || partData.data == null || partData.data != goodsData)
                    continue;

                string resource = partData.resID;
                // Parts whose resource is the literal "NONE" have no mesh to restyle.
                if (resource == "NONE")
                    continue;

                GoodVO vo = FlatBufferVO<GoodVO>.Instance.GetData(partData.data.GoodsID);
                if (vo == null)
                    continue;
                int shaderValue = shaderID > 0 ? shaderID : vo.GetNewShaderValueId(partData.data.Forge_level);
                string part = SkeletonUtil.GetPartTag(i);
                SkeletalMeshComponent skeletalMeshComponent = mAssembleComponent.GetSkeletalMeshComponent(part);
                if (skeletalMeshComponent != null)
                {
                    if (isRset)
                    {
                        SkeletonUtil.ResetMaterials(skeletalMeshComponent);
                    }
                    else
                    {
                        if (shaderValue < 0)
                        {
                            SkeletonUtil.ResetMaterials(skeletalMeshComponent);
                            continue;
                        }
                        SkeletonUtil.SetMaterials(skeletalMeshComponent, shaderValue);
                    }
                    
                }
            }
        }

        /// <summary>
        /// Swaps in new role data, then reloads the hun qi from it. The new role data stays in
        /// place for every later load this manager performs.
        /// </summary>
        public void ChangeHunQi(RoleData roleData, System.Action LoadHunQiCompleted = null)
        {
            if (mHunQiLoader != null)
            {
                mHunQiLoader.Stop();
                mHunQiLoader = null;
            }

            if (null != mHunQiObject)
            {
                mHunQiObject.Destroy();
                mHunQiObject = null;
            }

            mRoleData = roleData;

            LoadHunQi(LoadHunQiCompleted);
        }

        /// <summary>
        /// Shows the particle effect of the role's top equipment suit, or removes the effect when
        /// no suit applies. A single effect object is created on first use and reused afterwards.
        /// </summary>
        public void ShowSuitEffect()
        {
            Debug.LogError("____suit_____" + mRoleData.RoleID);
            EquipSuitConfigVO equipSuitConfigVO = GoodsManager.GetTopSuitVO(mRoleData.GoodsDataList, mRoleData.Occupation);
            if (equipSuitConfigVO != null)
            {
                if (SuitEffect == null)
                {
                    SuitEffect = new GameObject();
                    SuitEffect.AddComponent<ParticleSystem>();
                    SuitEffect.cachedTransform.AttachTo(BodyObject.cachedTransform, EAttachMethod.SnapToTarget);
                }
                // The suit's effect field is converted to a decoration ID. A value that cannot be
                // converted becomes 0.
                DecorationVO decorationVO = ConfigVO<DecorationVO>.Instance.GetData(equipSuitConfigVO.SuitEffect.SafeToInt32(0));
                ParticleSystem particleSystem = SuitEffect.GetComponent<ParticleSystem>();
                particleSystem.Play(decorationVO.EffectData.AssetName, 0, 0, 1f);
            }
            else
            {
                if (SuitEffect != null)
                {
                    SuitEffect.Destroy();
                    SuitEffect = null;
                }
            }
        }
        
        /// <summary>
        /// Delegates to FashionHotfixGameInterface, which manages the shared effect list and body.
        /// It returns that call's result, and bFocusShow is passed straight through.
        /// </summary>
        public bool ShowFashionSuitEffect(bool bFocusShow = false)
        {
            return FashionHotfixGameInterface.GenerateFashionSuitEffect(FashionSuitEffectPlayers, mRoleData, BodyObject, bFocusShow);
        }
        
        /// <summary>
        /// Builds preview suit effects from the given effect IDs into the same list that Clear and
        /// TraverseFashionSuitEffect use.
        /// </summary>
        public void PreviewShowFashionSuitEffect(List<int> effectIDs)
        {
            FashionHotfixGameInterface.GeneratePreviewFashionSuitEffect(FashionSuitEffectPlayers, effectIDs, BodyObject);
        }
    }
}
