/*
 * Represents a statue in the scene, built from StatueRoleData plus RoleData. SceneID and RoleID
 * both come from StatueID. The constructor routes body, wing, weapon, horse and HunQi
 * load-completion events to StatueSpriteAwardGoodsViewHotfixInterface and builds a Character from
 * the role data. Start runs once: it loads the root container scaled by Statue_Size, sets map
 * flags, registers for ticks and sets the head-info range. The body is loaded only while mVisible
 * is set and mHideByLeader is not. ChangeCoordinateProperty switches that hiding on the first
 * scene entry, updates region flags when the grid cell changes and moves the root onto the ground
 * or water surface.
 */
using AldaRix.Network;
using ZalbeRia;
using Server.Data;
using AldaRix.Grid;
using AldaRix.GameData;
using AldaRix.GameFramework;
using AldaRix.GameLogic;

namespace AldaRix.GameCore
{
    public class StatueSprite : RoleSpriteBase
    {
        public StatueRoleTypes StatueType;
        //角色的数据对象
        public  StatueRoleData mStatueRoleData;
        /// <summary>
        /// The x and y where the ground height was last sampled. ChangeCoordinateProperty resamples
        /// once the statue moves 20 units from this point.
        /// </summary>
        public float mLastCheckHeightPosX = 0f;
        public float mLastCheckHeightPosY = 0f;
        /// <summary>
        /// Holds the last direction assigned; the Direction getter reads Rotation instead.
        /// </summary>
        public int _Direction =0;
        /// <summary>
        /// Tracks whether the body is currently loaded; Visible reports this, not mVisible.
        /// </summary>
        public bool mBodyVisibility = false;
        /// <summary>
        /// Set while the statue is hidden because it stands near the leader on first scene entry.
        /// </summary>
        public bool mHideByLeader = false;
        public bool mStarted = false;
        public override GSpriteTypes SpriteType
        {
            get
            {
                return GSpriteTypes.Statue;
            }
        }

        /// <summary>
        /// Returns 0 while mStatueRoleData is null.
        /// </summary>
        public override long SceneID
        {
            get
            {
                return mStatueRoleData != null ? mStatueRoleData.StatueID : 0;
            }
        }

        public override long RoleID
        {
            get
            {
                return mStatueRoleData != null ? mStatueRoleData.StatueID : 0;
            }
        }

        public override Point Coordinate
        {
            get
            {
                return mCoordinate;
            }
            set
            {
                // Assigning an equal point is ignored, so the height and regions are not checked
                // again.
                if (mCoordinate == value)
                    return;

                mCoordinate = value;
                ChangeCoordinateProperty();

                if (mFollowEffectObject != null && null != mRootContainer)
                    mFollowEffectObject.cachedTransform.position = mRootContainer.RootTransform.position;
            }
        }

        public override int Direction
        {
            get
            {
                return (int)Rotation.eulerAngles.z;
            }
            // Rotation changes only when the value differs. Setting 90 gives
            // Quaternion.Euler(0,0,90), and the getter reads that z angle back.
            set
            {
                int old = this._Direction;
                this._Direction = value;
                if (old != this._Direction)
                {
                    Vector3 euler = Vector3.zero;
                    euler.z = this._Direction;
                    Rotation = Quaternion.Euler(euler);
                }
            }
        }

        public override int YAngle
        {
            get
            {
                return GSprite.GetYAngle(Rotation);
            }
            set
            {
                // Negative angles are ignored and leave Rotation unchanged.
                if (value >= 0)
                    Rotation = GSprite.GetRotaionByAngle(value);
            }
        }

        public override bool Visible
        {
            get
            {
                return mBodyVisibility;
            }
        }
        
