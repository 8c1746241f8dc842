/*
 * A mercenary character sprite whose movement is steered from outside through its OnAutoFollowTick
 * and OnMercenaryMoveComplete callbacks. The constructor builds the 3D motor and a Character
 * record from RoleData. Start runs once: it loads the render root, snaps the position to the
 * ground, reads region flags and speeds, and registers the sprite for ticks. Every coordinate
 * change goes through the Coordinate setter into ChangeCoordinateProperty. That method hides the
 * body near the leader on first scene entry, refreshes region flags once per grid cell, and keeps
 * the root at ground or water height.
 */
using System;
using ZalbeRia;
using AldaRix.Grid;
using Server.Data;
using AldaRix.GameFramework;
using AldaRix.GameData;
using AldaRix.UI;
using AldaRix.GameLogic;
using Server;
using System.Collections.Generic;

namespace AldaRix.GameCore
{
    public class MercenarySprite : RoleSpriteBase
    {
        /// <summary>
        /// Raised from OnFrameRender on every frame, but only while MercenaryType is Follow or
        /// Pattol.
        /// </summary>
        public Action<MercenarySprite> OnAutoFollowTick;
        /// <summary>
        /// Raised through MoveComplete, so subscribers learn when a move issued for this sprite has
        /// ended.
        /// </summary>
        public Action<MercenarySprite> OnMercenaryMoveComplete;

        /// <summary>
        /// XY at which the ground or water height was last sampled. ChangeCoordinateProperty reuses
        /// the current height while the sprite stays within 20 units of this point on both axes.
        /// </summary>
        public float mLastCheckHeightPosX = 0f;
        public float mLastCheckHeightPosY = 0f;

        public override GSpriteTypes SpriteType
        {
            get { return GSpriteTypes.Mercenary; }
        }
        public GameObject _WeaponEffect = null;

        public MercenaryMoveType mMercenaryType;
        public MercenaryMoveType MercenaryType
        {
            get { return mMercenaryType; }
            set { mMercenaryType = value; }
        }

        public GameObject WeaponEffect
        {
            get { return _WeaponEffect; }
            private set { _WeaponEffect = value; }
        }
        
        public long MasterRoleID
        {
            get { return mRoleData.HuangDiRoleID; }
        }

        public int mPattolIndex;
        public int PattolIndex
        {
            get { return mPattolIndex; }
            set { mPattolIndex = value; }
        }

        public int _Direction = 0;
        public override int Direction
        {
            get
            {
                return _Direction;
            }

            set
            {
                int oldDirection = _Direction;
                _Direction = value;
                // The angle becomes a rotation about Z only when it changes, so setting the same
                // value again leaves Rotation untouched.
                if (oldDirection != _Direction)
                {
                    Vector3 euler = Vector3.zero;
                    euler.z = _Direction;
                    Rotation = Quaternion.Euler(euler);
                }
            }
        }
            
        /// <summary>
        /// True while the body is unloaded because the sprite stood near the leader on first scene
        /// entry. Visible reports false during that time even when mVisible is set.
        /// </summary>
        public bool mHideByLeader = false;
        public bool mStarted = false;

        public MoveParam mMoveData;
        public MoveParam MoveData
        {
            get { return mMoveData; }
        }

        public override int YAngle
        {
            get
            {
                return GSprite.GetYAngle(Rotation);
            }

            set
            {
                // Negative angles are ignored and leave the rotation as it is.
                if (value >= 0)
                    Rotation = GSprite.GetRotaionByAngle(value);
            }
        }

        public long MaxAttackSlotTicks = 1400;
        public float _PrevAttack = 0f;

