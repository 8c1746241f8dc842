/*
 * Drives a preview character that stands in the scene on its own root, loads its body, weapons and
 * soul item asynchronously, and turns its neck and eyes toward the main camera. The constructor
 * builds the motor and combat character. Start places the root on the ground or water surface,
 * picks the air or ground action state, and calls LoadRoleBody. That method unloads the old body
 * and starts a body loader. Its completion callback, OnRoleLoadCompleted, applies pinch data and
 * then chains into weapon, wing and soul-item loading. Each frame, OnFrameRender eases neck and
 * eye morph rotations toward targets derived from the camera direction, and pauses while a short
 * sampling timer is pending.
 */
using System;
using Server.Data;
using ZalbeRia;
using AldaRix.GameLogic;
using static AldaRix.GameLogic.UnifiedConfig;
using AldaRix.GameData;
using AldaRix.GameFramework;
using Debug = ZalbeRia.Debug;
using System.Collections.Generic;
using Component = ZalbeRia.Component;

namespace AldaRix.GameCore
{
    /// <summary>
    /// A role sprite that reports GSpriteTypes.PreviewRole. It creates its own root and body
    /// containers and layers camera-gaze head and eye motion on top of the base role behaviour.
    /// </summary>
    public class PreviewRoleSprite : RoleSpriteBase
    {
        /// <summary>
        /// RoleID
        /// </summary>
        public const long ROLEID = 9223372036854675807;
        /// <summary>
        /// PinchData标记位
        /// </summary>
        public const int PinchDataFlag = int.MaxValue - 100000;
        public override GSpriteTypes SpriteType
        {
            get { return GSpriteTypes.PreviewRole; }
        }

		// 武器特效
		public GameObject _WeaponEffect = null;
		public GameObject WeaponEffect {
			get {
				return _WeaponEffect;
			}
			private set {
				_WeaponEffect = value;
			}
		}

		/// <summary>
		/// Read straight from the role data's HuangDiRoleID, so reading it before mRoleData is set
		/// throws a NullReferenceException.
		/// </summary>
		public long MasterRoleID
		{
			get
			{
				return mRoleData.HuangDiRoleID;
			}
		}

		/// <summary>
		/// Setting an equal value returns at once, so a repeated assignment causes no ground snap
		/// and no follow-effect move.
		/// </summary>
		public override AldaRix.Grid.Point Coordinate
        {
            set
            {
                if (mCoordinate == value) return;
                mCoordinate = value;

                // Skill-UI sprites keep the raw coordinate with no ground or water snap.
                // ChangeCoordinateProperty also moves the follow effect when the root exists.
                if (!IsSkillUISprite)
                    ChangeCoordinateProperty();

                // This runs for skill-UI sprites as well, so their follow effect still tracks
                // wherever the root currently is.
                if (mFollowEffectObject != null && mRootContainer != null)
                    mFollowEffectObject.cachedTransform.position = mRootContainer.RootTransform.position;
            }
            get
            {
                return mCoordinate;
            }
        }


        public int _Direction = 0;

        /// <summary>
        /// The setter stores the angle in _Direction and rebuilds Rotation as a rotation about Z
        /// only when the stored value changes. The getter reads the Z Euler angle back from
        /// Rotation, so it reflects any rotation set elsewhere rather than _Direction.
        /// </summary>
        public override int Direction
        {
            set
            {
                int oldValue = _Direction;
                _Direction = value;

                if (oldValue != _Direction)
                {
                    Vector3 euler = Vector3.zero;
                    euler.z = _Direction;
                    Rotation = Quaternion.Euler(euler);
                }
            }
            get
            {
                return (int)Rotation.eulerAngles.z;
            }
        }

        public override int YAngle
        {
            get
            {
                return GSprite.GetYAngle(this.Rotation);
            }
            set
            {
                // Negative angles are ignored and leave the current rotation untouched.
                if (value >= 0)
                {
                    this.Rotation = GSprite.GetRotaionByAngle(value);
                }
            }
        }

        /// <summary>
        /// Visibility comes only from mBodyVisibility, not from the base mVisible flag that Start
        /// sets to true.
        /// </summary>
        public override bool Visible
        {
            get
            {
                return mBodyVisibility;
            }
        }

        public bool mBodyVisibility = false;
        public bool mHideByLeader = false;

        /// <summary>
        /// 是否需要动态增加视点朝向
        /// </summary>
        public bool mIsNeedLookAtCamera = false;

        /// <summary>
        /// 是否需要动态增加视点朝向
        /// </summary>
        public bool IsNeedLookAtCamera
        {
            get
            {
                return mIsNeedLookAtCamera;
            }

            set
            {
                mIsNeedLookAtCamera = value;
            }
        }

		#region  动态改变UP Down 视角


		/// <summary>
		/// Creates a fresh 0.2 s timer and disposes any existing one first. Timer_Tick stops the
		/// timer on its first tick, so it fires once. While it is pending, IsInTimer makes
		/// OnFrameRender return before any gaze targets or bone rotations are updated.
		/// </summary>
		public void StartTimer()
		{
			if (_Timer != null)
			{
				StopTimer();
				_Timer = null;
			}
			if (_Timer == null)
			{
				_Timer = new DispatcherTimer("AnimationBlend_Timer");
				_Timer.IntervalSeconds = 0.2f;
				_Timer.Tick = Timer_Tick;
				_Timer.Start();
            
				IsInTimer = true;
			}
		}

        /// <summary>
        /// HeadCurrent is the head bone's Z angle relative to the neck, wrapped into about
        /// -180..180 degrees. The four limits below are the CameraConst gaze ranges shifted by that
        /// offset, so gaze limits are measured from the animated head pose.
        /// </summary>
        private float HeadCurrent = 0f;
        private float m_fWorldGazeEyeAngleMax= 0f;
        private float m_fWorldGazeEyeAngleMin = 0f;
        private float m_fWorldGazeHeadAngleMax = 0f;
        private float m_fWorldGazeHeadAngleMin = 0f;

        /// <summary>
        /// CurrentRotator and TargetRotator are the eased and goal neck morph rotations. The Eye
        /// pair does the same for both eye bones. FinalNick and FinalEye hold the yaw part of each
        /// goal.
        /// </summary>
        private Vector3 CurrentRotator;
        private Vector3 TargetRotator;
        private float FinalEye;
        private float FinalNick;
        private Vector3 CurrentRotatorEye;
        private Vector3 TargetRotatorEye;

