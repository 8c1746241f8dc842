/*
 * Represents another player's character in the scene, built from server role data and moved by a
 * Motor3DForOther motor. Start runs once: it places the root at the role's position with X negated
 * into world space, restores any air, interaction or ChuanDao action through
 * StartActionController, and registers the sprite for ticking and with the SmartMap. After that,
 * each Coordinate change goes through Private_ChangeCoordinateProperty, which refreshes region
 * flags once per grid cell and resamples ground height only after larger moves. Loading and
 * unloading of the body happen in UpdateRoleBodyVisible, which combines mVisible, leader-proximity
 * hiding, the buff-driven HideState and ghost-map rules, and keeps the scene-wide visible-role
 * count.
 */
using System;
using ZalbeRia;
using Server.Data;
using AldaRix.Grid;
using AldaRix.GameData;
using AldaRix.GameCore;
using AldaRix.GameLogic;

namespace AldaRix.GameCore
{
	public class OtherRoleSprite : RoleSpriteBase
	{
		/// <summary>
		/// World X/Y where ground or water height was last sampled;
		/// Private_ChangeCoordinateProperty resamples only after the root moves 20 units or more
		/// from here on either axis.
		/// </summary>
		public float mLastCheckHeightPosX = 0.0f;
		public float mLastCheckHeightPosY = 0.0f;
		
		#region Properties Implement
		public override GSpriteTypes SpriteType
		{
			get
			{
				return GSpriteTypes.Other;
			}
		}
		
		public long MasterRoleID
		{
			get
			{
				return mRoleData.HuangDiRoleID;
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
				// Setting an equal point returns early, so the grid and height work below runs
				// only on real moves. Skill UI sprites skip Private_ChangeCoordinateProperty, and
				// a follow effect is snapped to the root on each change.
				if (mCoordinate == value)
				{
					return ;
				}
				mCoordinate = value;
				if (!IsSkillUISprite)
				{
					Private_ChangeCoordinateProperty();
				}
				if (mFollowEffectObject != null && mRootContainer != null)
				{
					mFollowEffectObject.cachedTransform.position = mRootContainer.RootTransform.position;
				}
			}
		}
		public int _Direction = 0;
		/// <summary>
		/// The getter reads the Z Euler angle back from Rotation. The setter compares against the
		/// remembered _Direction, not against Rotation, and rebuilds a Z-only rotation only when
		/// the value differs, so a rotation changed elsewhere is not seen by that comparison.
		/// </summary>
		public override int Direction
		{
			get
			{
				return (int)this.Rotation.eulerAngles.z;
			}
			set
			{
				int RotateAngle = this._Direction;
				this._Direction = value;
				if (RotateAngle != _Direction)
				{
					Vector3 newRotate = Vector3.zero;
					newRotate.z = this._Direction;
					this.Rotation = Quaternion.Euler(newRotate);
				}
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
				// Negative angles are ignored and leave the rotation as it is.
				if (value >= 0)
				{
					this.Rotation = GSprite.GetRotaionByAngle(value);
				}
			}
		}
		
		public override bool Visible
		{
			get
			{
				return this.mBodyVisibility;
			}
		}
		#endregion Properties Implement
		
