/*
 * Represents the locally controlled character and keeps its transform, motors, actions and effects
 * in step with its role data. Setting Coordinate snaps the root onto the ground or water surface
 * and moves the attached helpers with it. Start seeds the 3D motor from the saved position and
 * velocity, then registers the sprite for ticking. Jumps, flight changes and skill casts all go
 * through the action controller. Each render frame runs the mHunQiObject visibility, the neck and
 * eye gaze blend, the decoration particle, the air-wall effect countdown and the selection
 * cleanup; a 0.2 s timer shares the gaze angle limits with that frame code.
 */
using AldaRix.GameData;
using AldaRix.GameLogic;
using AldaRix.Grid;
using Server.Data;
using System;
using System.Collections.Generic;
using System.IO;
using ZalbeRia;
using AldaRix.GameFramework;
using FlatBuffers;

namespace AldaRix.GameCore
{
    /// <summary>
    /// The leader's own version of the role sprite: coordinate, rotation and visibility behave
    /// differently here than in RoleSpriteBase.
    /// </summary>
    public class LeaderSprite : RoleSpriteBase
    {
        /// <summary>
        /// Effect group that PlayLevelUpEffect passes to ActEffectManager.PlayAct.
        /// </summary>
        public static readonly int LevelUpEffectGroupID = 10;

        /// <summary>
        /// Static, so it applies to every instance; when false, OnUpdateMotor leaves the 2D motor
        /// unadvanced.
        /// </summary>
        public static bool UseMotorUdpate = true;

        public Vector3 mLastVector3;

        /// <summary>
        /// Seeded with the corrected local time when the sprite is constructed and exposed
        /// read-only through LastActionTicks.
        /// </summary>
        public long _LastActionTicks = TimeManager.GetCorrectLocalTime();

        public int _Direction = 0;

        public static long LastMoveTime = 0;
        public static long LastSendTime = 0;

        public override GSpriteTypes SpriteType { get { return GSpriteTypes.Leader; } }

        /// <summary>
        /// Uses the body object's own active flag. Returns false while no body object exists.
        /// </summary>
        public override Boolean Visible
        {
            get
            {
                GameObject obj = BodyObject;
                if (obj == null) return false;
                return obj.activeSelf;
            }
        }

        // 最后一次（执行动作后）时间。
        public long LastActionTicks { get { return _LastActionTicks; } }

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so a 3D path flight counts as auto pathing even when
        /// the 2D motor is idle.
        /// </summary>
        public bool IsAutoFindRoad
        {
            get { return mMotor2D.IsMoving && mMotor2D.MoveType == EMoveType.Path2D || mMotor3D.FlyType == EFlyType.Path; }
        }

        /// <summary>
        /// The setter does work only on a real change: it resets interaction, notifies listeners,
        /// clears the teleporting flag and, once a root container exists, re-places the root and
        /// everything that follows it.
        /// </summary>
        public override AldaRix.Grid.Point Coordinate
        {
            get { return mCoordinate; }
            set
            {
                // Returning on an equal value keeps repeated assignments from resetting
                // interaction and re-probing the ground every frame.
                if (mCoordinate == value) return;
                InterActionManager.Reset();
                mCoordinate = value;
                if (CoordinateChanged != null)
                    CoordinateChanged(mCoordinate);
                GameInstance.Game.GameScene.LeaderTeleporting = false;
                if (mRootContainer != null)
                {
                    // World x is the negated grid X, and the current root z is the starting height
                    // for the probe. Example: grid (300, 500) with root z 120 probes (-300, 500,
                    // 120), and the water or ground query then rewrites pos in place.
                    Vector3 pos = new Vector3(-mCoordinate.X, mCoordinate.Y, mRootContainer.RootTransform.localPosition.z);
                    if (mIsInWaterRegion)
                        TM3DUtility.GetWaterSurfacePos(ref pos);
                    else
                        TM3DUtility.GetGroundPos(ref pos, mStandLayer);
                    mRootContainer.RootTransform.position = pos;
                    // The skill monster object takes the same world position, written into its
                    // local position.
                    if (SkillMonsterObj != null)
                    {
                        SkillMonsterObj.cachedTransform.localPosition = pos;
                    }
                    // Horse pitch, the skill joystick parent, the guide particles and the follow
                    // effect are refreshed after the root moves, so they are all based on the new
                    // spot.
                    UpdateHorsePitchAngle();
                    SkillJoystickManager.instance.SetParentPositonFollowingLeader(pos);
                    GuideArrawManager.Instance.UpdateGuideParticle(mRootContainer.RootTransform.position, false);
                    GuideArrawManager.Instance.UpdateSelfGuideParticle();
                    if (mFollowEffectObject != null)
                        mFollowEffectObject.cachedTransform.position = mRootContainer.RootTransform.position;
                }
            }
        }

        public AldaRix.Grid.Point LastCoorDinate { get; set; }

        /// <summary>
        /// The getter truncates the rotation's z Euler angle to an int. The setter discards its
        /// value, so the direction can only change through Rotation.
        /// </summary>
        public override int Direction
        {
            get { return (int)Rotation.eulerAngles.z; }
            set { }
        }

        /// <summary>
        /// Negative angles are ignored. A non-negative angle goes through Rotation, which can still
        /// refuse it while a skill is being cast.
        /// </summary>
        public override int YAngle
        {
            get { return GetYAngle(Rotation); }
            set
            {
                if (value >= 0)
                    Rotation = GetRotaionByAngle(value);
            }
        }

        /// <summary>
        /// Holds the facing that Direction, YAngle and the gaze math read, along with the target
        /// yaw.
        /// </summary>
        public override Quaternion Rotation
        {
            get { return mRotation; }
            set
            {
                // While a magic action uses the MoveAndMagic or MoveAndNoRotate move type,
                // assignments are dropped, so the cast keeps its facing. Example: Action Magic
                // with MoveAndNoRotate leaves mRotation and mTargetYawAngle unchanged.
                if (Action != GActions.Magic || (SkillMoveType != GSkillMoveType.MoveAndMagic && SkillMoveType != GSkillMoveType.MoveAndNoRotate))
                {
                    mRotation = value;
                    mTargetYawAngle = Rotation.eulerAngles.z;
                }
            }
        }

        /// <summary>
        /// Air-wall hit effect. OnHitAirBlock replaces it (releasing the previous one first), and
        /// OnFrameRender releases it once hintEffectPlayTime runs out.
        /// </summary>
        public ParticleContainer m_airWallParticle = null;

        /// <summary>
        /// Set by ProcessDead to one second after death is first confirmed.
        /// </summary>
        public int mDyingEndMillisecs;

        public int WaitingForAttackSkillId = 0;

        private List<ANode> mLiftRunPath = new List<ANode>(1);

        //存放需要异步创建的物体
         public Dictionary<String, GameObject> mChildGameObjects = new Dictionary<string, GameObject>();

        /// <summary>
        /// Millisecond time before which the air-wall text hint is held back while contact is
        /// continuous.
        /// </summary>
        public int nextHintTime = 0;
        /// <summary>
        /// Frame number the next air-wall contact must fall on to count as the same, continuous
        /// contact.
        /// </summary>
        public int continueHitFrame = 0;
        /// <summary>
        /// Millisecond time before which no new air-wall particle is spawned.
        /// </summary>
        public int nextHintEffectTime = 0;