        /// <summary>
        /// 计时器，记录开始
        /// </summary>
        public void Timer_Tick(object sender, EventArgs e)
		{
            // Samples the head-to-neck angle again 0.2 s after the first gaze frame, recomputes
            // the four gaze limits, and stops the timer, which ends the pause in OnFrameRender.
            if (Animation == null) return;
            //  当前动作角度
            Vector3 Eul2 = Animation.GetBoneRotationByName ("Bip001-Neck").eulerAngles;
			Vector3 EulNeck = Animation.GetBoneRotationByName("Bip001-Head").eulerAngles;

			// Wraps the difference into -180..180. For example, a head at 10 and a neck at 350
			// give -340, which becomes +20.
			Vector3 EulNeckRes = EulNeck - Eul2;
			if (Mathf.Abs (EulNeckRes.z) > 180) {
				if (EulNeckRes.z > 0) {
					EulNeckRes.z = EulNeckRes.z - 360;
				} else {
					EulNeckRes.z = EulNeckRes.z + 360;
				}
			}
            HeadCurrent = EulNeckRes.z;

            // If WorldGazeEyeAngleMax were 60 and HeadCurrent were 20, the eye limit would become
            // 40, leaving 40 degrees of turn beyond the current head pose.
            m_fWorldGazeEyeAngleMax = CameraConst.WorldGazeEyeAngleMax - HeadCurrent;
            m_fWorldGazeEyeAngleMin = CameraConst.WorldGazeEyeAngleMin - HeadCurrent;
            m_fWorldGazeHeadAngleMax = CameraConst.WorldGazeHeadAngleMax - HeadCurrent;
            m_fWorldGazeHeadAngleMin = CameraConst.WorldGazeHeadAngleMin - HeadCurrent;

			// Stopping here makes the sample happen once per StartTimer call.
			StopTimer();
		}

        /// <summary>
        /// Can be called repeatedly. It always clears IsInTimer, even when no timer exists, which
        /// releases the OnFrameRender pause.
        /// </summary>
        public void StopTimer()
		{
			IsInTimer = false;
			if (_Timer == null)
			{
				return;
			}
			_Timer.Dispose();
			_Timer.Tick = null;
			_Timer = null;
		}

		/// <summary>
		/// Returns 0 whenever pitch lies inside [min, max]. Outside that range it returns the
		/// interaction pitch limit (Max when above, Min when below), but only while an NPC dialog
		/// is open; otherwise it returns 0. Example: max 30, pitch 45 and a dialog open give
		/// InteractVerAngle1Max.
		/// </summary>
		private float GetPitch(float pitch, float min, float max)
		{
			float ret = 0;
			if (pitch > max || pitch < min)
			{
				if (AldaRix.GameFramework.GameInstance.LocalData.IsOpenNpcDialog)//是否是NPC对话
				{
					ret = pitch > max ? CameraConst.InteractVerAngle1Max : CameraConst.InteractVerAngle1Min;   
				}
			}
			return ret;
		}

		#endregion

        #region Load Role

		/// <summary>
		/// Reused by every LoadRoleBody call, which overwrites its fields before handing it to a
		/// new RoleResLoader.
		/// </summary>
		public RoleLoaderData loaderData = new RoleLoaderData();
        /// <summary>
        /// Reused by LoadWeapons. ChangeWeapon builds its own WeaponLoadData instead.
        /// </summary>
        public WeaponLoadData WeaponLoaderData = new WeaponLoadData();
        public WingsLoadData WingLoaderData = new WingsLoadData();

        /// <summary>
        /// True until the first OnFrameRender after Start, which sets it back to true.
        /// </summary>
        public bool mIsFirstInboot = true;
		public bool isFirstInboot
		{
			get => mIsFirstInboot;
		}

        /// <summary>
        /// Latch for SetWeaponHoldStateBySelf: once set by a hold request, later hold requests are
        /// ignored until a release request clears it.
        /// </summary>
        public bool isHoldingWeapon = false;

        public PreviewRoleSprite(RoleData data)
        {
           // The motor needs the current scene's map data, so a game scene must be loaded before
           // construction.
           this. mMotor3D = new Motor3D(this, GameInstance.Game.GameScene.CurrentMapData);

            mRoleData = data;
            // The combat character is built from data that was just assigned, so mRoleData must be
            // set before this call.
            CreateChatacter();
        }
		/// <summary>
		/// 构建Chatacter
		/// </summary>
		public void CreateChatacter(){
			// Copies the ID, level, temporary camp and PK mode from the role data. Camp is always
			// 1, whatever the role data holds.
			_targetCharacter = new Character();
			_targetCharacter.RoleID = mRoleData.RoleID;
			_targetCharacter.Level = mRoleData.Level;
			_targetCharacter.TempCamp = mRoleData.TempCamp;
			_targetCharacter.Camp = 1;
			_targetCharacter.PKModeID = (PKModeID)mRoleData.PKMode;
		}

        public float mLastCheckHeightPosX;
        public float mLastCheckHeightPosY;

        /// <summary>
        /// Null until LoadPreviewRoleRoot has fetched a root container.
        /// </summary>
        public override GameObject The3DGameObject
        {
            get { return mRootContainer == null ? null : mRootContainer.RootObject; }
        }

        public override GameObject BodyObject
        {
            // The body object always comes from the body container; assignments through the setter
            // are discarded.
            get { return mBodyContainer == null ? null : mBodyContainer.BodyObject; }
            set { }
        }

        /// <summary>
        /// Backed by mAnimator, which LoadPreviewRoleBodyContainer sets and UnloadRoleBody clears.
        /// The gaze and animation code checks it for null before use.
        /// </summary>
        public override Animation Animation
        {
            get { return mAnimator; }
        }




        public override void Start()
        {
            // The steps below run in order: build the root, set speeds and flags, start the action
            // controller, register for ticking, choose the sub-state, then load the body. The body
            // attaches to the root, so the root has to exist first.
            mCastShadow = true;

            LoadPreviewRoleRoot();



            mVisible = true;

            mIsFirstInboot = true;


            GMapData mapData = GameInstance.Game.GameScene.CurrentMapData;




             // A preview role is always marked as in a safe region.
             IsInSafeRegion = true;


            UpdateBaseMoveSpeed();
            FlySpeed = FlyConst.GetDefaultFlySpeed(this);

            int PosZ = mRoleData.PosZ;

            if (mRoleData.FlyState > 0)
            {
                Vector3 pos = new Vector3(-mCoordinate.X, mCoordinate.Y, mRoleData.PosZ);
                if (mIsInWaterRegion)
                    TM3DUtility.GetWaterSurfacePos(ref pos);
                else
                    TM3DUtility.GetGroundPos(ref pos, mStandLayer);
                if (pos.z >= PosZ)
                {
                    PosZ = (int)pos.z + 50;
                }
            }

            // The action controller must be started before SetAction below.
            mActionController.Start();

            ObjectsManager.AddToTickList(this);

            // A flying role starts in the air sub-state with its root placed at the motor's world
            // position. This replaces the ground-snapped position from LoadPreviewRoleRoot.
            // Otherwise the role starts in the ground sub-state.
            if (mRoleData.FlyState > 0)
            {
                mActionController.SetAction(GActions.AirSubState);
                mRootContainer.RootTransform.position = mMotor3D.FWorldPos;
            }
            else
            {
                mActionController.SetAction(GActions.GroundSubState);
            }

            // Loading finishes asynchronously in OnRoleLoadCompleted, so the body stays hidden for
            // now.
            LoadRoleBody();

            // Optional hook, invoked with UIConst.StartStr when assigned.
            this.roleSpriteBaseHotfix?.Invoke(UIConst.StartStr);
        }

		/// <summary>
		/// True until the first gaze frame samples the head offset. It is set back to true when
		/// gaze is turned off, so turning gaze on again resamples.
		/// </summary>
		private bool IsFirstFrame = true;