		#region Methods implement
		/// <summary>
		/// True while the body model is loaded; only UpdateRoleBodyVisible changes it, and Visible
		/// reports it.
		/// </summary>
		public bool mBodyVisibility = false;
		/// <summary>
		/// Set while the role is hidden for standing near the leader during first scene entry; see
		/// ShouldFirstEnterGameHidding.
		/// </summary>
		public bool mHideByLeader = false;
		public bool mStarted = false;
		public long MaxAttackSlotTicks = 1400;
		public float _PrevAttack = 0;
		public override void Start()
		{
			// Guards against a second Start, so the sprite is not added to the tick list or the
			// SmartMap twice.
			if (mStarted)
			{
				return ;
			}
			if (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.FogSites)
			{
				// The entry under key 68 packs two values: the bits above the low five give the
				// task id, and the low five bits give the map id. For 100, taskId is 100 >> 5 = 3
				// and mapId is 100 ^ 96 = 4.
				if (mRoleData.RoleCommonUseIntPamams.ContainsKey(68))
				{
					int pamam = mRoleData.RoleCommonUseIntPamams[68];
					int taskId = 0;
					int mapId = 0;
					taskId = pamam >> 5;
					mapId = pamam ^ (taskId << 5);
						
					VSName = FogSitesHotfixGameInterface.GetFogSiteFixedName(taskId,mapId);
				}
			}
			
			// The body starts unloaded and hidden; ShowObject later sets mVisible and lets
			// UpdateRoleBodyVisible load it.
			this.CurrentSlot = -1;
			mStarted  = true;
			mVisible = false;
			// The root container must exist before positioning. Private_ChangeCoordinateProperty
			// returns at once without it, and StartActionController moves RootTransform.
			LoadRoleRoot();
			var gmap = GameFramework.GameInstance.Game.GameScene.CurrentMapData;
			// Server X is negated into world X, the same mapping Private_ChangeCoordinateProperty
			// uses for mCoordinate.
			mMotor3D.SetCurrentPosition(new Vector3(-mRoleData.PosX, mRoleData.PosY, mRoleData.PosZ), false);
			mMotor3D.SetVelocity(new Vector3(mRoleData.VelocityX, mRoleData.VelocityY, mRoleData.VelocityZ));
			// Faces the direction of planar velocity. A role with no X/Y velocity keeps its
			// current rotation, which avoids LookRotation on a zero vector.
			if (mRoleData.VelocityX != 0 || mRoleData.VelocityY != 0)
			{
				this.Rotation = Quaternion.LookRotation(new Vector3(mRoleData.VelocityX, mRoleData.VelocityY, 0), Vector3.up);
			}
			IsInSafeRegion = GameFramework.GameInstance.Game.GameScene.InSafeRegion(this);
			mIsInWaterRegion = gmap.IsInWaterRegion(mCoordinate, StandLayer);
			UpdateBaseMoveSpeed();
			FlySpeed = FlyConst.GetDefaultFlySpeed(this);
			this.StartActionController();
			Private_ChangeCoordinateProperty();
			
			ObjectsManager.AddToTickList(this);
			
			if (SmartMap.Instance != null)
			{
				SmartMap.Instance.AddOtherRole(this);
			}


            // The configured distance is squared once here, so CheckHeadInfoShowDistance can
            // compare against sqrMagnitude without a square root; 30 becomes 900.
            int headShowDis = UnifiedConfig.SpecialPara.GetIntData("NPC_NameMaxDis");
            mHeadInfoShowSQDistance = headShowDis * headShowDis;

            this.CheckHeadInfoShowDistance();

            if (roleSpriteBaseHotfix != null)
            {
                roleSpriteBaseHotfix.Invoke(UIConst.StartStr);
            }

        }
		
		/// <summary>
		/// Restores the role's ongoing state from role data when it first appears. The branches are
		/// exclusive and checked in order: jump start, other air states, interaction animation,
		/// then ChuanDao. The death action and the HideState check apply independently of them.
		/// </summary>
		public void StartActionController()
		{
			mActionController.Start();
			
            // Dead roles play Death except on ghost maps, where their action is left unchanged
            // here.
            if (mRoleData.LifeV <= 0 && ! SettingMapVO.IsGhostMap())
            {
				mActionController.SetAction(GActions.Death);
			}
			if (mRoleData.FlyState == AirState.JumpBegin)
			{
				Vector3 worldPos = mMotor3D.FWorldPos;
				TM3DUtility.GetGroundPos(ref worldPos, this.mStandLayer);
				// Lifts the start point above ground by v*v*0.25/g, which is half the apex height
				// v*v/(2g) of a jump launched at JumpInitSpeed; with v = 10 and g = 50 that is 0.5
				// units.
				worldPos.z += FlyConst.JumpInitSpeed * FlyConst.JumpInitSpeed * 0.25f / FlyConst.JumpGravity;
				mRootContainer.RootTransform.position = worldPos;
				mMotor3D.SetCurrentPosition(worldPos, false);
				mActionController.Vars.JumpNeedSyn = true;
				mActionController.SetAction(GActions.Jump);
			}
			else if (mRoleData.FlyState > AirState.None)
			{
				mRootContainer.RootTransform.position = mMotor3D.FWorldPos;
				// States above None and below JumpBegin share the AirSubState action. States above
				// JumpBegin other than Fall and Slowly only get their root moved.
				if (mRoleData.FlyState < AirState.JumpBegin)
				{
					mActionController.SetAction(GActions.AirSubState);
				}
				else if(mRoleData.FlyState == AirState.Fall)
				{
					Vector3 worldPos = mMotor3D.FWorldPos;
					TM3DUtility.GetGroundPos(ref worldPos, this.mStandLayer);
					worldPos.z += FlyConst.JumpInitSpeed * FlyConst.JumpInitSpeed * 0.25f / FlyConst.JumpGravity;
					mRootContainer.RootTransform.position = worldPos;
					mMotor3D.SetCurrentPosition(worldPos, false);
					mActionController.SetAction(GActions.FlyFalling);
				}
				else if (mRoleData.FlyState == AirState.Slowly)
				{
					mActionController.SetAction(GActions.Glide);
				}
			}
			else if (mRoleData.InterActionId > 0)
			{
				mActionController.Vars.InteractionAnimID = mRoleData.InterActionId;
				mActionController.Vars.NeedJumpBegin = true;
				mActionController.SetAction(GActions.InteractionAnim);
			}
			else if (mRoleData.ChuanDaoOppoRoleId > 0)
			{
				// Only the side whose ChuanDaoState is 1 is flagged isTeacher and loads the
				// ChuanDao effect toward the partner role.
				mActionController.Vars.isTeacher = (mRoleData.ChuanDaoState == 1);
				mActionController.SetAction(GActions.ChuanDao);
				if (mRoleData.ChuanDaoState == 1)
				{
					LoadChuanDaoEffect(mRoleData.ChuanDaoOppoRoleId);
				}
			}
			
			// HideState comes from the YinShen bit of the buff mask. When it is set,
			// UpdateHideState drops any targeting of this role and refreshes body visibility.
			HideState = (BuffStatusMask.YinShen & mRoleData.BuffStatus) != 0;
			if (HideState)
			{
				this.UpdateHideState();
			}
		}

