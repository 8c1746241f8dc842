/*
 * Moves a sprite across the 2D map in map units, either straight to one point or along a list of
 * path nodes. StartMove sets a target through SetTargetCoord, which stores the start point, a unit
 * direction and the segment length. Update turns elapsed real time and speed into a distance,
 * moves to the next node when a segment runs out, and writes the new coordinate to the sprite.
 * FinishMove snaps to the end and raises the completion callback, while StopMove halts and raises
 * the interrupt callback instead. Motors are recycled through a static pool via GetMotor and
 * ReleaseMotor.
 */
using System;
using System.Collections.Generic;

using ZalbeRia;
using AldaRix.Grid;
using AldaRix.GameFramework;
using AldaRix.GameLogic;

namespace AldaRix.GameCore
{
    public class NewMotor2D 
    {
        public Point mTargetCoord = new Point();
        public List<ANode> mPathNodeList = new List<ANode>();

        /// <summary>
        /// Map units per second, used in place of the sprite's speed when positive. A value of 0 or
        /// -1 means the sprite's own speed is used.
        /// </summary>
        public double mExternalMoveSpeed = -1;
        public Action<GSprite> mOnMoveFinish = null;
        public Action<GSprite> mOnMoveInterrupt = null;
        /// <summary>
        /// DateTime ticks at the last Update; 0 means not yet set.
        /// </summary>
        public long mLastTime = 0;
        public bool mMoving = false;
        public GSprite mSprite;
        public EMoveType mMoveType = EMoveType.Path2D;
        public int mTargetNodeIndex;
        public double mCurPosX;
        public double mCurPosY;
        /// <summary>
        /// Unit direction toward mTargetCoord. It is zero when the segment is under 0.1 on both
        /// axes.
        /// </summary>
        public double mMoveDirX;
        public double mMoveDirY;
        /// <summary>
        /// Distance left on the current segment only, not on the whole path.
        /// </summary>
        public double mMoveDistance;
        public Point mLastGrid;
        
		public bool IsMoving
		{
			get
			{
				return mMoving;
			}
			set
			{
				mMoving = value;
			}
		}
        /// <summary>
        /// World X is the negated map X, matching the position conversion used by sprites.
        /// </summary>
        public Vector3 WorldMoveDir
        {
            get
            {
                return new Vector3((float)-mMoveDirX, (float)mMoveDirY, 0);
            }
        }

        public Point TargetCoord
        {
            get
            {
                return mTargetCoord;
            }
        }

        public double RemainDistance
        {
            get
            {
                return mMoveDistance;
            }
        }

        public int PathNodeIndex
        {
            get
            {
                return mTargetNodeIndex;
            }
        }

        public List<ANode> Path
        {
            get
            {
                return mPathNodeList;
            }
        }

        public Action<GSprite> OnMoveInterrupt
        {
            get { return mOnMoveInterrupt; }
            set
            {
                mOnMoveInterrupt = value;
            }
        }

        public Action<GSprite> OnMoveFinish
        {
            set {
                mOnMoveFinish = value;
            }
        }

        public EMoveType MoveType
        {
            get
            {
                return mMoveType;
            }
        }

        /// <summary>
        /// Path segment lengths, filled only for the leader. mSegDistances[k] is the length from
        /// node k to node k+1, and mSegRemainDistance sums those from mTargetNodeIndex onward.
        /// </summary>
        double mSegRemainDistance = 0.0;
        List<double> mSegDistances = new List<double>();

        public double RemainPathDistance 
        {
            get {
                return mSegRemainDistance + mMoveDistance;
            }
        }

        public NewMotor2D( GSprite sprite )
        {
            mSprite = sprite;

            if (mSprite.SpriteType == GSpriteTypes.Leader)
            {
                LeaderSprite.LastMoveTime = 0;
            }
        }