        /// <summary>
        /// The gaze sampling timer. WeaponPlayEffectBySelf declares a local variable of the same
        /// name, which is a separate timer looked up by name.
        /// </summary>
        public AldaRix.GameFramework.DispatcherTimer _Timer = null;

        private bool IsInTimer = false;

        public override void OnFrameRender()
        {
            base.OnFrameRender();
           
            // From the first rendered frame on, the sprite is no longer in its first-boot state.
            mIsFirstInboot = false;

            if (Animation == null)
            {
                return;
            }

            //  当前动作角度

            if (mIsNeedLookAtCamera)
            {
                // On the first gaze frame, the head offset is measured from the current animation
                // pose and the timer is started, so Timer_Tick measures it again 0.2 s later.
                if (IsFirstFrame)
                {
                    Vector3 EulNeck3 = Animation.GetBoneRotationByName("Bip001-Neck").eulerAngles;
                    Vector3 EulEye = Animation.GetBoneRotationByName("Bip001-Head").eulerAngles;

                    Vector3 EulHead = EulEye - EulNeck3;
                    if (EulHead.z > 180) EulHead.z -= 360;
                    else if (EulHead.z < -180) EulHead.z += 360;
                    HeadCurrent = EulHead.z;

                    m_fWorldGazeEyeAngleMax = CameraConst.WorldGazeEyeAngleMax - HeadCurrent;
                    m_fWorldGazeEyeAngleMin = CameraConst.WorldGazeEyeAngleMin - HeadCurrent;
                    m_fWorldGazeHeadAngleMax = CameraConst.WorldGazeHeadAngleMax - HeadCurrent;
                    m_fWorldGazeHeadAngleMin = CameraConst.WorldGazeHeadAngleMin - HeadCurrent;

                    IsFirstFrame = false;

                    // 记录当时的角度, 后面用这个角度来计算，使角色重新动起来 平滑
                    StartTimer();
                }



                // While the sampling timer is pending, the frame ends here. The neck and eye
                // morphs keep their last values and the frame hotfix hook is skipped.
                if (IsInTimer) { return; }


                // The direction from the role toward the camera is the negated camera forward. It
                // is rotated into the role's local space by the inverse of the role rotation.
                Vector3 LookDir = default(Vector3);
                LookDir += -CameraManager.Instance.MainCamera.forward;
                Vector3 roleDir = Quaternion.Inverse(ref mRotation) * LookDir;

                // Yaw is the signed angle, about Vector3.up, from local forward to the direction
                // projected onto the local XY plane. Pitch is the elevation of the local Z
                // component above that plane, in degrees. Example: roleDir (0, 1, 1) gives a pitch
                // of atan2(1, 1) = 45.
                float yaw = Vector3.SignedAngle(Vector3.forward, new Vector3(roleDir.x, roleDir.y, 0), Vector3.up);
                float pitch = Mathf.Atan2(roleDir.z, Mathf.Sqrt(roleDir.x * roleDir.x + roleDir.y * roleDir.y)) * Mathf.Rad2Deg;

                // Beyond the eye range or the vertical range, the neck yaw and eyes return to rest
                // and pitch comes from GetPitch, usually 0. Within the eye range but beyond the
                // head range, the neck stops at the head limit and the eyes cover the rest. Within
                // the head range, the neck follows the yaw fully.
                if (yaw > m_fWorldGazeEyeAngleMax || yaw < m_fWorldGazeEyeAngleMin || pitch > CameraConst.GazeVerAngleMax || pitch < CameraConst.GazeVerAngleMin)
                {
					// 眼睛无需动
					FinalNick = 0f;
					TargetRotator = new Vector3(0f, GetPitch(pitch, CameraConst.GazeVerAngleMin, CameraConst.GazeVerAngleMax), FinalNick);
					// 重置角度
					FinalEye = 0f;
					TargetRotatorEye = new Vector3(0f, CameraConst.GazeEyeAngleCorrect, FinalEye);
				}
                else
                {
					if (yaw > m_fWorldGazeHeadAngleMax || yaw < m_fWorldGazeHeadAngleMin)
					{
						// Example: a head max of 30 and a yaw of 40 put the neck at 30, and the
						// next line gives the eyes 40 - 30 = 10.
						FinalNick = yaw < 0 ? m_fWorldGazeHeadAngleMin : m_fWorldGazeHeadAngleMax;
						TargetRotator = new Vector3(0f, pitch, FinalNick);

						FinalEye = yaw < 0 ? yaw - m_fWorldGazeHeadAngleMin : yaw - m_fWorldGazeHeadAngleMax;
						TargetRotatorEye = new Vector3(0f, CameraConst.GazeEyeAngleCorrect, FinalEye);
					}
					else
					{
						// 使角色看向目标
						FinalNick = yaw;
						TargetRotator = new Vector3(0f, pitch, FinalNick);

						FinalEye = 0f;
						TargetRotatorEye = new Vector3(0f, CameraConst.GazeEyeAngleCorrect, FinalEye);
					}
                }
            }
			else
			{
				// With gaze off, both targets return to zero, so the bones ease back to rest, and
				// any pending sample is cancelled.
				FinalNick = 0f;
				TargetRotator = new Vector3(0f , 0f , FinalNick);

				FinalEye = 0f;
				TargetRotatorEye = new Vector3(0f , 0f , FinalEye);
                StopTimer();
                  IsFirstFrame = true;
            }


			// Each frame moves the current rotation a fixed fraction, GazeReduceSpeed, of the
			// remaining gap toward the target. The step therefore depends on frame rate and the
			// ease is exponential. Bones are written only while current and target differ.
			if (CurrentRotator != TargetRotator)
			{
				CurrentRotator = Vector3.Lerp (CurrentRotator, TargetRotator, CameraConst.GazeReduceSpeed);
				if (CurrentRotator == TargetRotator)
				{
					CurrentRotator = TargetRotator;
				}
				//角色脖子角度
				Animation.SetMorphBoneRotationByName (CameraConst.GazeNeckBoneName, CurrentRotator, 0);
			}


			// Both eyes receive the same rotation.
			if (CurrentRotatorEye != TargetRotatorEye)
			{
				CurrentRotatorEye = Vector3.Lerp (CurrentRotatorEye, TargetRotatorEye, CameraConst.GazeReduceSpeed);
				if (CurrentRotatorEye == TargetRotatorEye)
				{
					CurrentRotatorEye = TargetRotatorEye;
				}

				Animation.SetMorphBoneRotationByName (CameraConst.GazeLeftEyeBoneName, CurrentRotatorEye, 0);
				Animation.SetMorphBoneRotationByName (CameraConst.GazeRightEyeBoneName, CurrentRotatorEye, 0);
			}

            // Frame hotfix hook, invoked only when the base class's isOnFrameRender flag is set.
            if (isOnFrameRender) this.roleSpriteBaseHotfix?.Invoke(UIConst.OnFrameRenderStr);
        }

        /// <summary>
        /// True when the current role data is bound to an NPC ID above zero. OnHunQiLoadCompleted
        /// uses it to hide the soul item.
        /// </summary>
        public bool IsInterAction
        {
            get
            {
                return CurRoleData != null && CurRoleData.BindNpcID > 0;
            }

        }