        /// <summary>
        /// Squared world distance beyond which the head info is hidden; it stays zero until Start
        /// reads the config.
        /// </summary>
        int mHeadInfoShowSQDistance = 0;

		public override void OnFrameRender()
		{
			// The distance-based head info check runs only on every tenth frame.
			if (Time.frameCount % 10 == 0)
			{
				this.CheckHeadInfoShowDistance();
			}
            base.OnFrameRender();

            if (isOnFrameRender && roleSpriteBaseHotfix != null)
            {
                roleSpriteBaseHotfix.Invoke(UIConst.OnFrameRenderStr);
            }

			///死亡状态，处理逻辑
			if (Private_ProcessDead())
			{
				
			}
		}
		
		/// <summary>
		/// Forces the Death action if it is not already playing, then tears down the horse and
		/// BianShen controllers.
		/// </summary>
		public override void ExternalDeath()
		{
			if (Action != GActions.Death)
			{
				Action = GActions.Death;
			}
			Private_ProcessDead();
			mHorseController.OnDestroy();
			BianShenController.OnDestroy();
		}
		
		public void UpdateLifeBarStyle(bool forceUpdate)
		{
		}
		
		/// <summary>
		/// Applies a new mCoordinate to the scene and does nothing until the root container exists.
		/// When first-entry hiding newly applies, the role is hidden and the rest is skipped for
		/// this call. Otherwise the region flags are refreshed on grid-cell changes and the root is
		/// moved.
		/// </summary>
		public void Private_ChangeCoordinateProperty()
		{
			if (this.mRootContainer == null)
			{
				return ;
			}
			if (this.mHideByLeader == false && ShouldFirstEnterGameHidding())
			{
				this.mHideByLeader = true;
				this.UpdateRoleBodyVisible();
			}
			else
			{
				if (this.mHideByLeader == true && ShouldFirstEnterGameHidding() == false)
				{
					this.mHideByLeader = false;
					this.UpdateRoleBodyVisible();
				}
				var gmap = GameFramework.GameInstance.Game.GameScene.CurrentMapData;
				Point grid = gmap.CentiMeter2Grid(mCoordinate);
				// The safe, water and door lookups and the move speed update run once per grid
				// cell, not on every small step.
				if (grid.X != OldGridX || grid.Y != OldGridY)
				{
					OldGridX = grid.X;
					OldGridY = grid.Y;
					
					bool retval = gmap.IsInSafeRegion(mCoordinate, StandLayer);
					if (retval != IsInSafeRegion)
					{
                        IsInSafeRegion = retval;
                    }
					
					IsInWaterRegion = gmap.IsInWaterRegion(mCoordinate, StandLayer);
					IsInDoorRegion = gmap.IsInDoorRegion(mCoordinate, StandLayer);
					
					UpdateBaseMoveSpeed();
				}
				var newPos = new Vector3(-mCoordinate.X, mCoordinate.Y, this.mRootContainer.RootTransform.localPosition.z);
                // Small moves keep the last sampled height in z. Example: with the last sample at
                // x = 100, a move to x = 115 reuses z, while x = 125 samples ground or water
                // height and becomes the new reference point.
                if (Mathf.Abs(newPos.x - mLastCheckHeightPosX) < 20.0f && Mathf.Abs(newPos.y - mLastCheckHeightPosY) < 20.0f)
                {
                    mRootContainer.RootTransform.localPosition = newPos;
                }
                else
                {
                    if (mIsInWaterRegion)
	                {
						TM3DUtility.GetWaterSurfacePos(ref newPos);
	                }
					else
					{
						TM3DUtility.GetGroundPos(ref newPos, this.mStandLayer);
					}
					mRootContainer.RootTransform.localPosition = newPos;
					mLastCheckHeightPosY = newPos.y;
					mLastCheckHeightPosX = newPos.x;
					
					if (SkillMonsterObj != null)
					{
						SkillMonsterObj.cachedTransform.localPosition = newPos;
					}
	
					UpdateHorsePitchAngle();
				}
            }
		}