        /// <summary>
        /// The root must load before ChangeCoordinateProperty, which returns early without a root
        /// container. mVisible starts false, so the body waits for ShowObject.
        /// </summary>
        public override void Start()
        {
            if (mStarted)
                return;

            CurrentSlot = -1;
            mStarted = true;
            mVisible = false;
            IsInSafeRegion = true;

            LoadRoleRoot();

            GMapData tMapData = GameInstance.Game.GameScene.CurrentMapData;
            // A zero velocity leaves the current rotation in place.
            if (mRoleData.VelocityX != 0 || mRoleData.VelocityY != 0)
            {
                Rotation = Quaternion.LookRotation(new Vector3(mRoleData.VelocityX, mRoleData.VelocityY, 0f), Vector3.up);
            }
            mIsInWaterRegion = tMapData.IsInWaterRegion(mCoordinate, StandLayer);
            UpdateBaseMoveSpeed();
            FlySpeed = FlyConst.GetDefaultFlySpeed(this);
            ChangeCoordinateProperty();

            ObjectsManager.AddToTickList(this);

            int headInfoShowWDistance = GameLogic.UnifiedConfig.SpecialPara.GetIntData("NPC_NameMaxDis");
            // Squared so it can be compared with sqrMagnitude without a square root; a configured
            // 30 gives 900.
            mHeadInfoShowSQDistance = headInfoShowWDistance * headInfoShowWDistance;
            CheckHeadInfoShowDistance();

            roleSpriteBaseHotfix?.Invoke(AldaRix.GameCore.UIConst.StartStr, new object[0]);
        }

        /// <summary>
        /// Stays 0 until Start sets it, so any nonzero distance to the leader hides the head info
        /// before then.
        /// </summary>
        private int mHeadInfoShowSQDistance = 0;
        public override void OnFrameRender()
        {
            // The head-info distance check runs only on every tenth frame.
            if (Time.frameCount % 10 == 0)
            {
                CheckHeadInfoShowDistance();
            }

            if (mIsSmoothRotation && RootTrans)
            {
                Vector3 euler = RootTrans.eulerAngles;
                euler.x = 0f;
                float currYawAngle = euler.z;
                float diff = mTargetYawAngle - currYawAngle;
                bool dirty = false;
                // Differences within 1 degree count as settled and are not written.
                if (diff > 1f || diff < -1f)
                {
                    // Wraps the angle so the turn takes the short way. With a target of 10 and a
                    // current yaw of 350, diff is -340, so the current yaw becomes -10 and moves
                    // up 20 degrees.
                    if (diff > 180f)
                        currYawAngle += 360f;
                    else if (diff < -180f)
                        currYawAngle -= 360f;
                    // Each frame covers deltaTime*15 of the remaining gap, about half at 30 fps.
                    // Once within 1 degree it snaps to the target.
                    currYawAngle = Mathf.Lerp(currYawAngle, mTargetYawAngle, Time.deltaTime * 15);
                    if ((mTargetYawAngle - currYawAngle) <= 1f && (mTargetYawAngle - currYawAngle) >= -1f)
                        currYawAngle = mTargetYawAngle;
                    euler.z = currYawAngle;
                    dirty = true;
                }
                if(OnHorse)
                {
                    // 设置pitchAngle
                    float currPitchAngle = euler.y;
                    diff = mTargetPitchAngle - currPitchAngle;
                    if (diff > 1f || diff < -1f)
                    {
                        if (diff > 180f)
                            currPitchAngle += 360f;
                        else if (diff < -180f)
                            currPitchAngle -= 360f;
                        // Pitch follows the same rule at twice the rate.
                        currPitchAngle = Mathf.Lerp(currPitchAngle, mTargetPitchAngle, Time.deltaTime * 30);
                        if ((mTargetPitchAngle - currPitchAngle) <= 1f && (mTargetPitchAngle - currPitchAngle) >= -1f)
                            currPitchAngle = mTargetPitchAngle;
                        euler.y = currPitchAngle;
                        dirty = true;
                    }
                }
                else
                {
                    // This zeroed pitch, like the zeroed x, is written back only when a yaw or
                    // pitch change marks the angles dirty.
                    euler.y = 0;
                }
                
                if (dirty)
                    RootTrans.eulerAngles = euler;
            }

            if(this.isOnFrameRender)
            {
                roleSpriteBaseHotfix?.Invoke(AldaRix.GameCore.UIConst.OnFrameRenderStr, new object[0]);
            }
        }
        