        /// <summary>
        /// 根据嵌套配表，获取立体模型的大小
        /// </summary>
        /// <returns></returns>
        public float GetHunQiModelSize(int nShiLiQiId, int nShengQiId)
        {
            // The throne entry for nShengQiId takes priority. Otherwise the prestige entry keyed
            // by nShiLiQiId * 1000 is used (for example 3 gives 3000). With neither found, the
            // size defaults to 1.0. Both lookups run regardless of which one is used.
            float fModelSize = 1.0f;
            ThroneVO throneVo = FlatBufferVO<ThroneVO>.Instance.GetData(nShengQiId);
            PrestigeVO prestigeVo = ConfigVO<PrestigeVO>.Instance.GetData(nShiLiQiId * 1000);
            if (throneVo != null)
            {
                fModelSize = throneVo.ModelSize;
            }
            else if (prestigeVo != null)
            {
                fModelSize = prestigeVo.ModelSize;
            }
            return fModelSize;
        }

        public void ChangeCoordinateProperty()
        {
            if (mRootContainer != null)
            {
                // The world X is the negated coordinate X. The current local Z is the starting
                // height before the water-surface or ground snap adjusts it.
                var wordPos = new Vector3(-mCoordinate.X, mCoordinate.Y, mRootContainer.RootTransform.localPosition.z);
                if (mIsInWaterRegion)
                    TM3DUtility.GetWaterSurfacePos(ref wordPos);
                else
                    TM3DUtility.GetGroundPos(ref wordPos, mStandLayer);
                // Does nothing until a root container exists.
                mRootContainer.RootTransform.position = wordPos;

                if (mFollowEffectObject != null)
                    mFollowEffectObject.cachedTransform.position = mRootContainer.RootTransform.position;
            }
        }

        /// <summary>
        /// Load Role Root
        /// </summary>
        public void LoadPreviewRoleRoot()
        {
            // Besides fetching the root, this makes the main camera look at it.
            mRootContainer = RoleRootContainer.GetContainer();

            CameraManager.Instance.MainCamera.SetLookTarget(mRootContainer.RootObject);

            mRootContainer.InitDecalShadow();
            // The decal shadow is active only when the shadow quality mode is below 2.
            if(mRootContainer.DecalShadowActor) mRootContainer.DecalShadowActor.SetActive(QualityManager.RVarShadowMode.Value < 2);

            // The root is snapped to the water surface in water regions and to the stand layer
            // elsewhere.
            mRootContainer.RootTransform.position = mIsInWaterRegion ? TM3DUtility.GetWaterSurfacePos(mCoordinate) : TM3DUtility.GetGroundPos(mCoordinate, mStandLayer);

            mRotation = GetQuaternionBy360Dir(Direction);
            mRootContainer.RootTransform.rotation = mRotation;
        }

        /// <summary>
        /// Load Role Body-weapon wings horse
        /// </summary>
        public override void LoadRoleBody()
        {
            // Without role data nothing is loaded and the current body is kept.
            if (mRoleData == null) return;

            // Unloading first stops every pending loader and saves the playing clip, which
            // OnRoleBodyMeshLoaded restores.
            UnloadRoleBody();

            mWeaponState = LeaderDataHelper.GetWeaponState(mRoleData);

            // Guarding comes from the Guarding bit of the buff status mask.
            IsGuarding = (mRoleData.BuffStatus & BuffStatusMask.Guarding) != 0;
            

            // A missing goods list is replaced with an empty one, so the loaders and later weapon
            // code always get a list.
            if (mRoleData.GoodsDataList == null)
            {
                mRoleData.GoodsDataList = new List<GoodsData>();
            }

            loaderData.occupation = mRoleData.Occupation;
            loaderData.roleSex = mRoleData.RoleSex;
            loaderData.goodsDataList = mRoleData.GoodsDataList;
            loaderData.IsShowTouKui = mRoleData.IsShowTouKui;
            loaderData.IsShowFashion = (mRoleData.isShowShiZhuang);
            loaderData.pinchData = mRoleData.PinchValue;
            // The body container is created only once. UnloadRoleBody just resets and hides it, so
            // later loads reuse it.
            if (mBodyContainer == null)
                LoadPreviewRoleBodyContainer();
            RestoreEffects();
            // Loading is asynchronous and finishes in OnRoleLoadCompleted. This loader is stopped
            // if UnloadRoleBody runs before then.
            mBodyLoader = new RoleResLoader(mBodyContainer.BodyObject, loaderData, OnRoleLoadCompleted,false);
        }


        /// <summary>
        /// Load Role BodyContainer
        /// </summary>
        public void LoadPreviewRoleBodyContainer()
        {
            // The container is chosen by occupation and sex, and its body object is tagged with
            // the role ID and snapped onto the root transform.
            mBodyContainer = RoleBodyContainer.GetContainer(mRoleData.Occupation, mRoleData.RoleSex);

            mBodyContainer.BodyObject.tag = mRoleData.RoleID;
            mBodyContainer.BodyObject.cachedTransform.AttachTo(RootTrans, EAttachMethod.SnapToTarget);
            mCapsuleComponent = mBodyContainer.CapsuleComponent;
            if (SpriteType == GSpriteTypes.Leader)
            {
                //只自己的人物显示PKTrigger
                mCapsuleComponent.SetRespondToChanel(LayerMask.LeaderTrigger, ECollisionResponseType.Overlap);
            }

            // Records the capsule's original local Z height.
            mSrcCapsuleHeight = mCapsuleComponent.localPosition.z;

            mAnimator = mBodyContainer.AnimComponent;

            // Kept hidden until OnRoleLoadCompleted has a finished body to show.
            mBodyContainer.BodyObject.SetActive(false);

        }

        public void SetHeadVisible(bool isChecked, GoodVO vo, bool send = false)
        {
            // When isChecked is true (helmet shown), the goods VO decides for the role's sex
            // whether hair and face show under it, so vo must be non-null in that case. When
            // false, hair and face are always shown. Either way, the head mesh visibility follows
            // isChecked. Nothing happens before the body container exists.
            if (mBodyContainer != null)
            {
                AssambledMeshComponent amckeletalComponent = mBodyContainer.AssambledMeshComponent;
                //头发 脸是否显示(不要头盔时)
                if (isChecked)
                {
                    SkeletalMeshComponent hair = amckeletalComponent.GetSkeletalMeshComponent("hair");
                    hair.SetVisible(vo.GetIsShowHair(mRoleData.RoleSex), false);
                    SkeletalMeshComponent face = amckeletalComponent.GetSkeletalMeshComponent("face");
                    face.SetVisible(vo.GetIsShowFace(mRoleData.RoleSex), false);
                }
                else
                {
                    SkeletalMeshComponent hair = amckeletalComponent.GetSkeletalMeshComponent("hair");
                    hair.SetVisible(true, false);
                    SkeletalMeshComponent face = amckeletalComponent.GetSkeletalMeshComponent("face");
                    face.SetVisible(true, false);
                }
                //头盔是否显示
                SkeletalMeshComponent head = amckeletalComponent.GetSkeletalMeshComponent("head");
                head.SetVisible(isChecked, false);
            }
        }