        /// <summary>
        /// Seconds left before OnFrameRender releases the air-wall particle.
        /// </summary>
        public float hintEffectPlayTime = 0;

        /// <summary>
        /// -1 means not loaded yet. The property reads the config on first use and caches the
        /// value; a negative config value is never cached, so it is read again on every access.
        /// </summary>
        public int mActiveAttcakNameTime = -1;
        public int ActiveAttcakNameTime
        {
            get
            {
                if (mActiveAttcakNameTime < 0)
                    mActiveAttcakNameTime = UnifiedConfig.SpecialPara.GetIntData("ActiveAttcakNameTime");
                return mActiveAttcakNameTime;
            }
        }

        private List<long> RemoveEnemyList = new List<long>();
        public int NextCheckEnemyListTime = 0;


        //批量锁取对象时使用
        public AldaRix.Grid.Point LastSelectSpritePoint = AldaRix.Grid.Point.zero;

        private CollectWidgetAttachment mCollectWidgetAttachment;
        public CollectWidgetAttachment CollectWidgetAttachment { get { return mCollectWidgetAttachment; } }

        /// <summary>
        /// True when gaze has just started or restarted. The next gazing frame then re-measures the
        /// head pose and starts the timer.
        /// </summary>
        private bool IsFirstFrame = true;
        /// <summary>
        /// Head roll relative to the neck, in degrees, wrapped into the -180 to 180 range.
        /// </summary>
        private float HeadCurrent = 0;
        /// <summary>
        /// CurrentRotator is what the neck morph bone currently holds; each frame it moves part of
        /// the way toward TargetRotator.
        /// </summary>
        private Vector3 CurrentRotator;//当前真实 
        private Vector3 TargetRotator;//原始目标
        private float FinalEye;
        private float FinalNick;

        /// <summary>
        /// Same pairing as the neck rotators, applied to both eye bones.
        /// </summary>
        private Vector3 CurrentRotatorEye;//当前真实眼动
        private Vector3 TargetRotatorEye;//原始眼动 
        /// <summary>
        /// The world gaze constants minus HeadCurrent, so these yaw limits are measured from the
        /// animation's current head pose.
        /// </summary>
        private float m_fWorldGazeEyeAngleMax = 0f;
        private float m_fWorldGazeEyeAngleMin = 0f;
        private float m_fWorldGazeHeadAngleMax = 0f;
        private float m_fWorldGazeHeadAngleMin = 0f;

        /// <summary>
        /// Decoration effect replayed by OnFrameRender. Released in OnDestroy.
        /// </summary>
        public ParticleContainer mParticleContainer = null; //动态光效
        /// <summary>
        /// Millisecond time at which OnFrameRender may replay the decoration effect.
        /// </summary>
        public int NextPlayParticleTime = 0;

        /// <summary>
        /// mRoleData must be assigned before CreateChatacter reads it. The 3D motor is bound to the
        /// map that is current at construction.
        /// </summary>
        public LeaderSprite(RoleData data)
        {
            mBodyHeight = OccupationParamConfigVO.GetVoByOccEnum(data.Occupation).GetRoleDefaultHeight(data.RoleSex);
            mMotor3D = new Motor3D(this, GameInstance.Game.GameScene.CurrentMapData);
            mRoleData = data;
            CreateChatacter();
        }

        /// <summary>
        /// Copies the role's id, level, temporary camp and PK mode into a fresh Character.
        /// </summary>
        public void CreateChatacter()
        {
            _targetCharacter = new Character();
            _targetCharacter.RoleID = mRoleData.RoleID;
            _targetCharacter.Level = mRoleData.Level;
            _targetCharacter.TempCamp = mRoleData.TempCamp;
            // The camp is always Leader, whatever camp the role data holds; only TempCamp comes
            // from the data.
            _targetCharacter.Camp = (int)CampType.Leader;
            _targetCharacter.PKModeID = (PKModeID)mRoleData.PKMode;
        }


        /// <summary>
        /// A missing key or null role data counts as not fighting. Only a stored value of exactly 1
        /// means fighting.
        /// </summary>
        public bool IsInFightState()
        {
            if (mRoleData != null)
            {
                if (mRoleData.RoleCommonUseIntPamams.ContainsKey((int)GameConst.LeaderTaskConditionType.FightState))
                {
                    return mRoleData.RoleCommonUseIntPamams[(int)GameConst.LeaderTaskConditionType.FightState] == 1;
                }
            }
            return false;
        }

        /// <summary>
        /// ToX and ToY are truncated to ints for both the facing and the ground probe.
        /// </summary>
        public void SetJumpState(float ToX, float ToY, int ConfigID)
        {
            // Without a RoleAction the jump is ignored entirely.
            if (RoleAction == null) return;
            Action = GActions.Teleport ;
            Direction = MovingUtils.GetDirectionByAspect((int) ToX, (int) ToY, Coordinate.X, Coordinate.Y);
            RootTrans.rotation = GetQuaternionByDir(Direction);

            // The landing point is the ground on the current stand layer. The controller vars are
            // filled before SetAction so the teleport state can read them when it starts.
            Vector3 vec = TM3DUtility.GetGroundPos(new AldaRix.Grid.Point((int) ToX, (int) ToY), this.mStandLayer);

            mActionController.Vars.TeleportTargetPos = vec;
            mActionController.Vars.TeleportPointID = ConfigID;
            mActionController.SetAction(GActions.Teleport);
        }

        /// <summary>
        /// Returns true only once the death is already recorded and life is still zero or below.
        /// The call that records the death returns false, so the caller sees true from the next
        /// call on.
        /// </summary>
        public bool ProcessDead()
        {
            // If life came back while marked dead, the death flag is cleared and the sprite is
            // treated as alive again.
            if (IsDeath)
            {
                if (VLife > 0)
                {
                    IsDeath = false;
                    return false;
                }
                return true;
            }
            // Death is recorded only while the Death action is playing and life is zero or below.
            if (Action == GActions.Death && VLife <= 0)
            {
                IsDeath = true;
                mDyingEndMillisecs = Time.milliseconds + 1000;
            }
            return false;
        }