        public override bool Visible
        {

            get
            {
                return mVisible && !mHideByLeader;
            }
        }
        /// <summary>
        /// 开始初始化部分渲染资源。在这个调用之前部分设置只能在内存中设置
        /// </summary>
        public override void Start()
        {
            // A second call does nothing. mVisible starts false so that a later ShowObject loads
            // the body.
            if (mStarted)
                return;
            mStarted = true;
            mVisible = false;
            LoadRoleRoot();

            // Map X is negated to get world X. The ground probe supplies only the height, which is
            // then passed to the motor.
            Vector3 position = new Vector3(-mCoordinate.X, mCoordinate.Y, 0);
            GMapData cMap = GameInstance.Game.GameScene.CurrentMapData;
            TM3DUtility.GetGroundPos(ref position, StandLayer);
            mMotor3D.SetCurrentPosition(new Vector3(-mCoordinate.X, mCoordinate.Y, position.z), false);
            // The leader's current velocity is copied into the motor only when a leader exists.
            if (GameInstance.Game.GameScene.Leader != null)
                mMotor3D.SetVelocity((Vector3)GameInstance.Game.GameScene.Leader.Motor3D.Velocity);

            IsInSafeRegion = GameInstance.Game.GameScene.InSafeRegion(this);
            mIsInWaterRegion = cMap.IsInWaterRegion(mCoordinate, StandLayer);

            UpdateBaseMoveSpeed();
            FlySpeed = FlyConst.GetDefaultFlySpeed(this);

            mActionController.Start();
            ChangeCoordinateProperty();

            ObjectsManager.AddToTickList(this);
            // The config value is a distance. It is squared once here so CheckHeadInfoShowDistance
            // can compare it with sqrMagnitude directly; for example, 30 becomes 900.
            int sqDis = UnifiedConfig.SpecialPara.GetIntData("NPC_NameMaxDis");
            mHeadInfoShowSQDistance = sqDis * sqDis;
            CheckHeadInfoShowDistance();

            roleSpriteBaseHotfix?.Invoke(UIConst.StartStr, new object[] { });
        }

        public override void OnFrameRender()
        {
            // The head info distance is checked again only on frames whose count is a multiple of
            // 10.
            if (Time.frameCount % 10 == 0)
            {
                CheckHeadInfoShowDistance();
            }

            if (OnAutoFollowTick != null && (MercenaryType == MercenaryMoveType.Follow || MercenaryType == MercenaryMoveType.Pattol))
            {
                OnAutoFollowTick(this);
            }
            base.OnFrameRender();
            if (isOnFrameRender)
                roleSpriteBaseHotfix?.Invoke(UIConst.OnFrameRenderStr, new object[] { });
            if (ProcessDead()) { }
        }

        public override void ExternalDeath()
        {
            if (Action != GActions.Death)
            {
                Action = GActions.Death;
            }

            ProcessDead();

            // Death also tears down the horse controller and BianShenController after the death
            // state is set.
            mHorseController.OnDestroy();
            BianShenController.OnDestroy();
        }

        public void ToggleFlyState(bool toFly, Action onPostFlyStateChange = null)
        {
            if (toFly)
            {
                // Taking off is refused while casting magic, and the callback is not invoked in
                // that case.
                if (Action == GActions.Magic)
                    return;

                if (mActionController.IsOnGround)
                {
                    // This is worked out before StopMove because it needs the motor still moving.
                    // A sprite running with FloatRun is then sent on a straight move along its
                    // current facing.
                    bool switchRunAni = mMotor2D.IsMoving && NewStandState.GetRunAnimationName(this, false) == "FloatRun";
                    mMotor2D.StopMove();    // 飞行开始时, 需要停止移动;
                    if (switchRunAni)
                    {
                        Vector3 forward = mRotation * Vector3.forward;
                        Vector2 dir = new Vector2(forward.x, forward.y).normalized;
                        Point toCoord = GameInstance.Game.GameScene.CalcLeaderStraightMove(dir, false, this);
                        GameInstance.Game.GameScene.StartStraightMove(this, toCoord);
                    }

                    mActionController.SetTargetAction(GActions.AirSubState, onPostFlyStateChange);
                }
                else if (mActionController.ActiveState == GActions.FlyFalling)
                {
                    // While falling, the callback runs right away, and only when the state switch
                    // succeeds, instead of being handed to the controller.
                    if (mActionController.SetTargetAction(GActions.AirSubState, null))
                    {
                        if (onPostFlyStateChange != null)
                            onPostFlyStateChange();
                    }

                }
            }
            else
            {
                // Landing always stops the 2D motor first and then requests the ground state with
                // the callback.
                mMotor2D.StopMove();
                mActionController.SetTargetAction(GActions.GroundSubState, onPostFlyStateChange);    // setting onground.OnExit() to land
            }
        }