        /// <summary>
        /// 重置捏脸数据
        /// </summary>
        /// <param name="pinchdata"></param>
        public void ReSetPinchData(string pinchdata, int sex)
        {
     
            // Parses pinch data in text form for the given sex. This method requires the body
            // container to exist.
            MeshModifyManager modifyManager = new MeshModifyManager(mBodyContainer.AnimComponent, mBodyContainer.AssambledMeshComponent, mRoleData);
            mBodyContainer.PinchManager.ParseText(sex, pinchdata, modifyManager, true);
            // The body is raised by the pinch height offset, and the head info uses the same
            // offset.
            mOffsetSize = new Vector3(0, 0, mBodyContainer.PinchManager.OffsetHigh);
            mBodyContainer.BodyObject.cachedTransform.localPosition = mOffsetSize;

            SpriteHeadInfoManager.SetDefaultHeightOffset(RoleID, mBodyContainer.PinchManager.OffsetHigh);

            if (!mCapsuleComponent)
                mCapsuleComponent = mBodyContainer.CapsuleComponent;
            if (mCapsuleComponent)
            {
                // Body height is the full capsule height plus the pinch offset. Example: a half
                // height of 90 and an offset of 5 give 185.
                mBodyHeight = mCapsuleComponent.halfHeight * 2.0f + mOffsetSize.z;
            }
        }

        /// <summary>
        /// 设置武器模型是否在手
        /// </summary>
        /// <param name="isHoldInHand"></param>
        public void SetWeaponHoldStateBySelf(bool isHoldInHand, bool isPlayAnimation)
        {
            // A release request clears the hold latch, so releases are always processed. A hold
            // request while the latch is set is ignored.
            if (!isHoldInHand)
            {
                isHoldingWeapon = false;
            }
            if (!isHoldingWeapon)
            {
                isHoldingWeapon = isHoldInHand;
                int i = isHoldInHand ? 1 : 0;
                // The latch is updated before this check, so a request matching the current state
                // still sets it.
                if (mWeaponHoldInHand == i)
                    return;
                mWeaponHoldInHand = i;
                // Without animation, or with no animator, the dissolve keyword is removed and the
                // weapons move slots at once.
                if (!isPlayAnimation || !Animation)
                {
                    for (int j = 0; j < mWeaponObjects.Length; j++)
                    {
                        WeaponObject weaponObj = mWeaponObjects[j];
                        if (weaponObj)
                        {
                            StaticMeshComponent staticMeshComponent = weaponObj.MeshComponent;
                            if (staticMeshComponent != null)
                            {
                                staticMeshComponent.DisableKeyword(EMaterialKeyword.C_Dissolve);
                            }
                        }
                    }

                    SwitchWeaponPositionBySelf(isHoldInHand);
                }
                else if (isHoldInHand)
                {
                    // The config gives two millisecond intervals: dissolve out for the first, then
                    // switch slots and dissolve back in for the second. With fewer than two
                    // values, the method returns with the weapons left where they are.
                    int[] intervals = SpecialPara.GetIntArrData("weapononanchortime");
                    if (intervals == null || intervals.Length < 2)
                        return;
                    WeaponPlayEffectBySelf(intervals[0],   WEAPON_DISSOLVE_EFFECT, true, () =>
                    {
                        // The slot is read from mWeaponHoldInHand when the first effect ends, so a
                        // later request made during the effect decides where the weapons end up.
                        SwitchWeaponPositionBySelf(mWeaponHoldInHand == 1);
                        WeaponPlayEffectBySelf(intervals[1],   WEAPON_DISSOLVE_EFFECT, false);
                    });
                }
                else
                {
                    int[] intervals = SpecialPara.GetIntArrData("weaponoffanchortime");
                    if (intervals == null || intervals.Length < 2)
                        return;
                    WeaponPlayEffectBySelf(intervals[0],   WEAPON_DISSOLVE_EFFECT, true, () =>
                    {
                        SwitchWeaponPositionBySelf(mWeaponHoldInHand == 1);
                        WeaponPlayEffectBySelf(intervals[1],   WEAPON_DISSOLVE_EFFECT, false);
                    });
                }
            }
        }
        /// <summary>
        /// 切换武器位置
        /// </summary>
        public void SwitchWeaponPositionBySelf(bool isHoldInHand)
        {
            // Needs the body object, since weapons attach to its skeleton.
            if (BodyObject == null)
                return;

            // Default slots: weapon index 1 goes to the right hand or left back, and index 0 to
            // the left hand or right back. The loader's part data overrides these per index.
            string holdSlotName = "weapon_right";
            string unHoldSlotName = "BackWeapon_Left";
            string holdSlotName_1 = "weapon_left";
            string unHoldSlotName_1 = "BackWeapon_Right";
            if (mWeaponLoader != null)
            {
                WeaponLoadData data = mWeaponLoader.LoaderData;
                if (data != null)
                {
                    holdSlotName_1 = (data.PartDataArray != null && data.PartDataArray[0] != null) ? data.PartDataArray[0].HandSlotName : "weapon_left";
                    unHoldSlotName_1 = (data.PartDataArray != null && data.PartDataArray[0] != null) ? data.PartDataArray[0].BackSlotName : "BackWeapon_Right";
                    holdSlotName = (data.PartDataArray != null && data.PartDataArray[1] != null) ? data.PartDataArray[1].HandSlotName : "weapon_right";
                    unHoldSlotName = (data.PartDataArray != null && data.PartDataArray[1] != null) ? data.PartDataArray[1].BackSlotName : "BackWeapon_Left";
                }
            }
            string newName = isHoldInHand ? holdSlotName : unHoldSlotName;
            string newName2 = isHoldInHand ? holdSlotName_1 : unHoldSlotName_1;
            // Index 0 uses the second slot pair and index 1 the first. Empty weapon slots are
            // skipped.
            for (int i = 0; i < 2; i++)
            {
                if (mWeaponObjects[i] != null)
                {
                    if (i == 1)
                    {
                        mWeaponObjects[i].AttachToSkeleton(BodyObject, newName);
                    }
                    else
                    {
                        mWeaponObjects[i].AttachToSkeleton(BodyObject, newName2);
                    }

                }
            }
            // Afterward the stand animation is switched to match the new hold state.
            ChangeAction();
        }
        public void WeaponPlayEffectBySelf(float duration, string timerName, bool active, System.Action onComplete = null)
        {
            // The duration arrives in milliseconds and is converted to seconds, so 500 becomes
            // 0.5.
            duration /= 1000f;
            // The timer is keyed by name plus role ID. An existing timer with that key is
            // disposed, so a new effect replaces one still running for this role.
            DispatcherTimer _Timer = DispatcherTimerDriver.GetTimer(timerName + base.RoleID);
            if (_Timer != null)
            {
                _Timer.Dispose();
                _Timer = null;
            }
            // The mesh components are captured now, so the tick clears the keyword on these same
            // meshes even if the weapon array changes before it fires.
            StaticMeshComponent[] staticMeshComponents = new StaticMeshComponent[mWeaponObjects.Length];
            //武器溶解
            for (int j = 0; j < mWeaponObjects.Length; j++)
            {
                WeaponObject weaponObj = mWeaponObjects[j];
                if (weaponObj)
                {
                    StaticMeshComponent staticMeshComponent = weaponObj.MeshComponent;
                    staticMeshComponents[j] = staticMeshComponent;
                    if (staticMeshComponent != null)
                    {
                        staticMeshComponent.EnableKeyword(EMaterialKeyword.C_Dissolve);
                        // Direction is 1 when active is true and 0 otherwise. The start time is
                        // the current material time, so the shader plays the dissolve over the
                        // given duration.
                        staticMeshComponent.SetMaterialFloat(MATERIAL_DISSOLVE_DIRECTION_PROPERTY, active ? 1 : 0);
                        staticMeshComponent.SetMaterialFloat(MATERIAL_DISSOLVE_DURATION_PROPERTY, duration);
                        staticMeshComponent.SetMaterialFloat(MATERIAL_DISSOLVE_TIME_PROPERTY, Time.materialTime);
                    }
                }
            }

            _Timer = new DispatcherTimer(timerName + base.RoleID);
            _Timer.IntervalSeconds = duration;
            // When the duration elapses, the dissolve keyword is removed, onComplete runs, and
            // then this timer is disposed.
            _Timer.Tick = delegate (object e, EventArgs b)
            {
                for (int i = 0; i < staticMeshComponents.Length; i++)
                {
                    StaticMeshComponent component = staticMeshComponents[i];
                    if (component)
                    {
                        component.DisableKeyword(EMaterialKeyword.C_Dissolve);
                    }
                }
                if (onComplete != null)
                    onComplete();
                _Timer.Dispose();
                _Timer = null;
            };
            _Timer.Start();
        }