        /// <summary>
        /// Assigned to the 3D motor's OnFlyBlocked in Start. Non-air-wall blocks are ignored.
        /// </summary>
        public void OnHitAirBlock(bool isAirWall, Vector3 dir)
        {
            if (isAirWall)
            {
                // Shows the text when 5 s have passed, or when this contact is not on the frame
                // right after the previous one. Example: contacts on frames 100, 101 and 102 show
                // the text once; a fresh contact on frame 110 shows it again at once.
                if (Time.milliseconds > nextHintTime || Time.frameCount != continueHitFrame)
                {
                    nextHintTime = Time.milliseconds + 5000;
                    Super.HintMainText(Global.GetLang("Fly_HitAirBlock"));
                }
                // Each call expects the next contact on the following frame, which is how
                // continuous contact is detected.
                continueHitFrame = Time.frameCount + 1;
                // Limits the particle to one spawn per 800 ms. The previous container is released
                // before a new one is taken.
                if (Time.milliseconds > nextHintEffectTime)
                {
                    nextHintEffectTime = Time.milliseconds + 800;
                    if(m_airWallParticle!=null)
                    {
                        ParticleEffectManager.ReleaseParticleContainer(m_airWallParticle);
                    }
                    m_airWallParticle = ParticleEffectManager.GetParticleContainer();
                    m_airWallParticle.particle.Play("ArtResources/Effect/Particle/Item/P_DTBJ_001", 0f);
                    // Placed 400 units above the motor's world position. The effect's right axis
                    // points along the blocked direction, and it lives for 1 s.
                    Vector3 pos = Motor3D.FWorldPos + new Vector3(0, 0, 400);
                    float z = RootTrans.eulerAngles.z;
                    m_airWallParticle.tranform.position = pos;
                    m_airWallParticle.tranform.right = dir;
                    hintEffectPlayTime = 1f;
                }
            }
        }

        /// <summary>
        /// LoadRoleRoot reads mIsInWaterRegion and mStandLayer, so the region flags are computed
        /// before it runs. The motor must be positioned before the fly-state snap reads FWorldPos.
        /// </summary>
        public override void Start()
        {
            mCastShadow = true;
            // Visibility starts from the scene's leader setting, and pets are hidden to match.
            mVisible = GameInstance.Game.GameScene.IsLeaderVisible;
            SetPetHideFlag(MonsterHideFlags.HideByMasterVisControl, !mVisible);
            GMapData mapData = GameInstance.Game.GameScene.CurrentMapData;
            IsInSafeRegion = mapData.IsInSafeRegion(mCoordinate, StandLayer);
            mIsInWaterRegion = mapData.IsInWaterRegion(mCoordinate, StandLayer);
            LoadRoleRoot();
            UpdateBaseMoveSpeed();
            FlySpeed = FlyConst.GetDefaultFlySpeed(this);

            // The start height comes from the role data, or from the height before the line change
            // when the map change was a line switch.
            int posZ = mRoleData.PosZ;

            if (GameInstance.LocalData.MapChangeIsFromChangeLine)
            {
                posZ = GameInstance.LocalData.ChangeLinePreWorldPos.z;  //切换分线时修正一下高度                      
            }

            var pos = new Vector3(-mCoordinate.X, mCoordinate.Y, mRoleData.PosZ);
            if (mIsInWaterRegion)
                TM3DUtility.GetWaterSurfacePos(ref pos);
            else
                TM3DUtility.GetGroundPos(ref pos, mStandLayer);
            // If the probed surface is at or above the start height, the start height is raised to
            // 50 above the surface. Example: posZ 100 with ground 180 gives 230.
            if (pos.z >= posZ)
            {
                posZ = (int)pos.z + 50;
            }

            // The motor takes the role data's X negated, the same world mapping the Coordinate
            // setter uses.
            mMotor3D.SetCurrentPosition(new ZalbeRia.Vector3Int(-mRoleData.PosX, mRoleData.PosY, posZ));
            mMotor3D.SetVelocity(new ZalbeRia.Vector3Int(mRoleData.VelocityX, mRoleData.VelocityY, mRoleData.VelocityZ));
            // From here on, motor collisions with flight blocks go to OnHitAirBlock.
            mMotor3D.OnFlyBlocked = OnHitAirBlock;
            mActionController.Start();
            // A role saved in flight enters the air sub-state, and its root is snapped to the
            // motor's position so it does not stay on the ground where LoadRoleRoot put it.
            if (mRoleData.FlyState > 0)
            {
                mActionController.SetAction(GActions.AirSubState);
                mRootContainer.RootTransform.position = mMotor3D.FWorldPos;
            }
            
            // Registered for ticking before the body loads.
            ObjectsManager.AddToTickList(this);
            TaskModule.StopFlyTaskGuide();
            LoadRoleBody();

            this.roleSpriteBaseHotfix?.Invoke(UIConst.StartStr);
        }

        /// <summary>
        /// The base cleanup runs first, then the leader-only effects, guides and skill monster are
        /// released.
        /// </summary>
        public override void OnDestroy()
        {
            base.OnDestroy();

            // The decoration particle is returned to the pool here, because OnFrameRender only
            // releases it when it replays.
            if (mParticleContainer != null)
                ParticleEffectManager.ReleaseParticleContainer(mParticleContainer);

            GuideArrawManager.Instance.ClearAllGuide();
            GuideArrawManager.Instance.StopSelfGuide();
            // The references are nulled after Destroy so later coordinate changes skip the skill
            // monster.
            if(SkillMonsterObj != null)
            {
                SkillMonsterObj.Destroy();
                SkillMonsterObj = null;
                SkillMonsterAnimation = null;
            }
        }

        /// <summary>
        /// Forces the Death action without re-entering it, lets ProcessDead record the death, then
        /// tears down the horse and BianShen controllers.
        /// </summary>
        public override void ExternalDeath()
        {
            if (Action != GActions.Death)
                Action = GActions.Death;
            ProcessDead();
            mHorseController.OnDestroy();
            this.BianShenController.OnDestroy();
        }

        /// <summary>
        /// onPostFlyStateChange goes to the action controller for take-off and landing. For an
        /// in-air switch it is called here, only when the switch succeeds.
        /// </summary>
        public void ToggleFlyState(Boolean toFly, Action onPostFlyStateChange = null)
        {
            if (toFly)
            {
                // Take-off is refused while casting or while the Guarding buff bit is set.
                if (Action == GActions.Magic || (mRoleData.BuffStatus & BuffStatusMask.Guarding) > 0)
                {
                    return;
                }
                // On the ground, auto fight and auto pathing are cancelled before the air
                // sub-state is requested.
                if (mActionController.IsOnGround)
                {
                    // Whether the leader is moving with the FloatRun animation is read before the
                    // cancels below run.
                    Boolean bFloatRun = mMotor2D.IsMoving && NewStandState.GetRunAnimationName(this, false) == "FloatRun";
                    GameInstance.Game.GameScene.CancelAutoFight();
                    GameInstance.Game.GameScene.CancelAutoFindRoad();

                    if (bFloatRun)
                    {
                        // A FloatRun take-off keeps going straight along the current facing. The
                        // facing is projected onto the horizontal plane and normalized before the
                        // scene computes the target.
                        Vector3 dirVector = mRotation * Vector3.forward;
                        Vector2 dir = new Vector2(dirVector.x, dirVector.y).normalized;
                        Point target = GameInstance.Game.GameScene.CalcLeaderStraightMove(dir, false);
                        GameInstance.Game.GameScene.StartStraightMove(this, target);
                    }

                    mActionController.SetTargetAction(GActions.AirSubState, onPostFlyStateChange);
                    ModuleManager.Instance.GetUILogic<JoystickModule>().SyncFlyState();
                }
                else if (mActionController.ActiveState == GActions.FlyFalling || mActionController.ActiveState == GActions.Glide || mActionController.IsJumpState)
                {
                    //	Appling Glide
                    if (mActionController.SetTargetAction(GActions.AirSubState, null))
                    {
                        // Already falling, gliding or jumping: the switch does not go through the
                        // ground take-off path.
                        if (onPostFlyStateChange != null)
                            onPostFlyStateChange();
                    }
                }
            }
            else
            {
                // Landing stops auto pathing, passing false, before the ground sub-state is
                // requested.
                GameInstance.Game.GameScene.CancelAutoFindRoad(false);
                mActionController.SetLeaderGroundSubState(GActions.GroundSubState, onPostFlyStateChange);
            }
        }