        public void MoveComplete()
        {
            if (OnMercenaryMoveComplete != null)
            {
                OnMercenaryMoveComplete(this);
            }
        }

        public void ChangeCoordinateProperty()
        {
            if (mRootContainer == null)
                return;

            // Hides the body on first scene entry within range of the leader, unloading it only if
            // it was loaded. In this branch the region and height updates below are skipped for
            // this call.
            if (!mHideByLeader && ShouldFirstEnterGameHidding())
            {
                mHideByLeader = true;
                if (mVisible)
                    UnloadRoleBody();
            }
            else
            {
                // The reverse case: once the sprite is out of range, leader hiding ends and the
                // body is restored if the sprite is visible.
                if (mHideByLeader && !ShouldFirstEnterGameHidding())
                {
                    mHideByLeader = false;
                    if (mVisible)
                        LoadRoleBody();
                }

                GMapData mapData = GameInstance.Game.GameScene.CurrentMapData;
                Point tempgrid = mapData.CentiMeter2Grid(mCoordinate);

                // Region flags and base move speed are refreshed only when the grid cell changes,
                // not on every coordinate change.
                if (tempgrid.X != OldGridX || tempgrid.Y != OldGridY)
                {
                    OldGridX = tempgrid.X;
                    OldGridY = tempgrid.Y;

                    bool inSafeRegion = mapData.IsInSafeRegion(mCoordinate, StandLayer);
                    if (inSafeRegion != IsInSafeRegion)
                    {
                        IsInSafeRegion = inSafeRegion;
                    }
                    IsInWaterRegion = mapData.IsInWaterRegion(mCoordinate, StandLayer);
                    UpdateBaseMoveSpeed();
                }

                // The current z is kept while within 20 units of the last sample on both axes, and
                // a larger jump probes again. For example, with the last sample at x=100, moving
                // to x=115 keeps z, while moving to x=125 probes the water surface or ground and
                // stores the new point.
                Vector3 adjustHeightPos = new Vector3(-mCoordinate.X, mCoordinate.Y, mRootContainer.RootTransform.localPosition.z);
                if (Mathf.Abs(adjustHeightPos.x - mLastCheckHeightPosX) < 20f && Mathf.Abs(adjustHeightPos.y - mLastCheckHeightPosY) < 20f)
                {
                    mRootContainer.RootTransform.localPosition = adjustHeightPos;
                }
                else
                {
                    if (mIsInWaterRegion)
                        TM3DUtility.GetWaterSurfacePos(ref adjustHeightPos);
                    else
                        TM3DUtility.GetGroundPos(ref adjustHeightPos, mStandLayer);

                    mRootContainer.RootTransform.localPosition = adjustHeightPos;
                    mLastCheckHeightPosY = adjustHeightPos.y;
                    mLastCheckHeightPosX = adjustHeightPos.x;
                }
            }
        }

        /// <summary>
        /// The 3D motor is bound to the map that is current at construction, and rendering waits
        /// for Start.
        /// </summary>
        public MercenarySprite(RoleData data, bool isFakeRole = false)
        {
            mMoveData = new MoveParam();
            mMotor3D = new Motor3D(this, GameInstance.Game.GameScene.CurrentMapData);
            mRoleData = data;
            IsFakeRole = isFakeRole;
            CreateChatacter();
        }
        public void CreateChatacter()
        {
            _targetCharacter = new Character();
            _targetCharacter.RoleID = mRoleData.RoleID;
            _targetCharacter.Level = mRoleData.Level;
            _targetCharacter.TempCamp = mRoleData.TempCamp;
            _targetCharacter.Camp = mRoleData.Camp;
            _targetCharacter.PKModeID = (PKModeID)mRoleData.PKMode;
        }

        public bool InSameTeam(int roleId)
        {
            bool result = false;
            return result;
        }

        public bool ProcessDead()
        {
            if (IsDeath)
            {
                return true;
            }
            return false;
        }