        /// <summary>
        /// Does nothing until the root container exists. While the statue is hidden near the
        /// leader, the region and height updates are skipped.
        /// </summary>
        public void ChangeCoordinateProperty()
        {
            // 延迟加载RootContainer
            if (mRootContainer == null)
                return;

            bool shouldHidding = false;

            // 主角死亡后传送，会有多个npc共存于一个格子。所以过渡时，根据新的主角位置进行距离计算，先隐藏
            if (!mHideByLeader && ShouldFirstEnterGameHidding())
            {
                shouldHidding = true;
                mHideByLeader = true;
                UpdateRoleBodyVisible();
            }

            if (mHideByLeader && !ShouldFirstEnterGameHidding())
            {
                shouldHidding = false;
                mHideByLeader = false;
                UpdateRoleBodyVisible();
            }

            if (shouldHidding)
                return;

            GMapData tMapData = GameInstance.Game.GameScene.CurrentMapData;
            // 判断格子是否变化
            Point gridCoordinate = tMapData.CentiMeter2Grid(mCoordinate);
            // The region queries and the move-speed update run only when the grid cell changes.
            if (gridCoordinate.X != OldGridX || gridCoordinate.Y != OldGridY)
            {
                OldGridX = gridCoordinate.X;
                OldGridY = gridCoordinate.Y;

                bool inSafe = tMapData.IsInSafeRegion(mCoordinate, StandLayer);
                if (inSafe != IsInSafeRegion)
                {
                    IsInSafeRegion = inSafe;
                }

                // 计算是否在河流格子内
                IsInWaterRegion = tMapData.IsInWaterRegion(mCoordinate, StandLayer);
                // 计算是否在门级格子内
                IsInDoorRegion = tMapData.IsInDoorRegion(mCoordinate, StandLayer);

                // 地表不一样时，触发角色在移动中的时的地表播放效果
                // 地表速度比例和高度
                UpdateBaseMoveSpeed();
            }

            // 判断地面高度是否需要变化
            Vector3 adjustHeightWorldPos = new Vector3(-mCoordinate.X, mCoordinate.Y, mRootContainer.RootTransform.localPosition.z);
            // x is stored negated. If the last sample was at (-100,200) and the coordinate moves
            // to (110,215), the differences are 10 and 15, so the current z is kept. A move to
            // (130,200) differs by 30 and resamples the height.
            if(ZalbeRia.Mathf.Abs(adjustHeightWorldPos.x - mLastCheckHeightPosX) < 20 && ZalbeRia.Mathf.Abs(adjustHeightWorldPos.y - mLastCheckHeightPosY) < 20 )
            {
                mRootContainer.RootTransform.localPosition = adjustHeightWorldPos;
            }    
            else
            {
                // With the water flag set, the root is placed on the water surface; otherwise on
                // the ground of the stand layer.
                if (mIsInWaterRegion)
                    TM3DUtility.GetWaterSurfacePos(ref adjustHeightWorldPos);
                else
                    TM3DUtility.GetGroundPos(ref adjustHeightWorldPos, mStandLayer);

                mRootContainer.RootTransform.localPosition = adjustHeightWorldPos;
                mLastCheckHeightPosY = adjustHeightWorldPos.y;
                mLastCheckHeightPosX = adjustHeightWorldPos.x;
                UpdateHorsePitchAngle();
            }
        }

        /// <summary>
        /// 当前是否处于第一次的屏蔽状态
        /// </summary>
        /// <returns></returns>
        public bool ShouldFirstEnterGameHidding()
        {
            // 非第一次进场景
            if (!GameScene.IsFirstEnterScene)
                return false;
            
            // 计算角色与主角的距离
            Point locProjectionPos = new Point(GameFramework.Global.Data.roleData.PosX, GameFramework.Global.Data.roleData.PosY);
            // Uses the position saved in the global role data when there is no leader sprite yet.
            LeaderSprite tLeader = GameFramework.GameInstance.Game.GameScene.Leader;
            if (tLeader != null)
                locProjectionPos = tLeader.Coordinate;
            
            Point relativeSpriteCoordinate = locProjectionPos - this.mCoordinate;
            // Compares squared distances: an offset of (30,40) gives 2500, which is then checked
            // against FirstHideSqrRange.
            return relativeSpriteCoordinate.X * relativeSpriteCoordinate.X + relativeSpriteCoordinate.Y * relativeSpriteCoordinate.Y < GameScene.FirstHideSqrRange;
        }