        public void StartMove(Point toCoord, double externalSpeed = 0, Action<GSprite> onCompleted = null, EMoveType moveType = EMoveType.Straight)
        {
            if (mMoving && mSprite.SpriteType == GSpriteTypes.Leader 
                && mMoveType == EMoveType.ForceMove && moveType != EMoveType.ForceMove)
            {    // 玩家更新输入控制需要 输入事件影响更新状态机,   主角移动状态下 而正干预 被 force, 这里return 不影响 输入事件更新状态机;
                return;
            }

			// A new move cancels the running one: the interrupt callback fires once and is cleared
			// before the state is replaced.
			if (mMoving && this.OnMoveInterrupt != null)
			{
				OnMoveInterrupt(mSprite);
                mOnMoveInterrupt = null;
			}

            mMoveType = moveType;
            mSegDistances.Clear();
            SetTargetCoord(toCoord, this.mSprite.Coordinate);
            this.mMoving = true;
            this.mExternalMoveSpeed = externalSpeed;
            this.mOnMoveFinish = onCompleted;

            // Set only when unset, so a straight move started while already moving keeps counting
            // from the last Update.
            if (this.mLastTime == 0)
            {
                this.mLastTime = DateTime.Now.Ticks;
            }

            this.mLastGrid = GameInstance.Game.GameScene.CurrentMapData.CentiMeter2Grid(this.mSprite.Coordinate);
            mTargetNodeIndex = 0;
            // With no nodes, Update treats the move as a single segment that finishes when its
            // distance runs out.
            mPathNodeList.Clear();
        }

		public void StartMove(List<ANode> path, double externalSpeed = 0, Action<GSprite> onCompleted = null, bool needCoordTrans = true)
		{
			if (mSprite == null)
				return;

			// A leader under ForceMove cannot be sent on any path, whereas the straight overload
			// still accepts another ForceMove.
			if (mMoving && mSprite.SpriteType == GSpriteTypes.Leader && mMoveType == EMoveType.ForceMove )
				return;
						
			if (path.Count <= 0 || GameInstance.Game.GameScene.CurrentMapData == null)
				return;

			if (mMoving && this.OnMoveInterrupt != null)
			{
				OnMoveInterrupt(mSprite);
                mOnMoveInterrupt = null;
			}

            // ANode is a reference type, so converting grid cells to cell centres here also
            // changes the nodes in the caller's path. For example, cell 3 with grid size 100
            // becomes 350.
            mPathNodeList.Clear();
			mPathNodeList.AddRange(path);
			{
                if(needCoordTrans){
                    int gridSizeX = GameInstance.Game.GameScene.CurrentMapData.GridSizeX;
                    int vHalfGridSize = gridSizeX/2;
                    for (int i = 0; i < mPathNodeList.Count; i++ )
                    {
                        mPathNodeList[i].x = mPathNodeList[i].x * gridSizeX + vHalfGridSize;
                        mPathNodeList[i].y = mPathNodeList[i].y * gridSizeX + vHalfGridSize;
                    }
                }
                
				mTargetNodeIndex = 0;
				ANode node = path[0];
				Point toCoord  = new Point(node.x, node.y);
                Point curCoord = this.mSprite.Coordinate;

				// When more nodes follow and the first node lies within 50 units of the sprite on
				// both axes, it is skipped and the move heads for the second node.
				if (path.Count > 1)
				{
					Point diff = toCoord - curCoord;
					if (diff.X <= 50 && diff.X >= -50 && diff.Y <= 50 && diff.Y >= -50)
					{
						mTargetNodeIndex = 1;
						node = path[1];
						toCoord = new Point(node.x, node.y);
                    }
				}
                mSegDistances.Clear();
                // Only the leader needs segment lengths, for RemainPathDistance.
                if (mSprite.SpriteType == GSpriteTypes.Leader)
                {
                    for (int i = 1; i < mPathNodeList.Count; i++)
                    {
                        int diffX = mPathNodeList[i].x - mPathNodeList[i - 1].x;
                        int diffY = mPathNodeList[i].y - mPathNodeList[i - 1].y;
                        mSegDistances.Add(Math.Sqrt(diffX * diffX + diffY * diffY));
                    }
                }
                mMoveType = EMoveType.Path2D;
                SetTargetCoord(toCoord, curCoord);
				mMoving = true;
				mExternalMoveSpeed = externalSpeed;
				mOnMoveFinish = onCompleted;
				// Unlike the straight overload, the clock always restarts here.
				mLastTime = DateTime.Now.Ticks;

				mLastGrid = GameInstance.Game.GameScene.CurrentMapData.CentiMeter2Grid(mSprite.Coordinate);
			}
		}

        public void StopMove()
        {
            if (!mMoving)
                return;
                
            // ForceMove cannot be stopped here; FinishMove ends it, or ReleaseMotor after it
            // resets the type.
            if (mMoveType == EMoveType.ForceMove)
                return;

            mMoving = false;
            mOnMoveFinish = null;
            mMoveDistance = 0.0;
            mPathNodeList.Clear();
            mSegDistances.Clear();

            if (mSprite.SpriteType == GSpriteTypes.Leader)
            {
                LeaderSprite.LastMoveTime = 0;
            }

            if (mOnMoveInterrupt != null)
            {
                mOnMoveInterrupt(mSprite);
                mOnMoveInterrupt = null;
            }

            // The leader reports its move end to the game unless the move was a skill move.
            if (mSprite.SpriteType == GSpriteTypes.Leader)
            {
                if (mMoveType != EMoveType.SkillMove)
                {
                    GameInstance.Game.SpriteMoveEnd(mSprite.Coordinate, mSprite.Rotation, true);
                }
            }
        }