        public override void StartMove2DPath(List<ANode> path, Action<GSprite> onMoveFinish, bool isCoordPath)
        {
            // MoveStateInSafeRegion is raised to at least 1 before a path move begins.
            if (SpriteType == GSpriteTypes.Mercenary)
            {
                if (MoveStateInSafeRegion <= 0)
                {
                    MoveStateInSafeRegion = 1;
                }
            }
            // When isCoordPath is true the nodes are already in map units, so the motor's
            // grid-to-coordinate conversion is turned off.
            mMotor2D.StartMove(path, 0, onMoveFinish, !isCoordPath);
        }

        public bool IsFakeRole = false;

        /// <summary>
        /// Works only during first scene entry. It is true when the squared distance to the leader
        /// is below GameScene.FirstHideSqrRange; for example, an offset of (30,40) gives 2500.
        /// </summary>
        public bool ShouldFirstEnterGameHidding()
        {
            if (!GameScene.IsFirstEnterScene)
                return false;

            // The saved role position stands in for the leader when no leader sprite exists yet.
            Point leaderPos = new Point(Global.Data.roleData.PosX, Global.Data.roleData.PosY);
            LeaderSprite leader = GameInstance.Game.GameScene.Leader;
            if (leader != null)
                leaderPos = leader.Coordinate;

            Point diff = leaderPos - mCoordinate;
            return diff.X * diff.X + diff.Y * diff.Y < GameScene.FirstHideSqrRange;
        }
        public override void ShowObject()
        {
            if (mVisible)
                return;
            mVisible = true;
            // Clears the hide flag for master visibility control and leader hiding, then loads the
            // body.
            SetPetHideFlag(MonsterHideFlags.HideByMasterVisControl, false);
            mHideByLeader = false;
            if (!mHideByLeader)
            {
                LoadRoleBody();
            }
            
            roleSpriteBaseHotfix?.Invoke(UIConst.ShowObjectStr, new object[] { });
        }

        public override void HideObject()
        {
            if (!mVisible)
                return;

            mVisible = false;
            SetPetHideFlag(MonsterHideFlags.HideByMasterVisControl, true);
            // Under leader hiding the body is already unloaded, so only the flags change.
            if (!mHideByLeader)
            {
                UnloadRoleBody();
            }
            
            roleSpriteBaseHotfix?.Invoke(UIConst.HideObjectStr, new object[] { });
        }

        public void OnRemoveHideByLeader()
        {
            // Ignored during first scene entry, when ChangeCoordinateProperty controls leader
            // hiding.
            if (GameScene.IsFirstEnterScene)
                return;

            if (mHideByLeader)
            {
                if (mVisible)
                    LoadRoleBody();
            }

            mHideByLeader = false;
        }

        public override void LoadRoleRootInternal()
        {
            mRootContainer = RoleRootContainer.GetContainer();
        }


        /// <summary>
        /// Squared world distance, set in Start; until then it is 0.
        /// </summary>
        int mHeadInfoShowSQDistance = 0;
        public void CheckHeadInfoShowDistance()
        {
            if (RootTrans == null) return;
            GSprite obj = GameInstance.Game.GameScene.Leader;
            if (obj == null || obj.RootTrans == null) return;
            // Beyond range the head info is hidden. Within range it follows the scene's all-names
            // setting.
            if ((obj.RootTrans.position - this.RootTrans.position).sqrMagnitude > mHeadInfoShowSQDistance)
            {
                SpriteHeadInfoManager.ShowHeadInfo(this.RoleID, false);
            }
            else
            {
                SpriteHeadInfoManager.ShowHeadInfo(this.RoleID, GameInstance.Game.GameScene.IsAllNameVisible);
            }
        }

        public override AldaRix.Grid.Point Coordinate
        {
            get { return mCoordinate; }
            set
            {
                // Equal coordinates return early, so region, height and follow-effect updates
                // happen only on real moves.
                if (mCoordinate == value)
                    return;

                mCoordinate = value;
                if (!IsSkillUISprite)
                    ChangeCoordinateProperty();
                
                // Runs after ChangeCoordinateProperty so the follow effect picks up the adjusted
                // root height.
                if (mFollowEffectObject != null && mRootContainer != null)
                    mFollowEffectObject.cachedTransform.position = mRootContainer.RootTransform.position;
            }
        }
        public override bool allowConvertMovePath{
            get{ return true;}
        }
    }
}