        /// <summary>
        /// The WingFly system being open is enough; otherwise the task helper decides.
        /// </summary>
        public override Boolean IsCanFly()
        {
            bool isSystemOpen = SystemOpen.IsGongNengOpend(SystemOpenID.WingFly, false, false, false);
            if(isSystemOpen)
            {
                return true;
            }
            return LeaderTaskDataHelper.IsCanFly() ; 
        }

        /// <summary>
        /// Fills mCurrentAttack with a skill id, a target and a start position, and enters Magic if
        /// attackNow is set. Nothing happens without a root container.
        /// </summary>
        public void SetCurrentAttack(int magicCode, GSprite target, Vector2 joystick, bool attackNow = true)
        {
            if (mRootContainer == null)
                return;

            // Set for skills that should aim by joystick even when a target is supplied.
            bool bIsMoveInvalidTargetSKill = false;

            MagicInfoVO magicinfoVO = MagicInfoVO.GetMagicInfoVO(magicCode);

            // Pet skills go to the pet only when a pet exists; without one they fall through to
            // the leader path.
            if (magicinfoVO != null && magicinfoVO.IsPetSkill && Pet != null)
            {
                Pet.SetCurrentAttack(magicCode, target, joystick, this);
            }
            else
            {
                // Target types 1 and 6 are aimed by the joystick at any spot, so a supplied target
                // is ignored for them.
                if (magicinfoVO != null)
                    if (magicinfoVO.TargetType == 1 || magicinfoVO.TargetType == 6) //无目标技能，任意位置使用
                    {
                        bIsMoveInvalidTargetSKill = true;
                    }

                // Single-target skills aimed at a non-opponent only show a hint; the attack state
                // is left untouched.
                if (magicinfoVO != null && magicinfoVO.IsSingleTarget > 0 && target != null && !Global.IsOpposition(this, target)) //里面会检查目标是否死亡，免得多几个判断吧， !target.IsDeath
                {
                    Super.HintMainText("Skill_TargetNotFound");
                }
                else
                {
                    // A live target locks onto its id and uses its position. Otherwise the lock is
                    // cleared and the aim comes from the joystick.
                    if (target != null && !target.IsDestroyed && !bIsMoveInvalidTargetSKill)
                    {
                        LockedSpriteID = target.RoleID;
                        EnemyTarget = target.Coordinate;
                        mCurrentAttack.targetID = target.RoleID;
                        mCurrentAttack.targetPos = target.RootTrans.position;
                        mCurrentAttack.joystick = joystick;
                    }
                    else
                    {
                        // The lock id 0 marks the joystick-aimed attack.
                        LockedSpriteID = 0;
                        Vector3 jt = GetJoystickTarget(magicCode, joystick);
                        // Turns world x back into grid X. Example: jt (-1200, 800) gives
                        // Point(1200, 800).
                        EnemyTarget = new Point((int)-jt.x, (int)jt.y);
                        mCurrentAttack.targetID = 0;
                        mCurrentAttack.targetPos = jt;
                        mCurrentAttack.joystick = joystick;
                    }
                    mCurrentAttack.startPos = mRootContainer.RootTransform.position;
                    mCurrentAttack.magicID = magicCode;
                    // When already casting, SetAction restarts the Magic action through the
                    // controller; otherwise assigning Action enters it.
                    if (attackNow)
                    {
                        if (Action == GActions.Magic)
                            mActionController.SetAction(GActions.Magic);
                        else
                            Action = GActions.Magic;
                    }
                }
            }
        }

        /// <summary>
        /// Swaps only the skill id, keeping the stored target and positions.
        /// </summary>
        public void ResetCurrentAttackId(int magicCode)
        {
            if (mCurrentAttack != null)
                mCurrentAttack.magicID = magicCode;
        }


        public void SetInVisbleState()
        {

        }
        public void ResSetInVisbleState()
        {

        }



        /// <summary>
        /// Returns the world point a joystick-aimed skill lands on. With no rocker config it is 200
        /// units ahead of the current facing.
        /// </summary>
        public Vector3 GetJoystickTarget(int skillId, Vector2 joystick)
        {
            SkillRockerVO skillRocker = SkillRockerVO.GetSkillRockerVO(skillId);
            Quaternion rotation = mRootContainer.RootTransform.rotation;
            if (skillRocker != null)
            {
                // For point-direction or round-selection skills where either joystick component is
                // below 2, the point is the camera-relative joystick offset scaled by the skill's
                // attack distance.
                if ((joystick.x < 2f || joystick.y < 2f) &&
                    (skillRocker.touchType == MagicTouchType.PointDirection ||
                     skillRocker.touchType == MagicTouchType.RoundSelection))
                {
                    // This branch needs the MagicInfoVO for the same skill id to get the attack
                    // distance.
                    MagicInfoVO magicInfoVO = MagicInfoVO.GetMagicInfoVO(skillId);
                    Vector2 pos = SkillJoystickManager.instance.GetCameraOffsetPositionForSkill(joystick) * magicInfoVO.AttackDistance;
                    return mRootContainer.RootTransform.position + new Vector3(pos.x, pos.y, 0);
                }
                // The manually selected sprite is tried first, then the auto target.
                GSprite target = SkillJoystickItem.GetAttackTarget(skillId, this, GameInstance.Game.GameScene.ManualSelectedSprite);
                if (target == null) target = SkillJoystickItem.GetAttackTarget(skillId, this, GameInstance.Game.GameScene.AutoTargetSprite);
                // Facing toward the target is built from the grid delta with X negated, which
                // matches world x being the negated grid X.
                if (target != null) rotation = Quaternion.LookRotation(new Vector2(Coordinate.X - target.Coordinate.X, target.Coordinate.Y - Coordinate.Y));
                // With no target, a positive DefaultChooseDistance aims that far along the root's
                // current forward; otherwise the 200-unit fallback applies.
                if (target == null && skillRocker.DefaultChooseDistance > 0)
                    return mRootContainer.RootTransform.position +
                             mRootContainer.RootTransform.rotation * Vector3.forward * skillRocker.DefaultChooseDistance;
            }
            // Example: no target and DefaultChooseDistance 0 gives the root position plus 200
            // along the current rotation.
            return mRootContainer.RootTransform.position + rotation * Vector3.forward * 200f;
        }

