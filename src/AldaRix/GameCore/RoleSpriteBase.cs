namespace AldaRix.GameCore
{
    using Framework.Hotfix;
    using AldaRix.Audio;
    using AldaRix.Grid;
    using System;
    using System.Collections.Generic;
    using Server.Data;
    using AldaRix.GameData;
    using AldaRix.GameFramework;
    using AldaRix.GameLogic;
    using ZalbeRia;
    using Animation = ZalbeRia.Animation;
    using EventType = AldaRix.GameLogic.EventType;

    public class RoleSpriteBase : GSprite
    {
        /// <summary>
        /// Fallback ghost config keys, indexed by Occupation * 2 + RoleSex whenever the occupation
        /// config returns an empty key; occupation 3 with sex 1 reads entry 7. Nothing in this
        /// class assigns the array, and an index past its end throws.
        /// </summary>
        public static string[] GhostPath;
        ///  <summary>
        /// 武器飞出后消失的动画
        ///  </summary>
        public static string WEAPON_DISSOLVE_EFFECT = "WeaponDissolveEffect";

        public static string KEYWORD_STONE = "Stone";
        /// <summary>
        /// Material float names driven by WingsPlayEffect and WeaponPlayEffect: direction is set to
        /// 1 or 0 from their active flag, duration in seconds, and the current time to the material
        /// clock at the moment the dissolve starts.
        /// </summary>
        public static string MATERIAL_DISSOLVE_DIRECTION_PROPERTY = "DissolveDirection";
        public static string MATERIAL_DISSOLVE_TIME_PROPERTY = "DissolveCurrentTIme";
        public static string MATERIAL_DISSOLVE_DURATION_PROPERTY = "DissolveDuration";

        public static string MATERIAL_STONE_DIRECTION_PROPERTY = "StoneDirection";
        public static string MATERIAL_STONE_TIME_PROPERTY = "StoneCurrentTIme";
        public static string MATERIAL_DISSOLVE_EDGE_PROPERTY = "edge";
        public static string MATERIAL_STONE_DURATION_PROPERTY = "StoneDuration";
        public static string WINGS_DISSOLVE_EFFECT = "WingsDissolveEffect";

        /// <summary>
        /// Squared planar distance beyond which other roles hide their HP bar. The first
        /// constructor call that finds it below 1 fills it from the EXPMaxSave parameter times 100,
        /// then squares it; a parameter of 15 gives 1500 and then 2,250,000. It is compared against
        /// squared distances, so no square root is taken.
        /// </summary>
        private static float SqrCheckProgressBarVisibleDistance = 0f;
        /// <summary>
        /// Effect group id handed to ActEffectManager.PlayAct by PlayTouXianUpEffect.
        /// </summary>
        public static readonly int TouXianUpEffectGroupID = 10;

        /// <summary>
        /// Invoked with the new coordinate by UpdateGridState, only when checkAll is true and this
        /// sprite is the leader.
        /// </summary>
        public CoordinateEventHandler CoordinateChanged = null;
        /// <summary>
        /// Target yaw in degrees, held as the z Euler angle. Setting Rotation updates it, and
        /// OnFrameRender eases the root transform toward it while smooth rotation is on.
        /// </summary>
        public float mTargetYawAngle = 0;
        /// <summary>
        /// Target pitch, the y Euler angle, used only while on a horse; UpdateHorsePitchAngle
        /// derives it from the ground slope and OnFrameRender eases toward it.
        /// </summary>
        public float mTargetPitchAngle = 0;
        /// <summary>
        /// Logical facing. The Rotation setter stores it without touching the transform, while
        /// ForceRotation also writes it straight to RootTrans.
        /// </summary>
        public Quaternion mRotation = Quaternion.identity;

        public Server.Data.RoleData mRoleData;
        public RoleActionController mActionController;
        public Motor3D mMotor3D;
        public NewMotor2D mMotor2D;
        public HorseController mHorseController;
        public BianShenController mBianShenController;

        /// <summary>
        /// Last value accepted by the Action setter. The Action getter reports the controller's
        /// ActiveChildState instead, so the two can differ.
        /// </summary>
        public GActions _Action = GActions.Stand;

        /// <summary>
        /// Role position in map coordinates, used by the region lookups in UpdateGridState and the
        /// leader distance test in CheckShadowVisibility. While flying, OnFrameRender rebuilds it
        /// from the 3D motor's world position with the X axis negated.
        /// </summary>
        public AldaRix.Grid.Point mCoordinate;
        public bool mIsSmoothRotation = true;

        /// <summary>
        /// Lets LoadRoleBody run for this sprite even when the scene has hidden the leader or other
        /// roles.
        /// </summary>
        public bool IsSkillUISprite = false;

        /// <summary>
        /// 正被技能目光锁定的对象id
        /// </summary>
        public int TargetExtensionID = -1;

        public int _CurrentSlot = -1;

        public bool IsDiRen = false;

        #region Materials & View Properties
        #region Life Cicle
        /// <summary>
        /// Visibility flag read by wings, weapons, HunQi, suit effects and pinch requests; this
        /// class reads it but never assigns it.
        /// </summary>
        public bool mVisible = false;
        /// <summary>
        /// Body offset from pinch data: RefreshPinchData sets z to the PinchManager height, while
        /// transform and ghost models zero it. It is added to BodyHorseOffset for the body's local
        /// position and to twice the capsule half height for mBodyHeight.
        /// </summary>
        public ZalbeRia.Vector3 mOffsetSize;
        /// <summary>
        /// Both offsets are recomputed from zero by every UpdateRootHeightOffset call. The capsule
        /// one is added to mSrcCapsuleHeight, and OnDestroy subtracts it again before the body
        /// container is released.
        /// </summary>
        public float mCapsuleHeightOffset = 0;
        public float mRootHeightOffset = 0;
        public bool IsZhanQuMap = false;
        #endregion

        #region Skills
        /// <summary>
        /// Starts at 1; the AttackSpeed setter ignores zero and negative values and keeps the
        /// previous speed.
        /// </summary>
        public float mAttackSpeed = 1;
        public int HitedMagicID = 0;
        /// <summary>
        /// Extra move speed per skill id, rebuilt by UpdateAddMoveSkillSpeed and read by
        /// GetAddMoveSkillSpeed. It stays null until the first non-empty rebuild, which
        /// GetAddMoveSkillSpeed treats as no bonus.
        /// </summary>
        public Dictionary<int, double> AddMoveSkillSpeedDict = null;

        /// <summary>
        /// IsCastingMovableSkill counts MoveAndMagic and MoveAndNoRotate as casting while moving;
        /// StartMove2D drives the lower-body blend only for MoveAndMagic.
        /// </summary>
        public GSkillMoveType mSkillMoveType;
        /// <summary>
        /// When false, OnFrameRender leaves the root orientation alone. Turning it on writes the
        /// current target yaw, and the target pitch when on a horse, to the root at once with x
        /// fixed at 0, so easing resumes from the target.
        /// </summary>
        public bool IsSmoothRotation
        {
            get { return mIsSmoothRotation; }
            set
            {
                if (value == mIsSmoothRotation)
                    return;
                mIsSmoothRotation = value;
                if (mIsSmoothRotation && RootTrans)
                {
                    Vector3 euler = new ZalbeRia.Vector3(0, 0, mTargetYawAngle);
                    if (OnHorse) euler.y = mTargetPitchAngle;
                    RootTrans.eulerAngles = euler;
                }
            }
        }
        #endregion

        /// <summary>
        /// Optional secondary model whose animation mirrors AnimationPlay; for clips it lacks it
        /// plays Run for walk, run and swim names and Stand otherwise. Its object is shown only
        /// while guarding and is turned with the root each frame.
        /// </summary>
        public ZalbeRia.Animation SkillMonsterAnimation;
        public ZalbeRia.GameObject SkillMonsterObj;
        #endregion
        #region Attribute
        public Server.Data.RoleData CurRoleData
        {
            get { return mRoleData; }
            set { mRoleData = value; }
        }
        #endregion
        #region Life Cicle

        public sealed override string Name
        {
            get;
            set;
        }
        /// <summary>
        /// SceneID and RoleID both read mRoleData.RoleID, so every member that uses them needs
        /// mRoleData set.
        /// </summary>
        public override long SceneID
        {
            get { return mRoleData.RoleID; }
        }
        public override long RoleID
        {
            get { return mRoleData.RoleID; }
        }
        public override double VLife
        {
            get { return mRoleData.LifeV; }
        }
        public override double VLifeMax
        {
            get { return mRoleData.MaxLifeV; }
        }

        public int VNormalShield
        {
            get { return mRoleData.NormalShield; }
        }

        /// <summary>
        /// 角色职业
        /// </summary>
        public int Occupation
        {
            get { return this.mRoleData.Occupation; }
        }
        /// <summary>
        /// 角色性别
        /// </summary>
        public int RoleSex
        {
            get { return this.mRoleData.RoleSex; }
        }

        public int BattleWhichSide
        {
            get { return mRoleData.BattleWhichSide; }
        }

        public long FactionID
        {
            get { return this.mRoleData.Faction; }
        }

        /// <summary>
        /// Casts the stored integer straight to GPKModes; values outside the enum pass through
        /// unchanged.
        /// </summary>
        public override GPKModes PKMode
        {
            get { return (GPKModes)mRoleData.PKMode; }
        }

        /// <summary>
        /// Roles have no extension id, so this always returns -1.
        /// </summary>
        public override int ExtensionID { get { return -1; } }

        /// <summary>
        /// Setting stores the quaternion and takes its z Euler angle as the new target yaw; the
        /// visible turn happens gradually in OnFrameRender when smoothing is on.
        /// </summary>
        public override Quaternion Rotation
        {
            get { return this.mRotation; }
            set
            {
                this.mRotation = value;
                mTargetYawAngle = value.eulerAngles.z;
            }
        }

        /// <summary>
        /// Applies the rotation to the root at once when a root exists. It leaves mTargetYawAngle
        /// as it was, so with smoothing on OnFrameRender keeps easing toward that earlier target.
        /// </summary>
        public Quaternion ForceRotation
        {
            set
            {
                this.mRotation = value;
                if (RootTrans) RootTrans.rotation = value;
            }
        }

        #endregion


        #region State

        /// <summary>
        /// 获取或设置显示序号
        /// </summary>
        public int CurrentSlot
        {
            get { return _CurrentSlot; }
            set { _CurrentSlot = value; }
        }

        /// <summary>
        /// The getter reports the controller's active child state, or Stand without a controller.
        /// The setter maps the requested action onto controller calls: some states are entered with
        /// SetAction, others requested with SetTargetAction, and Injured and Squat only raise flags
        /// in the controller's Vars.
        /// </summary>
        public override GActions Action
        {
            get
            {
                if (mActionController == null) return GActions.Stand;
                else
                    return mActionController.ActiveChildState;
            }

            set
            {
                // Without a controller there is nothing to drive. Injured is dropped while in a
                // water region, so no injured state is requested there.
                if (RoleAction == null || (value == GActions.Injured && IsInWaterRegion)) return;

                // A Death request while in ghost state is swallowed entirely, and _Action keeps
                // its previous value.
                if (value == GActions.Death && mIsInGhostState)
                {
                }
                else
                {
                    _Action = value;

                    switch (_Action)
                    {
                        // Attack has no state of its own and is played through the Magic state.
                        case GActions.Attack:
                        case GActions.Magic:
                            mActionController.SetAction(GActions.Magic);
                            break;
                        // Every ground locomotion request maps to the same GroundSubState target.
                        case GActions.IdleStand:
                        case GActions.GroundSubState:
                        case GActions.Walk:
                        case GActions.Run:
                        case GActions.Stand:
                            mActionController.SetTargetAction(GActions.GroundSubState);
                            break;
                        case GActions.Injured:
                            mActionController.Vars.IsInjure = true;
                            break;
                        case GActions.Squat:
                            mActionController.Vars.IsSquat = true;
                            break;
                        // On the ground the death runs now; in the air SetFlyOnTheGroundState
                        // stops the 3D motor and defers OnDeath, the Death state and the height
                        // refresh to its callback, which runs after the controller reaches
                        // GroundSubState.
                        case GActions.Death:
                            if (mActionController.IsOnGround)
                            {
                                OnDeath();
                                mActionController.SetAction(GActions.Death);
                                UpdateRootHeightOffset();
                            }
                            else
                            {
                                SetFlyOnTheGroundState(
                                    () =>
                                    {
                                        OnDeath();
                                        mActionController.SetAction(GActions.Death);
                                        UpdateRootHeightOffset();
                                    }
                                );
                            }
                            break;
                        case GActions.Collect:
                        case GActions.PreInterAction:
                        case GActions.InterAction:
                        case GActions.Stun:
                        case GActions.LLChuanSong:
                        case GActions.LLHuiCheng:
                        case GActions.LLXiuFu:
                            mActionController.SetTargetAction(_Action);
                            break;
                        case GActions.PostInterAction:
                        case GActions.MapTravel:
                            mActionController.SetAction(_Action);
                            break;
                        // PreCutting is started only when no cutting phase is active, so repeated
                        // CuttingDown requests do not restart the sequence.
                        case GActions.CuttingDown:
                            GActions state = mActionController.ActiveState;
                            if (state != GActions.PreCutting && state != GActions.CuttingDown && state != GActions.PostCutting)
                            {
                                mActionController.SetAction(GActions.PreCutting);
                            }
                            break;
                    }
                }
            }
        }

        public RoleActionController RoleAction
        {
            get { return mActionController; }
        }

        public Motor3D Motor3D
        {
            get { return mMotor3D; }
        }

        public NewMotor2D Motor2D
        {
            get { return mMotor2D; }
        }

        public HorseController HorseControl
        {
            get { return mHorseController; }
        }

        public BianShenController BianShenController
        {
            get { return mBianShenController; }
        }

        public override bool Visible
        {
            get { return mVisible; }
        }

        public Vector3 OffsetSize
        {
            get { return mOffsetSize; }
        }

        public float RootHeightOffset
        {
            get { return mRootHeightOffset; }
        }

        public GSkillMoveType SkillMoveType
        {
            get { return mSkillMoveType; }
            set { mSkillMoveType = value; }
        }

        public bool IsCastingMovableSkill
        {
            get { return mSkillMoveType == GSkillMoveType.MoveAndMagic || mSkillMoveType == GSkillMoveType.MoveAndNoRotate; }
        }

        public MagicInfoVO CurrentMagicInfoVO { get; set; }

        public override float AttackSpeed
        {
            get { return mAttackSpeed; }
            set
            {
                if (value > 0)
                    mAttackSpeed = value;
            }
        }

        /// <summary>
        /// 追击目标
        /// </summary>
        public int TargetSpriteID { get; set; }

        /// <summary>
        /// 采集目标编号
        /// </summary>
        public int TargetCollectExtensionID { get; set; }

        /// <summary>
        /// 采集目标格子坐标
        /// </summary>
        public Point TargetCollectNPCPoint { get; set; }

        public Point EnemyTarget { get; set; }

        /// <summary>
        /// 目标NPCID
        /// </summary>
        public sealed override long LockedSpriteID { get; set; }


        public int OldGridX { get; set; }

        public int OldGridY { get; set; }

        public sealed override bool IsDeath
        {
            get;
            set;
        }

        public sealed override string ZMJobName
        {
            get;
            set;
        }

        public sealed override string ZMName
        {
            get;
            set;
        }

        public sealed override string VSName
        {
            get;
            set;
        }
        #endregion

        #region Horse
        private RideRegisterVO HorseVo;
        public int mHorseID = 0;

        /// <summary>
        /// Derives the horse pitch target from terrain. In the air the target is 0; on the ground
        /// the ground is sampled ForwardOffset in front of and BackOffset behind the root, and the
        /// look rotation's y angle between the two points becomes the target, with angles under 10
        /// snapped to 0. Without a horse the target is left untouched.
        /// </summary>
        public void UpdateHorsePitchAngle()
        {
            float angle = 0;
            if (OnHorse)
            {
                if (!RoleAction.IsOnGround)
                {
                    this.mTargetPitchAngle = 0;
                }
                else
                {
                    // Caches the ride config and refetches it only when the horse id changes.
                    if (HorseVo == null || HorseVo.ID != this.mHorseID)
                    {
                        HorseVo = ConfigVO<RideRegisterVO>.Instance.GetData(this.mHorseID);
                    }
                    if (HorseVo != null && RootTrans != null)
                    {
                        // A config with both offsets 0 leaves the angle at 0, so that horse never
                        // pitches.
                        if (HorseVo.ForwardOffset != 0 || HorseVo.BackOffset != 0)
                        {
                            Vector3 rolePosn = RootTrans.position + RootTrans.forward * HorseVo.ForwardOffset;
                            Vector3 roleBackPosn = RootTrans.position - RootTrans.forward * HorseVo.BackOffset;
                            TM3DUtility.GetGroundPos(ref rolePosn);
                            TM3DUtility.GetGroundPos(ref roleBackPosn);
                            angle = Quaternion.LookRotation(rolePosn - roleBackPosn, Vector3.up).eulerAngles.y;
                            if (angle < 10)
                            {
                                angle = 0;
                            }
                        }
                    }
                    else
                    {
                        Debug.LogError("RideRegisterVO配置中没有 mHorseID:" + mHorseID);
                    }
                }
                this.mTargetPitchAngle = angle;
            }
        }

        /// <summary>
        /// FogSites maps, and the leader with an NPC dialog open, force false; FlyGame mode forces
        /// true; otherwise true only when the role data has wing data with equiped above 0.
        /// </summary>
        public bool HasWings
        {
            get
            {
                if (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.FogSites)
                {
                    return false;
                }
                else if (SpriteType == GSpriteTypes.Leader && GameInstance.LocalData.IsOpenNpcDialog)
                {
                    return false;
                }
                else if (GameInstance.Game.GameScene.PlayMode == GamePlayMode.FlyGame)
                {
                    return true;
                }
                else
                    return this.CurRoleData != null &&
                        this.CurRoleData.MyWingData != null &&
                        this.CurRoleData.MyWingData.equiped > 0;
            }
        }

        public float HorseHeightOffset
        {
            get { return RideRegisterVO.GetHorseHeightOffset(mHorseID); }
        }

        public bool OnFlyHorse
        {
            get { return RideRegisterVO.IsFlyHorse(mHorseID); }
        }

        /// <summary>
        /// Any positive horse id counts as mounted.
        /// </summary>
        public bool OnHorse
        {
            get { return mHorseID > 0; }
        }

        /// <summary>
        /// A new id while the leader is guarding and the ZuoQi system is open does not mount: a
        /// ride request with 0 is sent and mHorseID stays unchanged. Otherwise the id is stored and
        /// fly sprint state, fly speed, leader events, base move speed and the root height offset
        /// are refreshed in that order.
        /// </summary>
        public int HorseID
        {
            get { return mHorseID; }
            set
            {
                if (mHorseID == value) return;
                if (IsGuarding && value > 0 && SpriteType == GSpriteTypes.Leader && SystemOpen.IsGongNengOpend(SystemOpenID.ZuoQi, false, false, false))
                {
                    ZuoQiHotfixInterface.Send_Ride(0);
                }
                else
                {
                    // Stored first because UpdateFlySprintState and UpdateRootHeightOffset read it
                    // through OnHorse and HorseHeightOffset.
                    mHorseID = value;
                    UpdateFlySprintState();
                    FlySpeed = FlyConst.GetDefaultFlySpeed(this);
                    if (SpriteType == GSpriteTypes.Leader)
                    {
                        // Dismounting while guarding re-sends LeaderGrideChange, and mounting
                        // cancels any auto-collect.
                        if (value <= 0 && IsGuarding) UIEventCenter.Instance.Execute(EventType.LeaderGrideChange, value);
                        UIEventCenter.Instance.Execute(EventType.LeaderOnHorse, HorseID);
                        if (value > 0) GameInstance.Game.GameScene.CancelAutoCollect();
                    }
                    UpdateBaseMoveSpeed();
                    UpdateRootHeightOffset();
                }
            }
        }
        #endregion

        #region MapState
        public bool mIsInWaterRegion = false;
        public bool mIsInDoorRegion = false;
        public bool mIsGuarding = false;
        public bool IsWingReLoadCompleteed { get => mIsWingReLoadCompleteed; set => mIsWingReLoadCompleteed = value; }
        public bool IsWingVisibleReSet { get => mIsWingVisibleReSet; set => mIsWingVisibleReSet = value; }
        private bool mIsWingReLoadCompleteed = false;
        private bool mIsWingVisibleReSet = false;
        /// <summary>
        /// While true, ShouldShowWing keeps wings visible on the ground even while guarding.
        /// </summary>
        public bool mIsWingHidingAnim = false;

        /// <summary>
        /// True only while in a water region and on the ground; IsInWaterRegion ignores whether the
        /// role is airborne.
        /// </summary>
        public bool IsInWater
        {
            get { return mIsInWaterRegion && RoleAction.IsOnGround; }
        }

        /// <summary>
        /// Entering or leaving water refreshes wing visibility and weapon placement, and the height
        /// offset when grounded. For the leader, leaving water calls OutGuardingToFindRoad, the
        /// change is broadcast, and entering water while mounted on the ground unloads the horse.
        /// </summary>
        public bool IsInWaterRegion
        {
            get { return mIsInWaterRegion; }
            set
            {
                if (value == mIsInWaterRegion) return;
                mIsInWaterRegion = value;

                UpdateWingsVisibility(false);
                UpdateWeaponState();
                if (mActionController.IsOnGround)
                    UpdateRootHeightOffset();

                if (SpriteType == GSpriteTypes.Leader)
                {
                    if (!value)
                    {
                        GameScene.OutGuardingToFindRoad(this);
                    }
                    UIEventCenter.Instance.Execute(EventType.LeaderInWaterChange, value);

                    if (value && OnHorse && RoleAction.IsOnGround)
                    {
                        mHorseController.UnLoadHorse(true);
                    }
                }
            }
        }

        public bool IsInDoor
        {
            get { return mIsInDoorRegion && RoleAction.IsOnGround; }
        }

        /// <summary>
        /// Changing the door flag re-places weapons with the dissolve animation and runs
        /// UpdateInDoorCheckFly, which may drop a flying role and dismounts.
        /// </summary>
        public bool IsInDoorRegion
        {
            get { return mIsInDoorRegion; }
            set
            {
                if (value == mIsInDoorRegion)
                    return;
                mIsInDoorRegion = value;

                UpdateWeaponState(true);
                UpdateInDoorCheckFly(value);
                if (!value && SpriteType == GSpriteTypes.Leader && RoleAction.IsOnGround)
                {
                    // When the grounded leader leaves a door region, OutGuardingToFindRoad runs
                    // after a 0.6 second delay; the captured value is false, so the inner check
                    // passes.
                    UIHelper.DelayInvoke(0.6f, (s, e) =>
                    {
                        if (!value) GameScene.OutGuardingToFindRoad(this);
                    }, false);
                }
            }
        }

        /// <summary>
        /// Order matters here: the leader's ride requests are decided while mIsGuarding still holds
        /// the old value, then the field is stored, and only afterwards are camera, head bar,
        /// wings, height, weapons and the skill object refreshed against the new value.
        /// </summary>
        public bool IsGuarding
        {
            get { return mIsGuarding; }
            set
            {
                if (mIsGuarding == value) return;

                if (!value)
                {
                    HPBarColor.MoveAttackStation(RoleID, false);
                }

                if (SpriteType == GSpriteTypes.Leader)
                {
                    // Leaving guard auto-mounts the leader only when OutGuardingToFindRoad returns
                    // false and every condition holds: not transformed, not in water, not mounted,
                    // no NPC dialog, a horse set in rideData, a map that allows riding, on the
                    // ground, and main task progress at or beyond the Auto_GetRide parameter.
                    if (!value && !GameScene.OutGuardingToFindRoad(this))
                    {
                        if (!IsBianShen && !IsInWater && !OnHorse && !GameInstance.LocalData.IsOpenNpcDialog &&
                            Global.Data.roleData.rideData != null && Global.Data.roleData.rideData.useHorseId > 0 &&
                            SettingMapVO.CanRide() &&
                            RoleAction.IsOnGround &&
                            Global.Data.roleData.CompletedMainTaskID >= UnifiedConfig.SpecialPara.GetIntData("Auto_GetRide")
                        )
                        {
                            // Inside a safe region the map must also allow flying and riding, and
                            // no request is sent during MapTravel.
                            if (!IsInSafeRegion || SettingMapVO.CanFlyAndRide())
                            {
                                if (RoleAction.ActiveState != GActions.MapTravel) ZuoQiHotfixInterface.Send_Ride(1);
                            }
                        }
                    }

                    // Entering guard dismounts, also while the ride-up plays or a horse body still
                    // exists.
                    if (value && (OnHorse || HorseControl.IsRidingUp || HorseControl.mHorseBody))
                    {
                        ZuoQiHotfixInterface.Send_Ride(0);
                    }
                }

                mIsGuarding = value;

                if (SpriteType == GSpriteTypes.Leader)
                {
                    UIEventCenter.Instance.Execute(EventType.LeaderGrideChange, value);
                    if (value)
                    {
                        CameraManager.Instance.SwitchToFightCamera();
                        TaskModule.StopFlyTaskGuide();
                    }
                    else
                    {
                        CameraManager.Instance.SwitchOffFightCamera();
                    }

                    GuideArrawManager.Instance.UpdateGuardingForParticle(mIsGuarding);
                }

                // Head bar, wings and, when entering guard, the root height all read the stored
                // flag, so they follow the assignment.
                UpdateHeadInfoProgressBarVisibility();

                UpdateWingsVisibility(true);
                if (value) UpdateRootHeightOffset();
                // In Atlantis-type maps with an animator loaded, entering guard from
                // GroundSubState restarts the stand loop, and weapon placement is re-evaluated
                // without forcing the animation.
                if (ChangeMapModule.IsAtlantisActionType && mAnimator)
                {
                    if (value && RoleAction.ActiveState == GActions.GroundSubState)
                    {
                        AnimationPlay(NewStandState.GetStandAnimationName(this, false), WrapMode.Loop);
                    }
                    UpdateWeaponState();
                }

                // Maps that allow attacks in safe regions also re-place weapons with the dissolve
                // animation.
                if (SettingMapVO.IsSafeRegionAttack())
                {
                    UpdateWeaponState(true);
                }

                // The skill monster object follows the guard flag, shown only while guarding.
                if (SkillMonsterObj != null)
                {
                    SkillMonsterObj.SetActive(mIsGuarding);
                }
            }
        }


        public bool mIsInSafeRegion = false;
        /// <summary>
        /// Callback run when a non-leader role crosses a safe-region boundary; the leader raises
        /// LeaderInSafeRegionChange instead.
        /// </summary>
        public Action ChangeSafeAction = null;
        /// <summary>
        /// Crossing a safe-region boundary notifies listeners, re-places weapons when grounded, and
        /// for the leader sets the run state: entering while moving jumps to state 2 through the
        /// setter, any other case writes 0 to the field directly, skipping the setter's animation
        /// and speed refresh. Atlantis-type maps also play walk, swim and wing transitions.
        /// </summary>
        public bool IsInSafeRegion
        {
            get { return mIsInSafeRegion; }
            set
            {
                if (value == mIsInSafeRegion)
                    return;

                mIsInSafeRegion = value;

                if (SpriteType == GSpriteTypes.Leader)
                {
                    UIEventCenter.Instance.Execute(EventType.LeaderInSafeRegionChange, value);
                }
                else
                {
                    if (ChangeSafeAction != null)
                    {
                        ChangeSafeAction();
                    }
                }

                if (mActionController.IsOnGround)
                    UpdateWeaponState(true);

                if (SpriteType == GSpriteTypes.Leader)
                {
                    if (value && mActionController.ActiveChildState == GActions.Move)
                        MoveStateInSafeRegion = 2;
                    else
                        mMoveStateInSafeRegion = 0;

                    UpdateHeadInfoProgressBarVisibility();
                }

                // The transition clip plays once and then loops the run clip while the wings open
                // or close and then loop. Leaving a safe region mid-jump switches to AirSubState
                // when wings are available, otherwise zeroes horizontal velocity and starts a
                // vertical fall unless already FlyFalling.
                if (ChangeMapModule.IsAtlantisActionType)
                {
                    if (mAnimator && mActionController.ActiveChildState == GActions.Move)
                    {
                        AnimationPlaySequence(value ? "YTLDS_SwimtoWalk" : "YTLDS_WalktoSwim", NewStandState.GetRunAnimationName(this, false), WrapMode.Loop);
                    }
                    PlayWingsAnimSequence(
                            (value ? "YTLDS_WingOn" : "YTLDS_WingClose"),
                            (value ? NewStandState.GetWingAnimationName(this) : "Idle"),
                            WrapMode.Loop
                            );
                    if (!value && HasWings && (RoleAction.IsJumpState || RoleAction.ActiveState == GActions.Glide))
                    {
                        RoleAction.SetAction(GActions.AirSubState);
                        if (SpriteType == GSpriteTypes.Leader) Global.JoystickModule.UpdateSkillPanelState(true);
                    }
                    else if (!value && RoleAction.IsJumpState)
                    {
                        mMotor3D.SetHorizontalVelocity(0, 0);
                        if (RoleAction.ActiveState != GActions.FlyFalling)
                        {
                            mMotor3D.SetSpriteVerticalFalling(false);
                        }
                    }
                }
            }
        }

        public bool mIsInHouseRegion = false;
        /// <summary>
        /// Entering a house region sets the run state to 0 through the setter, which only takes
        /// effect while also inside a safe region.
        /// </summary>
        public bool IsInHouseRegion
        {
            get { return mIsInHouseRegion; }
            set
            {
                if (mIsInHouseRegion == value)
                    return;
                mIsInHouseRegion = value;
                if (value) MoveStateInSafeRegion = 0;
            }
        }

        /// <summary>
        /// Rebuilds the per-skill bonus from notify ids; a null or empty list returns early and
        /// keeps the previous dictionary. Each id is looked up both as a passive skill (Type 22,
        /// keyed by AdvanceSkillID) and as an AoYi action (keyed by its main skill, summing every
        /// Params entry whose Type entry is 22). Params are divided by 100, so entries of 15 and 25
        /// for one skill total 0.4.
        /// </summary>
        public void UpdateAddMoveSkillSpeed(List<int> aoYiNotifyID)
        {
            if (aoYiNotifyID == null || aoYiNotifyID.Count <= 0) return;

            AddMoveSkillSpeedDict = new Dictionary<int, double>();
            for (int i = 0; i < aoYiNotifyID.Count; i++)
            {
                RolePassiveSkillVO passiveVO = ConfigVO<RolePassiveSkillVO>.Instance.GetData(aoYiNotifyID[i]);
                if (passiveVO != null && passiveVO.Type == 22)
                {
                    if (!AddMoveSkillSpeedDict.ContainsKey(passiveVO.AdvanceSkillID)) AddMoveSkillSpeedDict.Add(passiveVO.AdvanceSkillID, 0d);
                    AddMoveSkillSpeedDict[passiveVO.AdvanceSkillID] += passiveVO.Params / 100d;
                }

                AoYiActionsVO aoYiVO = ConfigVO<AoYiActionsVO>.Instance.GetData(aoYiNotifyID[i]);
                if (aoYiVO != null)
                {
                    int mainSkillId = SkillManager.GetMainSkillId(aoYiVO.AoYiID);
                    // Actions without a main skill (0 or less) are skipped; a valid main skill
                    // gets an entry even when no Type entry is 22, leaving it at 0.
                    if (mainSkillId > 0)
                    {
                        if (!AddMoveSkillSpeedDict.ContainsKey(mainSkillId)) AddMoveSkillSpeedDict.Add(mainSkillId, 0d);
                        for (int j = 0; j < aoYiVO.Type.Length; j++)
                        {
                            if (aoYiVO.Type[j] == 22)
                            {
                                AddMoveSkillSpeedDict[mainSkillId] += aoYiVO.Params[j] / 100d;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the bonus for a skill, 0 when none is stored. A normal skill that has been
        /// replaced (ReplaceNormalSkillID above 0) is looked up by its BaseNormalSkillID, so a
        /// bonus keyed on the base skill also applies to its replacement.
        /// </summary>
        public double GetAddMoveSkillSpeed(MagicInfoVO magicInfo)
        {
            if (AddMoveSkillSpeedDict == null) return 0d;

            int skillId = magicInfo.ID;
            if (magicInfo.IsNormalSkill() && magicInfo.ReplaceNormalSkillID > 0)
            {
                skillId = magicInfo.BaseNormalSkillID;
            }
            if (AddMoveSkillSpeedDict.ContainsKey(skillId)) return AddMoveSkillSpeedDict[skillId];
            return 0d;
        }
        #endregion

        /// <summary>
        /// Entering or leaving ghost state updates leader UI, dismounts when entering, swaps the
        /// animator (null while a ghost until LoadGhostComplete supplies one) and reloads the body
        /// unless this non-leader is being hidden. Without a body container only the flag changes.
        /// </summary>
        public override bool IsInGhostState
        {
            set
            {
                if (mIsInGhostState == value) return;
                mIsInGhostState = value;

                if (SpriteType == GSpriteTypes.Leader)
                {
                    Global.JoystickModule.UpdateSkillPanelState(true);
                    if (value)
                    {
                        GameInstance.Game.GameScene.CancelAutoCollect();
                    }
                    UIEventCenter.Instance.Execute(EventType.EnterGhostState, value);
                    HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.MagicSoulSkillModule", "UpdateMoHunIconState");
                }

                if (mBodyContainer == null) return;

                if (value && OnHorse && HorseControl != null) HorseControl.UnLoadHorse(true);

                // Leaving ghost state while moving in a safe region queues the stand loop as the
                // pending animation; with no animator loaded the pending name is cleared instead.
                if (mAnimator)
                {
                    if (!value && mMoveStateInSafeRegion > 0 && mActionController.ActiveChildState == GActions.Move)
                    {
                        mActionController.RolePreAnimName = NewStandState.GetStandAnimationName(this, false);
                        mActionController.RolePreWrapMode = WrapMode.Loop;
                    }
                }
                else
                {
                    mActionController.RolePreAnimName = "";
                }

                // While a ghost the role-body animator is dropped; leaving ghost restores it and
                // plays run or stand at once to match current movement.
                mAnimator = value ? null : mBodyContainer.AnimComponent;
                if (mAnimator)
                {
                    if (IsMoving || mActionController.Vars.TryMove)
                        AnimationPlay(NewStandState.GetRunAnimationName(this, false), WrapMode.Loop);
                    else
                        AnimationPlay(NewStandState.GetStandAnimationName(this, false), WrapMode.Loop);
                }

                UpdateHeadInfoProgressBarVisibility();

                bool isHidden = false;
                if (SpriteType != GSpriteTypes.Leader)
                {
                    // Non-leaders follow the map's ghost show type: leaving ghost re-shows the
                    // object when other roles are visible, while entering hides it when the type
                    // is 3, or when it is 2 and the role is not in the copy team.
                    int ghostShowType = SettingMapVO.GetGhostShowType();
                    if (!value)
                    {
                        if (GameInstance.Game.GameScene.IsOtherRoleVisible)
                        {
                            ShowObject();
                        }
                        SpriteHeadInfoManager.ShowHeadInfoRootVis(RoleID, true);
                    }
                    else if (ghostShowType == 3 || ghostShowType == 2 && !TeamHotfixGameInterface.IsPlayerInCopyTeam(mRoleData.RoleID))
                    {
                        isHidden = true;
                        HideObject();
                        SpriteHeadInfoManager.ShowHeadInfoRootVis(RoleID, false);
                    }
                }

                // A hidden ghost skips the body reload, so no ghost model is loaded for it.
                if (!isHidden) LoadRoleBody();
            }
        }

        public bool IsBianShen
        {
            get { return mBianShenId > 0; }
        }

        /// <summary>
        /// True when transformed into an id absent from RoleBodyCombinedBianShenIds.
        /// </summary>
        public bool IsNoRoleBodyBianShen
        {
            get { return IsBianShen && !RoleBodyCombinedBianShenIds.Contains(mBianShenId); }
        }

        public bool IsBianShenRide
        {
            get { return BianShenVO.IsBianShenRide(mBianShenId); }
        }
        public bool BianShenCanFly
        {
            get { return BianShenVO.CanFly(mBianShenId); }
        }
        public bool BianShenCanInWater
        {
            get { return BianShenVO.CanInWater(mBianShenId); }
        }
        public bool BianShenCanInGround
        {
            get { return BianShenVO.CanInGround(mBianShenId); }
        }
        public int BianShenFlySpeed
        {
            get { return BianShenVO.GetFlySpeed(mBianShenId); }
        }

        /// <summary>
        /// Before the body container exists only the id is stored, and OnRoleLoadCompleted later
        /// applies it through HandlerBianShenLogic; afterwards a changed id runs
        /// HandlerBianShenLogic with the particle effect.
        /// </summary>
        public int BianShenID
        {
            get { return mBianShenId; }
            set
            {
                if (mBodyContainer == null)
                {
                    mBianShenId = value;
                }
                else
                {
                    if (mBianShenId == value) return;
                    HandlerBianShenLogic(value, true);
                }
            }
        }
        /// <summary>
        /// Switches between normal and transformed form; a val of 0 or less means no transform. The
        /// steps toggle the follow effect, leave Magic, swap leader buffs, reset the horse offset,
        /// dismount when transforming, store the new id, recompute fly speed and the pending
        /// animation, save or restore the weapon state, pick the animator, reload the body and
        /// notify leader UI.
        /// </summary>
        public void HandlerBianShenLogic(int val, bool isNeedPlayEffect)
        {
            if (FollowEffectObject != null)
            {
                FollowEffectObject.SetActive(val <= 0);
            }

            if (val <= 0) ActEffectManager.Instance.StopPlayerEffect(RoleID);

            // Movement is sampled before any state change, so the pending animation after the
            // reload is run when the role was moving and stand otherwise.
            bool isMove = IsMoving || mActionController.Vars.TryMove;
            if (RoleAction.ActiveState == GActions.Magic)
            {
                RoleAction.SetAction(GActions.GroundSubState);
            }
            if (SpriteType == GSpriteTypes.Leader)
            {
                // The old transform's buff is removed before the new one is added, so switching
                // straight between two transforms swaps their buffs.
                if (mBianShenId > 0) SkillManager.RemoveBianShenBuff(mBianShenId);
                if (val > 0) SkillManager.AddBianShenBuff(val);
            }

            BodyHorseOffset = Vector3.zero;

            if (val > 0 && OnHorse && HorseControl != null) HorseControl.UnLoadHorse(true);

            this.BianShenController.CurStateCanBianShen(val);

            // The old id is kept for the buff removal above and the effect call below; FlySpeed
            // and the animation names are computed after the new id is stored.
            int oldval = mBianShenId;
            mBianShenId = val;
            FlySpeed = FlyConst.GetDefaultFlySpeed(this);
            mActionController.RolePreAnimName = isMove ? NewStandState.GetRunAnimationName(this, false) : NewStandState.GetStandAnimationName(this, false);
            mActionController.RolePreWrapMode = WrapMode.Loop;

            // Returning to normal form restores the weapon state saved when transforming;
            // transforming saves the current state and switches to the transform's configured
            // state when that is 0 or more.
            if (val == 0 && oldval > 0 && mLastWeaponState != NewWeaponStates.NONE)
            {
                mNewWeaponState = mLastWeaponState;
            }
            else if (val > 0)
            {
                int newstates = this.BianShenController.GetNewWeaponStatesID(val);
                if (newstates >= 0)
                {
                    mLastWeaponState = mNewWeaponState;
                    mNewWeaponState = (NewWeaponStates)newstates;
                }
            }

            // A transformed role gets no role-body animator here; LoadRoleBody then loads the
            // transform model, which assigns the animator it needs.
            mAnimator = (mBianShenId > 0 ? null : mBodyContainer.AnimComponent);

            LoadRoleBody();

            // The effect uses the new id when transforming and the old id when reverting, with the
            // flag telling which.
            if (isNeedPlayEffect) this.BianShenController.PlayParticleEffect(val > 0 ? val : oldval, val > 0);
            if (SpriteType == GSpriteTypes.Leader)
            {
                // Leader UI updates are wrapped so an exception there is logged and does not
                // escape the method.
                try
                {
                    UIEventCenter.Instance.Execute(EventType.LeaderBianShen);
                    Global.JoystickModule.UpdateSkillPanelState(true);
                    if (val <= 0)
                    {
                        if (!mActionController.IsOnGround) UIEventCenter.Instance.Execute(EventType.UpdateLeaderFlyState);
                    }
                    else
                    {
                        GameInstance.Game.GameScene.CancelAutoCollect();
                    }
                    Global.JoystickModule.ResetJoystick();
                }
                catch (Exception exp)
                {
                    Debug.LogException(exp);
                }
            }
        }

        #region MoveState
        /// <summary>
        /// Override occupation used when mFixOccupation is 0 or more; the default -1 falls back to
        /// the role data. FixRoleSex follows the same rule with mFixFixRoleSex.
        /// </summary>
        public int FixOccupation
        {
            get { if (mFixOccupation >= 0) return mFixOccupation; else return this.Occupation; }
            set { mFixOccupation = value; }
        }
        public int FixRoleSex
        {
            get { if (mFixFixRoleSex >= 0) return mFixFixRoleSex; else return this.RoleSex; }
            set { mFixFixRoleSex = value; }
        }
        /// <summary>
        /// Time.milliseconds when slow run (state 1) began, 0 otherwise; OnFrameRender promotes to
        /// state 2 once AutoRunTimeInSafeRegion milliseconds have passed.
        /// </summary>
        public int AutoRunTimeInSafeR = 0;

        public int mMoveStateInSafeRegion = 0;
        /// <summary>
        /// Safe-region move state: UpdateBaseMoveSpeed maps 2 to safeRunSpeed, 1 to slowRunSpeed
        /// and anything else to walkSpeed. The setter ignores repeats and any change while outside
        /// a safe region.
        /// </summary>
        public int MoveStateInSafeRegion
        {
            get { return mMoveStateInSafeRegion; }
            set
            {
                if (mMoveStateInSafeRegion == value || !mIsInSafeRegion) return;

                mMoveStateInSafeRegion = value;
                // A moving role with an animator and no ride-up in progress switches to the
                // matching run and wing loops at once, with footstep sound only when not on a
                // horse.
                if (mAnimator != null && mActionController.ActiveChildState == GActions.Move && !mHorseController.IsRidingUp)
                {
                    string runAnimName = NewStandState.GetRunAnimationName(this, false);
                    AnimationPlay(runAnimName, WrapMode.Loop, false);
                    PlayWingsAnimation(NewStandState.GetWingAnimationName(this), WrapMode.Loop);

                    if (!mHorseController.IsOnHorse)
                    {
                        NewMoveState.UpdateFootStepSound(this, runAnimName, 0f);
                    }
                }
                if (SpriteType == GSpriteTypes.Leader)
                {
                    GameInstance.Game.SpriteInRunSafeRegion(value);
                    UIEventCenter.Instance.Execute(EventType.ShowKuaiPaoEffect, value == 2);
                }
                // Entering state 1 starts the auto-run timer; any other state clears it.
                AutoRunTimeInSafeR = value == 1 ? ZalbeRia.Time.milliseconds : 0;
                UpdateBaseMoveSpeed();
            }
        }
        public int FlySprintState = 0;

        /// <summary>
        /// 1 when mounted, 2 in Atlantis-type maps, 0 otherwise; the horse check comes first.
        /// </summary>
        public void UpdateFlySprintState()
        {
            if (OnHorse)
                FlySprintState = 1;
            else if (ChangeMapModule.IsAtlantisActionType)
                FlySprintState = 2;
            else
                FlySprintState = 0;
        }
        #endregion

        #region WeaponState

        public WeaponStates WeaponState
        {
            get { return mWeaponState; }
            set
            {
                if (mWeaponState == value) return;
                mWeaponState = value;
            }
        }
        public NewWeaponStates NewWeaponState
        {
            get { return mNewWeaponState; }
        }

        /// <summary>
        /// For archers only, maps the current weapon state to a victory sequence id through the
        /// Victory_Anim_Weapon parameter, a '|' list of 'type,id' pairs. With '3,7|5,9' and weapon
        /// state 5 it returns 9; entries without exactly two parts are skipped and no match returns
        /// result. A first entry without a comma makes it return result at once, and non-numeric
        /// parts make int.Parse throw.
        /// </summary>
        public int GetSuffixSequenceID(int result)
        {
            // VictoryAnimInfo: 武器类型和序列ID 的 映射关系
            if (mRoleData.Occupation != (int)global::Occupation.Archer) return result;

            int weaponType = (int)mNewWeaponState;

            string[] VictoryConfig = UnifiedConfig.SpecialPara.GetStringData("Victory_Anim_Weapon").Split('|');

            if (!VictoryConfig[0].Contains(",")) return result;

            foreach (string eachele in VictoryConfig)
            {
                string[] typeAndID = eachele.Split(',');
                if (typeAndID.Length != 2) continue;

                int type = int.Parse(typeAndID[0]);
                if (type == weaponType)
                {
                    return int.Parse(typeAndID[1]);
                }
            }
            return result;
        }

        /// <summary>
        /// Prefixes the clip name with the weapon state's enum name when the state is JD, SS, ZD,
        /// NU or ZZ, then falls back to the plain name unless the animator has a clip of nonzero
        /// length for the prefixed one. With state NU, 'Run' becomes 'NU_Run' if that clip exists.
        /// When ActionGetPrefixAnimName is set it replaces all of this.
        /// </summary>
        public string GetPrefixAnimName(string defaultName)
        {
            // 外部可改写的函数
            if (ActionGetPrefixAnimName != null)
            {
                return ActionGetPrefixAnimName.Invoke(this, defaultName);
            }
            else
            {
                string anim = defaultName;
                if (!(mNewWeaponState != NewWeaponStates.JD && mNewWeaponState != NewWeaponStates.SS &&
                    mNewWeaponState != NewWeaponStates.ZD && mNewWeaponState != NewWeaponStates.NU) ||
                    mNewWeaponState == NewWeaponStates.ZZ)
                {
                    anim = mNewWeaponState + "_" + anim;
                }
                if (mAnimator)
                {
                    if (mAnimator.GetClipLength(anim) == 0)
                    {
                        anim = defaultName;
                    }
                }
                else
                {
                    anim = defaultName;
                }
                return anim;
            }
        }

        /// <summary>
        /// Static hook shared by every role; when assigned it alone decides GetPrefixAnimName's
        /// result.
        /// </summary>
        public static System.Func<RoleSpriteBase, string, string> ActionGetPrefixAnimName;


        /// <summary>
        /// Same prefix rule as GetPrefixAnimName, but checked against the wing animation, with its
        /// own static hook ActGetWingPrefixAnimName.
        /// </summary>
        public string GetWingPrefixAnimName(string defaultName)
        {
            // 外部可改写的函数
            if (ActGetWingPrefixAnimName != null)
            {
                return ActGetWingPrefixAnimName(this, defaultName);
            }
            else
            {
                string anim = defaultName;
                if (!(mNewWeaponState != NewWeaponStates.JD && mNewWeaponState != NewWeaponStates.SS &&
                    mNewWeaponState != NewWeaponStates.ZD && mNewWeaponState != NewWeaponStates.NU) ||
                    mNewWeaponState == NewWeaponStates.ZZ)
                {
                    anim = mNewWeaponState + "_" + anim;
                }
                if (mWingContainer.WingAnim)
                {
                    if (mWingContainer.WingAnim.GetClipLength(anim) == 0)
                    {
                        anim = defaultName;
                    }
                }
                else
                {
                    anim = defaultName;
                }
                return anim;
            }
        }

        public static System.Func<RoleSpriteBase, string, string> ActGetWingPrefixAnimName;
        #endregion

        public FlyState FlyState
        {
            get { return (FlyState)mRoleData.FlyState; }
        }

        /// <summary>
        /// Recomputed from FlyConst whenever the horse or transform id changes.
        /// </summary>
        public float FlySpeed;

        /// <summary>
        /// Grid cell (coordinate divided by 100) last seen while flying; reset to -1,-1 on landing
        /// so the first flying frame always refreshes regions.
        /// </summary>
        private Point mLastFlyCoordinate = new Point(-1, -1);
        private int mLastFlyZ = 0;
        /// <summary>
        /// Integer multiplier applied to mBaseMoveSpeed in MoveSpeed.
        /// </summary>
        public int mMoveSpeedCoefficient = 1;
        public int MoveSpeedCoefficient
        {
            set { mMoveSpeedCoefficient = value; }
        }

        /// <summary>
        /// Speed before the coefficient; only UpdateBaseMoveSpeed sets it.
        /// </summary>
        public double mBaseMoveSpeed;

        public double ExtPropSpeedV
        {
            get { return mRoleData.ExtPropSpeedV; }
        }

        public double ExtPropSpeedP
        {
            get { return mRoleData.ExtPropSpeedP; }
        }

        /// <summary>
        /// Base speed times the coefficient. Assignments are ignored, so speed changes go through
        /// UpdateBaseMoveSpeed or MoveSpeedCoefficient.
        /// </summary>
        public override double MoveSpeed
        {
            get { return mBaseMoveSpeed * mMoveSpeedCoefficient; }
            set {  }
        }

        public override bool IsMoving
        {
            get { return mMotor2D.IsMoving; }
        }

        /// <summary>
        /// Only a running 2D move of type ForceMove counts.
        /// </summary>
        public bool IsForceMoving
        {
            get { return mMotor2D.IsMoving && mMotor2D.MoveType == EMoveType.ForceMove; }
        }

        public GameObject mCuttingDownWeapon;
        public string mCuttingDownSocket = "";

        /// <summary>
        /// Starts a straight 2D move, defaulting the finish callback to OnMoveStraight2DFinish.
        /// While casting a MoveAndMagic skill it also feeds the lower-body blend space with the
        /// move direction in the role's local frame.
        /// </summary>
        public override void StartMove2D(Point point, float externalSpeed = 0, EMoveType moveType = EMoveType.Straight, Action<GSprite> onMoveFinish = null)
        {
            if (onMoveFinish == null) mMotor2D.StartMove(point, externalSpeed, OnMoveStraight2DFinish, moveType);
            else mMotor2D.StartMove(point, externalSpeed, onMoveFinish, moveType);

            if (Animation != null && mActionController.ActiveState == GActions.Magic && mSkillMoveType == GSkillMoveType.MoveAndMagic)
            {
                Vector3 srcDir = mMotor2D.WorldMoveDir;
                Quaternion r = this.mRotation;
                // The world direction is rotated into local space, scaled so its larger axis is
                // exactly ±1, and mapped from [-1, 1] to [0, 100]. A local direction of (0.6, 0.8)
                // has the larger y, so x becomes 0.75 and the blend point is (87.5, 100).
                Vector3 localMoveDir = ZalbeRia.Quaternion.Inverse(ref r) * srcDir;
                if (Mathf.Abs(localMoveDir.x) >= Mathf.Abs(localMoveDir.y))
                {
                    float signX = (localMoveDir.x > 0) ? 1 : -1;
                    float projectedY = localMoveDir.y * (signX / localMoveDir.x);
                    Animation.PlayBlendSpaceLower(signX * 50 + 50, projectedY * 50 + 50);
                }
                else
                {
                    float signY = (localMoveDir.y > 0) ? 1 : -1;
                    float projectedX = localMoveDir.x * (signY / localMoveDir.y);
                    Animation.PlayBlendSpaceLower(projectedX * 50 + 50, signY * 50 + 50);
                }
            }

        }

        /// <summary>
        /// A path move by the leader requests slow-run state 1 when the state is 0 or below; the
        /// setter ignores this outside safe regions. isCoordPath is passed to the motor inverted.
        /// </summary>
        public override void StartMove2DPath(List<AldaRix.Grid.ANode> path, Action<GSprite> onMoveFinish, bool isCoordPath)
        {
            if (SpriteType == GSpriteTypes.Leader)
            {
                if (mMoveStateInSafeRegion <= 0)
                {
                    MoveStateInSafeRegion = 1;
                }
            }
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

        /// <summary>
        /// Stops the lower-body blend when a straight move ends while the role is still in Magic
        /// with a movable skill.
        /// </summary>
        private void OnMoveStraight2DFinish(GSprite sprite)
        {
            if (SpriteType == GSpriteTypes.Other)
                Debug.Log("OtherRole " + RoleID + " moved to Coordinate:" + Coordinate.X + "," + Coordinate.Y + " RootTrans:" + RootTrans.position);
            if (Animation != null && mActionController.ActiveState == GActions.Magic && IsCastingMovableSkill)
                Animation.StopLower();
        }

        #region Root
        /// <summary>
        /// Current transform id; IsBianShen is true for any positive value.
        /// </summary>
        public int mBianShenId = 0;


        public int mFixOccupation = -1;
        public int mFixFixRoleSex = -1;

        public override GameObject The3DGameObject
        {
            get { return mRootContainer == null ? null : mRootContainer.RootObject; }
        }

        public override Transform RootTrans
        {
            get { return mRootContainer == null ? null : mRootContainer.RootTransform; }
        }
        #endregion

        
        /// <summary>
        /// RotateSpeed, RotateRadius and RotateHeight read their config value on first use, with a
        /// negative value meaning not loaded yet.
        /// </summary>
        private float RotateSpeed { 
            get
            {
                if (mRotateSpeed < 0f)
                    mRotateSpeed = UnifiedConfig.SpecialPara.GetIntData("LY_RotateSpeed");
                return mRotateSpeed;
            }
        }
        private float RotateRadius { get
            {
                if (mRadius < 0)
                    mRadius = UnifiedConfig.SpecialPara.GetIntData("LY_RotateRadius");
                return mRadius;
            }
        }
        private float RotateInterval { get
            {
                return mRotateInterval;
            }
        }
        private float RotateHeight { get 
            {
                if (mRotateHeight < 0)
                    mRotateHeight = UnifiedConfig.SpecialPara.GetIntData("LY_RotateHeight");
                return mRotateHeight;
            } 
        }
        private float mRotateAngleAcc = 0;
        private float mRotateSpeed = -1f;
        private int mRadius = -1;
        private int mRotateInterval = -1;
        private int mRotateHeight = -1;
        
        #region Update

        /// <summary>
        /// Active asynchronous loaders; UnloadRoleBody stops and clears each, and the body, wing
        /// and HunQi completion callbacks set theirs back to null.
        /// </summary>
        public RoleResLoader mBodyLoader = null;
        public WeaponResLoader mWeaponLoader = null;
        public HunQiResLoader mHunQiLoader = null;

        /// <summary>
        /// Optional hotfix companion invoked at unload, load completion, height refresh, HunQi
        /// placement and destroy; null when hotfix is off.
        /// </summary>
        public HotfixObject roleSpriteBaseHotfix = null;

        public bool isOnFrameRender = false;

        /// <summary>
        /// Creates the 2D motor and the horse, transform and action controllers bound to this
        /// sprite, and the hotfix companion when enabled; mercenaries also need
        /// MerccenarySpriteHotfixIsOpen. The shared HP-bar distance is computed here the first
        /// time.
        /// </summary>
        public RoleSpriteBase()
        {
            mMotor2D = NewMotor2D.GetMotor(this);
            mHorseController = new HorseController(this);
            mBianShenController = new BianShenController(this);
            mActionController = new RoleActionController(this);

            if (Global.IsRoleSpriteHotfixOpen)
            {
                if (SpriteType == GSpriteTypes.Mercenary)
                {
                    if (Global.MerccenarySpriteHotfixIsOpen)
                    {
                        roleSpriteBaseHotfix = HotfixManager.Instance.Instantiate("AldaRix.GameLogic.RoleSpriteBaseHotfix", new object[] { this });
                    }
                }
                else
                {
                    roleSpriteBaseHotfix = HotfixManager.Instance.Instantiate("AldaRix.GameLogic.RoleSpriteBaseHotfix", new object[] { this });
                }
            }

            if (SqrCheckProgressBarVisibleDistance < 1f)
            {
                SqrCheckProgressBarVisibleDistance = UnifiedConfig.SpecialPara.GetIntData(SpecialParamsID.EXPMaxSave) * 100f;
                SqrCheckProgressBarVisibleDistance *= SqrCheckProgressBarVisibleDistance;
            }
        }

        /// <summary>
        /// Per-frame tick: promotes auto-run, advances motors and controllers, syncs a flying
        /// position to the map, eases rotation, runs throttled checks for non-leaders, and updates
        /// flash, buff and title effects.
        /// </summary>
        public override void OnFrameRender()
        {
            #region 自动跑动
            // Leader and mercenary roles promote slow run to full run once AutoRunTimeInSafeRegion
            // milliseconds have passed since AutoRunTimeInSafeR was stamped.
            if ((SpriteType == GSpriteTypes.Leader || SpriteType == GSpriteTypes.Mercenary) && AutoRunTimeInSafeR > 0 && ZalbeRia.Time.milliseconds > AutoRunTimeInSafeR + GameInstance.LocalData.AutoRunTimeInSafeRegion)
            {
                MoveStateInSafeRegion = 2;
            }
            #endregion

            // The leader's 2D motor is skipped here when LeaderSprite.UseMotorUdpate is set.
            if (!(LeaderSprite.UseMotorUdpate && SpriteType == GSpriteTypes.Leader)) { mMotor2D.Update(); }
            mMotor3D.Update();
            mActionController.Update();
            mHorseController.Update();


            // While flying the 3D motor owns the position: the root follows it and mCoordinate is
            // rebuilt with X negated. World (-1250, 730) gives coordinate (1250, 730) and cell
            // (-12, 7); only a cell change re-runs the region check (without the speed refresh or
            // CoordinateChanged) and the leader's area check.
            if (mMotor3D.FlyType != EFlyType.None)
            {
                Vector3 flyedpos = mMotor3D.FWorldPos;
                RootTrans.position = flyedpos;
                mCoordinate.X = (int)-flyedpos.x;
                mCoordinate.Y = (int)flyedpos.y;
                int grid_x = -mCoordinate.X / 100;
                int grid_y = mCoordinate.Y / 100;
                if (mLastFlyCoordinate.X != grid_x || mLastFlyCoordinate.Y != grid_y)
                {
                    mLastFlyCoordinate.X = grid_x;
                    mLastFlyCoordinate.Y = grid_y;
                    UpdateGridState(false);
                    if (SpriteType == GSpriteTypes.Leader)
                    {
                        ModuleManager.Instance.GetUILogic<LeaderAreaModule>().CheckMapArea();
                    }
                }

            }
            else
            {
                // On the ground the last fly cell is cleared so the next flight refreshes regions
                // on its first frame, and the pet is kept grounded.
                mLastFlyCoordinate.X = -1;
                mLastFlyCoordinate.Y = -1;

                if (Pet != null)
                {
                    Pet.Motor3D.SetOnGround();
                }
            }


            // Eases yaw (euler z) toward the target at rate deltaTime * 15 and, on a horse, pitch
            // (euler y) at deltaTime * 30, snapping when within 1 degree; x is forced to 0.
            if (mIsSmoothRotation && RootTrans)
            {
                Vector3 euler = RootTrans.eulerAngles;
                euler.x = 0;
                float yawAngle = euler.z;

                float deltaAngle = mTargetYawAngle - yawAngle;
                bool anyChange = false;

                // rotate yaw
                if (deltaAngle > 1 || deltaAngle < -1)
                {
                    // Unwraps across 0/360 so the lerp takes the short way: yaw 350 with target 10
                    // gives a delta of -340, yaw becomes -10 and rises toward 10.
                    if (deltaAngle > 180)
                        yawAngle += 360;
                    else if (deltaAngle < -180)
                        yawAngle -= 360;
                    yawAngle = Mathf.Lerp(yawAngle, mTargetYawAngle, Time.deltaTime * 15);
                    if (mTargetYawAngle - yawAngle <= 1 && mTargetYawAngle - yawAngle >= -1)
                        yawAngle = mTargetYawAngle;
                    euler.z = yawAngle;
                    anyChange = true;
                }

                if (OnHorse)
                {
                    // rotate pitch
                    float pitchAngle = euler.y;
                    deltaAngle = mTargetPitchAngle - pitchAngle;
                    if (deltaAngle > 1 || deltaAngle < -1)
                    {
                        if (deltaAngle > 180)
                            pitchAngle += 360;
                        else if (deltaAngle < -180)
                            pitchAngle -= 360;

                        pitchAngle = Mathf.Lerp(pitchAngle, mTargetPitchAngle, Time.deltaTime * 30);
                        if (mTargetPitchAngle - pitchAngle <= 1 && mTargetPitchAngle - pitchAngle >= -1)
                            pitchAngle = mTargetPitchAngle;
                        euler.y = pitchAngle;
                        anyChange = true;
                    }
                }
                else
                {
                    // Off a horse pitch is reset to 0, but this is written back only on frames
                    // where the yaw also changed.
                    euler.y = 0;
                }

                // The transform is written only when something moved, and the skill monster object
                // copies the same angles.
                if (anyChange)
                {
                    RootTrans.eulerAngles = euler;
                    if (SkillMonsterObj != null)
                    {
                        SkillMonsterObj.cachedTransform.eulerAngles = euler;
                    }
                }
            }

            // Every 30th frame, non-leader and non-preview roles re-check head bar and shadow, and
            // in Normal or KFNormal maps request pinch data while visible, outside battle scenes
            // and with MGTaskAcceptUI closed.
            if (SpriteType != GSpriteTypes.Leader && SpriteType != GSpriteTypes.PreviewRole)
            {
                // update visibility per 30 frames
                if (ZalbeRia.Time.frameCount % 30 == 0)
                {
                    UpdateHeadInfoProgressBarVisibility();
                    CheckShadowVisibility();
                    /* OPTM 休闲场景中，每次新队员出现在附近都会异步读服务器数据，如果同时出现很多人挂服务器 */
                    if (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.Normal || MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.KFNormal)
                    {
                        // mPinchDataRequested is set only when a request actually goes out, so a
                        // role out of range is retried every 30 frames.
                        if (!mPinchDataRequested && mVisible && !QualityManager.IsInBattleScene && !UIViewManager.Instance.IsWindowOpen(UIViewID.MGTaskAcceptUI))
                        {
                            RequestAllPinchData();
                        }
                    }
                }
            }

            UpdateEffect();
            UpdateBuffEffects();

            if (mChuanDaoFx != null)
            {
                mChuanDaoFx.Update();
            }

            // Other roles with a title refresh its icon scale every third frame.
            if (mRootContainer != null && SpriteType != GSpriteTypes.Leader && mRoleData != null && mRoleData.TitleID > 0)
            {
                if (ZalbeRia.Time.frameCount % 3 == 0)
                {
                    SpriteHeadInfoManager.ShowTitleIconViewScale(RoleID);
                }
            }
        }
        #endregion

        #region 角色特效播放
        /// <summary>
        /// Time.milliseconds at which the hit flash ends; InvokeBodyFlash pushes it 100 ms ahead.
        /// </summary>
        private int mEndFlashTime;

        public ZalbeRia.CapsuleComponent mCapsuleComponent;
        public Animation mAnimator;
        public ZalbeRia.Animation mFaceAnimator;
        /// <summary>
        /// When non-null, AnimationPlay adds the MH_ prefix and also plays on it; LoadBianShenModel
        /// sets it for transforms with AddHorse above 0.
        /// </summary>
        public ZalbeRia.Animation mBSAnimtor; //变身用的动画
        /// <summary>
        /// Run through Global.SafeRunAction at the end of OnRoleLoadCompleted; unlike
        /// LoadRoleComplete it is not cleared afterwards.
        /// </summary>
        public Action ActOnRoleLoadCompleted = null;

        /// <summary>
        /// Update特效
        /// </summary>
        public void UpdateEffect()
        {
            // Ends the flash once its end time passes by zeroing FlashScale on the first five body
            // parts; the edge effect player is advanced every frame regardless.
            if (mIsFlashing)
            {
                if (Time.milliseconds > mEndFlashTime)
                {
                    mIsFlashing = false;
                    if (mBodyContainer != null) for (int i = 0; i < 5; ++i)
                        {
                            if (mBodyContainer.BodyPartComponents[i])
                                mBodyContainer.BodyPartComponents[i].SetMaterialFloat("FlashScale", 0);
                        }
                }
            }

            mEdgeEffectPlayer.Update();
        }
        #endregion

        /// <summary>
        /// Acts only in the air: zeroes 3D velocity and requests GroundSubState, running the
        /// callback after the change. On the ground it does nothing and the callback never runs, so
        /// callers handle the grounded case themselves, as the Death branch does.
        /// </summary>
        public void SetFlyOnTheGroundState(Action onPostFlyStateChange)
        {
            if (!mActionController.IsOnGround)
            {
                mMotor3D.SetVelocity(Vector3.zero);
                mActionController.SetTargetAction(GActions.GroundSubState, onPostFlyStateChange);
            }
        }

        /// <summary>
        /// Only the leader reacts here, re-checking the ZhiMang buff against its buff list.
        /// </summary>
        public void OnDeath()
        {
            if (SpriteType == GSpriteTypes.Leader)
            {
                ModuleManager.Instance.GetUILogic<BuffZhiMangEffectModule>().CheckZhiMangBuff(mRoleData.BuffDataList);
            }
        }

        #region MapBehaviour

        /// <summary>
        /// 根据角色所在位置设定不同的移动/游泳速度
        /// </summary>
        public void UpdateBaseMoveSpeed()
        {
            // Precedence: door region walks, water swims, safe region without a transform uses the
            // move state, otherwise run or the Atlantis run speed. Swimming is runSpeed *
            // SwimSpeedX / 100 + SwimSpeedY with no property bonus: 500, 80 and 10 give 410. Every
            // other speed becomes base * (1 + ExtPropSpeedP) + ExtPropSpeedV: 500 with 0.2 and 30
            // gives 630.
            bool swimming = false;
            if(mIsInDoorRegion)
            {
                mBaseMoveSpeed = FlatBufferVO<OccupationVO>.Instance.GetData(mRoleData.Occupation).walkSpeed.Value;
            }
            else if (mIsInWaterRegion)
            {
                mBaseMoveSpeed = FlatBufferVO<OccupationVO>.Instance.GetData(mRoleData.Occupation).runSpeed.Value *
                    UnifiedConfig.SpecialPara.GetIntData(SpecialParamsID.SwimSpeedX) * 0.01 + UnifiedConfig.SpecialPara.GetIntData(SpecialParamsID.SwimSpeedY);
                swimming = true;
            }
            else if (mIsInSafeRegion && !this.IsBianShen)
            {
                if (mMoveStateInSafeRegion == 2)
                    mBaseMoveSpeed = FlatBufferVO<OccupationVO>.Instance.GetData(mRoleData.Occupation).safeRunSpeed.Value;
                else if (mMoveStateInSafeRegion == 1)
                    mBaseMoveSpeed = FlatBufferVO<OccupationVO>.Instance.GetData(mRoleData.Occupation).slowRunSpeed.Value;
                else
                    mBaseMoveSpeed = FlatBufferVO<OccupationVO>.Instance.GetData(mRoleData.Occupation).walkSpeed.Value;
            }
            else
            {
                if (ChangeMapModule.IsAtlantisActionType)
                    mBaseMoveSpeed = FlatBufferVO<OccupationVO>.Instance.GetData(mRoleData.Occupation).YTLDS_RunSpeed.Value;
                else
                    mBaseMoveSpeed = FlatBufferVO<OccupationVO>.Instance.GetData(mRoleData.Occupation).runSpeed.Value;
            }

            if (!swimming)
            {
                mBaseMoveSpeed = mBaseMoveSpeed * (ExtPropSpeedP + 1d) + ExtPropSpeedV;
            }
        }

        /// <summary>
        /// 更新地图区域
        /// </summary>
        public void UpdateGridState(bool checkAll)
        {
            // Each region setter runs its own side effects only on change, in the order safe,
            // water, door, all looked up at mCoordinate on the stand layer. checkAll also
            // refreshes move speed and, for the leader, invokes CoordinateChanged.
            GMapData curMap = GameInstance.Game.GameScene.CurrentMapData;

            IsInSafeRegion = curMap.IsInSafeRegion(mCoordinate, this.StandLayer);
            IsInWaterRegion = curMap.IsInWaterRegion(mCoordinate, this.StandLayer);
            IsInDoorRegion = curMap.IsInDoorRegion(mCoordinate, this.StandLayer);

            if (checkAll)
            {
                UpdateBaseMoveSpeed();
                if (SpriteType == GSpriteTypes.Leader)
                {
                    CoordinateChanged(mCoordinate);
                }
            }
        }

        /// <summary>
        /// The fly check reads the stored door flag, which the setter has just written. Inside a
        /// door, a non-transformed role flying (not jumping or gliding) that is not over the first
        /// block starts a vertical fall unless already FlyFalling, and any horse is unloaded.
        /// </summary>
        public void UpdateInDoorCheckFly(bool isInDoor)
        {
            if(mIsInDoorRegion)
            {
                if(!RoleAction.IsOnGround && !IsBianShen && !RoleAction.IsJumpState && RoleAction.ActiveState != GActions.Glide)
                {
                    if (!mMotor3D.GetIsFlyOverFirstBlock())
                    {
                        if (RoleAction.ActiveState != GActions.FlyFalling)
                        {
                            mMotor3D.SetSpriteVerticalFalling(true);
                        }
                    }
                }
                if (OnHorse)
                {
                    HorseControl.UnLoadHorse(true);
                }
            }
            if (SpriteType == GSpriteTypes.Leader)
            {
                UIEventCenter.Instance.Execute(EventType.LeaderInDoorChange, isInDoor);
            }
        }
        #endregion
        #region Content/Body
        public ZalbeRia.Vector3 mBodyHorseOffset = ZalbeRia.Vector3.zero;

        /// <summary>
        /// Setting the horse offset repositions the body at once to offset plus mOffsetSize.
        /// </summary>
        public ZalbeRia.Vector3 BodyHorseOffset
        {
            get
            {
                return mBodyHorseOffset;
            }
            set
            {
                mBodyHorseOffset = value;
                UpdateBodyLocalPosition();
            }
        }

        /// <summary>
        /// Returns the transform body when one exists without its own MH_ animator, otherwise the
        /// role body, or null without a container. Ride-style transforms therefore keep the role
        /// body as BodyObject, which the weapon and HunQi loads use as parent.
        /// </summary>
        public ZalbeRia.GameObject GetBodyObject()
        {
            return mBianShenBody && !mBSAnimtor ? mBianShenBody : 
                   (mBodyContainer == null ? null : mBodyContainer.BodyObject);
        }

        public override ZalbeRia.GameObject BodyObject
        {
            get { return GetBodyObject(); }
            // Assignments are ignored; the body is always derived by GetBodyObject.
            set { }
        }

        public ZalbeRia.SkeletalMeshComponent RootSkeletalMeshComponent
        {
            get { return mBodyContainer == null ? null : mBodyContainer.RootSkeletalMeshComponent; }
        }

        public ZalbeRia.GameObject RoleBodyObject
        {
            get { return mBodyContainer == null ? null : mBodyContainer.BodyObject; }
        }

        /// <summary>
        /// Slot 0 is the left weapon and slot 1 the right, matching the socket choice in
        /// SwitchWeaponPosition.
        /// </summary>
        public ZalbeRia.MeshComponent LeftWeapon
        {
            get { return mWeaponObjects[0] ? mWeaponObjects[0].MeshComponent : null; }
        }

        public ZalbeRia.MeshComponent RightWeapon
        {
            get { return mWeaponObjects[1] ? mWeaponObjects[1].MeshComponent : null; }
        }

        /// <summary>
        /// Assigning a new object destroys the previous one, then attaches the new one to
        /// mCuttingDownSocket on the body with zero local position and rotation. Assigning null
        /// just destroys the current one.
        /// </summary>
        public ZalbeRia.GameObject CuttingDownWeapon
        {
            get
            {
                return mCuttingDownWeapon;
            }
            set
            {
                if (value == mCuttingDownWeapon)
                    return;
                if (mCuttingDownWeapon != null)
                {
                    mCuttingDownWeapon.Destroy();
                    mCuttingDownWeapon = null;
                }
                if (value != null)
                {
                    mCuttingDownWeapon = value;
                    mCuttingDownWeapon.AttachToSkeleton(BodyObject, mCuttingDownSocket);
                    mCuttingDownWeapon.cachedTransform.localPosition = Vector3.zero;
                    mCuttingDownWeapon.cachedTransform.localRotation = Quaternion.identity;
                }
            }
        }

        /// <summary>
        /// 投射阴影(贴花阴影)
        /// </summary>
        public void SetDecalShadowVisiblility(bool visible)
        {
            if (mRootContainer != null)
            {
                mRootContainer.SetDecalShadow(visible);
            }
        }

        /// <summary>
        /// Whether this role currently casts a shadow; CheckShadowVisibility keeps
        /// GameScene.VisibleOtherRoleShadow in step with its changes.
        /// </summary>
        public bool mCastShadow = false;
        public bool CastShadow { get { return mCastShadow; } }

        public bool mShowWeapon = false;
        public bool ShowWeapon
        {
            get { return mShowWeapon; }
            set
            {
                mShowWeapon = value;
            }
        }
        #endregion

        #region Inner Data/Status
        /// <summary>
        /// Body load description, refilled by LoadRoleBody and read again by UpdateEquipInfo and
        /// SetOverrideShaderID for per-part materials.
        /// </summary>
        public RoleLoaderData loaderData = new RoleLoaderData();
        public WeaponLoadData WeaponLoaderData = new WeaponLoadData();
        public bool mIsWeaponLoadComplete = false;
        /// <summary>
        /// Set once a pinch request is sent, which ends the every-30-frame request in
        /// OnFrameRender.
        /// </summary>
        private bool mPinchDataRequested = false;
        /// <summary>
        /// Handle of the pending ghost asset load, 0 when none; UnloadRoleBody cancels it.
        /// </summary>
        public long mLoadGhostID = 0L;

        #region Container

        public RoleRootContainer mRootContainer = null;
        public RoleBodyContainer mBodyContainer = null;
        #endregion


        #region 变身
        public GameObject mBianShenBody = null;
        /// <summary>
        /// Optional hook that replaces the default attach of the role body to a combined transform
        /// model.
        /// </summary>
        public static System.Action<RoleBodyContainer, ZalbeRia.GameObject, int> OnOverrideBianShenModelCombine;
        /// <summary>
        /// True while the role body hangs from a transform model socket; UnloadRoleBody then
        /// reattaches it to the root.
        /// </summary>
        public bool mIsRoleBodyAttachedToBianShenModel;
        /// <summary>
        /// Set when the role body finishes loading; LoadRoleBody uses it to decide whether a
        /// ride-style combined transform loads the role body first.
        /// </summary>
        public bool mIsRoleBodyLoaded;
        #endregion

        public GameObject mGhostBody = null;

        #region 手持武器
        /// <summary>
        /// Cached hold flag: 1 in hand, 0 on the back, -1 before the first placement.
        /// SetWeaponHoldState compares against it to skip repeat work.
        /// </summary>
        public int mWeaponHoldInHand = -1;
        #endregion
        #region 武器
        /// <summary>
        /// 仅表示武器状态，并非直接的武器标识ID
        /// </summary>
        public WeaponStates mWeaponState = WeaponStates.K;

        /// <summary>
        /// Weapon state saved when a transform overrides it, NONE when nothing is saved;
        /// HandlerBianShenLogic restores it when reverting.
        /// </summary>
        public NewWeaponStates mLastWeaponState = NewWeaponStates.NONE;
        public NewWeaponStates mNewWeaponState = NewWeaponStates.K;

        /// <summary>
        /// Weapon objects per slot, 0 left and 1 right; an entry is null when its slot has no
        /// weapon.
        /// </summary>
        public WeaponObject[] mWeaponObjects = new WeaponObject[2] { null, null };
        public Action ActOnWeaponLoadCompleted = null;
        #endregion

        #region 坐骑
        public GameObject mHorseObject = null;
        #endregion

        #region 魂器
        public GameObject mHunQiObject = null;
        public bool mIsShowHunQiObj = true;
        public Vector3 mHunQiOriginalScale = ZalbeRia.Vector3.one;
        /// <summary>
        /// Capsule local z captured from the body container when a body loads;
        /// UpdateRootHeightOffset adds its offset to this baseline.
        /// </summary>
        public float mSrcCapsuleHeight = 100f;
        public Action ActOnHunQiLoadCompleted = null;
        #endregion

        #region 翅膀

        public WingContainer mWingContainer = new WingContainer();
        public WingsResLoader mWingsLoader = null;
        public Action ActOnWingLoadCompleted = null;

        #region VO data for loading
        /// <summary>
        /// Wing data last handed to the loader, compared by UpdateWingData to detect changes.
        /// </summary>
        public WingsLoadData mCurWingData = new WingsLoadData();
        /// <summary>
        /// Temporary wing override with its type; UpdateWingData drops it once the context for its
        /// type has ended.
        /// </summary>
        public WingsLoadData mOverrideWingData = null;
        public OverrideWingType mOverrideWingType = OverrideWingType.None;
        /// <summary>
        /// Set when the wanted wing differs from the loaded one; it stays set while loading is
        /// postponed because wings should not show.
        /// </summary>
        public bool mNeedLoadWing = false;
        #endregion
        #endregion

        #endregion

        #region Loading/Unloading
        /// <summary>
        /// One-shot callback, run and cleared near the end of OnRoleLoadCompleted.
        /// </summary>
        public Action<RoleSpriteBase> LoadRoleComplete = null;

        #region Role Root
        /// <summary>
        /// Creates the root through the subclass, registers head info, attaches the body container
        /// and applies the current yaw to the root. Subclasses must override LoadRoleRootInternal,
        /// since the base only logs.
        /// </summary>
        public void LoadRoleRoot()
        {
            LoadRoleRootInternal();

            SpriteHeadInfoManager.AddHeadInfo(this);
            LoadBodyContainer();
            RootTrans.eulerAngles = new ZalbeRia.Vector3(0, 0, this.Rotation.eulerAngles.z);
        }

        public virtual void LoadRoleRootInternal() { LogNotImplementedError(); }
        #endregion

        #region Role Body
        /// <summary>
        /// Starts (re)loading the visible body. Hidden leaders or other roles (unless
        /// IsSkillUISprite) and roles without data are skipped, and everything loaded is unloaded
        /// first. Ghost state loads the ghost model; a transform loads its model directly, except a
        /// ride-style combined transform whose role body has not loaded yet, which loads the role
        /// body first and gets its model through OnRoleLoadCompleted.
        /// </summary>
        public virtual void LoadRoleBody()
        {
            if (SpriteType == GSpriteTypes.Leader && !GameInstance.Game.GameScene.IsLeaderVisible && !IsSkillUISprite)
                return;
            if (SpriteType == GSpriteTypes.Other && !GameInstance.Game.GameScene.IsOtherRoleVisible && !IsSkillUISprite)
            {
                return;
            }

            if (mRoleData == null)
            {
                return;
            }

            UnloadRoleBody();
            mWeaponState = LeaderDataHelper.GetWeaponState(mRoleData);
            if (mIsInGhostState)
            {
                LoadGhostModel();
                return;
            }
            else if (IsBianShen)
            {
                BianShenVO bvo = ConfigVO<BianShenVO>.Instance.GetData(mBianShenId);
                // A missing config also goes to LoadBianShenModel, which resets the id to 0 and
                // reloads. The role body loads first only when the transform has AddHorse above 0,
                // is in RoleBodyCombinedBianShenIds, and the role body has never loaded.
                if (bvo == null || !((bvo.AddHorse > 0) && !this.IsNoRoleBodyBianShen) || mIsRoleBodyLoaded)
                {
                    LoadBianShenModel();
                    return;
                }
                // 变身骑乘
            }

            // Guard state comes from the Guarding bit of BuffStatus; the setter returns early when
            // unchanged.
            IsGuarding = (mRoleData.BuffStatus & BuffStatusMask.Guarding) != 0;

            // A cached pinch result replaces the role data's pinch value before it is copied to
            // the loader.
            PinchData pd = PinchDataCacheManager.TryGetPinchData(mRoleData.RoleID);
            if (pd != null)
            {
                mRoleData.PinchValue = pd;
            }

            if (mRoleData.GoodsDataList == null)
            {
                mRoleData.GoodsDataList = new List<GoodsData>();
            }

            loaderData.occupation = mRoleData.Occupation;
            loaderData.RoleId = mRoleData.RoleID;
            loaderData.roleSex = mRoleData.RoleSex;
            loaderData.goodsDataList = mRoleData.GoodsDataList;
            loaderData.IsShowTouKui = mRoleData.IsShowTouKui;
            loaderData.IsShowFashion = mRoleData.isShowShiZhuang;
            loaderData.equipDevelopInfos = mRoleData.equipDevelopInfos;
            // The leader's body load gets priority 10, every other role 0.
            loaderData.priority = SpriteType == GSpriteTypes.Leader ? 10 : 0;
            loaderData.pinchData = mRoleData.PinchValue;

            if (mRoleData.Fashion3Ds != null)
            {
                loaderData.F3dItems = mRoleData.Fashion3Ds.F3dItems;
                loaderData.ShowFashionEffect = mRoleData.Fashion3Ds.HideEffect == 0;
            }

            RestoreEffects();

            bool isFogSitePrepare = MapGameMode.FogSites == MapGameModeUtil.GetMapSceneUIClass();

            // The loader fills the container's body object and calls OnRoleLoadCompleted; its
            // handle is kept so UnloadRoleBody can stop it.
            mBodyLoader = new RoleResLoader(mBodyContainer.BodyObject, loaderData, OnRoleLoadCompleted, isFogSitePrepare);
        }

        /// <summary>
        /// Obtains the body container once by occupation and sex and reuses it afterwards, attaches
        /// it to the root and caches its animators and capsule. The body stays inactive until
        /// OnRoleLoadCompleted shows it. Only the leader's capsule overlaps the LeaderTrigger
        /// channel.
        /// </summary>
        public void LoadBodyContainer()
        {
            if (mBodyContainer == null)
            {
                mBodyContainer = RoleBodyContainer.GetContainer(mRoleData.Occupation, mRoleData.RoleSex);
            }

            mBodyContainer.BodyObject.tag = mRoleData.RoleID;
            mBodyContainer.BodyObject.cachedTransform.AttachTo(RootTrans, EAttachMethod.SnapToTarget);
            mAnimator = mBodyContainer.AnimComponent;
            mFaceAnimator = mBodyContainer.FaceAnimComponent;
            mCapsuleComponent = mBodyContainer.CapsuleComponent;
            if (SpriteType == GSpriteTypes.Leader)
            {
                mCapsuleComponent.SetRespondToChanel(LayerMask.LeaderTrigger, ECollisionResponseType.Overlap);
            }
            else
            {
                mCapsuleComponent.SetRespondToChanel(LayerMask.LeaderTrigger, ECollisionResponseType.Ignore);
            }

            // The capsule's unmodified height is recorded before any root height offset moves it.
            mSrcCapsuleHeight = mCapsuleComponent.localPosition.z;

            OnRoleBodyContainerLoaded();
            mBodyContainer.BodyObject.SetActive(false);
            if (SpriteType != GSpriteTypes.Leader && SpriteType != GSpriteTypes.PreviewRole)
            {
                // Other roles use detailed animation only outside battle scenes; the leader and
                // preview roles always do.
                mAnimator.SetAnimDetailMode(!QualityManager.IsInBattleScene);
            }
            else
            {
                mAnimator.SetAnimDetailMode(true);
            }
        }

        /// <summary>
        /// Refreshes head info for a role with a positive id: name colours, height, life bar, the
        /// GuiSu marker (set when EMoGCModule's current sprite is this role) and HP bar visibility.
        /// </summary>
        public void OnRoleBodyContainerLoaded()
        {
            if (RoleID > 0)
            {
                RefreshZMInfo();
                UpdateRootHeightOffset();

                UpdateLifeBar();

                if (ModuleManager.Instance.GetUILogic<EMoGCModule>().CurrrntGuisuSprite == mRoleData.RoleID)
                {
                    GuiSu = true;
                }
                else
                {
                    UpdateGuiSu();
                }

                UpdateHeadInfoProgressBarVisibility();
            }
        }

        /// <summary>
        /// Tears down everything attached to the body: stops all loaders, hides and re-roots the
        /// role body, destroys transform, ghost, weapon, wing, HunQi and ChuanDao objects and
        /// clears effects. The body container itself is kept.
        /// </summary>
        public virtual void UnloadRoleBody()
        {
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

            if (mBodyContainer != null)
            {
                mBodyContainer.BodyObject.SetActive(false);
            }

            // A body hanging from a transform model is moved back to the root before that model is
            // destroyed.
            if (mIsRoleBodyAttachedToBianShenModel || mBSAnimtor)
            {
                if (mBodyContainer != null)
                {
                    mBodyContainer.BodyObject.cachedTransform.AttachTo(RootTrans, EAttachMethod.SnapToTarget);
                }
                mIsRoleBodyAttachedToBianShenModel = false;
            }

            if (mBianShenBody)
            {
                mBianShenBody.Destroy();
                mBianShenBody = null;
            }

            if (mLoadGhostID > 0)
            {
                AssetManager.StopLoadAsset(mLoadGhostID);
            }
            if (mGhostBody)
            {
                mGhostBody.Destroy();
                mGhostBody = null;
            }

            if (HorseControl != null) HorseControl.OnDestroy();
            if (this.BianShenController != null) this.BianShenController.OnDestroy();

            for (int i = 0; i < mWeaponObjects.Length; ++i)
            {
                if (mWeaponObjects[i]) mWeaponObjects[i].Destroy();
                mWeaponObjects[i] = null;
            }

            mWingContainer.Destroy();
            mCurWingData.Reset();
            mOverrideWingData = null;
            mNeedLoadWing = false;

            if (mHunQiObject != null)
            {
                mHunQiObject.Destroy();
                mHunQiObject = null;
            }

            if (mChuanDaoFx != null)
            {
                mChuanDaoFx.Destroy();
                mChuanDaoFx = null;
            }

            // ClearAllEffect gets true while the role still has life and false when it has none.
            if (VLife > 0)
            {
                ClearAllEffect(true);
            }
            else
            {
                ClearAllEffect(false);
            }

            mHorseObject = null;
            roleSpriteBaseHotfix?.Invoke(UIConst.UnloadRoleBodyStr);
        }

        /// <summary>
        /// Reapplies the material of the body part holding this goods item. Only the first five
        /// parts are checked, parts whose resource is 'NONE' are skipped, and the level comes from
        /// EquipManager for the leader and Forge_level for others.
        /// </summary>
        public void UpdateEquipInfo(GoodsData goodsData)
        {
            if (goodsData == null) return;

            loaderData.goodsDataList = mRoleData.GoodsDataList;
            RoleLoaderData.GoodsLoadData[] itemArr = loaderData.PartDataArray;

            for (int i = 0; i < 5; ++i)
            {
                if (itemArr[i] == null || itemArr[i].data == null || itemArr[i].data != goodsData)
                    continue;
                if (itemArr[i].resID == "NONE")
                    continue;

                GoodVO vo = FlatBufferVO<GoodVO>.Instance.GetData(itemArr[i].data.GoodsID);
                if (vo == null)
                    continue;

                int level = 0;
                if (SpriteType == GSpriteTypes.Leader)
                {
                    level = EquipManager.GetQiangHuaLevel(itemArr[i].data);
                }
                else
                {
                    level = itemArr[i].data.Forge_level;
                }

                int shaderID = vo.GetNewShaderValueId(level);
                SkeletalMeshComponent meshComponent = mBodyContainer.BodyPartComponents[i];
                if (meshComponent != null) SkeletonUtil.SetMaterials(meshComponent, shaderID);
            }
        }

        /// <summary>
        /// Re-roots the body: detach, zero the world position, snap to RootTrans.
        /// </summary>
        public void BindingToRoot()
        {
            GameObject body = BodyObject;
            if (body.cachedTransform != null)
            {
                body.cachedTransform.Detach();
                body.cachedTransform.position = Vector3.zero;
                body.cachedTransform.AttachTo(RootTrans, EAttachMethod.SnapToTarget);
            }
            else
            {
                Debug.LogError("RoleSpriteBase.cs->BindingToRoot->mBodyObject.cachedTransform ==null", true, false);
            }
        }

        public void BindingToSocketName(GameObject parent, string socketName)
        {
            BodyObject.AttachToSkeleton(parent, socketName);
        }

        /// <summary>
        /// Body load finished: show the body, set collision, shadow and LOD by sprite type, apply
        /// pinch data, start horse, weapon, wing and HunQi loads, replay the pending animation,
        /// refresh title and buffs, and run completion callbacks. A stored transform is reapplied
        /// last, which reloads through LoadRoleBody.
        /// </summary>
        public virtual void OnRoleLoadCompleted(RoleLoaderData data, GameObject go)
        {
            mBodyLoader = null;
            mIsRoleBodyLoaded = true;

            // An other role no longer in Global.Data.OtherRoles stops here with its body still
            // inactive.
            if (SpriteType == GSpriteTypes.Other && !Global.Data.OtherRoles.ContainsKey(RoleID))
            {
                Debug.LogError("No Data");
                return;
            }

            // The leader's body is shown only when visible; every other sprite type is shown now.
            mBodyContainer.BodyObject.SetActive(mVisible || SpriteType != GSpriteTypes.Leader);
            if (SpriteType == GSpriteTypes.Leader)
            {
                mBodyContainer.RootSkeletalMeshComponent.SetCollisionType(ECollisionType.QueryAndPhysics);
                mBodyContainer.AssambledMeshComponent.SetCastShadow(true);
                mBodyContainer.RootSkeletalMeshComponent.IgnoreAnimSlow(true);
            }
            else
            {
                CheckShadowVisibility();
                // Other roles get minimum LOD 1 on device rank 1 or below or quality preset 0.
                mBodyContainer.AssambledMeshComponent.SetMinLOD((QualityManager.DeviceRank <= 1 || QualityManager.GetPresetIndex() == 0) ? 1 : 0);
            }

            PinchData pd = PinchDataCacheManager.TryGetPinchData(mRoleData.RoleID);
            if (pd != null)
            {
                mRoleData.PinchValue = pd;
            }
            RefreshPinchData();

            // Other roles on a fly task do not load their horse here.
            if (mHorseController != null && (SpriteType != GSpriteTypes.Other || mRoleData.FlyTaskId <= 0))
                mHorseController.LoadHorse(false, ActOnHorseLoadCompleted);

            if (!IsBianShen)
            {
                LoadWeapon();
            }

            // A leader in a fly task guide of FlyType 1 gets the guide's wing override through
            // FlyGuide; otherwise non-transformed roles load their normal wings.
            if (SpriteType == GSpriteTypes.Leader && FlyShowVO.FlyTaskGuideID > 0)
            {
                FlyShowVO flyVO = ConfigVO<FlyShowVO>.Instance.GetData(FlyShowVO.FlyTaskGuideID);
                if (flyVO != null && flyVO.FlyType == 1)
                {
                    FlyGuide(FlyShowVO.FlyTaskGuideID, false, null);
                }
            }
            else if (!IsBianShen)
            {
                UpdateWingData();
            }

            LoadHunQi();
            OnRoleBodyMeshLoaded();

            if (SpriteType == GSpriteTypes.Leader)
            {
                EnvironmentMgr.UpdateLeaderObject(mRootContainer.RootObject);
            }

            if (mAnimator)
            {
                if (mHorseID > 0)
                {
                    AnimationPlay(RideRegisterVO.GetLeaderOnHorseAnimName(mHorseID), WrapMode.Loop);
                }
            }

            RefreshTitleView();
            RefreshTouXian();
            RefreshLegionCarryInfo();
            BuffModule.UpdateStatusEffects(mRoleData.RoleID, mRoleData.BuffStatus, 0L);

            if (LoadRoleComplete != null)
            {
                LoadRoleComplete(this);
                LoadRoleComplete = null;
            }

            if (SpriteType == GSpriteTypes.Leader)
            {
                ModuleManager.Instance.GetUILogic<BuffZhiMangEffectModule>().CheckZhiMangBuff(mRoleData.BuffDataList);
            }
            SpecialBuffActModule.Instance.CheckBuffSpecialAct(mRoleData.RoleID, mRoleData.BuffDataList);

            // A transform set before the body existed is applied now, without the particle effect.
            if (IsBianShen)
            {
                HandlerBianShenLogic(mBianShenId, false);
            }

            Global.SafeRunAction(ActOnRoleLoadCompleted);
            ShowFashionSuitEffect();
            roleSpriteBaseHotfix?.Invoke(UIConst.OnRoleLoadCompletedStr, new object[] { mRoleData, go });
        }

        /// <summary>
        /// Requests this role's pinch data from the server when it is close enough to the leader.
        /// If IsShowTouKui is set, the first equipped item with Categoriy 0 decides: when its
        /// GetIsShowFace is false for this sex, nothing is requested.
        /// </summary>
        public void RequestAllPinchData()
        {
            if (mRoleData.IsShowTouKui && mRoleData.GoodsDataList != null && mRoleData.GoodsDataList.Count > 0)
            {
                int count = mRoleData.GoodsDataList.Count;
                for (int i = 0; i < count; i++)
                {
                    GoodsData goods = mRoleData.GoodsDataList[i];
                    if (goods != null && goods.Using > 0)
                    {
                        GoodVO vo = FlatBufferVO<GoodVO>.Instance.GetData(goods.GoodsID);
                        if (vo != null && vo.Categoriy == 0)
                        {
                            if (!vo.GetIsShowFace(loaderData.roleSex)) return;
                            break;
                        }
                    }
                }
            }

            // Planar squared distance is compared with FaceDataCallUpDis squared times 10000; a
            // value of 20 allows up to 2000 units, or 4,000,000 squared.
            Vector3 delta = mRootContainer.RootTransform.position - GameInstance.Game.GameScene.Leader.RootTrans.position;
            double sqrDist = (double)delta.x * delta.x + delta.y * delta.y;
            long callUpDis = UnifiedConfig.SpecialPara.GetIntData("FaceDataCallUpDis");
            if (sqrDist < callUpDis * callUpDis * 10000L)
            {
                mPinchDataRequested = true;
                PinchDataCacheManager.GetPinchDataFromServer(mRoleData.RoleID);
            }
        }

        /// <summary>
        /// Applies pinch data to the body meshes, sets mOffsetSize from the resulting height,
        /// repositions the body and sets the head-info height (transforms subtract the offset
        /// returned by MagicSoulSkillModule). mBodyHeight becomes twice the capsule half height
        /// plus that offset.
        /// </summary>
        public void RefreshPinchData()
        {
            if (mBodyContainer == null) return;

            MeshModifyManager modifyManager = new MeshModifyManager(mBodyContainer.AnimComponent, mBodyContainer.AssambledMeshComponent, mRoleData, mBodyContainer.FaceAnimComponent);
            mBodyContainer.PinchManager.ParseDic(mRoleData.RoleSex, mRoleData.PinchValue, modifyManager, true);
            mOffsetSize = new Vector3(0, 0, mBodyContainer.PinchManager.OffsetHigh);
            UpdateBodyLocalPosition();

            if (IsBianShen)
            {
                SpriteHeadInfoManager.SetDefaultHeightOffset(RoleID, mBodyHeight - (int)HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.MagicSoulSkillModule", "GetBianShenHeadInfoOffset"));
            }
            else
            {
                SpriteHeadInfoManager.SetDefaultHeightOffset(RoleID, mBodyContainer.PinchManager.OffsetHigh);
            }

            if (!mCapsuleComponent) mCapsuleComponent = mBodyContainer.CapsuleComponent;
            if (mCapsuleComponent) mBodyHeight = mCapsuleComponent.halfHeight * 2 + mOffsetSize.z;
        }

        /// <summary>
        /// Plays the animation requested while no animator existed, except for the leader during a
        /// sequence, and clears the request either way.
        /// </summary>
        public void OnRoleBodyMeshLoaded()
        {
            if (mAnimator && !string.IsNullOrEmpty(mActionController.RolePreAnimName) &&
                (SpriteType != GSpriteTypes.Leader || !GameInstance.LocalData.IsPlayingSequence))
            {
                AnimationPlay(mActionController.RolePreAnimName, mActionController.RolePreWrapMode);
            }
            mActionController.RolePreAnimName = "";
            UpdateFlySprintState();
        }

        /// <summary>
        /// Instantiates the transform model for mBianShenId; a missing config or prefab logs,
        /// resets the id to 0 and reloads the normal body. Combined ids hang the role body from the
        /// model; AddHorse transforms keep the role-body animator, gain mBSAnimtor and load wings
        /// and weapons; other transforms animate with the model's own Animation.
        /// </summary>
        public void LoadBianShenModel()
        {
            BianShenVO bianShenVO = ConfigVO<BianShenVO>.Instance.GetData(mBianShenId);
            if (bianShenVO == null)
            {
                Debug.LogError("LoadBianShenModel invalid BianShenID " + mBianShenId);
                mBianShenId = 0;
                LoadRoleBody();
                return;
            }

            mBianShenBody = GameObject.InstantiatePrefab(bianShenVO.ModelRes, false);
            if (mBianShenBody == null)
            {
                Debug.LogError("LoadBianShenModel bianshenVO has no valid ModelRes, cancel BianShen " + mBianShenId);
                mBianShenId = 0;
                LoadRoleBody();
                return;
            }

            if (SpriteType == GSpriteTypes.Leader && !mVisible) mBianShenBody.SetActive(false);
            mBianShenBody.tag = Global.Data.RoleID;
            mBianShenBody.cachedTransform.AttachTo(RootTrans, EAttachMethod.SnapToTarget);

            // Combined transforms show the role body unless the leader is hidden, and attach it at
            // the ride socket with a fixed offset and rotation playing Unicornride, unless
            // OnOverrideBianShenModelCombine handles it.
            if (RoleBodyCombinedBianShenIds.Contains(mBianShenId))
            {
                if (mBodyContainer != null)
                {
                    if (SpriteType == GSpriteTypes.Leader && !mVisible)
                    {
                        mBodyContainer.BodyObject.SetActive(false);
                    }
                    else
                    {
                        mBodyContainer.BodyObject.SetActive(true);
                    }

                    if (OnOverrideBianShenModelCombine != null)
                    {
                        OnOverrideBianShenModelCombine(mBodyContainer, mBianShenBody, mBianShenId);
                    }
                    else
                    {
                        SkeletalMeshComponent skm = mBianShenBody.GetComponent<SkeletalMeshComponent>();
                        if (skm != null)
                        {
                            mBodyContainer.BodyObject.cachedTransform.AttachTo(skm, EAttachMethod.SnapToTarget, "ride");
                            mBodyContainer.BodyObject.cachedTransform.localPosition = new Vector3(0, 0, -165);
                            mBodyContainer.BodyObject.cachedTransform.localRotation = Quaternion.Euler(0, 0, 270);
                        }
                        if (mBodyContainer.AnimComponent)
                        {
                            mBodyContainer.AnimComponent.Play("Unicornride", WrapMode.Loop, false);
                        }
                    }
                    mIsRoleBodyAttachedToBianShenModel = true;
                }
                else
                {
                    Debug.LogError("LoadBianShenModel need to combine with role body, but the container is null " + mBianShenId);
                }
            }

            // Pinch height does not apply to transform models.
            mOffsetSize.z = 0;
            // Ride-style transforms seat the role body on the model's ride socket with the ride
            // config's offsets and keep the role-body animator for AnimationPlay.
            if (bianShenVO.AddHorse > 0)
            {
                mBSAnimtor = mBianShenBody.GetComponent<Animation>();
                mAnimator = mBodyContainer.AnimComponent;
                if (SpriteType == GSpriteTypes.Leader && !mVisible)
                {
                    mBodyContainer.BodyObject.SetActive(false);
                }
                else
                {
                    mBodyContainer.BodyObject.SetActive(true);
                }

                SkeletalMeshComponent horseSkm = mBianShenBody.GetComponent<SkeletalMeshComponent>();
                if (horseSkm != null)
                {
                    RideRegisterVO rideVO = ConfigVO<RideRegisterVO>.Instance.GetData(bianShenVO.AddHorse);
                    if (rideVO != null)
                    {
                        mBodyContainer.BodyObject.cachedTransform.AttachTo(horseSkm, EAttachMethod.SnapToTarget, "ride");
                        BodyHorseOffset = rideVO.RideOffsetPosition;
                        mBianShenBody.cachedTransform.localRotation = Quaternion.identity;
                        mBianShenBody.cachedTransform.localPosition = new Vector3(rideVO.GetOnOffsetPositon, 0, 0);
                    }
                }
                UpdateWingData();
                LoadWeapon();
            }
            else
            {
                mAnimator = mBianShenBody.GetComponent<Animation>();
            }

            // Falls back from Run to Walk when the animator has no Run clip.
            if (IsMoving || mActionController.Vars.TryMove)
            {
                string runAnim = "Run";
                if (mAnimator.GetClipLength(runAnim) <= 0) runAnim = "Walk";
                AnimationPlay(runAnim, WrapMode.Loop);
            }
            else
            {
                AnimationPlay("Stand", WrapMode.Loop);
            }

            mCapsuleComponent = mBianShenBody.GetComponent<CapsuleComponent>();
            if (mCapsuleComponent)
            {
                if (SpriteType == GSpriteTypes.Leader)
                {
                    mCapsuleComponent.SetRespondToChanel(LayerMask.LeaderTrigger, ECollisionResponseType.Overlap);
                }
                else
                {
                    mCapsuleComponent.SetRespondToChanel(LayerMask.LeaderTrigger, ECollisionResponseType.Ignore);
                }
                // The baseline capsule height is still taken from the role body container, not
                // from the transform's capsule.
                mSrcCapsuleHeight = mBodyContainer.CapsuleComponent.localPosition.z;
            }
            if (mCapsuleComponent) mBodyHeight = mCapsuleComponent.halfHeight * 2 + mOffsetSize.z;

            SpriteHeadInfoManager.SetDefaultHeightOffset(RoleID, mBodyHeight - (int)HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.MagicSoulSkillModule", "GetBianShenHeadInfoOffset"));
            OnRoleBodyContainerLoaded();
            OnRoleBodyMeshLoaded();
            if (SpriteType == GSpriteTypes.Leader)
            {
                EnvironmentMgr.UpdateLeaderObject(mRootContainer.RootObject);
            }
            RestoreYaoShiEffects();
        }

        /// <summary>
        /// The ghost asset key comes from the occupation config, falling back to GhostPath; the
        /// path is that parameter's string plus '_C'. The leader loads with priority 10, others
        /// with 5.
        /// </summary>
        public void LoadGhostModel()
        {
            string ghostKey = OccupationParamConfigVO.GetVoByOccEnum(mRoleData.Occupation).GetGhostPathKey(mRoleData.RoleSex);
            if (string.IsNullOrEmpty(ghostKey))
            {
                ghostKey = GhostPath[mRoleData.Occupation * 2 + mRoleData.RoleSex];
            }
            mLoadGhostID = AssetManager.LoadAssetAsync(UnifiedConfig.SpecialPara.GetStringData(ghostKey) + "_C", LoadGhostComplete, SpriteType == GSpriteTypes.Leader ? 10 : 5);
        }

        public void LoadGhostComplete(bool success)
        {
            // Clearing the handle first keeps UnloadRoleBody from cancelling a load that has
            // finished; a failed load leaves the role without a visible body.
            mLoadGhostID = 0;
            if (!success) return;

            string ghostKey = OccupationParamConfigVO.GetVoByOccEnum(mRoleData.Occupation).GetGhostPathKey(mRoleData.RoleSex);
            if (string.IsNullOrEmpty(ghostKey))
            {
                ghostKey = GhostPath[mRoleData.Occupation * 2 + mRoleData.RoleSex];
            }
            mGhostBody = GameObject.InstantiatePrefab(UnifiedConfig.SpecialPara.GetStringData(ghostKey) + "_C", false);
            if (mGhostBody == null) return;

            if (SpriteType == GSpriteTypes.Leader && !mVisible) mGhostBody.SetActive(false);
            mGhostBody.tag = Global.Data.RoleID;
            mGhostBody.cachedTransform.AttachTo(RootTrans, EAttachMethod.SnapToTarget);
            mOffsetSize.z = 0;

            mAnimator = mGhostBody.GetComponent<Animation>();
            if (mAnimator)
            {
                if (IsMoving || mActionController.Vars.TryMove)
                    AnimationPlay(NewStandState.GetRunAnimationName(this, false), WrapMode.Loop);
                else
                    AnimationPlay(NewStandState.GetStandAnimationName(this, false), WrapMode.Loop);
            }

            mCapsuleComponent = mGhostBody.GetComponent<CapsuleComponent>();
            if (mCapsuleComponent)
            {
                if (SpriteType == GSpriteTypes.Leader)
                {
                    mCapsuleComponent.SetRespondToChanel(LayerMask.LeaderTrigger, ECollisionResponseType.Overlap);
                }
                else
                {
                    mCapsuleComponent.SetRespondToChanel(LayerMask.LeaderTrigger, ECollisionResponseType.Ignore);
                }
                mSrcCapsuleHeight = mBodyContainer.CapsuleComponent.localPosition.z;
            }

            SpriteHeadInfoManager.SetDefaultHeightOffset(RoleID, 0);
            OnRoleBodyContainerLoaded();
            if (mCapsuleComponent) mBodyHeight = mCapsuleComponent.halfHeight * 2 + mOffsetSize.z;
            OnRoleBodyMeshLoaded();
            if (SpriteType == GSpriteTypes.Leader)
            {
                EnvironmentMgr.UpdateLeaderObject(mRootContainer.RootObject);
            }
        }

        /// <summary>
        /// Forces LOD 1, or releases back to 0, on every body part, face and hair; repeat calls
        /// with the same value do nothing.
        /// </summary>
        public void SetForceMinLOD(bool forced)
        {
            if (mForceMinLOD != forced)
            {
                mForceMinLOD = forced;
                if (mBodyContainer != null)
                {
                    for (int i = 0; i < mBodyContainer.BodyPartComponents.Length; i++)
                    {
                        if (mBodyContainer.BodyPartComponents[i]) mBodyContainer.BodyPartComponents[i].SetForcedLOD(mForceMinLOD ? 1 : 0);
                    }
                    if (mBodyContainer.FaceMeshComponent) mBodyContainer.FaceMeshComponent.SetForcedLOD(mForceMinLOD ? 1 : 0);
                    if (mBodyContainer.HairMeshComponent) mBodyContainer.HairMeshComponent.SetForcedLOD(mForceMinLOD ? 1 : 0);
                }
            }
        }

        private bool mForceMinLOD = false;

        /// <summary>
        /// 不建议直接使用animController播放，否则location的设值可能被覆盖
        /// </summary>
        /// <returns>动画的播放时间，不包括BlendIn。</returns>
        public float AnimationPlay(string animation, WrapMode mode = WrapMode.Once, bool withoutBlend = false)
        {
            // Plays a role clip and returns its length, or 0 when nothing played; nothing plays
            // during ride-up. A ride-style transform prefixes MH_, the skill monster mirrors the
            // clip with a Run or Stand fallback, school replacement applies, and the leader bound
            // to a sequence plays nothing on its own animator. Without an animator the clip is
            // stored as RolePreAnimName for OnRoleBodyMeshLoaded.
            if (HorseControl.IsRidingUp)
                return 0;
            if (string.IsNullOrEmpty(animation))
                return 0;
            if (mBSAnimtor != null)
            {
                animation = "MH_" + animation;
            }

            if (SkillMonsterAnimation != null)
            {
                if (SkillMonsterAnimation.GetClipLength(animation) == 0)
                {
                    string nanim = "Stand";
                    if (animation == "Walk" || animation.Contains("Run") || animation.Contains("Swim"))
                    {
                        nanim = "Run";
                    }
                    SkillMonsterAnimation.Play(nanim, WrapMode.Loop, withoutBlend);
                }
                else
                {
                    SkillMonsterAnimation.Play(animation, mode, withoutBlend);
                }
            }

            // School replacement runs after the MH_ prefix here, so it sees the prefixed name; the
            // skill monster has already played the unreplaced one.
            animation = SchoolAnimReplaceVO.GetRelaceAnimName(animation, mRoleData.SchoolID);

            if (mBSAnimtor != null)
            {
                if (!GameInstance.LocalData.IsLeaderBindToSequence || SpriteType != GSpriteTypes.Leader)
                {
                    mBSAnimtor.Play(animation, mode, withoutBlend);
                }
            }

            if (mAnimator)
            {
                if (GameInstance.LocalData.IsLeaderBindToSequence && SpriteType == GSpriteTypes.Leader)
                    return 0;
                return mAnimator.Play(animation, mode, withoutBlend);
            }
            else
            {
                RoleAction.RolePreAnimName = animation;
                RoleAction.RolePreWrapMode = mode;
                return 0;
            }
        }

        /// <summary>
        /// Blend-time overload. School replacement runs before the MH_ prefix, and the prefixed
        /// name is what reaches mAnimator too. There is no skill monster mirroring and no
        /// sequence-binding check.
        /// </summary>
        public float AnimationPlay(string animation, WrapMode mode, float blendIn, float nextBlendIn = -1f)
        {
            if (HorseControl.IsRidingUp)
                return 0;
            if (String.IsNullOrEmpty(animation))
                return 0;

            animation = SchoolAnimReplaceVO.GetRelaceAnimName(animation, mRoleData.SchoolID);

            if (mBSAnimtor != null)
            {
                animation = "MH_" + animation;
                mBSAnimtor.Play(animation, mode, blendIn, nextBlendIn);
            }

            if (mAnimator)
            {
                return mAnimator.Play(animation, mode, blendIn, nextBlendIn);
            }
            else
            {
                RoleAction.RolePreAnimName = animation;
                RoleAction.RolePreWrapMode = mode;
                return 0;
            }
        }

        public override Animation Animation
        {
            get
            {
                return mAnimator;
            }
        }

        /// <summary>
        /// Plays a clip followed by nextAnim; only the first name is prefixed and school-replaced.
        /// </summary>
        public void AnimationPlaySequence(string animation, string nextAnim, WrapMode mode = WrapMode.Once)
        {
            if (mBSAnimtor != null)
            {
                animation = "MH_" + animation;
                animation = SchoolAnimReplaceVO.GetRelaceAnimName(animation, mRoleData.SchoolID);
                mBSAnimtor.PlaySequence(animation, nextAnim, mode);
            }
            else
            {
                animation = SchoolAnimReplaceVO.GetRelaceAnimName(animation, mRoleData.SchoolID);
            }

            if (mAnimator)
            {
                mAnimator.PlaySequence(animation, nextAnim, mode);
            }
        }

        /// <summary>
        /// Length of the school-replaced clip, 0 without an animator.
        /// </summary>
        public float GetAnimationLength(string animation)
        {
            if (mAnimator)
            {
                animation = SchoolAnimReplaceVO.GetRelaceAnimName(animation, mRoleData.SchoolID);
                return mAnimator.GetClipLength(animation);
            }
            return 0;
        }

        /// <summary>
        /// Keeps shadows for other roles within a budget: a role already casting is always
        /// re-evaluated, a new one only while GameScene.VisibleOtherRoleShadow is below
        /// QualityManager.MaxVisibleShadow. A role casts when on the ground and within 800
        /// coordinate units of the leader in a safe region, 1200 elsewhere, compared squared as
        /// 640000 and 1440000.
        /// </summary>
        public void CheckShadowVisibility()
        {
            if (mBodyContainer != null && mBodyContainer.AssambledMeshComponent &&
                (mCastShadow || GameScene.VisibleOtherRoleShadow < QualityManager.MaxVisibleShadow))
            {
                bool shouldCastShadow = mActionController.IsOnGround;
                if (shouldCastShadow)
                {
                    LeaderSprite leader = GameInstance.Game.GameScene.Leader;
                    shouldCastShadow = leader == null || (leader.Coordinate - mCoordinate).sqrMagnitude < (mIsInSafeRegion ? 640000 : 1440000);
                }
                // The shared counter moves only on an actual change, so it counts the roles
                // currently casting.
                if (shouldCastShadow != mCastShadow)
                {
                    mCastShadow = shouldCastShadow;
                    mBodyContainer.AssambledMeshComponent.SetCastShadow(mCastShadow);
                    GameScene.VisibleOtherRoleShadow += mCastShadow ? 1 : -1;
                }
            }
        }
        #endregion

        #region Wings
        /// <summary>
        /// Sets or clears the wing override and reloads wings through UpdateWingData.
        /// </summary>
        public void SetOverrideWingData(WingsLoadData overrideData, OverrideWingType type)
        {
            mOverrideWingType = type;
            mOverrideWingData = overrideData;
            UpdateWingData();
        }

        /// <summary>
        /// Decides which wing to show and loads it if needed. An override is first dropped once its
        /// context has ended; then the fashion and wing configs are taken from the override or the
        /// role data and compared with the loaded ones.
        /// </summary>
        public void UpdateWingData()
        {
            if (mOverrideWingData != null)
            {
                if (mOverrideWingType == OverrideWingType.FlyGame)
                {
                    if (GameInstance.Game.GameScene.PlayMode != GamePlayMode.FlyGame)
                    {
                        mOverrideWingType = OverrideWingType.None;
                        mOverrideWingData = null;
                    }
                }
                else if (mOverrideWingType == OverrideWingType.FlyTask)
                {
                    if (mRoleData.FlyTaskId <= 0 && !(SpriteType == GSpriteTypes.Leader && FlyShowVO.FlyTaskGuideID > 0))
                    {
                        mOverrideWingType = OverrideWingType.None;
                        mOverrideWingData = null;
                    }
                }
                else if (mOverrideWingType == OverrideWingType.SchoolUpSequence)
                {
                    if (MapGameMode.ShiJieZhiZhu != MapGameModeUtil.GetMapSceneUIClass())
                    {
                        mOverrideWingType = OverrideWingType.None;
                        mOverrideWingData = null;
                    }
                }
                else if (mOverrideWingType == OverrideWingType.PhotoFashion)
                {
                    if (!UIViewManager.Instance.IsWindowOpen(UIViewID.PaiZaoMainUI))
                    {
                        mOverrideWingType = OverrideWingType.None;
                        mOverrideWingData = null;
                    }
                }
            }

            Fashion3DVO newFashionVO = null;
            if (mOverrideWingData != null)
                newFashionVO = mOverrideWingData.FashionVO;
            else if (mRoleData != null && mRoleData.isShowShiZhuang)
                newFashionVO = LeaderDataHelper.GetWingFashionVO(mRoleData);

            // A different fashion config or awake resource marks a reload.
            if (newFashionVO != mCurWingData.FashionVO || mCurWingData.AwakeResource != FashionHotfixGameInterface.GetAwakeResource(newFashionVO, mRoleData))
                mNeedLoadWing = true;

            WingVO newWingVO = null;
            if (mOverrideWingData != null)
                newWingVO = mOverrideWingData.wingVO;
            else if (mRoleData != null && mRoleData.MyWingData != null && mRoleData.MyWingData.equiped > 0)
            {
                newWingVO = ConfigVO<WingVO>.Instance.GetData(mRoleData.MyWingData.modelid);
            }

            if (newWingVO != mCurWingData.wingVO)
                mNeedLoadWing = true;

            // Nothing to show: the wing object is destroyed and the loaded data cleared.
            if (newWingVO == null && newFashionVO == null)
            {
                mNeedLoadWing = false;
                mWingContainer.Destroy();
                mCurWingData.FashionVO = null;
                mCurWingData.wingVO = null;
                mCurWingData.playAnim = false;
            }
            else
            {
                // A needed reload is postponed while wings should not show; mNeedLoadWing stays
                // true so UpdateWingsVisibility calls back here once they should.
                if (!mNeedLoadWing || !ShouldShowWing())
                    return;
                mCurWingData.FashionVO = newFashionVO;
                mCurWingData.wingVO = newWingVO;
                mCurWingData.playAnim = mOverrideWingData != null && mOverrideWingData.playAnim;
                mCurWingData.AwakeResource = mOverrideWingData == null ? 
                    FashionHotfixGameInterface.GetAwakeResource(newFashionVO, mRoleData) : mOverrideWingData.AwakeResource;

                if (mRoleData != null)
                {
                    // Without role data the local player's sex is used.
                    mCurWingData.Sex = mRoleData.RoleSex;
                }
                else
                {
                    mCurWingData.Sex = Global.Data.roleData.RoleSex;
                }
                LoadWing();
            }
        }

        /// <summary>
        /// Shows or hides wings by ShouldShowWing, doing nothing while in the Death state.
        /// IsWingVisibleReSet records whether the visibility is about to flip.
        /// </summary>
        public void UpdateWingsVisibility(bool isPlayAnimation = false)
        {
            if (RoleAction.ActiveState == GActions.Death) return;

            bool isvisible = ShouldShowWing();
            IsWingVisibleReSet = isvisible != mWingContainer.IsWingVisible;
            if (isvisible)
            {
                if (mNeedLoadWing)
                {
                    UpdateWingData();
                }
                else if (!mWingContainer.IsWingVisible)
                {
                    mWingContainer.SetVisibility(true);
                }
            }
            else
            {
                mWingContainer.SetVisibility(false);
            }
        }

        /// <summary>
        /// Fly tasks and the leader's fly guide force wings on. Otherwise the checks run in order:
        /// leader sequence or NPC dialog, invisibility, flying on a fly horse, FlyGame, FogSites,
        /// ghost state, scene animations or interactions configured to hide, non-ride transforms,
        /// and horses with HideWing.
        /// </summary>
        public bool ShouldShowWing()
        {
            if (mRoleData.FlyTaskId > 0 || SpriteType == GSpriteTypes.Leader && FlyShowVO.FlyTaskGuideID > 0)
            {
                return true;
            }
            else
            {
                if (SpriteType == GSpriteTypes.Leader)
                {
                    if (GameInstance.LocalData.IsPlayingSequence)
                    {
                        return GameInstance.LocalData.IsLeaderPlayingSequenceWithWing;
                    }
                    else if (GameInstance.LocalData.IsOpenNpcDialog)
                    {
                        return false;
                    }
                }

                if (!mVisible)
                    return false;
                else if (OnFlyHorse && RoleAction.IsFlying)
                    return false;
                else if (GameInstance.Game.GameScene.PlayMode == GamePlayMode.FlyGame)
                    return true;
                else if (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.FogSites)
                    return false;
                else if (mIsInGhostState)
                    return false;
                else
                {
                    GActions cur_action = mActionController.ActiveState;

                    if (cur_action == GActions.InteractionAnim)
                    {
                        SceneActionVO sceneActionVO = ConfigVO<SceneActionVO>.Instance.GetData(mActionController.Vars.InteractionAnimID);
                        if (sceneActionVO.HideWing)
                        {
                            return false;
                        }
                    }
                    if (cur_action == GActions.PhotoAnim)
                    {
                        SceneActionVO sceneActionVO = ConfigVO<SceneActionVO>.Instance.GetData(mActionController.Vars.PhotoInteractionAnimID);
                        if (sceneActionVO.HideWing)
                        {
                            return false;
                        }
                    }
                    if (cur_action == GActions.PreInterAction || cur_action == GActions.InterAction)
                    {
                        if (mActionController.Vars.IsInteractHideWeapon)
                        {
                            return false;
                        }
                    }
                    if (IsBianShen && !IsBianShenRide)
                        return false;
                    else
                    {
                        if (HorseID > 0)
                        {
                            RideRegisterVO rideData = ConfigVO<RideRegisterVO>.Instance.GetData(HorseID);
                            if (rideData != null && rideData.HideWing > 0)
                                return false;
                        }
                        // For the leader, guard state counts only when the FightHideWings setting
                        // is above 0.
                        bool isGuarding = IsGuarding;
                        if (isGuarding && SpriteType == GSpriteTypes.Leader && Global.Data.roleData.sysSettingData.FightHideWings <= 0)
                        {
                            isGuarding = false;
                        }
                        // Final rule: shown while airborne and not landing; on the ground only
                        // outside water and either not guarding or while the wing hiding animation
                        // runs.
                        bool shouldShow = !(mActionController.IsOnGround || mActionController.Vars.Landing) ||
                               !mIsInWaterRegion && (!isGuarding || mIsWingHidingAnim);
                        return shouldShow;
                    }
                }
            }
        }

        /// <summary>
        /// 播放翅膀动画
        /// </summary>
        /// <param name="animation"></param>
        /// <param name="mode"></param>
        /// <returns>动画播放时长，亦可为BlendIn时长</returns>
        public float PlayWingsAnimation(string animation, WrapMode mode = WrapMode.Once)
        {
            // An empty name stops the wing animation. Otherwise the name is stored as
            // WingLoopAnimName even when no wing is loaded, so OnWingsLoadCompleted can start it
            // later; a missing clip falls back to Idle.
            if (string.IsNullOrEmpty(animation))
            {
                // 停止播放
                if (mWingContainer.WingAnim)
                    mWingContainer.WingAnim.Stop();
                return 0f;
            }

            RoleAction.WingLoopAnimName = animation;

            if (!mWingContainer.WingAnim)
            {
                return 0;
            }

            if (mWingContainer.WingAnim.GetClipLength(animation) == 0)
            {
                Debug.Log("PlayWingsAnimation can't find wing animation named: " + animation + ", use default 'Idle' instead");
                animation = "Idle";
            }
            return mWingContainer.WingAnim.Play(animation, mode);
        }

        public void PlayWingsAnimSequence(string animation, string nextAnim, WrapMode mode = WrapMode.Once)
        {
            if (mWingContainer.WingAnim != null)
            {
                mWingContainer.WingAnim.PlaySequence(animation, nextAnim, mode);
            }
        }

        /// <summary>
        /// Current wing clip, or empty when no wing animation exists.
        /// </summary>
        public string GetWingsPlayingAnim()
        {
            if (!mWingContainer.WingAnim)
                return "";

            return mWingContainer.WingAnim.playingClip;
        }

        public float GetWingsPlayingAnimLength(string anim)
        {
            if (mWingContainer.WingAnim)
                return mWingContainer.WingAnim.GetClipLength(anim);
            return 0;
        }

        // 翅膀 消失 or 出现 特效
        public void WingsPlayEffect(float duration, string timerName, bool active, Action onComplete = null)
        {
            // Starts a wing dissolve and runs onComplete when it ends. duration arrives in
            // milliseconds, so 500 becomes 0.5 s. The timer is named timerName plus RoleID, so a
            // new call disposes and replaces a running one.
            duration /= 1000f;
            SkeletalMeshComponent meshComponent = mWingContainer.WingMesh;
            if (meshComponent != null)
            {
                meshComponent.EnableKeyword(EMaterialKeyword.C_Dissolve);
                meshComponent.SetMaterialFloat(MATERIAL_DISSOLVE_DIRECTION_PROPERTY, (active ? 1 : 0));
                meshComponent.SetMaterialFloat(MATERIAL_DISSOLVE_DURATION_PROPERTY, duration);
                meshComponent.SetMaterialFloat(MATERIAL_DISSOLVE_TIME_PROPERTY, Time.materialTime);
            }
            var _Timer = DispatcherTimerDriver.GetTimer(timerName + RoleID);
            if (_Timer != null)
            {
                _Timer.Dispose();
                _Timer = null;
            }
            _Timer = new DispatcherTimer(timerName + RoleID);
            _Timer.IntervalSeconds = duration;
            // The tick disables the dissolve keyword on the mesh captured at start, runs
            // onComplete and disposes the timer, making it one-shot.
            _Timer.Tick = (e, b) =>
            {
                SkeletalMeshComponent skm = meshComponent;
                if (skm) skm.DisableKeyword(EMaterialKeyword.C_Dissolve);
                if (onComplete != null) onComplete();
                _Timer.Dispose();
                _Timer = null;
            };
            _Timer.Start();
        }

        /// <summary>
        /// Replaces the wing: clears the pending flag, destroys the current object, stops any load
        /// in progress, and starts a new load only when a wing or fashion config is set.
        /// </summary>
        public void LoadWing()
        {
            mNeedLoadWing = false;
            mWingContainer.Destroy();
            if (mWingsLoader != null)
            {
                mWingsLoader.Stop();
                mWingsLoader = null;
            }
            if (mCurWingData.wingVO != null || mCurWingData.FashionVO != null)
                mWingsLoader = new WingsResLoader(mCurWingData, OnWingsLoadCompleted);
        }

        /// <summary>
        /// The wing object has arrived: shadow is set by device rank and sprite type, the object
        /// attached, its loop started and the melt effect played when requested, then visibility
        /// re-checked.
        /// </summary>
        public void OnWingsLoadCompleted(WingsLoadData data, GameObject go)
        {
            mWingsLoader = null;
            if (!go) return;
            // Devices at rank -1 or below never cast wing shadows; otherwise the leader, preview
            // roles and statues do.
            if (QualityManager.DeviceRank <= -1)
            {
                mWingContainer.InitWingObject(go);
                mWingContainer.WingMesh.SetCastShadow(false);
            }
            else
            {
                mWingContainer.InitWingObject(go, (SpriteType == GSpriteTypes.Leader || SpriteType == GSpriteTypes.PreviewRole || SpriteType == GSpriteTypes.Statue));
                if (SpriteType == GSpriteTypes.Leader || SpriteType == GSpriteTypes.PreviewRole || SpriteType == GSpriteTypes.Statue)
                {
                    mWingContainer.WingMesh.SetCastShadow(true);
                }
                else
                {
                    mWingContainer.WingMesh.SetCastShadow(false);
                }
            }

            if (SpriteType == GSpriteTypes.Leader)
            {
                SkeletalMeshComponent skm = go.GetComponent<SkeletalMeshComponent>();
                if (skm)
                {
                    skm.IgnoreAnimSlow(true);
                }
            }
            Global.SafeRunAction(ActOnWingLoadCompleted);
            IsWingReLoadCompleteed = true;

            // Socket precedence: the fashion's WingSocket, then the wing config's, then 'wingroot'
            // when neither attached.
            bool attached = false;
            if (mCurWingData.FashionVO != null && !string.IsNullOrEmpty(mCurWingData.FashionVO.WingSocket))
            {
                attached = go.AttachToSkeleton(mBodyContainer.BodyObject, mCurWingData.FashionVO.WingSocket);
            }
            else if (mCurWingData.wingVO != null && !string.IsNullOrEmpty(mCurWingData.wingVO.WingSocket))
            {
                attached = go.AttachToSkeleton(mBodyContainer.BodyObject, mCurWingData.wingVO.WingSocket);
            }
            if (!attached)
            {
                go.AttachToSkeleton(mBodyContainer.BodyObject, "wingroot");
            }

            // Atlantis-type maps use the computed wing loop; elsewhere the name last stored by
            // PlayWingsAnimation plays.
            if (ChangeMapModule.IsAtlantisActionType)
            {
                mWingContainer.WingAnim.Play(NewStandState.GetWingAnimationName(this), WrapMode.Loop);
            }
            else if (!string.IsNullOrEmpty(mActionController.WingLoopAnimName))
            {
                mWingContainer.WingAnim.Play(mActionController.WingLoopAnimName, WrapMode.Loop);
            }
            else
            {
                Debug.LogError("role " + RoleID + " don't has WingLoopAnimName");
            }

            // The melt effect uses the first WingMeltTime entry as its duration in milliseconds,
            // and runs only when the array has at least two entries.
            if (mCurWingData.playAnim)
            {
                int[] intervals = UnifiedConfig.SpecialPara.GetIntArrData("WingMeltTime");
                if (intervals != null && intervals.Length >= 2)
                {
                    WingsPlayEffect(intervals[0], WINGS_DISSOLVE_EFFECT, false, null);
                }
            }

            UpdateWingsVisibility(false);
        }
        #endregion

        #region Head
        public override void ShowHeadInfo(bool show)
        {
            SpriteHeadInfoManager.ShowHeadInfo(this.RoleID, show);
        }


        public override void UpdateLifeBar()
        {
            SpriteHeadInfoManager.UpdateLifeBar(this);
        }

        /// <summary>
        /// Recolours this role's name and those of its summons and pet.
        /// </summary>
        public void UpdateNameColor()
        {
            SpriteHeadInfoManager.UpdateNameColor(this.RoleID);
            if (mSummonSprites != null)
            {
                for (int i = 0; i < mSummonSprites.Count; ++i)
                {
                    MonsterInfoManager.UpdateNameColor(mSummonSprites[i]);
                    MonsterInfoManager.UpdateMasterBarColor(mSummonSprites[i]);
                }
            }
            if (Pet != null)
            {
                MonsterInfoManager.UpdateNameColor(Pet);
                MonsterInfoManager.UpdateMasterBarColor(Pet);
            }
        }

        /// <summary>
        /// Last visibility pushed to the head-info manager; calls are made only on change.
        /// </summary>
        public bool mHeadInfoProgressBarVisiblty = false;
        
        /// <summary>
        /// 设定血条显隐，不提供遍历逻辑
        /// </summary>
        public void UpdateHeadInfoProgressBarVisibility()
        {
            // Default: shown while guarding outside a safe region, and other roles must also be
            // nearer the leader than SqrCheckProgressBarVisibleDistance. FuBen maps force it on;
            // FogSites uses guard state or copy-team membership and also toggles the name. Ghost
            // state hides it in every case.
            bool show = !mIsInSafeRegion && mIsGuarding;
            if (SpriteType != GSpriteTypes.Leader && show && GameInstance.Game.GameScene.Leader != null && GameInstance.Game.GameScene.Leader.RootTrans != null)
            {
                ZalbeRia.Vector3 p1 = mRootContainer.RootTransform.position;
                ZalbeRia.Vector3 p2 = GameInstance.Game.GameScene.Leader.RootTrans.position;
                float sqrDist = new Vector2(p1.x - p2.x, p1.y - p2.y).sqrMagnitude;
                show = sqrDist < SqrCheckProgressBarVisibleDistance;
            }

            if (SettingMapVO.IsFuBenMap())
            {
                show = true;
            }

            if (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.FogSites)
            {
                show = mIsGuarding;
                if (TeamHotfixGameInterface.IsPlayerInCopyTeam(RoleID))
                {
                    show = true;
                }
                SpriteHeadInfoManager.ShowName(RoleID, show);
                SpriteHeadInfoManager.ShowZhanMengInfo(RoleID, false);
            }

            show = show && !mIsInGhostState;

            if (mHeadInfoProgressBarVisiblty != show)
            {
                SpriteHeadInfoManager.SetHPBarVisibility(this.RoleID, show);
                mHeadInfoProgressBarVisiblty = show;
            }
        }

        /// <summary>
        /// The body's local position is the horse offset plus the pinch offset.
        /// </summary>
        public void UpdateBodyLocalPosition()
        {
            if (mBodyContainer != null && mBodyContainer.BodyObject)
                mBodyContainer.BodyObject.cachedTransform.localPosition = mBodyHorseOffset + mOffsetSize;
        }

        /// <summary>
        /// 根据当前的骑乘状态(地空海)，更新Root标准点
        /// </summary>
        public void UpdateRootHeightOffset()
        {
            // Root and capsule offsets by state, first match winning: FlyGame -180/-190, airborne
            // 230/230, water -180/-190, wings outside safe region and guard 20/50. A horse
            // overrides with its height offset + 99, plus 400 when airborne; a ride transform uses
            // its own ride id; statues use -20. The result moves head info, decal shadow, capsule,
            // effects, HunQi and the leader camera.
            int unifiedTime = 0;
            mRootHeightOffset = 0;
            mCapsuleHeightOffset = 0;
            bool isSuitModelShow = true;
            if (GameInstance.Game.GameScene.PlayMode == GamePlayMode.FlyGame)
            {
                isSuitModelShow = false;
                mRootHeightOffset = -180;
                mCapsuleHeightOffset = -190;
            }
            else if (!mActionController.IsOnGround)
            {
                isSuitModelShow = false;
                mRootHeightOffset = 230;
                mCapsuleHeightOffset = 230;
            }
            else if (IsInWaterRegion)
            {
                isSuitModelShow = false;
                mRootHeightOffset = -180;
                mCapsuleHeightOffset = -190;
            }
            else if (!IsInSafeRegion && !IsGuarding && HasWings)
            {
                mRootHeightOffset = 20;
                mCapsuleHeightOffset = 50;
            }

            // A grounded horse with height offset 40 gives root 139 and effect time 5; airborne it
            // becomes 539 with time 50. The leader with an NPC dialog open is treated as
            // unmounted.
            if (OnHorse && !(SpriteType == GSpriteTypes.Leader && GameInstance.LocalData.IsOpenNpcDialog))
            {
                isSuitModelShow = false;
                mCapsuleHeightOffset = RideRegisterVO.GetCapsuleOffset(this.HorseID);
                mRootHeightOffset = HorseHeightOffset + 99;
                unifiedTime = 5;
                if (!mActionController.IsOnGround)
                {
                    mCapsuleHeightOffset = RideRegisterVO.GetCapsuleOffset(this.HorseID);
                    mRootHeightOffset += 400;
                    unifiedTime = 50;
                }
            }

            if (IsBianShenRide)
            {
                int RideId = ConfigVO<BianShenVO>.Instance.GetData(mBianShenId).AddHorse;
                isSuitModelShow = false;
                mCapsuleHeightOffset = RideRegisterVO.GetCapsuleOffset(RideId);
                // This uses the transform's ride ID, not mHorseID.
                mRootHeightOffset = RideRegisterVO.GetHorseHeightOffset(RideId) + 99;
                unifiedTime = 5;
            }

            if (SpriteType == GSpriteTypes.Statue)
            {
                mRootHeightOffset = -20;
            }

            SetSuitEffectVisible(isSuitModelShow);

            if (mRootContainer != null)
            {
                // Head info sits 20 above the root offset.
                SpriteHeadInfoManager.SetRootHeightOffset(RoleID, mRootHeightOffset + 20);
                if (mRootContainer.DecalShadowActor) mRootContainer.DecalShadowActor.cachedTransform.localPosition = new Vector3(0, 0, mRootHeightOffset);
            }
            // The capsule moves from its recorded baseline, so repeated calls do not accumulate.
            if (mCapsuleComponent != null)
            {
                mCapsuleComponent.localPosition = new Vector3(0, 0, mSrcCapsuleHeight + mCapsuleHeightOffset);
            }

            // Each effect player receives the new height with unifiedTime (0, 5 or 50) as its time
            // argument.
            var enumer = mEffectPlayers.GetEnumerator();
            while (enumer.MoveNext())
            {
                enumer.Current.Value.UpdateHeightOffset(unifiedTime, mRootHeightOffset);
            }

            // HunQi offsets come from Prestige_Overt, a '|' list per occupation of 'x,y,z'. In
            // water z is lowered by HorseHeightOffset + 150; airborne z is raised by the capsule
            // offset minus 20; mounted it keeps its socket position and copies the leader's Euler
            // angles.
            if (mHunQiObject != null)
            {
                List<int> offsets = new List<int>();
                List<string> strSplits = UtilityFunctions.ConvertStringToStringList(UnifiedConfig.SpecialPara.GetStringData("Prestige_Overt"), "|");
                if (strSplits != null && strSplits.Count > Occupation)
                {
                    offsets = UtilityFunctions.ConvertStringToIntList(strSplits[Occupation], ",");
                }
                if (offsets != null && offsets.Count >= 3)
                {
                    float waterUOC = 0;
                    if (OnHorse && !(SpriteType == GSpriteTypes.Leader && GameInstance.LocalData.IsOpenNpcDialog))
                    {
                    }
                    else if (IsInWater && !GameInstance.LocalData.IsOpenNpcDialog)
                    {
                        waterUOC = HorseHeightOffset + 150;
                        mHunQiObject.cachedTransform.localPosition = new Vector3(offsets[0], offsets[1], offsets[2] - waterUOC);
                    }
                    else
                    {
                        if (!mActionController.IsOnGround)
                        {
                            mHunQiObject.cachedTransform.localPosition = new Vector3(offsets[0], offsets[1], offsets[2] + mCapsuleHeightOffset - 20);
                        }
                        else
                        {
                            mHunQiObject.cachedTransform.localPosition = new Vector3(offsets[0], offsets[1], offsets[2]);
                        }
                    }
                }
                if (OnHorse && !(SpriteType == GSpriteTypes.Leader && GameInstance.LocalData.IsOpenNpcDialog))
                    mHunQiObject.cachedTransform.eulerAngles = GameInstance.Game.GameScene.Leader.RootTrans.eulerAngles;
            }
            // The leader's extra camera height follows the same states: transform config, airborne
            // (horse config or 200), mounted, water -150, wings 30, otherwise 0.
            if (SpriteType == GSpriteTypes.Leader && !GameInstance.LocalData.IsOpenNpcDialog)
            {
                if (IsBianShen)
                {
                    // Update camera heightOffset.
                    BianShenVO bianshenVo = ConfigVO<BianShenVO>.Instance.GetData(GameInstance.Game.GameScene.Leader.BianShenID);
                    CameraManager.Instance.AdditionYOffset = bianshenVo.CameraOffset;
                }
                else if (!mActionController.IsOnGround && !mActionController.Vars.Landing)
                {
                    if (mHorseController.IsOnHorse)
                        CameraManager.Instance.AdditionYOffset = RideRegisterVO.GetCameraOffset(HorseID, true);
                    else
                        CameraManager.Instance.AdditionYOffset = 200;
                }
                else if (mHorseController.IsOnHorse)
                {
                    CameraManager.Instance.AdditionYOffset = RideRegisterVO.GetCameraOffset(HorseID, false);
                }
                else if (IsInWaterRegion)
                {
                    CameraManager.Instance.AdditionYOffset = -150;
                }
                else if (HasWings && !IsInSafeRegion && !IsGuarding)
                {
                    CameraManager.Instance.AdditionYOffset = 30;
                }
                else
                {
                    CameraManager.Instance.AdditionYOffset = 0;
                }
            }

            roleSpriteBaseHotfix?.Invoke(UIConst.UpdateRootHeightOffsetStr);
        }
        #endregion

        #region Weapon
        /// <summary>
        /// Places weapons by ShouldWeaponOnBack, in hand when it returns false. In Atlantis-type
        /// maps nothing changes during CuttingDown, and the dissolve plays only when stowing.
        /// </summary>
        public void UpdateWeaponState(bool isPlayAnimation = false, bool forceUpdate = false)
        {
            bool needHold = ShouldWeaponOnBack();
            if (ChangeMapModule.IsAtlantisActionType)
            {
                if (mActionController.ActiveState == GActions.CuttingDown)
                    return;
                isPlayAnimation = needHold;
            }

            // forceUpdate stores the opposite of the target flag, so SetWeaponHoldState sees a
            // change and re-attaches even when the placement looked current.
            if (forceUpdate) mWeaponHoldInHand = needHold ? 1 : 0;
            SetWeaponHoldState(!needHold, isPlayAnimation, forceUpdate);
        }

        /// <summary>
        /// Returns true when weapons belong on the back.
        /// </summary>
        public bool ShouldWeaponOnBack()
        {
            bool shouldHold = false;
            // A running story sequence for the player decides alone: ShowWeapon 0 stows, 1 holds,
            // and any other value also holds.
            if (GameInstance.LocalData.IsPlayingSequence)
            {
                StoryAnimationVO storyVO = SequencePlayer.GetCurrentVO();
                if (storyVO != null && storyVO.IsPlayer > 0)
                {
                    if (storyVO.ShowWeapon == 0)
                    {
                        shouldHold = true;
                    }
                    else if (storyVO.ShowWeapon == 1)
                    {
                        shouldHold = false;
                    }
                    return shouldHold;
                }
            }

            // Atlantis-type maps hold only while guarding on the ground outside a safe region with
            // no NPC dialog open.
            if (ChangeMapModule.IsAtlantisActionType)
            {
                shouldHold = !(!mIsInSafeRegion && mIsGuarding && mActionController.IsOnGround) || GameInstance.LocalData.IsOpenNpcDialog;
            }
            else
            {
                // Elsewhere weapons go on the back when mounted, when grounded in a safe, water or
                // door region, during PreCutting or PostCutting, or during MapTravel.
                shouldHold = !((HorseControl == null || !HorseControl.IsOnHorse) && (!mIsInSafeRegion && !mIsInWaterRegion && !mIsInDoorRegion || !mActionController.IsOnGround) &&
                              (mActionController.ActiveState != GActions.PreCutting && mActionController.ActiveState != GActions.PostCutting))
                              || mActionController.ActiveState == GActions.MapTravel;
            }
            // Maps that allow attacks in safe regions keep weapons in hand while guarding.
            if (shouldHold && this.mIsGuarding && AldaRix.GameLogic.SettingMapVO.IsSafeRegionAttack())
            {
                shouldHold = false;
            }

            return shouldHold;
        }

        /// <summary>
        /// 设定武器手持状态
        /// </summary>
        /// <param name="isHoldInHand"></param>
        public void SetWeaponHoldState(bool isHoldInHand = true, bool isPlayAnimation = false, bool isForce = false)
        {
            // During a sequence only forced calls act.
            if (GameInstance.LocalData.IsPlayingSequence && !isForce) return;
            int holdFlag = isHoldInHand ? 1 : 0;
            // Same placement as before: only the horse's weapon hiding is re-applied.
            if (mWeaponHoldInHand == holdFlag)
            {
                bool hidden = RideRegisterVO.IsHideWeapon(this.mHorseID);
                for (int i = 0; i < 2; i++)
                {
                    if (mWeaponObjects[i] != null)
                    {
                        mWeaponObjects[i].SetActive(!hidden);
                    }
                }
            }
            else
            {
                mWeaponHoldInHand = holdFlag;

                // Without animation, or without an animator, the dissolve keyword is cleared and
                // the weapons move at once.
                if (!isPlayAnimation || !Animation)
                {
                    for (int i = 0; i < mWeaponObjects.Length; ++i)
                    {
                        WeaponObject wepobj = mWeaponObjects[i];
                        if (wepobj)
                        {
                            StaticMeshComponent staticMesh = wepobj.MeshComponent;
                            if (staticMesh != null)
                            {
                                staticMesh.DisableKeyword(EMaterialKeyword.C_Dissolve);
                            }
                        }
                    }
                    SwitchWeaponPosition(isHoldInHand);
                }
                else
                {
                    // Animated: dissolve with direction 1 for the first configured duration, then
                    // move and dissolve with direction 0 for the second. The move reads
                    // mWeaponHoldInHand at that moment, so rapid toggles settle on the latest
                    // placement. With fewer than two configured durations the flag updates but the
                    // weapons do not move.
                    if (isHoldInHand)
                    {
                        int[] intervals = UnifiedConfig.SpecialPara.GetIntArrData("weapononanchortime");
                        if (intervals != null && intervals.Length >= 2)
                        {
                            WeaponPlayEffect(intervals[0], WEAPON_DISSOLVE_EFFECT, true,
                                () =>
                                {
                                    SwitchWeaponPosition(mWeaponHoldInHand == 1);
                                    WeaponPlayEffect(intervals[1], WEAPON_DISSOLVE_EFFECT, false);
                                }
                                );
                        }
                    }
                    else
                    {
                        int[] intervals = UnifiedConfig.SpecialPara.GetIntArrData("weaponoffanchortime");
                        if (intervals != null && intervals.Length >= 2)
                        {
                            WeaponPlayEffect(intervals[0], WEAPON_DISSOLVE_EFFECT, true,
                                () =>
                                {
                                    SwitchWeaponPosition(mWeaponHoldInHand == 1);
                                    WeaponPlayEffect(intervals[1], WEAPON_DISSOLVE_EFFECT, false);
                                }
                                );
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Attaches slot 1 to the right socket and slot 0 to the left, choosing hand or back
        /// sockets. Defaults are replaced by the loader data's per-part socket names, and in
        /// FogSites by the fake weapon configs, where a right weapon of type 0 gets '_right'
        /// appended. Weapons are then hidden when the horse hides weapons.
        /// </summary>
        public void SwitchWeaponPosition(bool isHoldInHand)
        {
            if (BodyObject == null) return;

            string handSlot = "weapon_right";
            string backSlot = "BackWeapon_Left";

            string handSlot_L = "weapon_left";
            string backSlot_L = "BackWeapon_Right";

            if (WeaponLoaderData != null)
            {
                handSlot_L = WeaponLoaderData.PartDataArray != null && WeaponLoaderData.PartDataArray[0] != null ? WeaponLoaderData.PartDataArray[0].HandSlotName : "weapon_left";
                backSlot_L = WeaponLoaderData.PartDataArray != null && WeaponLoaderData.PartDataArray[0] != null ? WeaponLoaderData.PartDataArray[0].BackSlotName : "BackWeapon_Right";
                
                handSlot = WeaponLoaderData.PartDataArray != null && WeaponLoaderData.PartDataArray[1] != null ? WeaponLoaderData.PartDataArray[1].HandSlotName : "weapon_right";
                backSlot = WeaponLoaderData.PartDataArray != null && WeaponLoaderData.PartDataArray[1] != null ? WeaponLoaderData.PartDataArray[1].BackSlotName : "BackWeapon_Left";
            }

            string slotName_right = isHoldInHand ? handSlot : backSlot;
            string slotName_left = isHoldInHand ? handSlot_L : backSlot_L;

            if (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.FogSites)
            {
                List<GoodVO> goodVOs = null;
                goodVOs = FogSitesHotfixGameInterface.GetFakeWeaponVO(CurRoleData.Occupation);

                if (goodVOs != null && goodVOs.Count == 2)
                {
                    if (goodVOs[1] != null)
                    {
                        slotName_right = goodVOs[1].WeaponSlotInfos(CurRoleData.OccupationID);
                        if (goodVOs[1].GetWeaponType(mRoleData.OccupationID) == 0)
                        {
                            slotName_right = slotName_right + "_right";
                        }
                    }

                    if (goodVOs[0] != null)
                    {
                        slotName_left = goodVOs[0].WeaponSlotInfos(CurRoleData.OccupationID);
                    }
                }
            }

            bool hidden = RideRegisterVO.IsHideWeapon(this.mHorseID);

            for (int i = 0; i < 2; i++)
            {
                if (mWeaponObjects[i] != null)
                {
                    if (i == 1)
                    {
                        mWeaponObjects[i].AttachToSkeleton(mBodyContainer.BodyObject, slotName_right);
                    }
                    else
                    {
                        mWeaponObjects[i].AttachToSkeleton(mBodyContainer.BodyObject, slotName_left);
                    }

                    mWeaponObjects[i].SetActive(!hidden);
                }
            }
        }

        /// <summary>
        /// 武器 * 做出现 or 消失 动画
        /// </summary>
        /// <param name="duration"></param>
        /// <param name="timerName"></param>
        /// <param name="active"></param>
        public void WeaponPlayEffect(float duration, string timerName, bool active, Action onComplete = null)
        {
            // Dissolves every present weapon mesh for duration milliseconds, converted to seconds,
            // with direction 1 for active and 0 otherwise. The timer is keyed by timerName plus
            // RoleID, so a new call replaces a running one.
            duration /= 1000f;
            var _Timer = DispatcherTimerDriver.GetTimer(timerName + RoleID);
            if (_Timer != null)
            {
                _Timer.Dispose();
                _Timer = null;
            }

            // Meshes are captured now, so the tick clears the keyword on these same meshes even if
            // the weapon slots change meanwhile.
            StaticMeshComponent[] staticMeshComponents = new StaticMeshComponent[mWeaponObjects.Length];
            for (int i = 0; i < mWeaponObjects.Length; ++i)
            {
                WeaponObject wepobj = mWeaponObjects[i];
                if (wepobj)
                {
                    StaticMeshComponent staticMesh = (wepobj).MeshComponent;
                    staticMeshComponents[i] = staticMesh;
                    if (staticMesh != null)
                    {
                        staticMesh.EnableKeyword(EMaterialKeyword.C_Dissolve);
                        staticMesh.SetMaterialFloat(MATERIAL_DISSOLVE_DIRECTION_PROPERTY, (active ? 1 : 0));
                        staticMesh.SetMaterialFloat(MATERIAL_DISSOLVE_DURATION_PROPERTY, duration);
                        staticMesh.SetMaterialFloat(MATERIAL_DISSOLVE_TIME_PROPERTY, Time.materialTime);
                    }
                }
            }

            _Timer = new DispatcherTimer(timerName + RoleID);
            _Timer.IntervalSeconds = duration;
            _Timer.Tick = (e, b) =>
            {
                for (int i = 0; i < staticMeshComponents.Length; ++i)
                {
                    StaticMeshComponent csk = staticMeshComponents[i];
                    if (csk)
                    {
                        csk.DisableKeyword(EMaterialKeyword.C_Dissolve);
                    }
                }
                if (onComplete != null) onComplete();
                _Timer.Dispose();
                _Timer = null;
            };
            _Timer.Start();
        }

        /// <summary>
        /// 设置武器显隐
        /// </summary>
        /// <param name="active"></param>
        public void WeaponActive(bool active, bool reCheck = false)
        {
            // Sets weapons and their particles on or off and records mShowWeapon; ignored during
            // sequences. With reCheck, an interaction animation configured to hide weapons forces
            // them off.
            if (GameInstance.LocalData.IsPlayingSequence) return;
            
            if (reCheck)
            {
                if (active && RoleAction.ActiveState == GActions.InteractionAnim)
                {
                    SceneActionVO sceneActionVO = ConfigVO<SceneActionVO>.Instance.GetData(mActionController.Vars.InteractionAnimID);
                    if (sceneActionVO.HideWeapon)
                    {
                        active = false;
                    }
                }
            }


            for (int i = 0; i < mWeaponObjects.Length; ++i)
            {
                if (mWeaponObjects[i])
                {
                    mWeaponObjects[i].SetActive(active);
                    if (active)
                    {
                        mWeaponObjects[i].ActiveAllParticle();
                    }
                    else
                    {
                        mWeaponObjects[i].DeactiveAllParticle();
                    }
                }
            }
            this.mShowWeapon = active;
            // Outside the cutting states the cutting-down tool is hidden whatever active is.
            GActions state = RoleAction.ActiveState;
            if (state != GActions.CuttingDown && state != GActions.PreCutting && state != GActions.PostCutting)
            {
                if (CuttingDownWeapon != null)
                {
                    CuttingDownWeapon.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Combines visibility, the scene animations' HideWeapon settings and the horse's weapon
        /// hiding, then applies the result through WeaponActive.
        /// </summary>
        public void UpdateWeaponsVisibility()
        {
            bool visible = mVisible;

            if (mActionController.ActiveState == GActions.InteractionAnim)
            {
                SceneActionVO sceneActionVO = ConfigVO<SceneActionVO>.Instance.GetData(mActionController.Vars.InteractionAnimID);
                if (sceneActionVO.HideWeapon)
                {
                    visible = false;
                }
            }
            if (mActionController.ActiveState == GActions.PhotoAnim)
            {
                SceneActionVO sceneActionVO = ConfigVO<SceneActionVO>.Instance.GetData(mActionController.Vars.PhotoInteractionAnimID);
                if (sceneActionVO.HideWeapon)
                {
                    visible = false;
                }
            }

            if (!mVisible)
            {
                visible = false;
            }

            if (visible && OnHorse)
            {
                visible = !RideRegisterVO.IsHideWeapon(this.mHorseID);
            }
            
            WeaponActive(visible, false);
        }

        /// <summary>
        /// Starts the weapon load from role data. Ghosts skip it; non-ride transforms report
        /// completion at once without loading. A running loader is stopped, the weapon state
        /// derived, the action controller refreshed outside FlyGame, and the suit effect shown.
        /// </summary>
        public void LoadWeapon()
        {
            if (mIsInGhostState) return;

            mIsWeaponLoadComplete = false;
            if (IsBianShen && !IsBianShenRide)
            {
                if (SpriteType == GSpriteTypes.Leader)
                {
                    UIEventCenter.Instance.Execute(EventType.OnWeaponLoadedCompleted);
                }
                mIsWeaponLoadComplete = true;
                return;
            }

            WeaponLoaderData.parent = BodyObject;
            WeaponLoaderData.RoleId = mRoleData.RoleID;
            WeaponLoaderData.occupation = mRoleData.Occupation;
            WeaponLoaderData.occupationId = mRoleData.OccupationID;
            WeaponLoaderData.roleSex = mRoleData.RoleSex;
            WeaponLoaderData.goodsDataList = mRoleData.GoodsDataList;
            WeaponLoaderData.wingData = mRoleData.MyWingData;
            WeaponLoaderData.fashionList = LeaderDataHelper.GetWeaponFashions(mRoleData);
            WeaponLoaderData.bShowFashion = mRoleData.isShowShiZhuang;
            WeaponLoaderData.equipDevelopInfos = mRoleData.equipDevelopInfos;
            WeaponState = WeaponLoaderData.CalcWeaponState(null);

            if (mWeaponLoader != null)
            {
                mWeaponLoader.Stop();
            }

            // In FogSites the occupation config's Param0 wins when above 0; otherwise a fixed
            // state per occupation is used.
            mNewWeaponState = LeaderDataHelper.GetNewWeaponState(WeaponLoaderData);
            if (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.FogSites)
            {
                OccupationParamConfigVO occVO = OccupationParamConfigVO.GetVoByOccEnum(mRoleData.Occupation);
                if (occVO != null && occVO.Param0 > 0)
                    mNewWeaponState = (NewWeaponStates)occVO.Param0;
                else if (mRoleData.Occupation == (int)global::Occupation.Warrior)
                    mNewWeaponState = NewWeaponStates.JD;
                else if (mRoleData.Occupation == (int)global::Occupation.Magician)
                    mNewWeaponState = NewWeaponStates.ZD;
                else if (mRoleData.Occupation == (int)global::Occupation.Archer)
                    mNewWeaponState = NewWeaponStates.NU;
                else if (mRoleData.Occupation == (int)global::Occupation.Barbarian)
                    mNewWeaponState = NewWeaponStates.SS;
            }

            if (GameInstance.Game.GameScene.PlayMode != GamePlayMode.FlyGame)
            {
                RoleAction.RefreshState(Action);
            }

            mWeaponLoader = new WeaponResLoader(WeaponLoaderData, OnWeaponLoadCompleted, MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.FogSites);
            ShowSuitEffect();
        }

        /// <summary>
        /// Variant taking the weapon fashion list from the caller. Unlike LoadWeapon() it has no
        /// ghost check, treats every transform including ride ones as done, leaves
        /// equipDevelopInfos as previously set, and maps Warlock to JD in FogSites.
        /// </summary>
        public void LoadWeapon(List<int> fashionList)
        {
            mIsWeaponLoadComplete = false;
            if (IsBianShen)
            {
                if (SpriteType == GSpriteTypes.Leader)
                {
                    UIEventCenter.Instance.Execute(EventType.OnWeaponLoadedCompleted);
                }
                mIsWeaponLoadComplete = true;
                return;
            }

            WeaponLoaderData.parent = BodyObject;
            WeaponLoaderData.RoleId = mRoleData.RoleID;
            WeaponLoaderData.occupation = mRoleData.Occupation;
            WeaponLoaderData.occupationId = mRoleData.OccupationID;
            WeaponLoaderData.roleSex = mRoleData.RoleSex;
            WeaponLoaderData.goodsDataList = mRoleData.GoodsDataList;
            WeaponLoaderData.wingData = mRoleData.MyWingData;
            WeaponLoaderData.fashionList = fashionList;
            WeaponLoaderData.bShowFashion = mRoleData.isShowShiZhuang;
            WeaponState = WeaponLoaderData.CalcWeaponState(null);

            if (mWeaponLoader != null)
            {
                mWeaponLoader.Stop();
            }

            mNewWeaponState = LeaderDataHelper.GetNewWeaponState(WeaponLoaderData);
            if (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.FogSites)
            {
                OccupationParamConfigVO occVO = OccupationParamConfigVO.GetVoByOccEnum(mRoleData.Occupation);
                if (occVO != null && occVO.Param0 > 0)
                    mNewWeaponState = (NewWeaponStates)occVO.Param0;
                else if (mRoleData.Occupation == (int)global::Occupation.Warrior)
                    mNewWeaponState = NewWeaponStates.JD;
                else if (mRoleData.Occupation == (int)global::Occupation.Magician)
                    mNewWeaponState = NewWeaponStates.ZD;
                else if (mRoleData.Occupation == (int)global::Occupation.Archer)
                    mNewWeaponState = NewWeaponStates.NU;
                else if (mRoleData.Occupation == (int)global::Occupation.Barbarian)
                    mNewWeaponState = NewWeaponStates.SS;
                else if (mRoleData.Occupation == (int)global::Occupation.Warlock)
                    mNewWeaponState = NewWeaponStates.JD;
            }

            if (GameInstance.Game.GameScene.PlayMode != GamePlayMode.FlyGame)
            {
                RoleAction.RefreshState(Action);
            }

            mWeaponLoader = new WeaponResLoader(WeaponLoaderData, OnWeaponLoadCompleted, MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.FogSites);
            ShowSuitEffect();
        }

        /// <summary>
        /// Weapon meshes have arrived. An empty slot destroys its old object; otherwise the object
        /// is created or reused, attached to its hand socket and given the mesh, materials by
        /// enhancement level and, for the leader, particles. Afterwards placement is forced,
        /// visibility applied and listeners notified.
        /// </summary>
        public void OnWeaponLoadCompleted(WeaponLoadData data, string[] gameObjectList)
        {
            mWeaponLoader = null;
            List<GoodVO> fakeWeaponVOs = null;
            if (data.bFakeLoad) fakeWeaponVOs = FogSitesHotfixGameInterface.GetFakeWeaponVO(data.occupation);

            for (int i = 0; i < 2; i++)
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

                // Hand socket from the part data, defaulting to weapon_right for slot 1 and
                // weapon_left for slot 0; fake loads take the fake weapon config's socket.
                string slotName = data.PartDataArray != null && data.PartDataArray[i] != null ? data.PartDataArray[i].HandSlotName : (i == 1 ? "weapon_right" : "weapon_left");
                if (data.bFakeLoad && fakeWeaponVOs != null && fakeWeaponVOs.Count == 2 && fakeWeaponVOs[i] != null)
                {
                    slotName = fakeWeaponVOs[i].WeaponSlotInfos(mRoleData.OccupationID);
                    if (fakeWeaponVOs[i].GetWeaponType(mRoleData.OccupationID) == 0)
                    {
                        slotName = slotName + "_right";
                    }
                }

                if (mWeaponObjects[i] == null)
                {
                    WeaponObject wepobj = new WeaponObject();
                    wepobj.MeshComponent = wepobj.AddComponent<StaticMeshComponent>();
                    wepobj.MeshComponent.SetReceivesDecals(false);
                    wepobj.AttachToSkeleton(data.parent, slotName);
                    mWeaponObjects[i] = wepobj;
                }
                else
                {
                    mWeaponObjects[i].ReleaseAllParticle();
                    mWeaponObjects[i].AttachToSkeleton(data.parent, slotName);
                }

                StaticMeshComponent staticMesh = mWeaponObjects[i].MeshComponent;
                staticMesh.SetMesh(gameObjectList[i]);
                if (SpriteType != GSpriteTypes.Leader) staticMesh.SetCastShadow(false);

                // LuoLanChengZhan maps keep the mesh's default materials and add no particles.
                if (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.LuoLanChengZhan)
                    continue;

                if (data.PartDataArray != null && TMTools.CheckArrayBound<WeaponLoadData.WeaponGoodsLoadData>(data.PartDataArray, i) &&
                    data.PartDataArray[i] != null && data.PartDataArray[i].data != null)
                {
                    GoodVO vo = FlatBufferVO<GoodVO>.Instance.GetData(data.PartDataArray[i].data.GoodsID);
                    if (vo != null)
                    {
                        // Level source: EquipManager for the leader, equipDevelopInfos for others
                        // when present, else Forge_level.
                        int level = 0;
                        if (SpriteType == GSpriteTypes.Leader)
                        {
                            level = EquipManager.GetQiangHuaLevel(data.PartDataArray[i].data);
                        }
                        else if (data.equipDevelopInfos != null)
                        {
                            level = EquipManager.GetOtherQiangHuaLevel(data.equipDevelopInfos, data.PartDataArray[i].data);
                        }
                        else
                        {
                            level = data.PartDataArray[i].data.Forge_level;
                        }

                        int shaderID = vo.GetNewShaderValueId(level);
                        if (data.bFakeLoad && fakeWeaponVOs != null && fakeWeaponVOs.Count == 2)
                            shaderID = fakeWeaponVOs[i].GetNewShaderValueId(FogSitesHotfixGameInterface.GetFakeWeaponForgeLevel(data.occupation, i));
                        SkeletonUtil.SetMaterials(staticMesh, shaderID);

                        // Weapon particles are added for the leader only, once the suit's
                        // resources are downloaded.
                        if (SpriteType == GSpriteTypes.Leader && LeaderDataHelper.CheckDownLoadComplete(0, vo.NewSuitID))
                        {
                            WeaponEffectInfo[] effectInfos = EquipManager.GetWeaponEffect(data.PartDataArray[i].data, vo);
                            if (data.bFakeLoad) effectInfos = fakeWeaponVOs[i].WeaponEffectInfos;
                            mWeaponObjects[i].InitWeaponParticles(effectInfos, staticMesh);
                        }
                    }
                }
                else if (data.PartDataArray != null && data.PartDataArray[i] != null && data.PartDataArray[i].data == null && data.PartDataArray[i].fashionVO != null)
                {
                    // Fashion-only slots use the enhancement level of the matching equip grid,
                    // WuQi for slot 1 and FuShou for slot 0.
                    if (LeaderDataHelper.CheckDownLoadComplete(1, data.PartDataArray[i].fashionVO.IsInPak))
                    {
                        int level = EquipManager.GetQiangHuaLevel(i == 1 ? EquipGridIndex.WuQi : EquipGridIndex.FuShou);
                        GoodVO fashionGoodVO = FlatBufferVO<GoodVO>.Instance.GetData(data.PartDataArray[i].fashionVO.GoodsID);
                        int shaderID = fashionGoodVO.GetNewShaderValueId(level);
                        if (data.bFakeLoad && fakeWeaponVOs != null && fakeWeaponVOs.Count == 2)
                            shaderID = fakeWeaponVOs[i].GetNewShaderValueId(FogSitesHotfixGameInterface.GetFakeWeaponForgeLevel(data.occupation, i));
                        SkeletonUtil.SetMaterials(staticMesh, shaderID);
                        mWeaponObjects[i].InitWeaponParticles(data.PartDataArray[i].fashionVO.WeaponEffectInfos, staticMesh);
                    }
                }
            }

            // Placement is forced so freshly attached weapons move to hand or back whatever the
            // cached flag says.
            mWeaponState = LeaderDataHelper.GetWeaponState(mRoleData);
            UpdateWeaponState(false, true);
            UpdateWeaponsVisibility();
            if (IsInterAction)
            {
                WeaponActive(false, false);
            }
            if (SpriteType == GSpriteTypes.Leader)
            {
                UIEventCenter.Instance.Execute(EventType.OnWeaponLoadedCompleted);
            }
            mIsWeaponLoadComplete = true;
            Global.SafeRunAction(ActOnWeaponLoadCompleted);
        }

        /// <summary>
        /// Shows weapons and HunQi again when the role is visible.
        /// </summary>
        public void DisplayWaiXianInInterAction()
        {
            if (Visible)
            {
                WeaponActive(true, false);
                SetIsShowHunQi(true);
            }
        }

        /// <summary>
        /// Reapplies materials to the weapon slot whose loaded goods is goodsData.
        /// </summary>
        public void UpdateWeaponInfo(GoodsData goodsData)
        {
            for (int i = 0; i < 2; i++)
            {
                if (mWeaponObjects[i] == null)
                    continue;

                StaticMeshComponent staticMesh = mWeaponObjects[i].MeshComponent;
                if (WeaponLoaderData.PartDataArray != null && TMTools.CheckArrayBound<WeaponLoadData.WeaponGoodsLoadData>(WeaponLoaderData.PartDataArray, i) &&
                    WeaponLoaderData.PartDataArray[i] != null && WeaponLoaderData.PartDataArray[i].data == goodsData)
                {
                    GoodVO vo = FlatBufferVO<GoodVO>.Instance.GetData(WeaponLoaderData.PartDataArray[i].data.GoodsID);
                    if (vo != null)
                    {
                        int level = 0;
                        if (SpriteType == GSpriteTypes.Leader)
                        {
                            level = EquipManager.GetQiangHuaLevel(WeaponLoaderData.PartDataArray[i].data);
                        }
                        else
                        {
                            level = WeaponLoaderData.PartDataArray[i].data.Forge_level;
                        }
                        SkeletonUtil.SetMaterials(staticMesh, vo.GetNewShaderValueId(level));
                    }
                }
            }
        }
        #endregion

        #region 英魂
        public ZMChuanDaoEffect mChuanDaoFx;

        /// <summary>
        /// Replaces any existing ChuanDao effect with a new one bound to the body and idOther.
        /// </summary>
        public void LoadChuanDaoEffect(long idOther)
        {
            if (mChuanDaoFx != null)
            {
                mChuanDaoFx.Destroy();
                mChuanDaoFx = null;
            }
            mChuanDaoFx = new ZMChuanDaoEffect();
            mChuanDaoFx.Init(BodyObject, idOther);
        }

        /// <summary>
        /// Reloads HunQi: skipped while invisible, transformed or a ghost; any loader and object
        /// are removed first, and nothing new loads unless isShowShiZhuang is set. The type 9
        /// fashion and its awake resource come from role data.
        /// </summary>
        public void LoadHunQi()
        {
            if (!mVisible || IsBianShen || IsInGhostState)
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

            if (!mRoleData.isShowShiZhuang)
            {
                return;
            }

            HunQiLoadData loadData = new HunQiLoadData();
            loadData.parent = BodyObject;
            loadData.PrestigeCampID = mRoleData.PrestigeData != null ? mRoleData.PrestigeData.AppearanceInfluenceId : 0;
            loadData.ShengQiID = mRoleData.shengQiData != null ? mRoleData.shengQiData.ShengQiID : 0;
            loadData.FashionVO = LeaderDataHelper.GetUsedFashionByType(9, mRoleData);
            loadData.AwakeResource = FashionHotfixGameInterface.GetAwakeResource(loadData.FashionVO, mRoleData);
            loadData.OccupationId = mRoleData.Occupation;


            mHunQiLoader = new HunQiResLoader(loadData, OnHunQiLoadCompleted);
        }

        /// <summary>
        /// Same as LoadHunQi() but with the fashion and awake resource given by the caller;
        /// OccupationId is not set here.
        /// </summary>
        public void LoadHunQi(Fashion3DVO fashion3DVO, string awakeRes = null)
        {
            if (!mVisible || IsBianShen || IsInGhostState)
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

            if (!mRoleData.isShowShiZhuang)
            {
                return;
            }

            HunQiLoadData loadData = new HunQiLoadData();
            loadData.parent = BodyObject;
            loadData.PrestigeCampID = mRoleData.PrestigeData != null ? mRoleData.PrestigeData.AppearanceInfluenceId : 0;
            loadData.ShengQiID = mRoleData.shengQiData != null ? mRoleData.shengQiData.ShengQiID : 0;
            loadData.FashionVO = fashion3DVO;
            loadData.AwakeResource = awakeRes;

            mHunQiLoader = new HunQiResLoader(loadData, OnHunQiLoadCompleted);
        }

        /// <summary>
        /// Passed to the horse controller's LoadHorse as its completion callback.
        /// </summary>
        public Action ActOnHorseLoadCompleted = null;
        /// <summary>
        /// Attaches the HunQi to the root at the Prestige_Overt offsets for data.OccupationId,
        /// raised by the current root height. The fashion's SpecialParam scales it (0 or less means
        /// 1, non-numeric throws), and mounted roles move it to the horse socket. The scaled size
        /// is kept as the original scale; it is hidden during interactions, NPC dialogs, FogSites
        /// and FogSitesPrepare.
        /// </summary>
        public void OnHunQiLoadCompleted(HunQiLoadData data, GameObject go)
        {
            mHunQiLoader = null;
            if (!go) return;
            mHunQiObject = go;
            mHunQiObject.cachedTransform.AttachTo(RootTrans, EAttachMethod.SnapToTarget);

            List<string> strSplits = UtilityFunctions.ConvertStringToStringList(UnifiedConfig.SpecialPara.GetStringData("Prestige_Overt"), "|");
            if (strSplits != null && strSplits.Count > data.OccupationId)
            {
                List<int> offsets = UtilityFunctions.ConvertStringToIntList(strSplits[data.OccupationId], ",");
                if (offsets != null && offsets.Count >= 3)
                {
                    mHunQiObject.cachedTransform.localPosition = new Vector3(offsets[0], offsets[1], offsets[2] + mRootHeightOffset);
                }
            }
            float s = 1;

            if (data.FashionVO != null)
            {
                s = float.Parse(data.FashionVO.SpecialParam);
                if (s <= 0)
                {
                    s = 1;
                }
            }
            if (OnHorse)
            {
                SetHunQiPosition();
            }
            mHunQiObject.cachedTransform.localScale = mHunQiObject.cachedTransform.localScale * s;
            this.mHunQiOriginalScale = mHunQiObject.cachedTransform.localScale;
            if (!(!IsInterAction && !GameInstance.LocalData.IsOpenNpcDialog &&
                MapGameModeUtil.GetMapSceneUIClass() != MapGameMode.FogSites) ||
                MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.FogSitesPrepare)
            {
                SetIsShowHunQi(false);
            }
            Global.SafeRunAction(ActOnHunQiLoadCompleted);
        }

        /// <summary>
        /// 自己是否为npc交互状态
        /// </summary>
        public bool IsInterAction
        {
            // True when the role data has a bound NPC id above 0.
            get { return CurRoleData != null && CurRoleData.BindNpcID > 0; }
        }

        /// <summary>
        /// 骑坐骑时，把魂器Reparent到坐骑
        /// </summary>
        public void SetHunQiPosition()
        {
            // Moves HunQi onto the horse's ShiLiPos socket and refreshes heights; the hotfix hook
            // runs even without a horse.
            if (mHunQiObject && HorseControl.HorseSkeleton != null)
            {
                mHunQiObject.cachedTransform.AttachTo(HorseControl.HorseSkeleton, EAttachMethod.SnapToTarget, "ShiLiPos");
                UpdateRootHeightOffset();
            }
            roleSpriteBaseHotfix?.Invoke("SetStarOrbitPosition");
        }
        /// <summary>
        /// 骑坐骑时，还原魂器大小
        /// </summary>
        public void SetHunQiSize()
        {
            // Restores the scale recorded at load, only while a horse skeleton exists.
            if (mHunQiObject && HorseControl.HorseSkeleton != null)
            {
                mHunQiObject.cachedTransform.localScale = mHunQiOriginalScale;
            }
        }
        /// <summary>
        /// 获取指定势力器/圣器ID的模型大小
        /// </summary>
        public float GetHunQiModelSize(int nShiLiQiId, int nShengQiId)
        {
            // ThroneVO is checked first; PrestigeVO is looked up at the id times 1000, so 7 reads
            // 7000. Neither found returns 1.
            float size = 1.0f;
            var shengQiVO = FlatBufferVO<ThroneVO>.Instance.GetData(nShengQiId);
            var shiliVO = ConfigVO<PrestigeVO>.Instance.GetData(nShiLiQiId * 1000);
            if (shengQiVO != null)
            {
                size = shengQiVO.ModelSize;
            }
            else if (shiliVO != null)
            {
                size = shiliVO.ModelSize;
            }
            return size;
        }
        /// <summary>
        /// 根据当前模型状态更新魂器状态
        /// </summary>
        public void UpdateHunQi()
        {
            // Transformed roles keep no HunQi.
            if (IsBianShen)
                return;

            LoadHunQi();
        }

        /// <summary>
        /// The flag is kept even while no HunQi object exists.
        /// </summary>
        public void SetIsShowHunQi(bool isShow)
        {
            mIsShowHunQiObj = isShow;
            if (mHunQiObject != null)
            {
                mHunQiObject.SetActive(isShow);
            }
        }
        #endregion
        #region 角色属性特效
        #region Flash
        /// <summary>
        /// Starts or extends the hit flash: every hit sets the end 100 ms ahead, but only the first
        /// sets FlashScale to 1, so hits at 0 and 60 ms end the flash at 160 ms in UpdateEffect.
        /// The leader with an NPC dialog open never flashes; leader-caused hits also play the hit
        /// sound.
        /// </summary>
        public override void InvokeBodyFlash(bool isAttackByLeader = false)
        {
            if (SpriteType == GSpriteTypes.Leader && GameInstance.LocalData.IsOpenNpcDialog)
                return;
            mEndFlashTime = Time.milliseconds + 100;
            if (mIsFlashing) return;
            mIsFlashing = true;
            if (mBodyContainer != null) for (int i = 0; i < 5; ++i)
                {
                    if (mBodyContainer.BodyPartComponents[i] != null)
                        mBodyContainer.BodyPartComponents[i].SetMaterialFloat("FlashScale", 1);
                }
            if (isAttackByLeader) TMAudioManager.PlayCue3D(GetHitSound(), this, 1f);
        }

        public override void EndBodyFlash()
        {
            base.EndBodyFlash();
        }
        #endregion

        /// <summary>
        /// Edge effect player advanced every frame by UpdateEffect.
        /// </summary>
        public RoleEdgeEffectPlayer mEdgeEffectPlayer = new RoleEdgeEffectPlayer();
        private bool mIsFlashing = false;
        public override void InvokeBodyEdgeEffect(EdgeEffectVO effectVO)
        {
            if (mBodyContainer != null)
                mEdgeEffectPlayer.Start(effectVO, mBodyContainer.AssambledMeshComponent, this);
        }

        #region Override
        #region Material
        /// <summary>
        /// Current override shader; 0 means per-part equipment shaders.
        /// </summary>
        public int mOverrideShaderID = 0;
        /// <summary>
        /// 覆盖角色部件的Shader
        /// 传0还原
        /// </summary>
        public override void SetOverrideShaderID(int overrideShaderID)
        {
            // Applies the override to the first five body parts, or with 0 recomputes each part's
            // shader from its goods level (fake forge level in FogSites, level 0 in
            // LuoLanChengZhan). Head, face and tail parts with an equipped fashion of matching
            // Type get -1, except awake fashions with HideEffect 0, which keep the computed ID.
            if (mOverrideShaderID == overrideShaderID)
                return;
            mOverrideShaderID = overrideShaderID;

            bool isFogSitesPrepare = MapGameMode.FogSites == MapGameModeUtil.GetMapSceneUIClass();
            loaderData.goodsDataList = mRoleData.GoodsDataList;
            RoleLoaderData.GoodsLoadData[] itemArr = loaderData.PartDataArray;

            for (int i = 0; i < 5; ++i)
            {
                int ID = mOverrideShaderID;
                if (ID == 0 && itemArr[i] != null && itemArr[i].data != null)
                {
                    GoodVO vo = FlatBufferVO<GoodVO>.Instance.GetData(itemArr[i].data.GoodsID);
                    if (vo != null)
                    {
                        int level = 0;
                        if (SpriteType == GSpriteTypes.Leader)
                        {
                            level = EquipManager.GetQiangHuaLevel(itemArr[i].data);
                        }
                        else
                        {
                            level = itemArr[i].data.Forge_level;
                        }

                        if (isFogSitesPrepare)
                        {
                            ID = vo.GetNewShaderValueId(FogSitesHotfixGameInterface.GetFakeWeaponForgeLevel(CurRoleData.Occupation, 0));
                        }
                        else
                        {
                            if (MapGameModeUtil.GetMapSceneUIClass() != MapGameMode.LuoLanChengZhan)
                            {
                                ID = vo.GetNewShaderValueId(level);
                            }
                            else
                            {
                                ID = vo.GetNewShaderValueId(0);
                            }
                        }
                    }
                }

                var material = mBodyContainer.BodyPartComponents[i];
                if (!material)
                {
                    continue;
                }
                switch (i)
                {
                    case (int)ERolePartIndexType.RPIT_HEAD:
                    case (int)ERolePartIndexType.RPIT_FACE:
                    case (int)ERolePartIndexType.RPIT_TAIL:
                        if (loaderData.FashionData.Count > 0)
                        {
                            for (int j = 0; j < loaderData.FashionData.Count; j++)
                            {
                                if (loaderData.F3dItems.ContainsKey(loaderData.FashionData[j]))
                                {
                                    Fashion3DVO fasionvo = ConfigVO<Fashion3DVO>.Instance.GetData(loaderData.FashionData[j]);
                                    if (fasionvo != null &&
                                       ((i == (int)ERolePartIndexType.RPIT_HEAD && fasionvo.Type == 1) ||
                                        (i == (int)ERolePartIndexType.RPIT_FACE && fasionvo.Type == 2) ||
                                        (i == (int)ERolePartIndexType.RPIT_TAIL && fasionvo.Type == 3)))
                                    {
                                        if (loaderData.F3dItems[loaderData.FashionData[j]].EquipState == 1)
                                        {
                                            if (loaderData.F3dItems[loaderData.FashionData[j]].UseAwakeState == 1)
                                            {
                                                ID = this.CurRoleData.Fashion3Ds.HideEffect == 0 ? ID : -1;
                                            }
                                            else
                                            {
                                                ID = -1;
                                            }
                                        }

                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    default: break;
                }
                SkeletonUtil.SetMaterials(material, ID);
            }
        }

        public override int GetOverrideShaderID()
        {
            return mOverrideShaderID;
        }

        public string mOverrideMaterial = null;
        /// <summary>
        /// 全身模型替换为材质overrideMaterial，传null还原
        /// </summary>
        public override void SetOverrideMaterial(string matPath)
        {
            // Switching straight from one material path to another first runs a clearing pass with
            // null, so parts get null and then the new path.
            if (mOverrideMaterial == matPath)
                return;

            if (!string.IsNullOrEmpty(matPath) && !string.IsNullOrEmpty(mOverrideMaterial))
            {
                mOverrideMaterial = matPath;
                SetOverrideMaterial(null);
            }

            mOverrideMaterial = matPath;
            if (mBodyContainer != null) for (int i = 0; i < 5; ++i)
                {
                    if (mBodyContainer.BodyPartComponents[i] != null)
                        mBodyContainer.BodyPartComponents[i].SetOverrideMaterial(mOverrideMaterial);
                }

            if (string.IsNullOrEmpty(matPath))
                SetOverrideShaderID(mOverrideShaderID);
        }

        public override string GetOverrideMaterial()
        {
            return mOverrideMaterial;
        }

        #endregion
        #endregion
        #endregion
        #endregion



        #region 召唤怪系统
        private List<MonsterSprite> mSummonSprites = null;
        /// <summary>
        /// Adds a summon, replacing an entry with the same RoleID, and recolours its name and
        /// master bar.
        /// </summary>
        public void AddSummonSprite(MonsterSprite sprite)
        {
            if (mSummonSprites == null)
                mSummonSprites = new List<MonsterSprite>();
            MonsterInfoManager.UpdateNameColor(sprite);
            MonsterInfoManager.UpdateMasterBarColor(sprite);
            for (int i = 0; i < mSummonSprites.Count; ++i)
            {
                if (mSummonSprites[i].RoleID == sprite.RoleID)
                {
                    mSummonSprites[i] = sprite;
                    return;
                }
            }
            mSummonSprites.Add(sprite);
        }

        public void RemoveSummonSprite(MonsterSprite sprite)
        {
            if (mSummonSprites == null)
                return;
            mSummonSprites.Remove(sprite);
        }
        #region Pet
        public PetSprite Pet;

        public void SetPetSprite(PetSprite pet)
        {
            this.Pet = pet;
        }
        #region PetState

        public void SetPetHideFlag(MonsterHideFlags hideFlag, bool set)
        {
            if (Pet != null)
            {
                Pet.SetHideFlag(hideFlag, set);
            }
        }
        #endregion
        #endregion
        #region 战宠
        public MonsterSprite mZhanChongSprite;
        /// <summary>
        /// Finds the ZhanChong monster for roles whose Occupation is 2; others get null. A cached
        /// sprite is kept only while ObjectsManager still finds it; otherwise every sprite is
        /// scanned for a monster whose MasterRoleID equals this role, and a null result is
        /// rescanned on the next read.
        /// </summary>
        public MonsterSprite ZhanChongSprite
        {
            get
            {
                if (mRoleData == null || Occupation != 2) return null;
                if (mZhanChongSprite != null)
                {
                    GSprite sprite = ObjectsManager.FindSprite(mZhanChongSprite.SceneID);
                    if (sprite == null)
                        mZhanChongSprite = null;
                    else
                        return mZhanChongSprite;
                }
                if (mZhanChongSprite == null)
                {
                    var enumer = ObjectsManager.GetSpriteEnumerator();
                    while (enumer.MoveNext())
                    {
                        if (enumer.Current.Value.SpriteType == GSpriteTypes.Monster)
                        {
                            MonsterSprite ms = enumer.Current.Value as MonsterSprite;
                            if (ms != null)
                            {
                                if (ms.MData.MasterRoleID > 0 && ms.MData.MasterRoleID == mRoleData.RoleID)
                                {
                                    mZhanChongSprite = ms;
                                    break;
                                }
                            }
                        }
                    }
                }
                return mZhanChongSprite;
            }
        }
        #endregion

        #endregion

        #region Distroy
        /// <summary>
        /// 销毁Sprite：切地图或其他释放性能情况下调用
        /// </summary>
        public override void OnDestroy()
        {
            // Tear-down order: hotfix hook, suit effects, body unload, follow effect, capsule
            // restore and container release, selection and counters, motor and tick list, action
            // controller, summons, root container, head info.
            if(roleSpriteBaseHotfix != null)
            {
                roleSpriteBaseHotfix?.Invoke(UIConst.OnDestroyStr);
                roleSpriteBaseHotfix = null;
            }
            if (SuitEffectPlayer != null)
            {
                SuitEffectPlayer.Stop();
                SuitEffectPlayer = null;
            }

            if (FashionSuitEffectPlayers.Count > 0)
            {
                for (int i = 0; i < FashionSuitEffectPlayers.Count; ++i)
                {
                    if (FashionSuitEffectPlayers[i]) FashionSuitEffectPlayers[i].Destroy();
                }
                FashionSuitEffectPlayers.Clear();
            }

            UnloadRoleBody();
            if (mFollowEffectObject)
            {
                mFollowEffectObject.Destroy();
                mFollowEffectObject = null;
            }
            // The capsule offset is removed before the container is released.
            if (mBodyContainer != null)
            {
                if (mCapsuleComponent != null)
                {
                    mCapsuleComponent.localPosition = new Vector3(0, 0, mCapsuleComponent.localPosition.z - mCapsuleHeightOffset);
                }
                mBodyContainer.Release();
                mBodyContainer = null;
            }
            if (SpriteType != GSpriteTypes.PreviewRole)
            {
                SelectedInfoManager.CheckClearSelection(RoleID);
            }

            mAnimator = null;
            mCapsuleComponent = null;
            Pet = null;
            SpecialBuffActModule.Instance.RemoveBuffSpecialActByRID(RoleID);

            if (SkillMonsterObj != null)
            {
                SkillMonsterObj.Destroy();
                SkillMonsterObj = null;
                SkillMonsterAnimation = null;
            }

            // A visible other role leaves the visible count; dropping below AnimSlowOtherRoleCount
            // on devices ranked above 0 resets RVarAnimSlow to 0.
            if (SpriteType == GSpriteTypes.Other)
            {
                if (Visible)
                {
                    GameScene.VisibleOtherRoleCount--;
                    if (GameScene.VisibleOtherRoleCount < GameScene.AnimSlowOtherRoleCount && QualityManager.DeviceRank > 0)
                    {
                        QualityManager.RVarAnimSlow.SetValue(0, false);
                    }
                }

                RoleVisibleManager.Instance.RemoveOtherRole(this as OtherRoleSprite);
                if(SmartMap.Instance != null) SmartMap.Instance.RemoveOtherRole(this);
            }

            if (mCuttingDownWeapon != null)
            {
                mCuttingDownWeapon.Destroy();
                mCuttingDownWeapon = null;
            }

            NewMotor2D.ReleaseMotor(mMotor2D);
            ObjectsManager.RemoveFromTickList(this);

            // A role destroyed mid-teleport is returned to GroundSubState before the controller is
            // shut down.
            if (mActionController.ActiveState == GActions.Teleport)
                mActionController.SetAction(GActions.GroundSubState);

            mActionController.OnSpriteDestroy();

            // Summons that point to this role as master are detached.
            if (mSummonSprites != null)
            {
                for (int i = 0; i < mSummonSprites.Count; ++i)
                {
                    if (mSummonSprites[i].MasterSprite == this)
                        mSummonSprites[i].MasterSprite = null;
                }
                mSummonSprites.Clear();
            }

            if (mRootContainer != null)
            {
                RoleRootContainer.ReleaseContainer(mRootContainer);
                mRootContainer = null;
            }

            SpriteHeadInfoManager.RemoveHeadInfo(this);
        }
        #endregion

        #region 嘲讽
        /// <summary>
        /// The setter pushes the marker straight to the head-info manager; YuanZhu works the same
        /// way.
        /// </summary>
        public bool GuiSu
        {
            get { return mGuiSu; }
            set
            {
                mGuiSu = value;
                UpdateGuiSu();
            }
        }
        private bool mGuiSu = false;
        #endregion
        #region 幽主
        public bool YuanZhu
        {
            get { return mYuanZhu; }
            set
            {
                mYuanZhu = value;
                UpdateYuanZhu();
            }
        }

        private bool mYuanZhu = false;
        #endregion
        #region 角色总数据更新
        /// <summary>
        /// Refreshes name colour and ZM names only once a root exists.
        /// </summary>
        public void RefreshZMInfo()
        {
            if (mRootContainer != null)
            {
                UpdateNameColor();
                SpriteHeadInfoManager.RefreshZMName(this);
                SpriteHeadInfoManager.RefreshZMJobName(this);
            }
        }

        public void UpdateGuiSu()
        {
            SpriteHeadInfoManager.SetGuiShuVisibility(this.RoleID, mGuiSu);
        }

        public void Update3V3Side()
        {
            SpriteHeadInfoManager.UpdateSide3V3(RoleID, mRoleData.BattleWhichSide);
        }

        public void UpdateYuanZhu()
        {
            SpriteHeadInfoManager.SetYuanZhuVisibility(this.RoleID, mYuanZhu);
        }

        public void RefreshTitleView()
        {
            if (mRootContainer == null)
                return;

            // Titles are hidden when the game mode hides them or while LegionCarryState is above
            // 0.
            if (GameModeBehaviour.ShouldHideRoleTitle() || (mRoleData != null && mRoleData.LegionCarryState > 0))
            {
                SpriteHeadInfoManager.SetTitleUI(RoleID, false, 0);
            }
            else
            {
                if (mRoleData != null && mRoleData.TitleID > 0)
                {
                    SpriteHeadInfoManager.SetTitleUI(RoleID, true, mRoleData.TitleID);
                }
                else
                {
                    SpriteHeadInfoManager.SetTitleUI(RoleID, false, 0);
                }
            }
        }

        public void RefreshTouXian()
        {
            if (mRootContainer != null)
            {
                SpriteHeadInfoManager.RefreshTouXianName(this.RoleID, this.mRoleData.FightTitleID);
                if (GameModeBehaviour.ShouldHideTouXian())
                {
                    SpriteHeadInfoManager.SetTouXianVisibility(this.RoleID, false);
                }
            }
        }

        /// <summary>
        /// The transition-finished flag is passed only for the local player's role.
        /// </summary>
        public void RefreshLegionCarryInfo()
        {
            if (mRootContainer == null)
                return;
            int quality = mRoleData.LegionCarryQuality;
            int state = mRoleData.LegionCarryState;
            RefreshTitleView();
            SpriteHeadInfoManager.SetLegionCarryInfo(RoleID, quality, state, mRoleData.LegionCarryTransitionFinish && mRoleData.RoleID == Global.Data.RoleID);
        }

        /// <summary>
        /// Whether a move path from the server may be converted before the role walks it.
        /// </summary>
        public virtual bool allowConvertMovePath
        {
            get { return false; }
        }

        public virtual bool IsCanFly()
        {
            return true;
        }

        /// <summary>
        /// Plays the TouXian-up effect at the root unless an NPC dialog or named task is active.
        /// </summary>
        public void PlayTouXianUpEffect()
        {
            if (!GameInstance.LocalData.IsOpenNpcDialog && !NamedTask.IsInNameTaskState())
            {
                if(RootTrans) ActEffectManager.Instance.PlayAct(TouXianUpEffectGroupID, 0, this, null, RootTrans.position);
            }
        }

        #endregion

        #region 套装特效
        /// <summary>
        /// Plays the decoration effect of the best equipment suit, replacing any running one, or
        /// stops it when there is none, then applies visibility. A fresh effect is assumed shown,
        /// so only a hide request changes it.
        /// </summary>
        public void ShowSuitEffect()
        {
            EquipSuitConfigVO vo = GoodsManager.GetTopSuitVO(mRoleData.GoodsDataList, this.Occupation);
            if (vo != null)
            {
                DecorationVO tempVO = ConfigVO<DecorationVO>.Instance.GetData(vo.SuitEffect.SafeToInt32());
                if (tempVO != null)
                {
                    mSuitEffectVisible = true;
                    if (SuitEffectPlayer != null)
                    {
                        SuitEffectPlayer.Stop();
                        SuitEffectPlayer = null;
                    }
                    SuitEffectPlayer = ParticleEffectManager.PlayParticleEffect(tempVO.EffectData, this, null, Rotation, Vector2.zero, false);
                }
                else
                {
                    Debug.LogError("SuitEffect Config Error Decoration : ID " + vo.SuitEffect.SafeToInt32());
                }
            }
            else
            {
                mSuitEffectVisible = false;
                if (SuitEffectPlayer != null)
                {
                    SuitEffectPlayer.Stop();
                    SuitEffectPlayer = null;
                }
            }
            UpdateSuitEffectVisible();
        }

        private ParticlePlayer SuitEffectPlayer = null;

        public void UpdateSuitEffectVisible()
        {
            if (SuitEffectPlayer == null)
                return;

            // Hidden in FlyGame, in the air, in water, while mounted (unless the leader has an NPC
            // dialog open) and while transformed; shown otherwise.
            bool show = true;
            if (GameInstance.Game.GameScene.PlayMode == GamePlayMode.FlyGame)
            {
                show = false;
            }
            else if (!mActionController.IsOnGround)
            {
                show = false;
            }
            else if (IsInWaterRegion)
            {
                show = false;
            }
            else if (!IsInSafeRegion && !IsGuarding && HasWings)
            {
                show = true;
            }

            if (OnHorse && !(SpriteType == GSpriteTypes.Leader && GameInstance.LocalData.IsOpenNpcDialog))
            {
                show = false;
            }

            if(IsBianShen)
            {
                show = false;
            }

            SetSuitEffectVisible(show);
        }

        private bool mSuitEffectVisible = true;

        /// <summary>
        /// FogSites or an invisible role force hiding; the player is toggled only on change.
        /// </summary>
        public void SetSuitEffectVisible(bool show)
        {
            if (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.FogSites || !Visible)
            {
                show = false;
            }

            if (mSuitEffectVisible == show || SuitEffectPlayer == null)
                return;
            mSuitEffectVisible = show;
            SuitEffectPlayer.IsShowEffect(show);
        }

        #endregion
        #region 时装特效

        public void UpdateZBhead()
        {
            SpriteHeadInfoManager.UpdateZBhead(RoleID);
        }
        public void UpdateJunTuanTag()
        {
            SpriteHeadInfoManager.UpdateJunTuanTag(RoleID);
            UpdateNameColor();
        }

        /// <summary>
        /// Fashion suit effect objects, filled by the hotfix interface and destroyed in OnDestroy.
        /// </summary>
        private List<ZalbeRia.GameObject> FashionSuitEffectPlayers = new List<ZalbeRia.GameObject>();

        /// <summary>
        /// Non-ride transforms show no fashion suit effect.
        /// </summary>
        public void ShowFashionSuitEffect()
        {
            if (IsBianShen && !IsBianShenRide) return;
            FashionHotfixGameInterface.GenerateRoleFashionSuitEffect(FashionSuitEffectPlayers, mRoleData, mBodyContainer.RootSkeletalMeshComponent);
        }
        public void PreviewShowFashionSuitEffect(List<int> effectIDs)
        {
            FashionHotfixGameInterface.GeneratePreviewRoleFashionSuitEffect(FashionSuitEffectPlayers, effectIDs, mBodyContainer.RootSkeletalMeshComponent, mRoleData.isShowShiZhuang);
        }
        #endregion

        #region FlyShow
        /// <summary>
        /// Starts a fly task presentation: dismounts, records the task id, then either overrides
        /// the wings (FlyType 1) or mounts the configured fly horse; for the leader it then enables
        /// flying and calls already with the task id.
        /// </summary>
        public void FlyGuide(int taskId, bool isAnim = false, Action<int> already = null)
        {
            FlyShowVO tempVO = ConfigVO<FlyShowVO>.Instance.GetData(taskId);
            if (tempVO == null) return;

            if (HorseID > 0)
                HorseControl.UnLoadHorse(true);

            if (CurRoleData != null)
                CurRoleData.FlyTaskId = taskId;

            if (tempVO.FlyType == 1)
            {
                // The wing id is the occupation written before FlyTool: occupation 3 and FlyTool
                // 101 give 3101. Occupation 0 or less uses FlyTool alone.
                string wingid = tempVO.FlyTool.ToString();
                if (mRoleData.Occupation > 0)
                    wingid = mRoleData.Occupation + wingid;
                SetOverrideWingData(new WingsLoadData
                {
                    playAnim = isAnim,
                    wingVO = ConfigVO<WingVO>.Instance.GetData(wingid.SafeConvertToInt32()),
                }, OverrideWingType.FlyTask);
                if (SpriteType == GSpriteTypes.Leader)
                {
                    (this as LeaderSprite).ToggleFlyState(true, () =>
                    {
                        if (already != null) already(taskId);
                    });
                }
            }
            else
            {
                // LoadHorse runs whether or not the HorseID setter accepted the new id.
                HorseID = tempVO.FlyTool;
                HorseControl.LoadHorse(isAnim, () =>
                {
                    if (SpriteType == GSpriteTypes.Leader)
                    {
                        (this as LeaderSprite).ToggleFlyState(true, () =>
                        {
                            if (already != null) already(taskId);
                        });
                    }
                });
            }
        }

        /// <summary>
        /// Undoes FlyGuide: a task id of 0 or less only drops the wing override; otherwise the
        /// role's task id is cleared and the override or the fly horse removed by the task's
        /// FlyType.
        /// </summary>
        public void ClearFlyGuideData(int taskId)
        {
            if (taskId <= 0)
            {
                SetOverrideWingData(null, OverrideWingType.None);
                return;
            }

            FlyShowVO tempVO = ConfigVO<FlyShowVO>.Instance.GetData(taskId);
            if (tempVO == null) return;

            if (CurRoleData != null)
                CurRoleData.FlyTaskId = 0;

            if (tempVO.FlyType == 1)
            {
                SetOverrideWingData(null, OverrideWingType.None);
            }
            else
            {
                HorseID = 0;
                HorseControl.UnLoadHorse(false, true);
            }
        }
        #endregion

        /// <summary>
        /// Transform ids whose model carries the role body on a socket instead of replacing it;
        /// read by IsNoRoleBodyBianShen, LoadRoleBody and LoadBianShenModel.
        /// </summary>
        public static List<int> RoleBodyCombinedBianShenIds = new List<int>() { 5004 };
    }
}
