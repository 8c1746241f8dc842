/*
 * Drives one scene NPC from creation to teardown. Start builds the HUD root container from
 * NPCInfoVO config and places the root on the ground, then asks ShowObject to load the body. The
 * body load is asynchronous, and OnNPCLoadCompleted finishes setup: animation controller, scale,
 * HUD height, shadows, LOD and mounted riders. Each frame, OnFrameRender advances the 2D motor,
 * eases the root's yaw toward the target angle, refreshes title and shadow visibility once per
 * second, and shows or hides indoor-only NPCs. CanNPCVisible decides visibility from config, the
 * static hide list and task, period and weather rules. OnDestroy releases the loader, body,
 * container and task icon in the reverse direction.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;
using AldaRix.Grid;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using PELLAREX;
using Server.Data;

namespace AldaRix.GameCore
{
    /// <summary>
    /// Public fields mirror most properties below, so other code may write the state directly; the
    /// setters with side effects (Coordinate, NPCTaskState, IsInWaterRegion, Direction) only run
    /// through the properties.
    /// </summary>
    public class NpcSprite : GSprite
    {
        #region global
        /// <summary>
        /// Tag image sprite that Start applies only when the map scene UI class is LuoLanChengZhan.
        /// </summary>
        public static readonly string CAN_BIAN_SHEN_TAG_NAME = "/Game/UI/Atlas/0_20/UI_Content_Zh/WenBen1/Frames/ll_keBianShen_png";
        #endregion

        /// <summary>
        /// Config key for NPCInfoVO lookups, body loading and several special-case checks; -1 until
        /// assigned, and it must be set before Start reads mVO.
        /// </summary>
        public int _ExtensionID = -1;
        /// <summary>
        /// Current shown state. Start resets it to false so that ShowObject's guard does not skip
        /// the first show.
        /// </summary>
        public bool mVisible = true;
        /// <summary>
        /// Backing field of NPCTaskState; writing it directly skips the icon and shadow refresh
        /// that the property setter performs.
        /// </summary>
        public NPCTaskStates _NPCTaskState = NPCTaskStates.NONE;
        public System.Action<NpcSprite> LoadNpcComplete = null;
        /// <summary>
        /// Called on every Coordinate set, but from ChangeCoordinateProperty only when the NPC has
        /// moved far enough to be snapped to the ground again.
        /// </summary>
        public System.Action<NpcSprite> OnNpcCoordinateChanged = null;
        public string _PlaySoundURL = null;
        public string[] _PlayNpcTalkSoundURLs = null;
        /// <summary>
        /// Static hide list shared by every NPC, keyed by SceneID (that is what CanNPCVisible
        /// passes); the value just repeats the key. Entries outlive individual sprites until
        /// removed or cleared.
        /// </summary>
        public static Dictionary<long, long> GlobalHideNpcIDs = new Dictionary<long, long>();
        public string _TaskNPCActionAniName;
        public GameObject mTaskStateIconGameObject;
        public StaticMeshComponent mStaticMesh;


        /// <summary>
        /// Slot number mapped to the role id sitting in it; a value of zero or less marks a free
        /// slot (see GetFreeSlot and MountRole).
        /// </summary>
        public Dictionary<int, long> MountStates;

        /// <summary>
        /// 2D map coordinate; its X is negated when converted to a world position.
        /// </summary>
        public Point mCoordinate = new Point();
        /// <summary>
        /// Used in place of _ExtensionID when SceneID is computed for Robber NPCs.
        /// </summary>
        public int _FakeExtensionID = -1;

        public int mRobberID = 0;
        public GameObject mBodyObject;
        public CapsuleComponent mCapsuleComponent;

        //任务领取标志
        public TMImage mTagImage;
        public string tagSpriteName;


        //行走
        private NewMotor2D mMotor2D;
        public byte mRobberType = 0;
        public double mMoveSpeed = 0;

        /// <summary>
        /// Stored only through CurState; the Action getter reads the controller's state, not this
        /// field.
        /// </summary>
        public NpcState mCurState = NpcState.Idle;
        public int mMoveIndex = 0;
        public int InitialDirection = 0;
        /// <summary>
        /// When positive, CanTurn reads the turn flag from the stay or move event config with this
        /// id instead of the NPC config.
        /// </summary>
        public int mCurEventID = 0;
        /// <summary>
        /// When true, IsClickAble rejects clicks and logs the extension id.
        /// </summary>
        public bool mIsOverTime = false;
        //转身
        public float mCurYawAngle;
        /// <summary>
        /// Copied from mVO.RotateSpeed in Start and multiplied by deltaTime to form the per-frame
        /// Lerp factor in OnFrameRender.
        /// </summary>
        public float mRotateSpeed;
        /// <summary>
        /// Yaw that OnFrameRender turns the root toward; assigned through Direction, Rotation and
        /// YAngle.
        /// </summary>
        public float mTargetYawAngle;
        private Animation mAnimation;
        private NpcController mController;
        public int _Direction = 0;
        /// <summary>
        /// Last rotation built from Direction or assigned through Rotation; the source of
        /// TargetYAngle.
        /// </summary>
        public Quaternion _Rotation = Quaternion.identity;
        public GActions _Action = GActions.IdleStand;

        public NPCInfoVO mVO = null;
        
        /// <summary>
        /// X of the last position that was snapped to the ground in ChangeCoordinateProperty, used
        /// for its 20-unit threshold.
        /// </summary>
        public float mLastPosX;
        public float mLastPosY;
        /// <summary>
        /// Selects water-surface snapping instead of ground snapping and drives the root height
        /// offsets.
        /// </summary>
        public bool mIsInWaterRegion = false;

        /// <summary>
        /// Makes Start run once per sprite.
        /// </summary>
        public bool _Started = false;
        public System.Action OnRotateEnd = null;
        /// <summary>
        /// Local Z of the body capsule captured at load; the water offset is added to this base and
        /// not to the capsule's current Z.
        /// </summary>
        public float mSrcCapsuleHeight = 100;
        public float mCapsuleHeightOffset = 0;
        public float mRootHeightOffset = 0;
        /// <summary>
        /// Set at the end of a successful OnNPCLoadCompleted.
        /// </summary>
        public bool _LoadedComplete = false;
        public NPCCreateTypes mCreateType = NPCCreateTypes.Normal;
        public int mCurrentSlot = 0;
        public Dictionary<string, GameObject> mChildGameObjects = new Dictionary<string, GameObject>();
        public bool mIsServerShow = true;
        /// <summary>
        /// Set by ShowHeadInfo(false); it keeps the name, function and icon hidden whatever the
        /// distance.
        /// </summary>
        bool mExternalHideTitle = false;

        /// <summary>
        /// Millisecond timestamp that limits the title and shadow refresh in OnFrameRender to once
        /// a second.
        /// </summary>
        public int mNextUpdateTime = 0;
        /// <summary>
        /// Handle of a pending task icon load; nonzero only while that load is in flight, so it can
        /// be cancelled.
        /// </summary>
        public long loadTaskStateIconAssetId;

        public int mLastPlaySoundTime = 0;
        /// <summary>
        /// -1 disables sound timing. OnNPCLoadCompleted converts the configured interval to
        /// milliseconds when a sound URL is set.
        /// </summary>
        public int mPlaySoundIntervals = -1;
        /// <summary>
        /// Squared name display distance, compared with squared distances to avoid a square root;
        /// for example, NPC_NameMaxDis 1500 gives 2,250,000.
        /// </summary>
        public int mWidgetShowSQDistance = 0;
        /// <summary>
        /// Last head-info visibility that was applied, so RealShowHeadInfo can skip redundant
        /// widget updates. Start sets it to true because it has just made the texts visible.
        /// </summary>
        bool mIsTitleVisible = false;
        /// <summary>
        /// Shared across all NPCs; every fifth completed body load forces a collection.
        /// </summary>
        static int GCCount = 0;
        /// <summary>
        /// Priority passed to the body loader.
        /// </summary>
        public int loadPriority = -1;
        /// <summary>
        /// Starts at -1 so that the first SetRobberAttackState call with any real state is applied.
        /// </summary>
        public int mCurRobberState = -1;
        /// <summary>
        /// Leader indoor state that OnFrameRender last acted on.
        /// </summary>
        bool mLastInDoorState = false;
        /// <summary>
        /// Pooled container (GetContainer in Start, Release in OnDestroy) holding the root object,
        /// name and function text, HUD and robber UI.
        /// </summary>
        public NPCRootContainer mRootContainer = null;

        public GameObject _the3DGameObject = null;

        /// <summary>
        /// Root transform; null before Start and after OnDestroy, which is why the coordinate
        /// setters check it.
        /// </summary>
        public Transform mTrans = null;
        /// <summary>
        /// Mesh components of the loaded body; null while no body exists, which makes
        /// UpdateShadowVisibility return early.
        /// </summary>
        MeshComponent[] mMeshComponents = null;
        /// <summary>
        /// In-flight body loader; it is stopped before a new load starts and on destroy, and
        /// cleared when its completion arrives.
        /// </summary>
        MonsterNPCResLoader currentLoader = null;

        public NpcSprite()
        {
            // Each sprite gets its own motor, which OnFrameRender updates every frame.
            mMotor2D = NewMotor2D.GetMotor(this);
        }

        /// <summary>
        /// Adding an id that is already present does nothing.
        /// </summary>
        public static void AddHideNPCContainer(long id)
        {
            if (!GlobalHideNpcIDs.ContainsKey(id))
            {
                GlobalHideNpcIDs.Add(id, id);
            }
        }

        /// <summary>
        /// Removing an id that is not present does nothing.
        /// </summary>
        public static void RemoveInHideNPCContainer(long id)
        {
            GlobalHideNpcIDs.Remove(id);
        }

        /// <summary>
        /// Callers pass a SceneID, matching the keys that CanNPCVisible checks.
        /// </summary>
        public static bool CheckGlobalHideNPC(long id)
        {
            return GlobalHideNpcIDs.ContainsKey(id);
        }

        public static void ClearGlobalHideNPCS()
        {
            if (GlobalHideNpcIDs != null)
            {
                GlobalHideNpcIDs.Clear();
            }
        }

        /// <summary>
        /// The setter stores the coordinate, notifies listeners, then repositions the root. The
        /// world point is (-X, Y, current Z), and its Z is then replaced by the water surface or
        /// ground height. For example, coordinate (100, 250) becomes (-100, 250, z) before
        /// snapping.
        /// </summary>
        public override Point Coordinate
        {
            get
            {
                return mCoordinate;
            }
            set
            {
                mCoordinate = value;
                // The listener runs before the transform moves, so it sees the new coordinate with
                // the old world position.
                if (OnNpcCoordinateChanged != null) OnNpcCoordinateChanged(this);
                if (mTrans)
                {
                    var point = new Vector3(-mCoordinate.X, mCoordinate.Y, mTrans.localPosition.z);
                    if (mIsInWaterRegion)
                        TM3DUtility.GetWaterSurfacePos(ref point);
                    else
                        TM3DUtility.GetGroundPos(ref point, mStandLayer);
                    mTrans.position = point;
                }
            }
        }

        #region move
        public NewMotor2D Motor2D { get { return mMotor2D; } }
        public Point OldGrid { get; set; }

        private bool mMeshVisible = true;
        public override bool IsMoving
        {
            get { return mMotor2D.IsMoving; }
        }

        /// <summary>
        /// Forwards to the motor; the motor takes the finish callback before the move type.
        /// </summary>
        public override void StartMove2D(Point point, float externalSpeed = 0, EMoveType moveType = EMoveType.Straight, Action<GSprite> onMoveFinish = null)
        {
            mMotor2D.StartMove(point, externalSpeed, onMoveFinish, moveType);
        }

        /// <summary>
        /// Path moves always pass speed 0 and the inverse of isCoordPath as the motor's last flag.
        /// </summary>
        public override void StartMove2DPath(List<Grid.ANode> path, Action<GSprite> onMoveFinish, bool isCoordPath)
        {
            mMotor2D.StartMove(path, 0, onMoveFinish, !isCoordPath);
        }
        public override void StopMove2D()
        {
            mMotor2D.StopMove();
        }
        public override Point GetMove2DTarget()
        {
            return mMotor2D.TargetCoord;
        }
        #endregion


        public override GSpriteTypes SpriteType
        {
            get
            {
                return GSpriteTypes.NPC;
            }
        }

        public override string Name { get; set; }

        public override long RoleID { get; set; }

        /// <summary>
        /// Adds a per-create-type base to the extension id. Robber uses the Normal base with
        /// _FakeExtensionID, and unlisted create types give 0 + 0 = 0. For example, a Normal NPC
        /// with extension id 50 yields 2130706432 + 50 = 2130706482.
        /// </summary>
        public override long SceneID
        {
            get
            {
                long _sceneID = 0;
                int extentionID = 0;
                switch (mCreateType)
                {
                    case NPCCreateTypes.Normal:
                        _sceneID = 2130706432L;
                        extentionID = _ExtensionID;
                        break;
                    case NPCCreateTypes.TaskGuideFake:
                        _sceneID = 2135490560L;
                        extentionID = _ExtensionID;
                        break;
                    case NPCCreateTypes.Voiceover:
                        _sceneID = 2135949312L;
                        extentionID = _ExtensionID;
                        break;
                    case NPCCreateTypes.Robber:
                        _sceneID = 2130706432L;
                        extentionID = _FakeExtensionID;
                        break;
                }

                return _sceneID + extentionID;
            }
        }

        public override int ExtensionID
        {
            get
            {
                return _ExtensionID;
            }
            set
            {
                _ExtensionID = value;
            }
        }

        public override double VLife
        {
            get
            {
                return 100;
            }
        }

        /// <summary>
        /// Reports mVisible, which only Start, ShowObject and HideObject change; writes through
        /// this property are ignored.
        /// </summary>
        public override bool Visible
        {
            get
            {
                return mVisible;
            }
            set
            {
                // 不会影响到NPC默认显示
            }
        }

        public override string VSName { get; set; }
        public override bool IsDeath { get; set; }

        /// <summary>
        /// Runs only on a real change. Leaving NONE re-evaluates the shadow because a task state
        /// forces the mesh visible in UpdateShadowVisibility. Every change rebuilds the task icon.
        /// </summary>
        public NPCTaskStates NPCTaskState
        {
            get
            {
                return _NPCTaskState;
            }
            set
            {
                if (value != _NPCTaskState)
                {
                    var oldState = _NPCTaskState;
                    _NPCTaskState = value;
                    if (oldState == NPCTaskStates.NONE)
                    {
                        UpdateShadowVisibility();
                    }
                    UpdateNPCTaskStateIcon();
                }
            }
        }

        public string TaskNPCActionAniName
        {
            get => _TaskNPCActionAniName;
            set => _TaskNPCActionAniName = value;
        }

        public string PlaySoundURL
        {
            get
            {
                return _PlaySoundURL;
            }
            set
            {
                _PlaySoundURL = value;
            }
        }

        public string[] PlayNpcTalkSoundURLs
        {
            get
            {
                return _PlayNpcTalkSoundURLs;
            }
            set
            {
                _PlayNpcTalkSoundURLs = value;
            }
        }

        public StaticMeshComponent StaticMesh
        {
            get =>mStaticMesh;
        }

        public void SetRoleHeadVisble(bool show)
        {
        }

        /// <summary>
        /// One-time setup, and ExtensionID must already be set because mVO comes from it. It fills
        /// the pooled container's texts from config, places the root on the ground facing
        /// _Direction, then shows the NPC, registers it for ticks and adds it to SmartMap.
        /// </summary>
        public override void Start()
        {
            if (_Started) return;
            mVO = FlatBufferVO<NPCInfoVO>.Instance.GetData(ExtensionID);
            _Started = true;
            mRootContainer = NPCRootContainer.GetContainer();
            mTrans = mRootContainer.RootObject.cachedTransform;
            _the3DGameObject = mRootContainer.RootObject;
            mRootContainer.NameText.text = VSName;
            mRootContainer.NameText.SetColor(NameColor.GetNPCMonsterName(this));
            // The name stays collapsed unless the config enables it.
            mRootContainer.NameText.Visibility = mVO.IsShowName ? UIVisibility.SelfHitTestInvisible : UIVisibility.Collapsed;
            mRootContainer.BianShenImage.SetVisibility(false,false,false);
            if(MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.LuoLanChengZhan)
            {
                SetTagSpriteName(CAN_BIAN_SHEN_TAG_NAME);
            }
            mRootContainer.FunctionText.text = mVO.Function_Language();
            // The function line is collapsed when the localized function text is empty.
            mRootContainer.FunctionText.Visibility = string.IsNullOrEmpty(mVO.Function_Language()) ? UIVisibility.Collapsed : UIVisibility.SelfHitTestInvisible;
            mRootContainer.ActionBtn.SetVisibility(false, false, true);
            mRootContainer.HUDWidget.SetFakeProjectionEnabled(true);
            mIsTitleVisible = true;

            // Ground position of the map coordinate on the stand layer.
            Vector3 point = TM3DUtility.GetGroundPos(mCoordinate, mStandLayer);
            mRotateSpeed = mVO.RotateSpeed;
            mTrans.position = point;
            mTrans.rotation = GetQuaternionBy360Dir(_Direction);
            // Keeps the starting yaw non-negative; for example, -90 becomes 270.
            mCurYawAngle = mTrans.rotation.eulerAngles.z;
            if (mCurYawAngle < 0)
                mCurYawAngle += 360f;
            int disV = UnifiedConfig.SpecialPara.GetIntData("NPC_NameMaxDis");
            // Squared here so the per-second distance check can compare squared magnitudes.
            mWidgetShowSQDistance = disV * disV;

            // ShowObject returns early when mVisible is already true.
            mVisible = false;
            ShowObject();

            // OnDestroy removes the NPC from the tick list.
            ObjectsManager.AddToTickList(this);

            if (SmartMap.Instance != null)
                SmartMap.Instance.AddNPC(this);
        }
        public void SetHUDHeight(Vector3 newPos)
        {
            if (mRootContainer != null)
                mRootContainer.HUDWidget.localPosition = newPos;
        }
        /// <summary>
        /// Acts only on a state change and only once the HUD exists; when the HUD is missing, the
        /// state is not recorded and a later call reapplies it. DEAD and NONE hide both markers,
        /// FIGNTING shows the unattackable one, and any other state shows the attackable one.
        /// </summary>
        public void SetRobberAttackState(int state, bool hide = false)
        {
            if (mCurRobberState != state && mRootContainer != null && mRootContainer.HUDWidget != null)
            {
                mCurRobberState = state;
                if ((int)RobberState.DEAD == state || state == (int)RobberState.NONE)
                {
                    mRootContainer.AttackableUI.SetVisibility(false);
                    mRootContainer.UnattackableUI.SetVisibility(false);
                }
                else if ((int)RobberState.FIGNTING == state)
                {
                    mRootContainer.AttackableUI.SetVisibility(false);
                    mRootContainer.UnattackableUI.SetVisibility(true);
                }
                else
                {
                    mRootContainer.AttackableUI.SetVisibility(true);
                    mRootContainer.UnattackableUI.SetVisibility(false);
                }
            }
        }

        /// <summary>
        /// Toggles both robber markers and the action button together.
        /// </summary>
        public void SetRobberHeadShow(bool show)
        {
            if (mRootContainer != null && mRootContainer.HUDWidget)
            {
                mRootContainer.AttackableUI.Visibility = show ? UIVisibility.Visible : UIVisibility.Collapsed;
                mRootContainer.UnattackableUI.Visibility = show ? UIVisibility.Visible : UIVisibility.Collapsed;
                mRootContainer.ActionBtn.Visibility = show ? UIVisibility.Visible : UIVisibility.Collapsed;
            }
        }

        /// <summary>
        /// Always makes the button visible once the HUD exists. A non-null action replaces the
        /// click handler, and a null action leaves the previous handler in place.
        /// </summary>
        public void SetRobberBtnClick(Action<NpcSprite> action)
        {
            if (mRootContainer != null && mRootContainer.HUDWidget)
            {
                mRootContainer.ActionBtn.Visibility = UIVisibility.Visible;
                if (action != null)
                {
                    mRootContainer.ActionBtn.OnClick = () =>
                    {
                        if (action != null)
                            action(this);
                    };
                }
            }
        }

        public void SetTaskGuildHide(bool hiding)
        {
            if (hiding)
                HideObject();
            else
                ShowObject();
        }

        /// <summary>
        /// Does nothing if already visible. If CanNPCVisible refuses, mVisible stays false and only
        /// the head info is hidden. Otherwise the NPC is marked visible and, once the root exists,
        /// the title is refreshed and a fresh body load starts.
        /// </summary>
        public override void ShowObject()
        {
            if (mVisible) return;

            bool componentvisible = CanNPCVisible();    
            if (!componentvisible)
            {
                RealShowHeadInfo(false);
                return;
            }
            mVisible = true;
            if (!_the3DGameObject) return;
            UpdateTitleVisible();
            LoadNPCBody();
        }

        public int CurrentSlot
        {
            get => mCurrentSlot;
            set => mCurrentSlot = value;
        }

        /// <summary>
        /// Hiding destroys the body instead of deactivating it, so the next ShowObject reloads it
        /// through LoadNPCBody.
        /// </summary>
        public override void HideObject()
        {
            if (!mVisible) return;
            mVisible = false;
            if (!_the3DGameObject) return;
            if (mBodyObject)
            {
                mBodyObject.Destroy();
                mBodyObject = null;
            }
            // Clearing the mesh cache makes UpdateShadowVisibility return early until a new body
            // loads.
            mMeshComponents = null;
            mCastShadow = false;
            RealShowHeadInfo(false);
        }

        public byte RobberType
        {
            get => mRobberType;
            set => mRobberType = value;
        }

        public int FakeExtensionID
        {
            get => _FakeExtensionID;
            set => _FakeExtensionID = value;
        }

        public int RobberID
        {
            get => mRobberID;
            set => mRobberID = value;
        }

        public NpcState CurState
        {
            get => mCurState;
            set => mCurState = value;
        }

        public int MoveIndex
        {
            get => mMoveIndex;
            set => mMoveIndex = value;
        }

        public int CurEventID
        {
            get => mCurEventID;
            set => mCurEventID = value;
        }

        public bool IsOverTime
        {
            get => mIsOverTime;
            set => mIsOverTime = value;
        }

        /// <summary>
        /// True when the config has a non-empty move path.
        /// </summary>
        public bool IsMoveNpc { get => mVO.MovePath != null && mVO.MovePath.Length != 0; }

        /// <summary>
        /// Recomputes the HUD, capsule and effect offsets only when the value changes.
        /// </summary>
        public bool IsInWaterRegion
        {
            get
            {
                return mIsInWaterRegion;
            }
            set
            {
                if (value == mIsInWaterRegion) return;
                mIsInWaterRegion = value;
                UpdateRootHeightOffset();
            }
        }

        public float RootHeightOffset
        {
            get
            {
                return mRootHeightOffset;
            }
        }

        /// <summary>
        /// Stores the external override, which RealShowHeadInfo obeys until the next call.
        /// </summary>
        public override void ShowHeadInfo(bool show)
        {
            mExternalHideTitle = !show;
            UpdateTitleVisible();
        }

        /// <summary>
        /// Forces false while the NPC is hidden, an NPC dialog is open or the head info is
        /// externally hidden, and returns early when the result matches the cached state. It then
        /// sets the name, function, tag image and task icon from that one flag.
        /// </summary>
        public void RealShowHeadInfo(bool _show)
        {
            if (!mVisible || GameInstance.LocalData.IsOpenNpcDialog || mExternalHideTitle)
                _show = false;
            if (mIsTitleVisible == _show)
                return;
            mIsTitleVisible = _show;

            if (mRootContainer.HUDWidget)
            {
                var data = FlatBufferVO<NPCInfoVO>.Instance.GetData(ExtensionID);
                if (data != null)
                {
                    // Passes a fresh config lookup result, so the name also obeys IsShowName.
                    mRootContainer.HUDWidget.SetWidgetVisibility("Name", (mIsTitleVisible && data.IsShowName), true);
                    mRootContainer.HUDWidget.SetWidgetVisibility("Function", (mIsTitleVisible && !string.IsNullOrEmpty(data.Function_Language())), true);

                    // The tag image follows the title only when a tag sprite name is set;
                    // otherwise a visible tag image is hidden.
                    if (mTagImage)
                    {
                        if (!string.IsNullOrEmpty(this.tagSpriteName))
                        {
                            mTagImage.SetVisibility(mIsTitleVisible);
                        }
                        else if (mTagImage.isVisibility)
                        {
                            mTagImage.SetVisibility(false);
                        }
                    }
                }
            }

            // The icon also needs a task state other than NONE.
            if (mTaskStateIconGameObject != null)
                mTaskStateIconGameObject.SetActive(mIsTitleVisible && (NPCTaskStates.NONE != _NPCTaskState));
        }

        /// <summary>
        /// Stores the name even when no tag image exists yet; a null or empty name hides the image.
        /// </summary>
        public void SetTagSpriteName(string tagSpritename)
        {
            this.tagSpriteName = tagSpritename;
            if (mTagImage != null)
            {
                var tagActive = !string.IsNullOrEmpty(tagSpritename);
                mTagImage.SetVisibility(tagActive);
                if (tagActive)
                {
                    mTagImage.spriteName = tagSpritename;
                }
            }
        }

        /// <summary>
        /// HUD height is 200 plus the offset; for example, an offset of 30 puts it at Z 230. The
        /// container must exist.
        /// </summary>
        public void SetHeadInfoPosition(float offset)
        {
            mRootContainer.HUDWidget.localPosition = new Vector3(0, 0, 200 + offset);
        }

        public override double MoveSpeed
        {
            get
            {
                return mMoveSpeed;
            }
            set
            {
                mMoveSpeed = value;
            }
        }

        /// <summary>
        /// The rotation is rebuilt only when the direction changes, but the target yaw is
        /// reassigned on every set. For example, Direction 90 gives Euler(0, 0, 90) and a target
        /// yaw of 90.
        /// </summary>
        public override int Direction
        {
            get
            {
                return _Direction;
            }
            set
            {
                int tmp = _Direction;
                _Direction = value;
                if (tmp != _Direction)
                {
                    Vector3 v = Vector3.zero;
                    v.z = _Direction;
                    _Rotation = Quaternion.Euler(v);
                }
                TargetYAngle = _Rotation.eulerAngles.z;
            }
        }
        /// <summary>
        /// Assigns the rotation without turning the transform; OnFrameRender eases toward the new
        /// target yaw.
        /// </summary>
        public override Quaternion Rotation
        {
            get
            {
                return _Rotation;
            }
            set
            {
                _Rotation = value;
                TargetYAngle = value.eulerAngles.z;
            }
        }

        public float CurYawAngle
        {
            get
            {
                return mCurYawAngle;
            }
        }
        public float TargetYAngle
        {
            get
            {
                return mTargetYawAngle;
            }
            set
            {
                mTargetYawAngle = value;
            }
        }
        /// <summary>
        /// Exact float comparison of target and current yaw.
        /// </summary>
        public bool NoTurn
        {
            get
            {
                return mTargetYawAngle == mCurYawAngle;
            }
        }
        /// <summary>
        /// Negative values are ignored; others are converted to a rotation and go through the
        /// Rotation setter.
        /// </summary>
        public override int YAngle
        {
            get
            {
                return GetYAngle(Rotation);
            }
            set
            {
                if (value < 0)
                    return;
                Rotation = GetRotaionByAngle(value);
            }
        }

        /// <summary>
        /// Tears down the current icon and cancels any pending load before requesting the prefab
        /// for the new state. A state with no icon path (NONE) leaves no icon.
        /// </summary>
        public void UpdateNPCTaskStateIcon()
        {
            if (mTaskStateIconGameObject!=null)
            {
                mTaskStateIconGameObject.SetActive(false);
                mTaskStateIconGameObject.cachedTransform.Detach();
                mTaskStateIconGameObject.Destroy();
                mTaskStateIconGameObject = null;
            }
            if (loadTaskStateIconAssetId != 0)
            {
                AssetManager.StopLoadAsset(loadTaskStateIconAssetId);
                loadTaskStateIconAssetId = 0;
            }
            string asset = GetNpcTaskStateIcon(_NPCTaskState);
            if (!string.IsNullOrEmpty(asset))
            {
                loadTaskStateIconAssetId = AssetManager.LoadAssetAsync(asset, OnNpcTaskStateIconLoadComplete, 0);
            }
        }
        /// <summary>
        /// Clears the pending handle and drops any existing icon, then stops if the container is
        /// gone or the load failed. It instantiates the prefab for the current NPCTaskState rather
        /// than the state at request time, so a state change during the load still shows the right
        /// icon.
        /// </summary>
        public void OnNpcTaskStateIconLoadComplete(bool success)
        {
            loadTaskStateIconAssetId = 0;
            if (mTaskStateIconGameObject != null)
            {
                mTaskStateIconGameObject.Destroy();
                mTaskStateIconGameObject = null;
            }

            if (mRootContainer == null || !mRootContainer.RootObject || !success)
                return;
            string asset = GetNpcTaskStateIcon(NPCTaskState);
            mTaskStateIconGameObject = GameObject.InstantiatePrefab(asset, false);
            // Icon height is the body height plus the configured tip height; for example, 180 + 40
            // puts it at Z 220.
            float newY = mBodyHeight + UnifiedConfig.SpecialPara.GetIntData("NpcTaskTipHight");
            if (mTaskStateIconGameObject != null)
            {
                mTaskStateIconGameObject.cachedTransform.AttachTo(mRootContainer.RootObject.cachedTransform, EAttachMethod.SnapToTarget);
                mTaskStateIconGameObject.cachedTransform.localPosition = new Vector3(0, 0, newY);
                mTaskStateIconGameObject.SetActive(mIsTitleVisible && (NPCTaskStates.NONE != _NPCTaskState));
                // This NPC gets an extra offset, as its HUD does in OnNPCLoadCompleted.
                if (NpcBehiviorLogic.LiYaID == ExtensionID)
                {
                    mTaskStateIconGameObject.cachedTransform.localPosition +=  NpcBehiviorLogic.LiYaPosition;
                }
            }
        }
        /// <summary>
        /// Maps a task state to an icon prefab path. DOINGTASK and NOTCONDDITION share one path,
        /// and every other state returns an empty string.
        /// </summary>
        public static string GetNpcTaskStateIcon(NPCTaskStates state)
        {
            string retPath = string.Empty;
            switch (state)
            {
                case NPCTaskStates.NEWTASK: // 可接新任务
                    retPath = "/Game/Prefabs/Tools/Task_Accept.Task_Accept_C";
                    break;
                case NPCTaskStates.OKTASK: // 可完成任务
                    retPath = "/Game/Prefabs/Tools/Task_yellow_01.Task_yellow_01_C";
                    break;
                case NPCTaskStates.DOINGTASK: //进行中
                case NPCTaskStates.NOTCONDDITION: //未达到条件
                    retPath = "/Game/Prefabs/Tools/Task_gray_01_2.Task_gray_01_2_C";
                    break;
                default:
                    break;
            }
            return retPath;
        }

        public bool HasTaskTalkAni { get; set; }
        public string TaskTalkAni { get; set; }

        public override Animation Animation
        {
            get
            {
                return mAnimation;
            }
        }
        public NpcController Controller
        {
            get
            {
                return mController;
            }
            set
            {
                mController = value;
            }
        }
        /// <summary>
        /// With a controller, the getter derives the action from its current state and caches it in
        /// _Action; states missing from the switch keep the previous value. The setter compares
        /// against this derived value, so a write matching the controller's state does nothing.
        /// </summary>
        public override GActions Action
        {
            get
            {
                if (mController != null)
                {
                    switch (mController.GetCurrentState())
                    {
                        case NpcState.None:
                            _Action = GActions.None;
                            break;
                        case NpcState.Idle:
                            _Action = GActions.IdleStand;
                            break;
                        case NpcState.Stand:
                            _Action = GActions.Stand;
                            break;
                        case NpcState.Move:
                            _Action = GActions.Walk;
                            break;
                        case NpcState.Crash:
                            _Action = GActions.Crash;
                            break;
                        case NpcState.Dialog:
                            _Action = GActions.Chat;
                            break;
                        case NpcState.Empty:
                            _Action = GActions.Empty;
                            break;
                    }
                }
                return _Action;
            }
            set
            {
                if (Action != value)
                {
                    _Action = value;
                    ChangeAction(_Action);
                }
            }
        }
        /// <summary>
        /// Skips the ground query when the new point is within 20 units on both axes of the last
        /// snapped point, keeping the old Z. For example, if the last snap was at X -100 and the
        /// new X is -115, no query runs; at -125 the point is snapped, recorded and reported to
        /// listeners. Small steps add up until they pass 20 from the last snap point.
        /// </summary>
        public void ChangeCoordinateProperty()
        {
            if (!mTrans) return;
            var point = new Vector3(-mCoordinate.X, mCoordinate.Y, mTrans.localPosition.z);
            if (Mathf.Abs(point.x - mLastPosX) < 20f && Mathf.Abs(point.y - mLastPosY) < 20f)
            {
                mTrans.localPosition = point;
            }
            else
            {
                TM3DUtility.GetGroundPos(ref point, mStandLayer);
                mTrans.localPosition = point;
                mLastPosX = point.x;
                mLastPosY = point.y;
                if (OnNpcCoordinateChanged != null) OnNpcCoordinateChanged(this);
            }
        }

        /// <summary>
        /// Works only once the body's Animation exists, which is when OnNPCLoadCompleted also
        /// creates mController. Walk and Run both map to Move, and unlisted actions are ignored.
        /// </summary>
        public void ChangeAction(GActions action)
        {
            if (null != Animation)
            {
                if (action == GActions.IdleStand)
                {
                    mController.SetSpriteState(NpcState.Idle);
                }
                else if (action == GActions.Stand)
                {
                    mController.SetSpriteState(NpcState.Stand);
                }
                else if (action == GActions.Walk || action == GActions.Run)
                {
                    mController.SetSpriteState(NpcState.Move);
                }
                else if (action == GActions.Crash)
                {
                    mController.SetSpriteState(NpcState.Crash);
                }
                else if (action == GActions.Chat)
                {
                    mController.SetSpriteState(NpcState.Dialog);
                }
                else if (action == GActions.InterAction)
                {
                    mController.SetSpriteState(NpcState.InterAction);
                }
                else if (action == GActions.PreInterAction)
                {
                    mController.SetSpriteState(NpcState.PreInterAction);
                }
                else if (action == GActions.PostInterAction)
                {
                    mController.SetSpriteState(NpcState.PostInterAction);
                }
                else if (action == GActions.Empty)
                {
                    mController.SetSpriteState(NpcState.Empty);
                }
            }
        }

        public bool IsLoadedComplete
        {
            get
            {
                return _LoadedComplete;
            }
        }

        public NPCCreateTypes NPCCreateType
        {
            get
            {
                return mCreateType;
            }
            set
            {
                mCreateType = value;
            }
        }

        public override GameObject The3DGameObject
        {
            get
            {
                return _the3DGameObject; 
            }
        }

        public override Transform RootTrans
        {
            get
            {
                return mTrans;
            }
        }

        public override GameObject BodyObject
        {
            get
            {
                return mBodyObject;
            }
        }

        public bool IsServerShow
        {
            set => mIsServerShow = value;
        }

        public NPCInfoVO NpcInfoVO
        {
            get
            {
                return mVO;
            }
        }

        public bool CastShadow
        {
            get
            {
                return mCastShadow;
            }
        }

        /// <summary>
        /// True while this NPC counts toward GameScene.VisibleNPCShadow; UpdateShadowVisibility
        /// keeps the flag and the counter in step.
        /// </summary>
        bool mCastShadow = true;
        /// <summary>
        /// Makes the NPC cast a shadow regardless of distance and the global shadow cap.
        /// </summary>
        bool mForceCastShadow = false;
        public bool ForceCastShadow
        {
            set
            {
                mForceCastShadow = value;
            }
        }

        private bool mForceMinLOD = false;
        /// <summary>
        /// Applies at once to a loaded body (LOD 1 when forced, 0 when released); otherwise
        /// OnNPCLoadCompleted applies it after loading.
        /// </summary>
        public void SetForceMinLOD(bool forced)
        {
            if (mForceMinLOD != forced)
            {
                mForceMinLOD = forced;
                if (mBodyObject)
                {
                    var comps = mBodyObject.GetComponents<SkeletalMeshComponent>();
                    for (int i = 0; i < comps.Length; i++)
                        comps[i].SetForcedLOD(mForceMinLOD ? 1 : 0);
                }
            }
        }

        /// <summary>
        /// The mesh is shown if the NPC has function text, a non-Normal create type or a task
        /// state, or is within 2000 units of the leader (4,000,000 = 2000²). A shadow needs
        /// visibility and a distance under 1200 (1,440,000 = 1200²). For example, a plain NPC 1500
        /// away shows its mesh but casts no shadow.
        /// </summary>
        public void UpdateShadowVisibility()
        {
            var leader = GameInstance.Game.GameScene.Leader;
            if (mMeshComponents == null || leader == null)
                return;
            long sqDistance = (leader.Coordinate - mCoordinate).sqrMagnitude;
            bool meshVisible = !string.IsNullOrEmpty(mVO.Function_Language())
                || mCreateType != NPCCreateTypes.Normal
                || _NPCTaskState != NPCTaskStates.NONE
                || sqDistance < 4000000L;
            if (mMeshVisible != meshVisible)
            {
                mMeshVisible = meshVisible;
                for (int i = 0; i < mMeshComponents.Length; i++)
                {
                    if (mMeshComponents[i])
                        mMeshComponents[i].SetVisible(mMeshVisible, true);
                }
                // Hiding the mesh also gives up this NPC's shadow slot in the global counter.
                if (!mMeshVisible && mCastShadow)
                {
                    mCastShadow = false;
                    GameScene.VisibleNPCShadow -= 1;
                }
            }

            // An NPC already casting can always re-evaluate, so it can turn its shadow off. A new
            // caster is admitted only while the counter is below MaxVisibleShadow, unless forced.
            if (mCastShadow || GameScene.VisibleNPCShadow < QualityManager.MaxVisibleShadow || mForceCastShadow)
            {
                bool castShadow = mForceCastShadow || (mVisible && mMeshVisible && sqDistance < 1440000L);
                if (castShadow != mCastShadow)
                {
                    mCastShadow = castShadow;
                    for (int i = 0; i < mMeshComponents.Length; i++)
                    {
                        if (mMeshComponents[i])
                            mMeshComponents[i].SetCastShadow(mCastShadow);
                    }
                    // Keeps the global counter equal to the number of NPCs with mCastShadow set.
                    GameScene.VisibleNPCShadow += mCastShadow ? 1 : -1;
                }
            }
        }

        /// <summary>
        /// A positive event id makes the stay event's flag win and falls back to the move event
        /// config; with no event, the NPC config's Turn value must be 1.
        /// </summary>
        public bool CanTurn()
        {
            if (mCurEventID > 0)
            {
                StayEventVO stayEvent = ConfigVO<StayEventVO>.Instance.GetData(mCurEventID);
                if (stayEvent != null)
                {
                    return stayEvent.IsRotaded;
                }
                else
                {
                    MoveEventVO moveEvent = FlatBufferVO<MoveEventVO>.Instance.GetData(mCurEventID);
                    return moveEvent.isRotaded;
                }
            }
            return mVO.Turn == 1;
        }

        /// <summary>
        /// Any existing body is destroyed and an in-flight load stopped before the new loader
        /// starts; OnNPCLoadCompleted receives the result.
        /// </summary>
        public void LoadNPCBody()
        {
            if (null != mBodyObject)
            {
                DestroyBody(mBodyObject);
                mBodyObject = null;
            }

            if (currentLoader != null)
            {
                currentLoader.Stop();
                currentLoader = null;
            }

            var loaderData = new MonsterNPCLoaderData();
            loaderData.resName = mVO.ResName;
            loaderData.typeID = ExtensionID;
            loaderData.spriteType = GSpriteTypes.NPC;
            loaderData.priority = loadPriority;
            currentLoader = new MonsterNPCResLoader(loaderData, OnNPCLoadCompleted);
        }

        /// <summary>
        /// Body height is twice the capsule half height; for example, a half height of 90 gives
        /// 180. The capsule is looked up only if not cached.
        /// </summary>
        public void ResetNpcBodyHeight()
        {
            if (!mBodyObject)
                return;
            if (!mCapsuleComponent)
                mCapsuleComponent = mBodyObject.GetComponent<CapsuleComponent>();
            if (mCapsuleComponent)
                mBodyHeight = mCapsuleComponent.halfHeight * 2;
        }

        /// <summary>
        /// Completion handler for the body load. A null result is ignored. Because visibility
        /// conditions may change during loading, CanNPCVisible is checked again and the body is
        /// dropped if it fails. The method then attaches the body, creates a new controller and
        /// applies config scale, HUD and icon heights, sound timing, glow, shadows and LOD, then
        /// mounts riders.
        /// </summary>
        public void OnNPCLoadCompleted(GameObject go)
        {
            currentLoader = null;
            if (null == go)
                return;
            if (null != mBodyObject)
            {
                DestroyBody(mBodyObject);
                mBodyObject = null;
            }
            mBodyObject = go;

            // HideObject destroys the new body because mVisible is still true at this point.
            if (!CanNPCVisible())
            {
                HideObject();
                return;
            }
            mBodyObject.tag = RoleID;
            // 挂在NPC下
            mBodyObject.cachedTransform.AttachTo(mTrans, EAttachMethod.SnapToTarget);

            NPCInfoVO data = FlatBufferVO<NPCInfoVO>.Instance.GetData(ExtensionID);
            mAnimation = go.GetComponent<Animation>();
            mController = new NpcController(this);
            // Synced NPCs start in Stand and others in Idle.
            if (mVO.IsSynch)
            {
                mController.SetSpriteState(NpcState.Stand);
            }
            else
            {
                mController.SetSpriteState(NpcState.Idle);
            }
            float NpcScale = data.Scale;
            // A scale of 0 or 1 leaves the prefab's scale untouched; for example, 1.5 scales the
            // body uniformly by 1.5.
            if (NpcScale != 1 && NpcScale != 0)
            {
                mBodyObject.cachedTransform.localScale = new Vector3(NpcScale, NpcScale, NpcScale);
            }
            mCapsuleComponent = mBodyObject.GetComponent<CapsuleComponent>();
            if (mCapsuleComponent)
            {
                // Captured as the base that UpdateRootHeightOffset adds the water offset to.
                mSrcCapsuleHeight = mCapsuleComponent.localPosition.z;
                mBodyHeight = mCapsuleComponent.halfHeight * 2;
                mRootContainer.HUDWidget.localPosition = new Vector3(0, 0, mBodyHeight);

                if (mTaskStateIconGameObject != null)
                {
                    mTaskStateIconGameObject.cachedTransform.localPosition = new Vector3(0, 0,
                        mBodyHeight + UnifiedConfig.SpecialPara.GetIntData("NpcTaskTipHight"));
                }
                if ( NpcBehiviorLogic.LiYaID == ExtensionID)
                {
                    // Unlike the general case above, this HUD height includes the root height
                    // offset.
                    mRootContainer.HUDWidget.localPosition = new Vector3(0, 0, mBodyHeight + mRootHeightOffset) + NpcBehiviorLogic.LiYaPosition;
                    if (mTaskStateIconGameObject != null) mTaskStateIconGameObject.cachedTransform.localPosition += NpcBehiviorLogic.LiYaPosition;
                }
            }
            if (!string.IsNullOrEmpty(PlaySoundURL))
            {
                // The configured interval is in seconds and stored in milliseconds; for example,
                // 2.5 becomes 2500.
                mPlaySoundIntervals = (int)(data.Interval * 1000f);
                mLastPlaySoundTime = ZalbeRia.Time.milliseconds;
            }


            if (LoadNpcComplete != null) LoadNpcComplete(this);

            if (data.IsShowLG)
            {
                ShowLG(data.N_ColorLG);
            }
            _LoadedComplete = true;

            // NPCs with a move path report to the game that their sprite has loaded.
            if (data.MovePath.Length != 0)
            {
               GameInstance.Game.SpriteLoadAlready(RoleID);
            }


            // For extension id 213, caches the static mesh and calls LoadZhanMengQiZhi; OnDestroy
            // makes the matching DestorySceneAssetQiZhi call.
            if (ExtensionID == 213)
            {
                mStaticMesh = mBodyObject.GetComponent<StaticMeshComponent>();
                ZhanMengHotfixGameInterface.LoadZhanMengQiZhi();
            }

            // Restores selection when the scene's last selected NPC id matches this one.
            if (GameInstance.Game.GameScene.LastSelectNpcExtenionID == ExtensionID)
            {
                GameInstance.Game.GameScene.SelectTargetNpcSprite = this;
            }
            mMeshComponents = mBodyObject.GetComponents<MeshComponent>();
            // Shadow evaluation starts from the assumption that the fresh meshes cast shadows.
            mCastShadow = true;
            UpdateShadowVisibility();
            if (mForceMinLOD)
            {
                var comps = mBodyObject.GetComponents<SkeletalMeshComponent>();
                for (int i = 0; i < comps.Length; i++)
                    comps[i].SetForcedLOD(1);
            }

            // If a dialog with this NPC is already open, the new body turns to face the leader
            // when CanTurn allows.
            if (GameInstance.LocalData.IsOpenNpcDialog && GameInstance.LocalData.CurDialogNpcRoleID == RoleID)
            {
                if (CanTurn())
                {
                    Quaternion nowR = MathUtils.GetRotationByTwoPoint(Coordinate, GameInstance.Game.GameScene.Leader.Coordinate, Rotation);
                    mTrans.eulerAngles = new Vector3(0, 0, nowR.eulerAngles.z);
                }
            }
            DisplayOtherPlayer();

            // Collects on the 5th, 10th, 15th and later body loads across all NPCs.
            GCCount++;
            if (GCCount % 5 == 0)
            {
                ZalbeRia.Application.ForceGCNoMONO();
            }
        }

        /// <summary>
        /// Reapplies the riders recorded in MountStates to the new body.
        /// </summary>
        public void DisplayOtherPlayer()
        {
            MountRole();
        }
        /// <summary>
        /// 刷新角色根节点的偏移量
        /// </summary>
        public void UpdateRootHeightOffset()
        {
            // Key 0 is passed to every effect player.
            int key = 0;
            mRootHeightOffset = 0;
            mCapsuleHeightOffset = 0;
            // In water, the HUD drops by 180 and the capsule by 190 from their bases; for example,
            // a body height of 180 puts the HUD at Z 0.
            if (IsInWaterRegion)
            {
                mRootHeightOffset = -180f;
                mCapsuleHeightOffset = -190f;
            }

            if (mRootContainer != null)
                mRootContainer.HUDWidget.localPosition = new Vector3(0, 0, mBodyHeight + mRootHeightOffset);
            if (mCapsuleComponent != null)
                mCapsuleComponent.localPosition = new Vector3(0, 0, mSrcCapsuleHeight + mCapsuleHeightOffset);

            // Every effect player on the sprite receives the new root offset.
            var iter = mEffectPlayers.GetEnumerator();
            while (iter.MoveNext())
            {
                iter.Current.Value.UpdateHeightOffset(key, mRootHeightOffset);
            }
        }
        /// <summary>
        /// Unregisters from ticks and SmartMap first, then stops the controller and loader and
        /// destroys the body, so no callback finds a half-released sprite. It then releases the
        /// container, drops the task icon and its pending load, and finishes with the base Destroy.
        /// </summary>
        public override void OnDestroy()
        {
            ObjectsManager.RemoveFromTickList(this);
            if (SmartMap.Instance != null)
                SmartMap.Instance.RemoveNPC(this);
            if (mController != null)
            {
                mController.ClearData();
                mController = null;
            }
            if (currentLoader != null)
            {
                currentLoader.Stop();
                currentLoader = null;
            }
            if (null != mBodyObject)
            {
                DestroyBody(mBodyObject);
                mBodyObject = null;
            }
            mMeshComponents = null;
            if (mRootContainer != null)
            {
                mRootContainer.Release();
                mRootContainer = null;
            }
            _the3DGameObject = null;
            mTrans = null;
            OnRotateEnd = null;

            if (mTaskStateIconGameObject != null)
            {
                mTaskStateIconGameObject.SetActive(false);
                mTaskStateIconGameObject.cachedTransform.Detach();
                mTaskStateIconGameObject.Destroy();
                mTaskStateIconGameObject = null;
            }
            
            if (loadTaskStateIconAssetId != 0)
            {
                AssetManager.StopLoadAsset(loadTaskStateIconAssetId);
                loadTaskStateIconAssetId = 0;
            }

            if (ExtensionID == 213)
            {
                ZhanMengHotfixGameInterface.DestorySceneAssetQiZhi();
            }
            Destroy();
        }

        /// <summary>
        /// The glow keyword is enabled and SpecColor1 set while this extension id is missing from
        /// the role's interaction record, or the record is null; otherwise it is disabled.
        /// Materials named "Character" use the C_ keyword and all others the M_ one. The body must
        /// be loaded.
        /// </summary>
        public void ShowLG(Color color)
        {
            if (Global.Data.roleData.InteractRec == null || !Global.Data.roleData.InteractRec.Contains(ExtensionID))
            {
                SkeletalMeshComponent[] comps = mBodyObject.GetComponents<SkeletalMeshComponent>();
                if (comps != null && comps.Length != 0)
                {
                    for (int i = 0; i < comps.Length; ++i)
                    {
                        SkeletalMeshComponent item = comps[i];
                        string baseMatName = item.GetBaseMatName();
                        if (baseMatName == null)
                            continue;
                        if (baseMatName == "Character")
                            item.EnableKeyword(EMaterialKeyword. C_LG1);
                        else
                            item.EnableKeyword(EMaterialKeyword.M_LG1);
                        item.SetMaterialColor("SpecColor1", color);
                    }
                }
            }
            else
            {
                SkeletalMeshComponent[] comps = mBodyObject.GetComponents<SkeletalMeshComponent>();
                if (comps != null && comps.Length != 0)
                {
                    for (int i = 0; i < comps.Length; ++i)
                    {
                        SkeletalMeshComponent item = comps[i];
                        string baseMatName = item.GetBaseMatName();
                        if (baseMatName == null)
                            continue;
                        if (baseMatName == "Character")
                            item.DisableKeyword(EMaterialKeyword.C_LG1);
                        else
                            item.DisableKeyword(EMaterialKeyword.M_LG1);
                    }
                }
            }
        }

        /// <summary>
        /// Disables the glow keyword on every skeletal mesh of the loaded body, whatever the
        /// interaction record holds.
        /// </summary>
        public void HideLG()
        {
            SkeletalMeshComponent[] comps = mBodyObject.GetComponents<SkeletalMeshComponent>();
            if (comps != null && comps.Length != 0)
            {
                for (int i = 0; i < comps.Length; ++i)
                {
                    SkeletalMeshComponent item = comps[i];
                    string baseMatName = item.GetBaseMatName();
                    if (baseMatName == null)
                        continue;
                    if (baseMatName == "Character")
                        item.DisableKeyword(EMaterialKeyword.C_LG1);
                    else
                        item.DisableKeyword(EMaterialKeyword.M_LG1);
                }
            }
        }

        /// <summary>
        /// Per-frame tick, registered in Start.
        /// </summary>
        public override void OnFrameRender()
        {
            mMotor2D.Update();

            if (null != mTrans)
            {
                // The turn starts from the transform's actual yaw and stops within 1 degree of the
                // target. The start is shifted by 360 so the turn takes the short way: going from
                // 350 to a target of 10 gives -340 < -180, so the start becomes -10 and eases up
                // to 10.
                if (mCurYawAngle != mTargetYawAngle)
                {
                    var v3 = RootTrans.eulerAngles;
                    float tmp = v3.z;
                    float excAng = mTargetYawAngle - tmp;
                    if (excAng > 1 || excAng < -1)
                    {
                        if (excAng > 180)
                            tmp += 360;
                        else if (excAng < -180)
                            tmp -= 360;

                        // The eased fraction of the remaining angle is deltaTime × speed; for
                        // example, speed 5 at 0.02 s covers 10% per frame.
                        tmp = Mathf.Lerp(tmp, mTargetYawAngle, Time.deltaTime * mRotateSpeed);
                        // The turn finishes within 1 degree: the yaw snaps to the target, the
                        // current yaw is recorded and OnRotateEnd fires.
                        if (mTargetYawAngle - tmp <= 1 && mTargetYawAngle - tmp >= -1)
                        {
                            mCurYawAngle = mTargetYawAngle;
                            tmp = mTargetYawAngle;
                            if (OnRotateEnd != null) OnRotateEnd();
                        }

                        mTrans.eulerAngles = new Vector3(0, 0, tmp);
                    }
                }
            }

            // Sound timing is checked every 10th frame.
            if (ZalbeRia.Time.frameCount % 10 == 0)
            {
                PlaySpriteSoundSlotTime();
            }

            // Title and shadow state are refreshed at most once per second.
            if (Time.milliseconds > mNextUpdateTime)
            {
                mNextUpdateTime = Time.milliseconds + 1000;
                UpdateTitleVisible();
                UpdateShadowVisibility();
            }

            // Acts only for indoor-only NPCs after the leader's indoor state changes. The change
            // is applied on a frame whose count divides by a random value from Random.Range(28,
            // 31), so it can land some frames after the change.
            if (mLastInDoorState != GameInstance.Game.GameScene.Leader.IsInDoorRegion
                && mVO.IsInDoorShow
                && ZalbeRia.Time.frameCount % ZalbeRia.Random.Range(28, 31) == 0)
            {
                if (GameInstance.Game.GameScene.Leader.IsInDoorRegion)
                {
                    ShowObject();
                }
                else
                {
                    HideObject();
                }
                mLastInDoorState = GameInstance.Game.GameScene.Leader.IsInDoorRegion;
            }
            // The controller updates only after a body with an animator is loaded.
            if (mController != null && mController.Animator != null)
                mController.Update();
        }

        // 是否应该出现组件
        public bool CanNPCVisible()
        {

            // Fixed hides for two specific NPC ids come first, followed by the general checks. The
            // hard hide rules all run before any rule that can force the NPC visible.
            if (mVO != null && mVO.ID == 2477 &&
                Global.Data.HaiWaiHiddenSystem.Contains(125))
            {
                return false;
            }

            if (mVO != null && mVO.ID == 5086 &&
                           Global.Data.HaiWaiHiddenSystem.Contains(472))
            {
                return false;
            }
            // npc表现无数据,则不隐藏，（避免为NULL异常）
            if (mCreateType == NPCCreateTypes.Voiceover)
                return true;
            // A missing config keeps the NPC visible instead of failing the checks below.
            if (mVO == null)
                return true;
            // NPCs not marked important are hidden on devices with a rank of 0 or less.
            if (!mVO.IsImportance && QualityManager.DeviceRank <= 0)
                return false;
            // 如果NPC在室内显示，但玩家不在室内，则不显示
            if (mVO.IsInDoorShow && !GameInstance.Game.GameScene.Leader.IsInDoorRegion)
                return false;
            // 隐藏判定隐藏的NPC
            if (CheckGlobalHideNPC(SceneID))
                return false;

            // Scene-wide switch for all NPC sprites.
            if (!GameInstance.Game.GameScene.IsNPCSpriteVisible)
                return false;
            //交互隐藏
            if (mVO.IsInteractHide && Global.Data.roleData.InteractRec != null && Global.Data.roleData.InteractRec.Contains(ExtensionID))
                return false;
            //地产宝藏镜像判断
            if (TreasureMapHotfixGameInterface.DetectionNpcVisible(this) == true)
                return false;
            //狂狼集双时空判断
            if (!WolfSoulForttHotfixGameInterface.CanShowNpc(this.ExtensionID))
                return false;
            if (!LuoLanChengZhanGameInterface.CanShowNpc(this.ExtensionID))
                return false;

            // When TaskShow is set, any listed task in the role's task list shows the NPC at once;
            // a null task list hides it.
            bool showtask = true;
            if (mVO.TaskShow.Length != 0)
            {
                if (Global.Data.roleData.TaskDataList == null)
                    return false;

                bool showtaskby = false;
                foreach (TaskData item in Global.Data.roleData.TaskDataList)
                {
                    if (Contains(mVO.TaskShow, item.TaskID))
                    {
                        showtaskby = true;
                        break;
                    }
                }
                showtask = showtaskby;
                if (showtaskby)
                    return true;
            }

            bool showper = true;
            bool showwe = true;

            // Period and weather rules are skipped for TaskGuideFake NPCs; a match on either shows
            // the NPC at once.
            if (mCreateType != NPCCreateTypes.TaskGuideFake)
            {
                if (mVO.PeriodShow.Length != 0)
                {
                    EnvPeriod curPeriod = NpcBehiviorLogic.GetCurPeriod();
                    showper = Contains(mVO.PeriodShow, (int)curPeriod);
                    if (showper)
                        return true;
                }
                if (mVO.WeatherShow.Length != 0)
                {
                    EnvWeather curWeather = NpcBehiviorLogic.GetCurWeather();
                    showwe = Contains(mVO.WeatherShow, (int)curWeather);
                    if (showwe)
                        return true;
                }
            }

            bool hidetask = true;
            // The NPC hides once the main task in progress exceeds TaskHide; for example, with
            // TaskHide 1000, task 1001 hides it and task 1000 does not.
            int curTask = NpcBehiviorLogic.GetMainDoingTask();
            if (mVO.TaskHide > 0)
            {
                hidetask = curTask > mVO.TaskHide;
                if (hidetask)
                    return false;
            }
            // NPCs listed by any current task-show entry are shown.
            if (TaskNpcShowManager.Instance.CurTasksShowNpcDict.Count > 0)
            {
                bool contains = false;
                var iterator = TaskNpcShowManager.Instance.CurTasksShowNpcDict.GetEnumerator();
                while (iterator.MoveNext())
                {
                    TaskShowInfo taskShowInfo = iterator.Current.Value;
                    for (int i = 0; i < taskShowInfo.ShowNpcList.Length; i++)
                    {
                        if (taskShowInfo.ShowNpcList[i] == ExtensionID)
                        {
                            contains = true;
                            break;
                        }
                        if (contains)
                        {
                            break;
                        }
                    }
                }
                if (contains)
                    return true;
            }

            // Any failed show rule hides the NPC; otherwise the config's Hideble value is the
            // answer.
            if (!showtask || !showper || !showwe)
                return false;
            return mVO.Hideble;
        }

        /// <summary>
        /// TaskGuideFake and Voiceover NPCs, and an empty array, always count as a match.
        /// </summary>
        public bool Contains(int[] array, int value)
        {
            if (mCreateType == NPCCreateTypes.TaskGuideFake || mCreateType == NPCCreateTypes.Voiceover)
                return true;
            if (array.Length == 0)
                return true;
            for (int j = 0; j < array.Length; ++j)
            {
                if (array[j] == value)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// update称号和名字的可见性(在npcsprtie tick中统一处理)
        /// </summary>
        public void UpdateTitleVisible()
        {
            // The leader's squared world distance between root transforms is compared with
            // mWidgetShowSQDistance, together with the scene's name toggles. For example, with a
            // limit of 1500, a leader 1200 away gives 1,440,000 ≤ 2,250,000, so the title is
            // shown.
            if (!mVisible || GameInstance.LocalData.IsOpenNpcDialog || mExternalHideTitle)
            {
                RealShowHeadInfo(false);
                return;
            }
            var self = GameInstance.Game.GameScene.Leader;
            if (self != null && self.RootTrans != null && mTrans != null)
            {
                RealShowHeadInfo((self.RootTrans.position - mTrans.position).sqrMagnitude <= mWidgetShowSQDistance
                    && GameInstance.Game.GameScene.IsAllNameVisible
                    && GameInstance.Game.GameScene.IsNpcNameVisible);
            }
            else
            {
                RealShowHeadInfo(false);
            }
        }

        /// <summary>
        /// Disabled when the interval is negative or no URL is set. Once due, it moves the next due
        /// time one interval ahead; for example, due at 10000 with an interval of 2500, it becomes
        /// 12500.
        /// </summary>
        public void PlaySpriteSoundSlotTime()
        {
            if (mPlaySoundIntervals < 0 || string.IsNullOrEmpty(PlaySoundURL)) return;
            if (Time.milliseconds < mLastPlaySoundTime) return;
            mLastPlaySoundTime = Time.milliseconds + mPlaySoundIntervals;
        }

        /// <summary>
        /// Returns the first slot with a value of zero or less in dictionary enumeration order, or
        /// 0 when none exists or no map is set.
        /// </summary>
        public int GetFreeSlot()
        {
            if (MountStates != null)
            {
                var iterator = MountStates.GetEnumerator();
                while (iterator.MoveNext())
                {
                    if (iterator.Current.Value <= 0)
                    {
                        return iterator.Current.Key;
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// True when any slot holds the given role id.
        /// </summary>
        public bool IsSiteInSlot(long roleId)
        {
            if (MountStates != null)
            {
                var iterator = MountStates.GetEnumerator();
                while (iterator.MoveNext())
                {
                    if (iterator.Current.Value == roleId)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Needs the loaded body's Animation. For each occupied slot whose role sprite is found,
        /// the role is sent into PreInterAction on that slot. A role that already has a slot is
        /// left alone while it is in any interaction phase. This NPC's CurrentSlot ends as the key
        /// of the last slot processed.
        /// </summary>
        public void MountRole()
        {
            if (MountStates == null || this.Animation == null)
                return;
            var iterator = MountStates.GetEnumerator();
            while (iterator.MoveNext())
            {
                if (iterator.Current.Value <= 0)
                    continue;
                RoleSpriteBase card = ObjectsManager.FindSprite(iterator.Current.Value) as RoleSpriteBase;
                if (card == null)
                {
                    continue;
                }

                if (card.CurrentSlot > 0)
                {
                    if (card.Action != GActions.PreInterAction && card.Action != GActions.InterAction && card.Action != GActions.PostInterAction)
                    {
                        card.TargetExtensionID = ExtensionID;
                        card.CurrentSlot = iterator.Current.Key;
                        CurrentSlot = iterator.Current.Key;
                        card.Action = GActions.PreInterAction;
                    }
                }
                else
                {
                    card.TargetExtensionID = ExtensionID;
                    card.CurrentSlot = iterator.Current.Key;
                    CurrentSlot = iterator.Current.Key;
                    card.Action = GActions.PreInterAction;
                }


            }
        }

        /// <summary>
        /// 是否可点击
        /// </summary>
        /// <returns></returns>
        public bool IsClickAble()
        {
            // Checks run in order: the config's clickable flag, a bound NPC, a colliding NPC, a
            // leader casting magic, then timeout. Most refusals show a hint or log. With no
            // controller (body not loaded), it returns true before the double-ride check. Passing
            // every check also cancels auto-fight.
            var data = FlatBufferVO<NPCInfoVO>.Instance.GetData(ExtensionID);
            var leader = GameInstance.Game.GameScene.Leader;
            if (data != null && leader != null && !data.IsClickable)
            {
                return false;
            }
            if (Global.Data.roleData.BindNpcID > 0)
            {
                Super.HintMainText("InteractNpc_1");
                return false;
            }
            if (mController != null && mController.GetCurrentState() == NpcState.Crash)
            {
                Super.HintMainText("ClickNpcColliding");
                return false;
            }
            else if (leader.Action == GActions.Magic)
            {
                Super.HintMainText("ClickNpcBattling");
                return false;
            }

            if (mIsOverTime)
            {
                ZalbeRia.Debug.LogError("NPC : " + ExtensionID + "  超时  不可以点击！");
                return false;
            }

            if (mController == null)
            {
                return true;
            }

            TaskGuideNPCAction_DoubleRide horseAct = AldaRix.GameFramework.ModuleManager.Instance.GetUILogic<TaskGuideNPCModule>().GetCurActiveAction(TaskGuideNPCActionType.DoubleRide) as TaskGuideNPCAction_DoubleRide;
            if (horseAct != null && horseAct.IsOnHorse())
            {
                ZalbeRia.Debug.LogError("双人骑马不可点击");
                return false;
            }

            if (GameInstance.LocalData.AutoFightData.Fighting)
            {
                GameInstance.Game.GameScene.CancelAutoFight(null, 0);
            }

            return true;
        }
    }

}