        public void CheckHeadInfoShowDistance()
        {
            if (RootTrans == null)
                return;
            
            GSprite tLeader = GameInstance.Game.GameScene.Leader;
            if (tLeader == null || tLeader.RootTrans == null)
                return;

            // Uses the world positions of the two root transforms. Within range, the name shows
            // only when both the all-names and other-names flags are on.
            if ((tLeader.RootTrans.position - this.RootTrans.position).sqrMagnitude > mHeadInfoShowSQDistance)
            {
                SpriteHeadInfoManager.ShowHeadInfo(this.RoleID, false);
            }
            else
            {
                SpriteHeadInfoManager.ShowHeadInfo(this.RoleID, 
                                                   (GameFramework.GameInstance.Game.GameScene.IsAllNameVisible &&
                                                    GameFramework.GameInstance.Game.GameScene.IsOtherNameVisible));
            }
        }

        /// <summary>
        /// mRoleData must be assigned before CreateChatacter, which copies ID, level, camps and PK
        /// mode from it.
        /// </summary>
        public StatueSprite(Server.Data.StatueRoleData statueRoleData, Server.Data.RoleData data)
        {
            mStatueRoleData = statueRoleData;
            this.mRoleData = data;
            ActOnRoleLoadCompleted = OnActOnRoleLoadCompleted;
            ActOnWingLoadCompleted = () =>
            {
                StatueSpriteAwardGoodsViewHotfixInterface.ProcessWingOnLoadCompleted(this, this.mWingContainer);
            };
            ActOnHunQiLoadCompleted = () =>
            {
                StatueSpriteAwardGoodsViewHotfixInterface.ProcessHunQiOnLoadCompleted(this, this.mHunQiObject);
            };
            ActOnWeaponLoadCompleted = () =>
            {
                StatueSpriteAwardGoodsViewHotfixInterface.ProcessWeaponOnLoadCompleted(this, this.LeftWeapon, this.RightWeapon);
            };
            ActOnHorseLoadCompleted = () =>
            {
                StatueSpriteAwardGoodsViewHotfixInterface.ProcessHorseOnLoadCompleted(this,this.HorseControl);
            };
            CreateChatacter();
        }
        
        public void OnActOnRoleLoadCompleted()
        {
            if (mAnimator != null)
            {
                // The looping SafeStand pose plays only when the body has an animator.
                AnimationPlay("SafeStand", WrapMode.Loop, false);
            }

            StatueSpriteAwardGoodsViewHotfixInterface.ProcessBodyOnLoadCompleted(this, this.mBodyContainer);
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

        public override void ShowObject()
        {
            mVisible = true;
            UpdateRoleBodyVisible();
            roleSpriteBaseHotfix?.Invoke(AldaRix.GameCore.UIConst.ShowObjectStr, new object[0]);
        }

        public override void HideObject()
        {
            mVisible = false;
            UpdateRoleBodyVisible();
            roleSpriteBaseHotfix?.Invoke(AldaRix.GameCore.UIConst.HideObjectStr, new object[0]);
        }
        
        /// <summary>
        /// The body loads or unloads only when its wanted state differs from mBodyVisibility, so
        /// repeated calls do nothing. Unloading also resets CurrentSlot to -1.
        /// </summary>
        public void UpdateRoleBodyVisible()
        {
            bool shouldBeVisible = mVisible && !mHideByLeader;
            if (shouldBeVisible && !mBodyVisibility)
            {
                mBodyVisibility = true;
                LoadRoleBody();
                UpdateSuitEffectVisible();
            }
            else if (!shouldBeVisible && mBodyVisibility)
            {
                CurrentSlot = -1;
                mBodyVisibility = false;
                UnloadRoleBody();
                UpdateSuitEffectVisible();
            }
        }

        /// <summary>
        /// Loads the body regardless of mHideByLeader and of whether it is already loaded.
        /// </summary>
        public void ForceShowRoleBody()
        {
            mVisible = true;
            mBodyVisibility = true;
            LoadRoleBody();
            UpdateSuitEffectVisible();
        }
        
        public void OnRemoveHideByLeader()
        {
            mHideByLeader = false;
            UpdateRoleBodyVisible();
        }

        public override void LoadRoleRootInternal()
        {
            // 获取雕像大小
            float tScale = GameLogic.UnifiedConfig.SpecialPara.GetFloatData("Statue_Size");
            mRootContainer = RoleRootContainer.GetContainer();
            // Statue_Size scales the root evenly on all three axes.
            mRootContainer.RootTransform.localScale = new Vector3(tScale, tScale, tScale);
        }

        public override void OnDestroy()
        {
            // The base cleanup runs first, and the statue data is dropped after it.
            base.OnDestroy();

            mStatueRoleData = null;
        }
    }
}