        /// <summary>
        /// Static, so it is shared by all instances. OnWeaponLoadCompleted sets it to true.
        /// </summary>
        static public bool CanMoveWhenChangeBody = true;
        
		/// <summary>
		/// 卸载RoleBody
		/// </summary>
		public override void UnloadRoleBody()
		{
			// Saves the playing clip so OnRoleBodyMeshLoaded can replay it once the new body is
			// loaded.
			if (mAnimator != null)
			{
				mActionController.RolePreAnimName = mAnimator.playingClip;

				mAnimator = null;
			}

			// Stopping every loader keeps a pending load from attaching parts after the unload.
			if (mBodyLoader != null)
			{
				mBodyLoader.Stop();
				mBodyLoader = null;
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

			// The container is reset and hidden but kept, so LoadRoleBody can reuse it.
			if (mBodyContainer != null)
			{

				mBodyContainer.AssambledMeshComponent.ResetAllMeshes();
				mBodyContainer.BodyObject.SetActive(false);
			}
            
			if (mBianShenBody)
			{
				mBianShenBody.Destroy();
				mBianShenBody = null;
			}

			if (mFollowEffectObject)
			{
				mFollowEffectObject.Destroy();
				mFollowEffectObject = null;
			}
			
			if (HorseControl != null)
				HorseControl.OnDestroy();
			
			if (this.BianShenController != null)
				this.BianShenController.OnDestroy();

            // Every weapon slot is destroyed and cleared.
            for (int i = 0; i < mWeaponObjects.Length; i++)
            {
                if (mWeaponObjects[i])
                    mWeaponObjects[i].Destroy();
                mWeaponObjects[i] = null;
            }

			// Called without a null check, so mWingContainer must exist here.
			mWingContainer.Destroy();
			mCurWingData.Reset();
            mOverrideWingData = null;
            mNeedLoadWing = false;

			if (mHunQiObject != null)
			{
				mHunQiObject.Destroy();
				mHunQiObject = null;
			}

			// Also clears all effects and drops the horse object reference before the unload hook
			// runs.
			ClearAllEffect();
			mHorseObject = null;


            roleSpriteBaseHotfix?.Invoke(UIConst.UnloadRoleBodyStr);
		}

		/// <summary>
		/// Load Role Complete
		/// </summary>
		/// <param name="data"></param>
		/// <param name="go"></param>
		public override void OnRoleLoadCompleted(RoleLoaderData data,GameObject go)
		{
			// The loader reference is cleared first. With no loaded object, the method returns and
			// the body stays hidden.
			mBodyLoader = null;

			if (!go)
				return;

			// Shows the body and turns on query-and-physics collision and shadow casting.
			mBodyContainer.BodyObject.SetActive( true);
			mBodyContainer.RootSkeletalMeshComponent.SetCollisionType(ECollisionType.QueryAndPhysics);
			mBodyContainer.AssambledMeshComponent.SetCastShadow(true);

			MeshModifyManager modifyManager = new MeshModifyManager(mBodyContainer.AnimComponent, mBodyContainer.AssambledMeshComponent, mRoleData, mBodyContainer.FaceAnimComponent);
			// Applies pinch data from the role's stored values. The offset and body height are
			// then worked out as in ReSetPinchData.
			mBodyContainer.PinchManager.ParseDic(mRoleData.RoleSex, mRoleData.PinchValue, modifyManager, true);
			mOffsetSize = new Vector3(0, 0, mBodyContainer.PinchManager.OffsetHigh);
			mBodyContainer.BodyObject.cachedTransform.localPosition = mOffsetSize;
			if (mCapsuleComponent)
			{
				mBodyHeight = mCapsuleComponent.halfHeight * 2.0f + mOffsetSize.z;
			}


			// After the body come the horse, weapons, wing visibility, soul item and the saved
			// animation, all of which need the body object.
			if (mHorseController != null)
				mHorseController.LoadHorse();



            LoadWeapons();
			UpdateWingsVisibility();


			LoadHunQi();

			OnRoleBodyMeshLoaded();

			// Passes the root object to the environment manager.
			EnvironmentMgr.UpdateLeaderObject(mRootContainer.RootObject);

            // A mounted role switches to its on-horse loop, which replaces the animation restored
            // just above.
            if (mAnimator && mHorseID > 0)
            {
                AnimationPlay(RideRegisterVO.GetLeaderOnHorseAnimName(mHorseID), WrapMode.Loop);
            }

            RefreshTitleView();
            RefreshTouXian();

            // Buff status effects are refreshed from the role's buff status.
            BuffModule.UpdateStatusEffects(mRoleData.RoleID, mRoleData.BuffStatus, 0L);
            // The completion callback fires once and is then cleared, so a later reload does not
            // call it again.
            if (LoadRoleComplete != null)
            {
                LoadRoleComplete(this);
                LoadRoleComplete = null;
            }

            if (SpriteType == GSpriteTypes.Leader)
            {
                BuffZhiMangEffectModule buffZhiMang =  ModuleManager.Instance.GetUILogic<BuffZhiMangEffectModule>();
                buffZhiMang.CheckZhiMangBuff(mRoleData.BuffDataList);
            }

            // Head info is shown with false as its argument.
            ShowHeadInfo(false);
            this.roleSpriteBaseHotfix?.Invoke(UIConst.OnRoleLoadCompletedStr, mRoleData, go);
        }

        public void OnRoleBodyMeshLoaded()
        {
            // The saved clip is replayed only when an animator exists. The sequence check applies
            // only to Leader sprites. The saved name is cleared in every case, so it is used at
            // most once.
            if (mAnimator && !string.IsNullOrEmpty(mActionController.RolePreAnimName)
                && (SpriteType != GSpriteTypes.Leader || !GameInstance.LocalData.IsPlayingSequence))
            {
                AnimationPlay(mActionController.RolePreAnimName, mActionController.RolePreWrapMode, false);
                Debug.Log("OnRoleBodyMeshLoaded " + mActionController.RolePreAnimName, false, false);
            }
            mActionController.RolePreAnimName = "";
        }

        public void PlayAnim(string animName, WrapMode mode = WrapMode.Once, bool withoutBlend = false)
        {
            // Does nothing without an animator.
            if (mAnimator != null)
            {
                AnimationPlay(animName, mode, false);
            }
        }


		/// <summary>
		/// Load Weapons
		/// </summary>
		public void LoadWeapons(bool isAnim = false)
		{
            // Both weapon slots are destroyed first. While transformed, the method stops there and
            // the role has no weapons.
            for (int i = 0; i < 2; i++)
            {
                if (mWeaponObjects[i] != null)
                {
                    mWeaponObjects[i].Destroy();
                    mWeaponObjects[i] = null;
                }
            }

            if (IsBianShen)
				return;

            // Fills the reused WeaponLoaderData from the current role data and recomputes the
            // weapon state.
            WeaponLoaderData.parent = BodyObject;
            WeaponLoaderData.RoleId = mRoleData.RoleID;
            WeaponLoaderData.occupation = mRoleData.Occupation;
            WeaponLoaderData.occupationId = mRoleData.OccupationID;
            WeaponLoaderData.roleSex = mRoleData.RoleSex;
            WeaponLoaderData.goodsDataList = mRoleData.GoodsDataList;
            WeaponLoaderData.wingData = mRoleData.MyWingData;
            WeaponState = LeaderDataHelper.GetWeaponState(mRoleData);
            // With isAnim set, the second configured interval plays a dissolve-in once the weapons
            // load. If the config has fewer than two values, no effect plays.
            if (isAnim)
            {
                WeaponLoaderData.LoadWeaponCompleted = () =>
                {
                    int[] intervals = SpecialPara.GetIntArrData("weapononanchortime");
                    if (intervals == null || intervals.Length < 2)
                        return;
                    WeaponPlayEffectBySelf(intervals[1], WEAPON_DISSOLVE_EFFECT, false);
                };
            }
            // Any running weapon loader is stopped before a new one replaces it.
            if (mWeaponLoader != null)
            {
                mWeaponLoader.Stop();
            }
            mWeaponLoader = new WeaponResLoader(WeaponLoaderData, OnWeaponLoadCompleted,false);
        }

        public void ChangeAction()
        {
            // While the weapon is held, the name is given a prefix by LeaderDataHelper from role
            // data and animator. Otherwise SafeStand is used. Either way the animation loops.
            string anim = "UIStand";

            if (mWeaponHoldInHand == 1)
            {
                anim = LeaderDataHelper.GetPrefixAnimName(anim, mRoleData, Animation, false);
            }
            else if (anim == "UIStand")
            {
                anim = "SafeStand";
            }
            AnimationPlay(anim, WrapMode.Loop, false);
        }

        //// 切换武器
        public void ChangeWeapon(List<GoodsData> GoodsDataList, Action LoadWeaponCompleted = null)
        {

         
            // Destroys both weapons, then rebuilds the role's goods list: existing weapon entries
            // are removed and the new goods appended. Completion goes through
            // OnWeaponLoadCompleted as for LoadWeapons.
            for (int i = 0; i < 2; i++)
            {
                if (mWeaponObjects[i] != null)
                {
                    mWeaponObjects[i].Destroy();
                    mWeaponObjects[i] = null;
                }
            }

            WeaponLoadData weaponLoaderData = new WeaponLoadData();
            weaponLoaderData.parent = BodyObject;
            weaponLoaderData.CanChangeWeapon = true;
            weaponLoaderData.occupation = mRoleData.Occupation;
            weaponLoaderData.occupationId = mRoleData.OccupationID;
            weaponLoaderData.roleSex = mRoleData.RoleSex;
            weaponLoaderData.LoadWeaponCompleted = LoadWeaponCompleted;
            // With no goods list on the role, nothing is added and the loader receives null goods.
            if (mRoleData.GoodsDataList != null)
            {
                // Iterating backward keeps the removals from shifting entries that are still to be
                // checked.
                for (int i = mRoleData.GoodsDataList.Count - 1; i >= 0; i--)
                {
                    GoodsData p = mRoleData.GoodsDataList[i];
                    if (p != null && GoodsManager.IsWeapon(p.GoodsID))
                    {
                        mRoleData.GoodsDataList.Remove(p);
                    }
                }
                // A null GoodsDataList argument makes AddRange throw an ArgumentNullException.
                mRoleData.GoodsDataList.AddRange(GoodsDataList);
            }
            weaponLoaderData.goodsDataList = mRoleData.GoodsDataList;
            
            WeaponState = LeaderDataHelper.GetWeaponState(mRoleData);

            weaponLoaderData.wingData = mRoleData.MyWingData;

            mWeaponLoader = new WeaponResLoader(weaponLoaderData, OnWeaponLoadCompleted,false);
        }

        public void OnWeaponLoadCompleted(WeaponLoadData data, string[] gameObjectList)
        {
            // gameObjectList must have at least two entries. An empty path destroys that slot's
            // weapon. Otherwise the weapon is created or reused, attached to its hand slot
            // (default weapon_left for 0, weapon_right for 1), given the mesh, and given the
            // forge-level shader when the goods entry is known.
            for (int i = 0; i < 2; i++)
            {
                if (string.IsNullOrEmpty(gameObjectList[i]))
                {
                    if (mWeaponObjects[i] != null)
                    {
                        mWeaponObjects[i].Destroy();
                        mWeaponObjects[i] = null;
                    }
                }
                else
                {
                    string slotName = (data.PartDataArray != null && data.PartDataArray[i] != null) ? data.PartDataArray[i].HandSlotName : (i == 1 ? "weapon_right" : "weapon_left");
                    if (mWeaponObjects[i] == null)
                    {
                        WeaponObject weaponObj = new WeaponObject();
                        weaponObj.MeshComponent = weaponObj.AddComponent<StaticMeshComponent>();
                        weaponObj.MeshComponent.SetReceivesDecals(false);
                        weaponObj.AttachToSkeleton(data.parent, slotName);
                        mWeaponObjects[i] = weaponObj;
                    }
                    else
                    {
                        // A reused weapon drops its particles before being moved and re-meshed.
                        mWeaponObjects[i].ReleaseAllParticle();
                        mWeaponObjects[i].AttachToSkeleton(data.parent, slotName);
                    }

                    StaticMeshComponent meshComponent = mWeaponObjects[i].MeshComponent;
                    meshComponent.SetMesh(gameObjectList[i]);
                    if (data.PartDataArray != null && TMTools.CheckArrayBound<WeaponLoadData.WeaponGoodsLoadData>(data.PartDataArray, i)
                        && data.PartDataArray[i] != null && data.PartDataArray[i].data != null)
                    {
                        GoodVO goodVo = FlatBufferVO<GoodVO>.Instance.GetData(data.PartDataArray[i].data.GoodsID);
                        if (goodVo != null)
                        {
                            int shaderId = goodVo.GetNewShaderValueId(data.PartDataArray[i].data.Forge_level);
                            SkeletonUtil.SetMaterials(meshComponent, shaderId);
                        }
                    }
                }
            }

            WeaponState = LeaderDataHelper.GetWeaponState(mRoleData);
            // The new weapons go into the hands with no dissolve. If the hold latch is already
            // set, this call does nothing.
            SetWeaponHoldStateBySelf(true, false);
            CanMoveWhenChangeBody = true;
            ChangeAction();
            // The completion callback runs last, after the stand animation has been chosen.
            if (data.LoadWeaponCompleted != null)
            {
                data.LoadWeaponCompleted();
            }
        }

        /// <summary>
        /// 刷新武器流光
        /// </summary>
        public void UpdateShuangWeaponStreamLight(int Level)
        {
            // Rebuilds per-slot part data from the goods list and writes Level into each part's
            // forge level. A negative shader ID resets the materials; any other ID applies that
            // shader. Slots with no weapon or no goods data are skipped.
            if (mWeaponObjects == null)
                return;

            WeaponLoadData weaponData = new WeaponLoadData();
            weaponData.goodsDataList = mRoleData.GoodsDataList;
            WeaponLoadData.WeaponGoodsLoadData[] partDataArray = weaponData.PartDataArray;
            for (int i = 0; i < mWeaponObjects.Length; i++)
            {
                if (mWeaponObjects[i] == null || partDataArray[i] == null || partDataArray[i].data == null)
                    continue;

                partDataArray[i].data.Forge_level = Level;
                StaticMeshComponent meshComponent = mWeaponObjects[i].GetComponent<StaticMeshComponent>();
                GoodVO goodVo = FlatBufferVO<GoodVO>.Instance.GetData(partDataArray[i].data.GoodsID);
                if (goodVo != null)
                {
                    int shaderId = goodVo.GetNewShaderValueId(partDataArray[i].data.Forge_level);
                    if (shaderId < 0)
                    {
                        SkeletonUtil.ResetMaterials(meshComponent);
                    }
                    else
                    {
                        SkeletonUtil.SetMaterials(meshComponent, shaderId);
                    }
                }
            }
        }

        /// <summary>
        /// 刷新装备流光
        /// </summary>
        public void UpdateEquipStreamLight(int Level)
        {
            // Works like the weapon version but for five body parts. It skips parts with no data,
            // with resource ID "NONE", or with no goods entry, and finds each mesh by its part
            // tag.
            if (BodyObject == null)
            {
                Debug.LogError("BodyObject==null", false, false);
                return;
            }

            AssambledMeshComponent assambledMesh = BodyObject.GetComponent<AssambledMeshComponent>();
            if (assambledMesh == null)
                return;

            RoleLoaderData roleData = new RoleLoaderData();
            roleData.roleSex = mRoleData.RoleSex;
            roleData.goodsDataList = mRoleData.GoodsDataList;
            RoleLoaderData.GoodsLoadData[] partDataArray = roleData.PartDataArray;
            for (int i = 0; i < 5; i++)
            {
                if (partDataArray[i] == null || partDataArray[i].data == null)
                    continue;

                partDataArray[i].data.Forge_level = Level;
                string resId = partDataArray[i].resID;
                if (resId == "NONE")
                    continue;

                GoodVO goodVo = FlatBufferVO<GoodVO>.Instance.GetData(partDataArray[i].data.GoodsID);
                if (goodVo == null)
                    continue;

                int shaderId = goodVo.GetNewShaderValueId(partDataArray[i].data.Forge_level);
                string partTag = SkeletonUtil.GetPartTag(i);
                SkeletalMeshComponent skeletalMesh = assambledMesh.GetSkeletalMeshComponent(partTag);
                if (skeletalMesh != null)
                {
                    if (shaderId < 0)
                    {
                        SkeletonUtil.ResetMaterials(skeletalMesh);
                    }
                    else
                    {
                        SkeletonUtil.SetMaterials(skeletalMesh, shaderId);
                    }
                }
            }
        }

        /// <summary>
        /// 加载魂器
        /// </summary>
        public void LoadHunQi()
        {
            // Any pending load is stopped and the current object destroyed. A new one loads only
            // while fashion display is on.
            if (mHunQiLoader != null)
            {
                mHunQiLoader.Stop();
                mHunQiLoader = null;
            }

            if (mHunQiObject != null)
            {
                mHunQiObject.Destroy();
                mHunQiObject = null;
            }

            if (!mRoleData.isShowShiZhuang)
                return;

            HunQiLoadData hunQiData = new HunQiLoadData();
            hunQiData.parent = BodyObject;
            hunQiData.OccupationId = mRoleData.Occupation;
            // Missing prestige or ShengQi data gives an ID of 0. The fashion looked up is of type
            // 9.
            hunQiData.PrestigeCampID = mRoleData.PrestigeData != null ? mRoleData.PrestigeData.AppearanceInfluenceId : 0;
            hunQiData.ShengQiID = mRoleData.shengQiData != null ? mRoleData.shengQiData.ShengQiID : 0;
            hunQiData.FashionVO = LeaderDataHelper.GetUsedFashionByType(9, mRoleData);
            mHunQiLoader = new HunQiResLoader(hunQiData, OnHunQiLoadCompleted);
        }

        public void OnHunQiLoadCompleted(HunQiLoadData data, GameObject go)
        {
            // Clears the loader reference. A null object leaves the role without a soul item.
            mHunQiLoader = null;

            if (!go)
                return;

            mHunQiObject = go;
            mHunQiObject.cachedTransform.AttachTo(RootTrans, EAttachMethod.SnapToTarget);

            List<int> posList = new List<int>();
            // The config string holds '|'-separated entries indexed by occupation, each holding
            // ','-separated numbers. For example, with "0,0,100|10,-5,120", occupation 1 gets (10,
            // -5, 120 + mRootHeightOffset). Entries with fewer than three numbers keep the snapped
            // position.
            List<string> occupationPosList = UtilityFunctions.ConvertStringToStringList(SpecialPara.GetStringData("Prestige_Overt"), "|");
            if (occupationPosList != null && occupationPosList.Count > data.OccupationId)
            {
                posList = UtilityFunctions.ConvertStringToIntList(occupationPosList[data.OccupationId], ",");
            }
            if (posList.Count >= 3)
            {
                mHunQiObject.cachedTransform.localPosition = new Vector3(posList[0], posList[1], posList[2] + mRootHeightOffset);
            }

            float scale = 1f;
            if (data.FashionVO != null)
            {
                // float.Parse throws a FormatException when SpecialParam is not a number. A zero
                // or negative result falls back to 1.
                scale = float.Parse(data.FashionVO.SpecialParam);
                if (scale <= 0f)
                {
                    scale = 1f;
                }
            }

            // While mounted, SetHunQiPosition adjusts the position.
            if (OnHorse)
            {
                SetHunQiPosition();
            }

            // The scale multiplies the object's existing local scale.
            mHunQiObject.cachedTransform.localScale = mHunQiObject.cachedTransform.localScale * scale;

            // During an NPC-bound interaction the soul item is hidden.
            if (IsInterAction)
            {
                SetIsShowHunQi(false);
            }
        }

        #endregion
    }
}