        public void StopInDistance(float distance)
        {
            // Only shortens straight-type moves, and only when the current target is farther than
            // distance. For example, with 300 left and distance 100, the target becomes the
            // current position plus 100 along the direction.
            if (mMoveType == EMoveType.ForceMove || mMoveType == EMoveType.Path2D)
                return;

            if (mMoveDistance < distance)
                return;

            mMoveDistance = distance;
            mSegRemainDistance = 0;
            mTargetCoord = new Point((int)(mCurPosX + distance * mMoveDirX), (int)(mCurPosY + distance * mMoveDirY));
        }

		public void FinishMove()
		{
			if (!mMoving)
				return;

			mMoving = false;
            mMoveDistance = 0;
            mSegRemainDistance = 0;
            mSegDistances.Clear();

			// Path moves snap to the last node and other moves to mTargetCoord, so the sprite ends
			// exactly on the end point despite truncation in Update.
			if (mPathNodeList.Count > 0)
			{
				ANode node = mPathNodeList[mPathNodeList.Count - 1];
				mSprite.Coordinate = new Point(node.x, node.y);
				mPathNodeList.Clear();
			}
			else
			{
				mSprite.Coordinate = mTargetCoord;
			}

			if (mSprite.SpriteType == GSpriteTypes.Leader)
			{
                if (mMoveType != EMoveType.SkillMove)
                {
                    GameInstance.Game.SpriteMoveEnd(mSprite.Coordinate, mSprite.Rotation, true);
                }
			}

			// The callback is cleared before it runs. A callback that starts a new move therefore
			// keeps its new callback and does not trigger an interrupt, since mMoving is already
			// false.
			if (mOnMoveFinish != null)
			{
                Action<GSprite> action = mOnMoveFinish;
                mOnMoveFinish = null;
                action(mSprite);
			}

			if (mSprite.SpriteType == GSpriteTypes.Leader)
			{
				LeaderSprite.LastMoveTime = 0;
			}
		}

        public void Update()
        {
			if (!mMoving)
			{
				// While idle the clock is kept current, so the first moving tick does not count
				// idle time.
				mLastTime = DateTime.Now.Ticks;

				return;
			}
			
			if (mSprite.SpriteType == GSpriteTypes.Leader)
			{
				LeaderSprite.LastMoveTime = Global.GetCorrectLocalTime();
			}

			// Distance is elapsed seconds × speed × timeScale, where the sprite speed is 100 ×
			// MoveSpeed × MagicMoveSpeed. For example, 5 × 1 over 0.02 s at timeScale 1 gives 10
			// units.
			double time = Global.TickToSecond(DateTime.Now.Ticks - mLastTime);
			double distance = time * (mExternalMoveSpeed > 0 ? mExternalMoveSpeed : 100 * mSprite.MoveSpeed * mSprite.MagicMoveSpeed) * Time.timeScale;
			mLastTime = DateTime.Now.Ticks;

			// Leftover distance carries across nodes: each used-up segment is subtracted and the
			// next one starts from the previous target, so one tick may pass several nodes.
			// Straight moves have no nodes and finish here once the distance is reached.
			while (this.mMoveDistance < distance)
			{
				if (mPathNodeList.Count <= 0)
				{
					FinishMove();
					return;
				}

				mTargetNodeIndex++;
				if (mTargetNodeIndex < mPathNodeList.Count)
				{
					distance -= mMoveDistance;
					ANode node = mPathNodeList[mTargetNodeIndex];
			        Point targetCoord = new Point(node.x, node.y);
                    SetTargetCoord(targetCoord, mTargetCoord);
				}
				else
				{
					FinishMove();
					return;
				}
			}

			mMoveDistance -= distance;
			
			mCurPosX += mMoveDirX * distance;
			mCurPosY += mMoveDirY * distance;
			
			// Position is kept in doubles and truncated only for the sprite, so fractional
			// progress builds up across ticks.
			Point curCoord = new Point((int)this.mCurPosX, (int)this.mCurPosY);
			if (mSprite.SpriteType == GSpriteTypes.Leader)
			{
				Point grid = GameInstance.Game.GameScene.CurrentMapData.CentiMeter2Grid(curCoord);
				// Checked on grid cell changes only. A leader on a flying horse that is on the
				// ground and enters water stops and requests fly state.
				if (grid != mLastGrid)
				{
					mLastGrid = grid;

					var leader = mSprite as LeaderSprite;
					var gameScene = GameInstance.Game.GameScene;
					if(leader.OnFlyHorse && leader.RoleAction.IsOnGround && 
                        gameScene.CurrentMapData.IsInWaterRegion(curCoord, 0))
					{
						StopMove();
						UIEventCenter.Instance.Execute(EventType.SetFlyState, true);
						return;
					}
					
					gameScene.CanMoveWaterHint(grid, leader, true);
				}
			}
			else if ( mSprite.SpriteType == GSpriteTypes.PreviewRole )
			{
				Point grid = GameInstance.Game.GameScene.CurrentMapData.CentiMeter2Grid(curCoord);
				if (grid != mLastGrid)
				{
					mLastGrid = grid;

					var leader = mSprite as PreviewRoleSprite;
					var gameScene = GameInstance.Game.GameScene;
					if(leader.OnFlyHorse && leader.RoleAction.IsOnGround && 
                        gameScene.CurrentMapData.IsInWaterRegion(curCoord, 0))
					{
						StopMove();
						UIEventCenter.Instance.Execute(EventType.SetFlyState, true);
						return;
					}
					
					gameScene.CanMoveWaterHint(grid, leader, true);
				}
			}
			
			// For MercenarySprite this setter runs ChangeCoordinateProperty.
			mSprite.Coordinate = curCoord;
        }