		public bool InSameTeam(int roleId)
		{
			bool retval = false;
			return retval;
		}

		public bool Private_ProcessDead()
		{
			if (IsDeath)
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// True only during first scene entry, while this role is strictly closer to the leader
		/// than the square root of FirstHideSqrRange. The leader's coordinate is used when a leader
		/// exists, otherwise the global role data position. An offset of (300, 400) gives 250000 to
		/// compare with the squared range.
		/// </summary>
		public bool ShouldFirstEnterGameHidding()
		{
			if (GameScene.IsFirstEnterScene == false)
			{
				return false;
			}
			Point centerMePos = new Point(GameFramework.Global.Data.roleData.PosX, GameFramework.Global.Data.roleData.PosY);
			LeaderSprite leader = GameFramework.GameInstance.Game.GameScene.Leader;
			if (leader != null)
			{
				centerMePos = leader.Coordinate;
			}
			var tp = centerMePos - mCoordinate;
			return tp.X * tp.X + tp.Y * tp.Y < GameScene.FirstHideSqrRange;
		}
		
		/// <summary>
		/// Hides the head info when HideState is set or the squared world distance to the leader
		/// exceeds the configured square. Otherwise it is shown only when both the all-name and
		/// other-name toggles are on. Nothing changes if either root transform is missing.
		/// </summary>
		public void CheckHeadInfoShowDistance()
		{
			if (RootTrans == null)
			{
				return ;
			}
			GSprite Leader = GameFramework.GameInstance.Game.GameScene.Leader;
			if (Leader == null || Leader.RootTrans == null )
			{
				return;
			}
			if (HideState || (Leader.RootTrans.position - RootTrans.position).sqrMagnitude > mHeadInfoShowSQDistance )
			{
				SpriteHeadInfoManager.ShowHeadInfo(RoleID, false);
			}
			else
			{
				SpriteHeadInfoManager.ShowHeadInfo(RoleID, GameFramework.GameInstance.Game.GameScene.IsAllNameVisible && GameFramework.GameInstance.Game.GameScene.IsOtherNameVisible);
			}
		}
		#endregion Methods implement


		#region 外观数据成员
		public bool IsFakeRole = false;
		/// <summary>
		/// CreateChatacter reads mRoleData, so it runs after the assignment.
		/// </summary>
		public OtherRoleSprite(RoleData data, bool isFakeRole = false)
		{
			mMotor3D = new Motor3DForOther(this, GameFramework.GameInstance.Game.GameScene.CurrentMapData);
			mRoleData = data;
			IsFakeRole = isFakeRole;
			CreateChatacter();
		}
		
		/// <summary>
		/// Copies id, level, both camps and PK mode from the role data into a new Character.
		/// </summary>
		public void CreateChatacter()
		{
			_targetCharacter = new Character();
			_targetCharacter.RoleID = mRoleData.RoleID;
			_targetCharacter.Level = mRoleData.Level;
			_targetCharacter.TempCamp = mRoleData.TempCamp;
			_targetCharacter.Camp = mRoleData.Camp;
			_targetCharacter.PKModeID = (PKModeID)mRoleData.PKMode;
		}
		
		/// <summary>
		/// 显示角色对象
		/// </summary>
		public override void ShowObject()
		{
			// In ghost state, show type 3 hides every player and type 2 shows only copy team
			// members. Returning here leaves mVisible and the hotfix hook untouched.
			if(IsInGhostState)
			{
				int showtype = SettingMapVO.GetGhostShowType();

                //不显示所有玩家
                if (showtype == 3)
                {
                    return;
                }
                    
                //只显示队友
                if(showtype == 2 && ! TeamHotfixGameInterface.IsPlayerInCopyTeam(mRoleData.RoleID))
                {
                    return;
                }
			}
			mVisible = true;
			UpdateRoleBodyVisible();

            if (roleSpriteBaseHotfix != null)
            {
                roleSpriteBaseHotfix.Invoke(UIConst.ShowObjectStr);
            }
        }
		
		public override void HideObject()
		{
			// Hide requests are ignored in JingJiChang scenes, so roles there keep their
			// visibility.
			if(MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.JingJiChang)
			{
				return ;
			}
			
			mVisible = false;
			UpdateRoleBodyVisible();
            if (roleSpriteBaseHotfix != null)
            {
                roleSpriteBaseHotfix.Invoke(UIConst.HideObjectStr);
            }
        }
		
		public void UpdateRoleBodyVisible()
		{
			// Skill UI sprites are wanted visible regardless of mVisible, leader hiding and
			// HideState, but the ghost-map filter below still applies to them.
			bool newBodyVis = IsSkillUISprite || (mVisible && (mHideByLeader == false) && (HideState == false));
			if(newBodyVis && IsInGhostState)
			{
				int showtype = SettingMapVO.GetGhostShowType();
                //不显示所有玩家
                if (showtype == 3)
                {
                    newBodyVis = false;
                }
					
				//只显示队友
				else if(showtype == 2 && ! TeamHotfixGameInterface.IsPlayerInCopyTeam(mRoleData.RoleID))
				{
					newBodyVis = false;
				}
			}
			
			
			// Only transitions act, so each sprite adds to or removes from VisibleOtherRoleCount
			// once per change and the count stays paired. On devices with DeviceRank above 0,
			// animation slowing turns on when the count rises above AnimSlowOtherRoleCount and off
			// when it falls below it. With a limit of 20, going from 20 to 21 sets 1, going from
			// 20 to 19 sets 0, and landing on 20 changes nothing.
			if (newBodyVis && mBodyVisibility == false)
			{
				mBodyVisibility = true;
                LoadRoleBody();

                UpdateSuitEffectVisible();

				SetPetHideFlag(MonsterHideFlags.HideByMasterVisControl, false);
				
				if(mRoleData.FlyTaskId > 0)
					FlyGuide(mRoleData.FlyTaskId);
				
				GameScene.VisibleOtherRoleCount ++;
				if (GameScene.VisibleOtherRoleCount > GameScene.AnimSlowOtherRoleCount)
				{
					if (QualityManager.DeviceRank > 0)
					{
						QualityManager.RVarAnimSlow.SetValue(1.0f);
					}
				}
			}
			else if (newBodyVis == false && mBodyVisibility)
			{
				// CurrentSlot is reset when the body is unloaded, matching the -1 set in Start.
				CurrentSlot = -1;
				mBodyVisibility = false;
				UnloadRoleBody();
                UpdateSuitEffectVisible();

				SetPetHideFlag(MonsterHideFlags.HideByMasterVisControl, true);
				
				GameScene.VisibleOtherRoleCount --;
				if (GameScene.VisibleOtherRoleCount < GameScene.AnimSlowOtherRoleCount)
				{
					if (QualityManager.DeviceRank > 0)
					{
						QualityManager.RVarAnimSlow.SetValue(0.0f);
					}
				}
			}
		}
		
		/// <summary>
		/// Clears leader-proximity hiding directly, without rechecking distance, and refreshes the
		/// body.
		/// </summary>
		public void OnRemoveHideByLeader()
		{
			this.mHideByLeader = false;
			this.UpdateRoleBodyVisible();
		}
		
		public override void LoadRoleRootInternal()
		{
			mRootContainer = RoleRootContainer.GetContainer();
		}
		
		/// <summary>
		/// When hidden, drops this role as the manual selection and as the auto target. It then
		/// mirrors HideState onto the pet and refreshes the body.
		/// </summary>
		public void UpdateHideState()
		{
			if (HideState)
			{
				if (GameFramework.GameInstance.Game.GameScene.ManualSelectedSprite == this)
				{
					GameFramework.GameInstance.Game.GameScene.ManualSelectedSprite = null;
				}
				if (GameFramework.GameInstance.Game.GameScene.AutoTargetSpriteID == RoleID)
				{
					GameFramework.GameInstance.Game.GameScene.AutoTargetSprite = null;
				}
			}
			if (Pet != null)
			{
				Pet.HideState = this.HideState;
				Pet.SetHideFlag(MonsterHideFlags.HideByBuff, this.HideState);
			}
			UpdateRoleBodyVisible();
		}
		#endregion		
	}
}