        /// <summary>
        /// Builds the root container, collect widget and shadow, then snaps the root to the surface
        /// and points the main camera at it.
        /// </summary>
        public override void LoadRoleRootInternal()
        {
            // Uses an uncached container named Leader.
            mRootContainer = RoleRootContainer.GetUncachedContainer("Leader");
            mCollectWidgetAttachment = new CollectWidgetAttachment(mRootContainer.RootObject, Global.GetLang("STR_101342"), 1);
            mRootContainer.InitDecalShadow();
            UpdateDecalShadow();

            // 站在空中判定, 重置为站在地上
            if (mStandLayer == 1)
            {
                // A stored stand layer of 1 is reset to the ground layer when the air-space map
                // has fewer than two layers at this grid cell.
                GMapData mapData = GameInstance.Game.GameScene.CurrentMapData;
                if (mapData.AirSpaceMap.GetLayerCountAtGrid(mapData.CentiMeter2Grid(mCoordinate)) < 2)
                {
                    mStandLayer = 0;
                }
            }
            // Water regions snap to the water surface; otherwise the root snaps to the ground on
            // the stand layer.
            mRootContainer.RootTransform.position =
            mIsInWaterRegion ? TM3DUtility.GetWaterSurfacePos(mCoordinate) : TM3DUtility.GetGroundPos(mCoordinate, mStandLayer);
            // mRotation is copied from the transform so the Rotation getter agrees with what is on
            // screen.
            mRootContainer.RootTransform.rotation = GetQuaternionBy360Dir(Direction);
            mRotation = mRootContainer.RootTransform.rotation;

            // 新加角色镜头加载与角色朝向绕Y轴旋转问题修改
            CameraManager.Instance.MainCamera.SetLookTarget(mRootContainer.RootObject);
        }



        /// <summary>
        /// Returns early when already visible, so repeated calls do not reload the horse. The ghost
        /// or BianShen body replaces the whole normal body path.
        /// </summary>
        public override void ShowObject()
        {
            // mVisible is the flag that HideObject checks as well.
            if (mVisible == true)
                return;
            mVisible = true;
            SetPetHideFlag(MonsterHideFlags.HideByMasterVisControl, false);
            // In ghost or BianShen state only that body is shown. Weapons, wings, shadow, horse
            // and mHunQiObject are refreshed only on the normal path.
            if (mIsInGhostState)
            {
                mGhostBody.SetActive(true);
            }
            else if(IsBianShen)
            {
                mBianShenBody.SetActive(true);
            }
            else
            {
                if (mBodyContainer.BodyObject != null)
                    mBodyContainer.BodyObject.SetActive(true);
                // The shadow follows the same quality rule as UpdateDecalShadow: it shows only
                // when the shadow mode is below 2.
                if (mRootContainer.DecalShadowActor)
                    mRootContainer.DecalShadowActor.SetActive(QualityManager.RVarShadowMode.Value < 2f);
                UpdateWeaponsVisibility();
                UpdateWingsVisibility(false);
                UpdateSuitEffectVisible();
                if (mHorseController != null)
                    mHorseController.LoadHorse(false);
                if (mHunQiObject != null)
                    mHunQiObject.SetActive(true);
                this.roleSpriteBaseHotfix?.Invoke(UIConst.ShowObjectStr);
            }
        }

        /// <summary>
        /// Mirrors ShowObject: returns early when already hidden and hides pets before the body.
        /// </summary>
        public override void HideObject()
        {
            if (mVisible == false)
                return;
            mVisible = false;
            // The pet hide flag is set even when the ghost or BianShen body is what gets hidden.
            SetPetHideFlag(MonsterHideFlags.HideByMasterVisControl, true);
            if (mIsInGhostState)
            {
                if (mGhostBody != null)
                {
                    mGhostBody.SetActive(false);
                }
            }
            else if(IsBianShen)
            {
                if (mBianShenBody != null)
                {
                    mBianShenBody.SetActive(false);
                }
            }
            else
            {
                // The normal path unloads the horse, passing true, and switches off mHunQiObject
                // and the shadow.
                if (mBodyContainer != null)
                    mBodyContainer.BodyObject.SetActive(false);
                UpdateWeaponsVisibility();
                UpdateWingsVisibility(false);
                UpdateSuitEffectVisible();
                if (mHorseController != null)
                    mHorseController.UnLoadHorse(false, true);
                if (mHunQiObject != null)
                    mHunQiObject.SetActive(false);
                if (mRootContainer.DecalShadowActor)
                    mRootContainer.DecalShadowActor.SetActive(false);
                this.roleSpriteBaseHotfix?.Invoke(UIConst.HideObjectStr);
            }
        }

        /// <summary>
        /// Re-applies the shadow rule, shown only when the shadow mode is below 2, for example
        /// after a quality change.
        /// </summary>
        public void UpdateDecalShadow()
        {
            if (mRootContainer != null && mRootContainer.DecalShadowActor)
                mRootContainer.DecalShadowActor.SetActive(QualityManager.RVarShadowMode.Value < 2f);
        }

        /// <summary>
        /// Passes a text key chosen by the current HideState.
        /// </summary>
        public void UpdateHideState()
        {
            Super.HintMainText(HideState ? "Skill_jinruyinshen" : "Skill_tuoliyinshen");
        }

        /// <summary>
        /// Maps a role id to an expiry time in milliseconds; adding the same id again only pushes
        /// its expiry later. Example: now 10000 ms with a config of 5 gives 15000.
        /// </summary>
        public void AddEnemyToList(long roleId)
        {
            if(Global.Data.LeaderEnemyList.ContainsKey(roleId))
            {
                Global.Data.LeaderEnemyList[roleId] = Time.milliseconds + ActiveAttcakNameTime * 1000;
            }
            else
            {
                Global.Data.LeaderEnemyList.Add(roleId, Time.milliseconds + ActiveAttcakNameTime * 1000);
            }
        }


        /// <summary>
        /// True while the gaze timer runs. During that window OnFrameRender returns before anything
        /// below the gaze setup.
        /// </summary>
        private bool IsInTimer = false;

        /// <summary>
        /// Cleared through CanLookInScreenShot. Doing so turns gaze off in GetCanLookFace and drops
        /// the screenshot condition.
        /// </summary>
        private bool IsCanLookInScreenShot = true;