        public void SetTargetCoord(Point targetCoord, Point curCoord)
        {
            mTargetCoord = targetCoord;
            mCurPosX = curCoord.X;
            mCurPosY = curCoord.Y;

            mMoveDirX = mTargetCoord.X - curCoord.X;
            mMoveDirY = mTargetCoord.Y - curCoord.Y;

            // 过滤移动距离过近的情况
            if (mMoveDirX < 0.1f && mMoveDirX > -0.1f && mMoveDirY < 0.1f && mMoveDirY > -0.1f)
            {
                // A target within 0.1 on both axes counts as reached: zero distance and direction,
                // so the next Update moves on or finishes.
                mMoveDistance = 0;
                mMoveDirX = 0.0;
                mMoveDirY = 0.0;
            }
            else
            {
                mMoveDistance = Math.Sqrt(mMoveDirX * mMoveDirX + mMoveDirY * mMoveDirY);
                mMoveDirX /= mMoveDistance;
                mMoveDirY /= mMoveDistance;
                // Facing follows the move direction except for forced, skill and move-and-magic
                // moves.
                if (mMoveType != EMoveType.ForceMove && 
                    mMoveType != EMoveType.SkillMove && 
                    mMoveType != EMoveType.MoveAndMagic)
                    mSprite.Rotation = Quaternion.LookRotation(new Vector3((float)-mMoveDirX, (float)mMoveDirY, 0));
            }
            // Recomputed from the current node index, so RemainPathDistance stays right as nodes
            // advance.
            mSegRemainDistance = 0;
            for (int i=mTargetNodeIndex; i<mSegDistances.Count; i++ )
                mSegRemainDistance += mSegDistances[i];
        }

        private static List<NewMotor2D> MotorPool = new List<NewMotor2D>();
        public static NewMotor2D GetMotor( GSprite sprite )
        {
            // Reuses the most recently released motor and rebinds it to the new sprite. Other
            // fields keep the values ReleaseMotor left.
            if (MotorPool.Count > 0)
            {
                NewMotor2D motor = MotorPool[MotorPool.Count - 1];
                MotorPool.RemoveAt(MotorPool.Count - 1);
                motor.mSprite = sprite;
                return motor;
            }

            return new NewMotor2D(sprite);
        }

        public static void ReleaseMotor( NewMotor2D motor )
        {
            // Null or already pooled motors are ignored, so the same motor is never handed out
            // twice.
            if (motor == null || MotorPool.Contains(motor))
                return;

            // The type is reset to Straight first so StopMove is not blocked by ForceMove. The
            // interrupt callback may fire during that stop and is then cleared along with the
            // sprite.
            motor.mMoveType = EMoveType.Straight;
            motor.StopMove();
            motor.mOnMoveInterrupt = null;
            motor.mSprite = null;
            motor.mLastTime = 0;
            MotorPool.Add(motor);
        }
    }

}
