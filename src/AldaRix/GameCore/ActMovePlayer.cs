/*
 * Plans and starts a skill dash for the locally controlled sprite, all within one OnStart call. It
 * picks a direction, either toward the joystick target or from the cast rotation applied to
 * MoveDirX/MoveDirY. It then sets a length from the effect data plus any ExtraMoveDistance. The
 * end point is shortened by sampling the path for obstruction or water and by stopping at the edge
 * of a monster in the way. The result goes to StartMove2D, so InternalUpdate, OnStop and Release
 * have nothing to do.
 */
using ZalbeRia;
using Server.Data;

using AldaRix.Grid;

using AldaRix.GameData;
using AldaRix.GameFramework;
using AldaRix.GameLogic;

namespace AldaRix.GameCore
{
    public class ActMovePlayer : ActEffectPlayerBase
    {
        /// <summary>
        /// When true, a joystick-aimed move that is not a move to target also turns the sprite to
        /// face the joystick target.
        /// </summary>
        public static bool UseJoystickRotate = true;

        public override void OnInit() { }

        protected override void OnStart()
        {
            GSprite sprite = mGroupPlayer.mInvoker;
            // The dash only runs for a living, non-destroyed, non-UI sprite whose RoleID matches
            // the local role; any other invoker ends the effect at once.
            if (sprite == null || sprite.VLife <= 0 || sprite.IsDestroyed || mGroupPlayer.mIsUI
                ||  sprite.RoleID != AldaRix.GameFramework.Global.Data.roleData.RoleID)
            {
                mFinished = true;
                return;
            }
            //眩晕状态不能施放任何状态
            RoleSpriteBase roleTmp = sprite as RoleSpriteBase;
            // With the DingShen bit set, the method returns before any movement and without
            // setting mFinished.
            if (roleTmp != null && roleTmp.CurRoleData.BuffStatus != 0 && (BuffStatusMask.DingShen & roleTmp.CurRoleData.BuffStatus) != 0)
            {
                return;
            }

            MoveSkillEffectVO data = mData as MoveSkillEffectVO;

            Point prePos = sprite.Coordinate;
            Vector3 direction = Vector3.zero;
            Vector2 directionNorm;
            int moveLength;
            float moveSpeed;
            Point targetPos;
            bool checkObstruction;
            bool checkMonster;
            if (mGroupPlayer.isUseJoystick && !data.mIsMoveTarget)
            {
                Vector2 targetV = new Vector2(mGroupPlayer.mTargetPos.x, mGroupPlayer.mTargetPos.y);
                // Target positions use X negated relative to Point coordinates, so the sprite's X
                // is negated to compare them; the normalisation below negates X again to get back
                // to Point space.
                Vector2 preV = new Vector2(-prePos.X, prePos.Y);
                direction = targetV - preV;
				//冲撞值为0时建议技能 自动方向朝向摇杆
				if (UseJoystickRotate)
                {
                    Quaternion rot = sprite.Rotation;

                    Quaternion newRot = MathUtils.GetRotationByTwoPoint(sprite.Coordinate, new Point((int)-mGroupPlayer.mTargetPos.x, (int)mGroupPlayer.mTargetPos.y), rot);

                    sprite.Rotation = newRot;
                }
            }
            else
            {
                direction = mGroupPlayer.mCastRotation * new Vector3(data.MoveDirX, data.MoveDirY, 0f);
            }

            directionNorm = new Vector2(-direction.x, direction.y).normalized;
            moveLength = data.MoveLength;
            moveSpeed = moveLength / data.Duration;

            if (data.mIsMoveTarget)
            {
                Vector2 targetV = new Vector2(mGroupPlayer.mTargetPos.x, mGroupPlayer.mTargetPos.y);
                Vector2 preV = new Vector2(-prePos.X, prePos.Y);
                direction = targetV - preV;
                directionNorm = new Vector2(-direction.x, direction.y).normalized;
                // The distance to the target is clamped to MoveLength before the bonus is added,
                // so the result can exceed MoveLength: a target 500 away with MoveLength 300 and
                // ExtraMoveDistance 50 gives 350.
                moveLength = (int)Vector2.Distance(targetV, preV);
                if (moveLength > data.MoveLength)
                {
                    moveLength = data.MoveLength;
                }

                MagicInfoVO magicInfo = MagicInfoVO.GetMagicInfoVO(mGroupPlayer.mSkillID);
                if (sprite.SpriteType == GSpriteTypes.Leader)
                {
                    SkillRockerVO skillrocker = SkillRockerVO.GetSkillRockerVO(mGroupPlayer.mSkillID);
                    // RoundSelection skills get no extra distance in this branch.
                    if (skillrocker.touchType != MagicTouchType.RoundSelection)
                    {
                        if (magicInfo != null)
                        {
                            moveLength += magicInfo.ExtraMoveDistance;
                        }
                    }
                }

                moveSpeed = moveLength / data.Duration;
            }
            else if(sprite.SpriteType == GSpriteTypes.Leader)
            {
                // Without a move target, a Leader gets the bonus whenever a MagicInfoVO exists,
                // with no touch type check.
                MagicInfoVO magicInfo = MagicInfoVO.GetMagicInfoVO(mGroupPlayer.mSkillID);
                if (magicInfo != null)
                {
                    moveLength += magicInfo.ExtraMoveDistance;
                    moveSpeed = moveLength / data.Duration;
                }
            }

            // If no sample below is clear, the sprite stays where it is.
            targetPos = prePos;

            checkObstruction = data.mIsObstruction;
            checkMonster = true;
            //冲撞技能遇到障碍物前停止
            if (checkObstruction)
            {
                // When the full end point is reachable, DealNoObstruction sets targetPos to it and
                // clears checkMonster, which skips both the sampling and the monster checks.
                DealNoObstruction(sprite, prePos, directionNorm, moveLength, ref targetPos, ref checkMonster);
            }

            //找到障碍物，并且有障碍物
            if (checkMonster)
			{
				GMapData mapData = GameInstance.Game.GameScene.CurrentMapData;
				//玩家冲锋过程遇到障碍则停在障碍物之前
				int subLength = 0;
				// This samples every 30 units, and targetPos keeps the last clear sample. With
				// moveLength 100 it tests 30, 60 and 90, then the exact end (step 120), and stops
				// at step 150 because 150 > 125. With a moveLength below 5, the first step already
				// passes the limit.
				while (true)
				{
					subLength += 30;
					if (subLength > moveLength + 25)
					{
						break;
					}
					Point temp;
					temp = new Point();
					//End==true
					if (subLength >= moveLength)
					{
						temp.Set(prePos.X + (int)(directionNorm.x * moveLength), prePos.Y + (int)(directionNorm.y * moveLength));
						if (mapData.OnObstructionOrWater(temp, 0))
						{
							break;
						}
					}
					else
					{
						temp.Set(prePos.X + (int)(directionNorm.x * subLength), prePos.Y + (int)(directionNorm.y * subLength));
						if (mapData.OnObstructionOrWater(temp, 0))
						{
							break;
						}
					}
					targetPos = temp;
				}
				// 玩家冲锋攻击怪物
				#region
				MagicInfoVO magicInfo = MagicInfoVO.GetMagicInfoVO(mGroupPlayer.mSkillID);
				bool canCross = (magicInfo != null && magicInfo.CanCrossMonster);
				var itr = ObjectsManager.GetSpriteEnumerator();
				while (itr.MoveNext())
				{
					GSprite tarSprite = itr.Current.Value;
					if (tarSprite.SpriteType == GSpriteTypes.Monster)
					{
						// Monsters with InjureRadius under 100 never block the dash.
						int inject = tarSprite.InjureRadius;
                        //怪物的苏生坐标设置错误，怪物身体半径为0时，玩家的任何攻击对其无效，见（玩家用拳头无法攻击铜矿场高级采集）
                        if (inject < 100) continue;
						int maxpower2 = inject * inject;
						Point tarPos = tarSprite.Coordinate;
						Vector2 V1 = new Vector2(tarPos.X - prePos.X, tarPos.Y - prePos.Y);
						float spow1 = V1.x * V1.x + V1.y * V1.y;
						// Without CanCrossMonster, starting inside a monster's radius cancels the
						// dash.
						if (!canCross && spow1 <= maxpower2)
						{
							targetPos = prePos;
							break;
						}
						float dist = Vector2.Dot(V1, directionNorm);
						// dist is the monster's projection on the dash direction; monsters behind
						// the start or beyond moveLength plus radius are skipped.
						if (dist >= (moveLength + inject) || dist <= 0f)
						{
							continue;
						}
						if (canCross)
						{
							// With CanCrossMonster, a monster only blocks when the chosen end
							// point lies inside its radius.
							Vector2 V2 = new Vector2(tarPos.X - targetPos.X, tarPos.Y - targetPos.Y);
							if (V2.x * V2.x + V2.y * V2.y >= maxpower2)
							{
								continue;
							}
						}
						// spow2 is the squared perpendicular distance from the monster to the dash
						// line; at or above radius squared the line misses it.
						float spow2 = spow1 - dist * dist;
						if (spow2 >= maxpower2)
						{
							continue;
						}
						// aftlen is where the line enters the monster's circle. With radius 100, a
						// monster straight ahead at 200 and perpendicular 0, aftlen = 200 - 100 =
						// 100.
						float aftlen = dist - Mathf.Sqrt((maxpower2 - spow2));
						Point p = new Point(prePos.X + (int)(directionNorm.x * aftlen), prePos.Y + (int)(directionNorm.y * aftlen));
						if (!mapData.OnObstructionOrWater(p, 0)) targetPos = p;
						// The loop stops at the first blocking monster the enumerator yields; if
						// its entry point is obstructed, the earlier targetPos stays.
						break;
					}
				}
				#endregion
			}

            // Attack speed scales speed only, not distance.
            moveSpeed *= sprite.AttackSpeed;

            //进行冲撞动作
            sprite.StartMove2D(targetPos, moveSpeed, EMoveType.SkillMove);

            mFinished = true;
        }

        /// <summary>
        /// Builds the full end point from nowCoord. Only when the scene reports it reachable from
        /// the sprite's coordinate are targetCoord and the flag changed; otherwise both refs stay
        /// untouched.
        /// </summary>
        public void DealNoObstruction(GSprite sprite, Point nowCoord, Vector2 direction, int actualMoveLength, ref Point targetCoord, ref bool checkObstruction)
        {
            Point targetPos;

            targetPos = new Point();
            targetPos.Set(nowCoord.X + (int)(direction.x * actualMoveLength), nowCoord.Y + (int)(direction.y * actualMoveLength));
            if (GameInstance.Game.GameScene.IsCanReach(sprite.Coordinate, targetPos, sprite))
            {
                checkObstruction = false;
                targetCoord = targetPos;
            }
        }

        public override void OnStop()
        {
        }

        public override void InternalUpdate()
        {
        }

        public override void Release(bool forceRemoveEffect = false)
        {
        }
    }
}