        /// <summary>
        /// Nothing here runs without an Animation.
        /// </summary>
        public override void OnFrameRender()
        {
            base.OnFrameRender();
            if (Animation == null)
                return;

            //顾湖部队开启后，走到视野外（摄像机看不到的角色），法宝也会跟着一起进入场景，现在加上判断模型的可见性
            if (mHunQiObject != null && GameInstance.Game.GameScene.IsLeaderVisible &&mIsShowHunQiObj)
            {
                // Within the configured model distance, mHunQiObject is hidden when the view
                // direction falls behind-left of the leader. Beyond that distance it is always
                // shown.
                if (CameraManager.Instance.CurDistance < ShiLiHotfixGameInterface.GetShiLiModelDistance())
                {
                    Vector3 direction;
                    // During an NPC dialog the reference is the NPC's interaction point; if the
                    // NPC or its config is missing, the camera's reverse forward is used.
                    if (GameInstance.LocalData.IsOpenNpcDialog)
                    {
                        //与Npc对话时，朝向与角色面部方向相对
                        Vector3 roleFacePos = Animation.GetBonePositionByName("Bip001-Head");
                        var npc = ObjectsManager.FindSprite(GameInstance.LocalData.CurDialogNpcRoleID) as NpcSprite;
                        NPCInfoVO npcvo = npc != null ? FlatBufferVO<NPCInfoVO>.Instance.GetData(npc.ExtensionID) : null;
                        if (npcvo != null)
                        {
                            Vector3 npcPos = new Vector3(npc.RootTrans.position.x, npc.RootTrans.position.y, npc.RootTrans.position.z + npcvo.InteractHeight);
                            Vector3 result = new Vector3(roleFacePos.x - npcPos.x, roleFacePos.y - npcPos.y, roleFacePos.z - npcPos.z);
                            direction = -result;
                        }
                        else
                        {
                            direction = -CameraManager.Instance.MainCamera.forward;
                        }
                    }
                    else
                    {
                        direction = -CameraManager.Instance.MainCamera.forward;
                    }
                    //与相机方向一致
                    direction = Quaternion.Inverse(ref mRotation) * direction;
                    // After the inverse rotation the direction is in the leader's own frame; the
                    // signed angle about up is then taken on its z-flattened part. Angles strictly
                    // between -180 and -90 hide the object.
                    var angle = Vector3.SignedAngle(Vector3.forward, new Vector3(direction.x, direction.y, 0), Vector3.up);
                    if (angle > -180 && angle < -90)
                    {
                        mHunQiObject.SetActive(false);
                    }
                    else
                    {
                        //显示法阵
                        mHunQiObject.SetActive(true);
                    }
                }
                else
                {
                    //超过一定距离限制无条件显示法阵
                    mHunQiObject.SetActive(true);
                }
            }
            // Gaze runs during an NPC dialog, or when not mounted and either the camera is close
            // or a permitted screenshot is active. GetCanLookFace must also agree, and no level
            // sequence may be playing.
            if (GameInstance.LocalData.IsOpenNpcDialog || (!OnHorse && (CameraManager.Instance.CurDistance < CameraConst.GazeMaxDistance || (IsCanLookInScreenShot && (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.ScreenShotModule", "GetIsInScreenShot")))) &&
             GetCanLookFace() && !RoleAction.Vars.IsPlayingLevelSequence)
            {
                // The first gazing frame measures the head-to-neck roll and shifts every yaw limit
                // by it.
                if (IsFirstFrame == true)
                {
                    Vector3 NeckCorret = Animation.GetBoneRotationByName("Bip001-Neck").eulerAngles;
                    Vector3 HeadCorret = Animation.GetBoneRotationByName("Bip001-Head").eulerAngles;
                    Vector3 vResult = HeadCorret - NeckCorret;
                    // Wraps into -180 to 180. Example: head 350 with neck 10 gives 340, which
                    // becomes -20, so each limit is raised by 20.
                    vResult.z = vResult.z > 180 ? vResult.z - 360 : vResult.z < -180 ? vResult.z + 360 : vResult.z;
                    HeadCurrent = vResult.z;
                    m_fWorldGazeEyeAngleMax = CameraConst.WorldGazeEyeAngleMax - HeadCurrent;
                    m_fWorldGazeEyeAngleMin = CameraConst.WorldGazeEyeAngleMin - HeadCurrent;
                    m_fWorldGazeHeadAngleMax = CameraConst.WorldGazeHeadAngleMax - HeadCurrent;
                    m_fWorldGazeHeadAngleMin = CameraConst.WorldGazeHeadAngleMin - HeadCurrent;
                    IsFirstFrame = false;
                    // The timer re-measures the pose after 0.2 s.
                    StartTimer();
                }
                // This return leaves the whole method, so the bone blends, the decoration
                // particle, the air-wall countdown and the selection check all pause while the
                // timer runs.
                if (IsInTimer) return;

                //任务npc对话时，模型的仰视值要比预设的值要大
                Vector3 interactDir;
                float InteractVerAngle1Max = 0f;
                float InteractVerAngle1Min = 0f;
                Vector3 roleFacePos = Animation.GetBonePositionByName("Bip001-Head");
                // A missing dialog NPC or NPC config also returns from the whole method.
                if (GameInstance.LocalData.IsOpenNpcDialog)
                {
                    var npc = ObjectsManager.FindSprite(GameInstance.LocalData.CurDialogNpcRoleID) as NpcSprite;
                    if (npc == null)
                    {
                        return;
                    }
                    NPCInfoVO npcvo = FlatBufferVO<NPCInfoVO>.Instance.GetData(npc.ExtensionID);
                    if (npcvo == null)
                    {
                        return;
                    }
                    Vector3 npcPos = new Vector3(npc.RootTrans.position.x, npc.RootTrans.position.y, npc.RootTrans.position.z + npcvo.InteractHeight);
                    Vector3 result = new Vector3(roleFacePos.x - npcPos.x, roleFacePos.y - npcPos.y, roleFacePos.z - npcPos.z);
                    // Dialog gaze uses the interact vertical limits and looks from the head toward
                    // the NPC's raised interaction point.
                    InteractVerAngle1Max = CameraConst.InteractVerAngle1Max;
                    InteractVerAngle1Min = CameraConst.InteractVerAngle1Min;
                    interactDir = -result;//对话中的方向是主角朝着npc
                }
                else
                {
                    // Outside a dialog the gaze looks from the head toward the camera, within the
                    // gaze vertical limits.
                    InteractVerAngle1Max = CameraConst.GazeVerAngleMax;
                    InteractVerAngle1Min = CameraConst.GazeVerAngleMin;
                    interactDir = CameraManager.Instance.MainCamera.position - roleFacePos;
                }

                // interactDir is rotated into the leader's frame, so the yaw angle is relative to
                // the leader's facing.
                Vector3 result2 = Quaternion.Inverse(ref mRotation) * interactDir;
                var angle = Vector3.SignedAngle(Vector3.forward, new Vector3(result2.x, result2.y, 0), Vector3.up);
                // Pitch in degrees is the elevation over the horizontal length. Example: (0, 100,
                // 100) gives 45.
                var Ver1 = Mathf.Atan2(result2.z, Mathf.Sqrt(result2.x * result2.x + result2.y * result2.y)) * Mathf.Rad2Deg;
                // Outside the eye yaw range or the vertical range, the neck takes only the
                // GetPitch value, with no yaw, and the eyes sit at the correction angle.
                if (angle > m_fWorldGazeEyeAngleMax || angle < m_fWorldGazeEyeAngleMin || Ver1 > InteractVerAngle1Max || Ver1 < InteractVerAngle1Min)
                {
                    // GetPitch returns 0 except during a dialog, so outside a dialog the neck
                    // straightens.
                    float pitch = GetPitch(Ver1, InteractVerAngle1Min, InteractVerAngle1Max);
                    FinalNick = 0;
                    TargetRotator = new Vector3(0, pitch, FinalNick);
                    FinalEye = 0;
                    TargetRotatorEye = new Vector3(0, CameraConst.GazeEyeAngleCorrect, FinalEye);
                }
                else
                {
                    // Past the head limits but inside the eye limits, the neck stops at the nearer
                    // limit and the eyes cover the rest.
                    if (angle > m_fWorldGazeHeadAngleMax || angle < m_fWorldGazeHeadAngleMin)
                    {
                        // Example: head max 30 with angle 40 gives neck 30 and eye 10; head min
                        // -30 with angle -40 gives neck -30 and eye -10.
                        FinalNick = (angle < 0) ? m_fWorldGazeHeadAngleMin : m_fWorldGazeHeadAngleMax;
                        TargetRotator = new Vector3(0, Ver1, FinalNick);
                        // The eye yaw is the part of the angle beyond the head limit.
                        FinalEye = (angle < 0) ? angle - m_fWorldGazeHeadAngleMin : angle - m_fWorldGazeHeadAngleMax;
                        TargetRotatorEye = new Vector3(0, CameraConst.GazeEyeAngleCorrect, FinalEye);
                    }
                    else
                    {
                        // Inside the head limits the neck takes the whole angle and the eyes stay
                        // centered.
                        FinalNick = angle;
                        TargetRotator = new Vector3(0, Ver1, FinalNick);
                        FinalEye = 0;
                        TargetRotatorEye = new Vector3(0, CameraConst.GazeEyeAngleCorrect, FinalEye);
                    }
                }
            }
            else
            {
                // Whenever gaze is not allowed, both targets return to neutral.
                FinalNick = 0;
                TargetRotator = new Vector3(0, 0, FinalNick);
                FinalEye = 0;
                TargetRotatorEye = new Vector3(0, 0, FinalEye);
                // Stopping the timer and setting IsFirstFrame means the pose is measured afresh
                // the next time gaze starts.
                StopTimer();
                IsFirstFrame = true;
            }
            // The bones are written only while current and target differ, so a settled gaze writes
            // nothing.
            if (CurrentRotator != TargetRotator)
            {
                // Each frame covers a fixed fraction of the remaining gap. Example: a fraction of
                // 0.1 from 0 toward 20 gives 2, then 3.8, then 5.42.
                CurrentRotator = Vector3.Lerp(CurrentRotator, TargetRotator, CameraConst.GazeReduceSpeed);
                if (CurrentRotator == TargetRotator)
                    CurrentRotator = TargetRotator;
                Animation.SetMorphBoneRotationByName(CameraConst.GazeNeckBoneName, CurrentRotator, 0);
            }

            // Both eye bones receive the same rotation.
            if (CurrentRotatorEye != TargetRotatorEye)
            {
                CurrentRotatorEye = Vector3.Lerp(CurrentRotatorEye, TargetRotatorEye, CameraConst.GazeReduceSpeed);
                if (CurrentRotatorEye == TargetRotatorEye)
                    CurrentRotatorEye = TargetRotatorEye;
                Animation.SetMorphBoneRotationByName(CameraConst.GazeLeftEyeBoneName, CurrentRotatorEye, 0);
                Animation.SetMorphBoneRotationByName(CameraConst.GazeRightEyeBoneName, CurrentRotatorEye, 0);
            }


            // Replays the decoration effect only while the map flag is set, the leader is alive
            // and the replay time has passed. The previous container is released first.
            if (ChangeMapModule.IsAtlantisActionType && VLife > 0 && Time.milliseconds > NextPlayParticleTime)
            {
                if (mParticleContainer != null)
                {
                    // Released before replacement, so at most one decoration container is held at
                    // a time.
                    ParticleEffectManager.ReleaseParticleContainer(mParticleContainer);
                }

                DecorationVO decorationVO = ConfigVO<DecorationVO>.Instance.GetData((byte)DecorationType.YTLDS);
                if (decorationVO != null)
                {
                    mParticleContainer = ParticleEffectManager.GetParticleContainer();
                    mParticleContainer.particle.Play(decorationVO.EffectData.AssetName, 0);
                    // The duration in seconds becomes an absolute end time in milliseconds.
                    mParticleContainer.endTime = Time.milliseconds + (int)(decorationVO.EffectData.Duration * 1000f);
                    mParticleContainer.tranform.AttachTo(RootTrans, EAttachMethod.SnapToTarget);
                    mParticleContainer.tranform.localPosition = decorationVO.EffectData.LocalPosition;
                }

                //重值播发
                int[] timeArr = UnifiedConfig.SpecialPara.GetIntArrData("YTLDS_Effect_Time");

                // Falls back to 5 to 8 seconds when the config is missing or does not have exactly
                // two entries.
                if (timeArr == null || timeArr.Length != 2)
                {
                    timeArr = new int[] { 5, 8 };
                }

                // Example: with the fallback, the next replay comes 5000 to 8000 ms later.
                NextPlayParticleTime = Time.milliseconds + ZalbeRia.Random.Range(timeArr[0] * 1000, timeArr[1] * 1000);
            }

            // Counts down in seconds using the frame delta; the particle is released once the
            // count reaches zero.
            if (hintEffectPlayTime > 0)
            {
                hintEffectPlayTime -= Time.deltaTime;
                if (hintEffectPlayTime <= 0 && m_airWallParticle !=null)
                {
                    ParticleEffectManager.ReleaseParticleContainer(m_airWallParticle);
                    m_airWallParticle = null;
                }
            }

            //每50帧判断一次，是否要移除选中的物体对象
            if (LastSelectSpritePoint != Point.zero && Time.frameCount % 50 == 0 && GameScene.SelectedMonsterSpriteList.Count > 0)
            {
                // Checked every 50 frames, and only when a selection point is recorded and the
                // list is non-empty. The whole list is cleared once the leader is farther than the
                // configured distance from that point.
                if (Grid.Point.Distance(mCoordinate, LastSelectSpritePoint) > GameInstance.LocalData.SelectSpriteMaxClearDistance)
                {
                    GameScene.SelectedMonsterSpriteList.Clear();
                }
            }

            // The hotfix hook runs only when isOnFrameRender is set.
            if(isOnFrameRender)
                this.roleSpriteBaseHotfix?.Invoke(UIConst.OnFrameRenderStr);
        }

        /// <summary>
        /// The 2D motor advances only through this call, and only while the static flag allows it.
        /// </summary>
        public void OnUpdateMotor()
        {
            if (UseMotorUdpate)
            {
                mMotor2D.Update();
            }
        }

        public override void UpdateLifeBar()
        {
            base.UpdateLifeBar();
        }

        /// <summary>
        /// 摄像机调整时，同步取消面向调整结果
        /// </summary>
        public void StartTimer()
        {
            // Any running timer is stopped first, so each call restarts a full 0.2 s window.
            if(_Timer != null)
            {
                StopTimer();
                _Timer = null;
            }
            if (_Timer == null)
            {
                // IntervalSeconds is 0.2. Timer_Tick stops the timer itself, so the tick
                // effectively runs once.
                _Timer = new DispatcherTimer("AnimationBlend_Timer");
                _Timer.IntervalSeconds = 0.2f;
                _Timer.Tick = Timer_Tick;
                _Timer.Start();
                IsInTimer = true;
            }
        }

        /// <summary>
        /// Re-measures the head-to-neck roll after the pose has had time to settle, recomputes the
        /// yaw limits and then stops the timer, which lets OnFrameRender go on.
        /// </summary>
        public void Timer_Tick(object sender, EventArgs e)
        {
            if (Animation == null)
                return;

            Vector3 NeckCurrent = Animation.GetBoneRotationByName("Bip001-Neck").eulerAngles;
            Vector3 HeadCurrent = Animation.GetBoneRotationByName("Bip001-Head").eulerAngles;
            Vector3 vResult = HeadCurrent - NeckCurrent;
            // Wraps only when the magnitude exceeds 180. Example: -200 becomes 160, and 200
            // becomes -160.
            if (Mathf.Abs(vResult.z) > 180)
            {
                if (vResult.z > 0)
                {
                    vResult.z = vResult.z - 360;
                }
                else
                {
                    vResult.z = vResult.z + 360;
                }
            }
            // this. is needed because the local HeadCurrent hides the field.
            this.HeadCurrent = vResult.z;
            m_fWorldGazeEyeAngleMax = CameraConst.WorldGazeEyeAngleMax - this.HeadCurrent;
            m_fWorldGazeEyeAngleMin = CameraConst.WorldGazeEyeAngleMin - this.HeadCurrent;
            m_fWorldGazeHeadAngleMax = CameraConst.WorldGazeHeadAngleMax - this.HeadCurrent;
            m_fWorldGazeHeadAngleMin = CameraConst.WorldGazeHeadAngleMin - this.HeadCurrent;

            // Stopping here clears IsInTimer, so the next render frame resumes gaze.
            StopTimer();
        }

        /// <summary>
        /// IsInTimer is cleared even when there is no timer. Tick is detached after Dispose, and
        /// the reference is dropped.
        /// </summary>
        public void StopTimer()
        {
            IsInTimer = false;
            if (_Timer == null) return;
            _Timer.Dispose();
            _Timer.Tick = null;
            _Timer = null;
        }
        public DispatcherTimer _Timer = null;

        /// <summary>
        /// Returns 0 when pitch is inside min to max. Outside that range it returns the interact
        /// limit on the exceeded side during a dialog, and 0 otherwise. Example: dialog with pitch
        /// 50 and max 30 returns InteractVerAngle1Max.
        /// </summary>
        private float GetPitch(float pitch,float min,float max)
        {
            float fPitch = 0f;
            if (pitch > max || pitch < min)
            {
                if (GameInstance.LocalData.IsOpenNpcDialog)
                {
                    //处理NPC对话模式下的瘦脸变形异常
                    fPitch = (pitch > max) ? CameraConst.InteractVerAngle1Max : CameraConst.InteractVerAngle1Min;
                }
            }
            return fPitch;
        }

        /// <summary>
        /// Write-only; read back through IsCanLookInScreenShot.
        /// </summary>
        public bool CanLookInScreenShot
        {
            set
            {
                IsCanLookInScreenShot = value;
            }
        }

        /// <summary>
        /// The order of checks matters. Guarding, screenshot disabled, no RoleAction or being off
        /// the ground always block gaze. An open dialog then allows it, even during a child state
        /// or the Stand animation, which block gaze otherwise.
        /// </summary>
        private bool GetCanLookFace()
        {
            if (IsGuarding) //修改、侠客天幕加载视线有问题
            {
                return false;
            }
            else if(!IsCanLookInScreenShot)
            {
                return false;
            }
            else if (RoleAction == null)
            {
                return false;
            }
            else if (!mActionController.IsOnGround)
            {
                return false;
            }
            else if (GameInstance.LocalData.IsOpenNpcDialog)
            {
                //优化npc对话
                return true;
            }
            else if (mActionController.ActiveChildState != 0)
            {
                return false;
            }
            else if (NewStandState.GetStandAnimationName(this, false) == "Stand")
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Skipped during an NPC dialog, during the named-task state, and when no root exists.
        /// Plays at the root position with no offset and identity rotation.
        /// </summary>
        public void PlayLevelUpEffect()
        {
            if (!GameInstance.LocalData.IsOpenNpcDialog && !NamedTask.IsInNameTaskState() && mRootContainer != null)
            {
                ActEffectManager.Instance.PlayAct(LevelUpEffectGroupID, 0, this, null, mRootContainer.RootTransform.position, Vector3.zero, Quaternion.identity);
            }
        }

        /// <summary>
        /// Needs both the body object and the equipped goods list. It returns unless an equipped
        /// item has hand type 0 for the career.
        /// </summary>
        public void SetDunOnBack()
        {
            if (BodyObject == null || GameInstance.LocalData.RoleUsingGoodsDataList == null)
                return;

            // A missing global role data leaves the career at 0 for the hand-type lookup.
            int RoleCareer = 0;
            if (Global.Data.roleData != null)
            {
                RoleCareer = Global.Data.roleData.OccupationID;
            }
            bool bHaveTwoHandWeapon = false;
            foreach (var kvp in GameInstance.LocalData.RoleUsingGoodsDataList)
            {
                // Items with Using at 0 or below are skipped, and the search stops at the first
                // match.
                if (kvp.Value.Using <= 0) { continue; }
                GoodVO vo = FlatBufferVO<GoodVO>.Instance.GetData(kvp.Value.GoodsID);
                if (vo.GetHandType(RoleCareer) == 0)
                {
                    bHaveTwoHandWeapon = true;
                    break;
                }
            }

            if (!bHaveTwoHandWeapon) return;

            // Only the first weapon object is moved, and only when it exists.
            if (mWeaponObjects != null && mWeaponObjects.Length != 0 && mWeaponObjects[0] != null)
            {
                string mountPoint = "BackWeapon_Right";
                // The back slot name comes from the loader's first part. Without loader data it is
                // computed from the role's goods, and BackWeapon_Right is the fallback whenever
                // the first entry is missing.
                if (mWeaponLoader != null && mWeaponLoader.LoaderData != null)
                {
                    mountPoint = mWeaponLoader.LoaderData.PartDataArray != null && mWeaponLoader.LoaderData.PartDataArray[0] != null ? mWeaponLoader.LoaderData.PartDataArray[0].BackSlotName : "BackWeapon_Right";
                }
                else
                {
                    // A two-entry array is filled by GetWeaponPartDataArray, and only its first
                    // entry is read.
                    WeaponLoadData.WeaponGoodsLoadData[] goodsLoadDatas = new WeaponLoadData.WeaponGoodsLoadData[2];
                    WeaponLoadData.GetWeaponPartDataArray(goodsLoadDatas, mRoleData.GoodsDataList, mRoleData.Occupation, mRoleData.OccupationID, mRoleData.RoleSex);
                    mountPoint = goodsLoadDatas != null && goodsLoadDatas[0] != null ? goodsLoadDatas[0].BackSlotName : "BackWeapon_Right";
                }
                // Moves the weapon onto the chosen back slot of the body skeleton.
                mWeaponObjects[0].AttachToSkeleton(BodyObject, mountPoint);
            }
        }


        /// <summary>
        /// HorseID is assigned before LoadHorse runs with the supplied object and callback.
        /// </summary>
        public void BeginOnHorse(int horseID, GameObject horseObj, Action callBack = null)
        {
            HorseID = horseID;
            mHorseController.LoadHorse(true,callBack,horseObj);
        }

        public void EndOnHorse(bool deleteHorse = true)
        {
            // Falls back to the ride data's horse id, or 0 when there is no ride data, before
            // unloading; deleteHorse is passed on to UnLoadHorse.
            HorseID = mRoleData.rideData == null ? 0 : mRoleData.rideData.useHorseId;
            mHorseController.UnLoadHorse(false,deleteHorse);
        }
    }
}
