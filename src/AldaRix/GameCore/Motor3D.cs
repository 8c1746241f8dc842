using System;
using ZalbeRia;
using AldaRix.Grid;
using AldaRix.GameData;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using AldaRix.SceneNav3D;

namespace AldaRix.GameCore
{
    /// <summary>
    /// Moves a role in the air: free flight and jumps by velocity, falls under gravity, and path
    /// flights along an AirPath at the role's fly speed. Positions are world positions (x is the
    /// negated map coordinate); WorldCoord is the map coordinate the server uses.
    /// </summary>
    public class Motor3D
    {
        /// <summary>
        /// Node reached by the last path flight that was stopped before its end; 0 after a path
        /// flight completes.
        /// </summary>
        public static int LastTargetIndex = 0;

        public RoleSpriteBase mSprite;
        public GMapData mMapData;
        public EFlyType mFlyType = EFlyType.None;
        public Vector3 mWorldPos;
        public Vector3 mVelocity;
        public Vector3 mCurFlyDir = Vector3.zero;
        public Point mCurGrid;
        public AirPath mFlyPathNodes = new AirPath(0);
        public int mCurrentTargetIndex = 0;
        public double mRemainDistance;
        public float mFallingGroundHeight;
        private Action mOnPathFlyFinish;
        private bool mSyncPath;

        public Action<bool, Vector3> OnFlyBlocked;

        public Motor3D(RoleSpriteBase sprite, GMapData mapData)
        {
            mSprite = sprite;
            mMapData = mapData;
        }

        public EFlyType FlyType { get { return mFlyType; } }
        public Vector3 FWorldPos { get { return mWorldPos; } }
        public Vector3Int WorldCoord { get { return new Vector3Int(-(int)mWorldPos.x, (int)mWorldPos.y, (int)mWorldPos.z); } }
        public Vector3Int Velocity { get { return new Vector3Int((int)mVelocity.x, (int)mVelocity.y, (int)mVelocity.z); } }
        public Vector3 CurFlyDir { get { return mCurFlyDir; } }
        public float FallingGroundHeight { get { return mFallingGroundHeight; } }
        public AirPath FlyPath { get { return mFlyPathNodes; } }
        public int PathNodeIndex { get { return mCurrentTargetIndex; } }
        public double RemainDistance { get { return mRemainDistance; } }

        /// <summary>
        /// Distance left to the current node plus the length of the rest of the path.
        /// </summary>
        public double RemainPathDistance
        {
            get
            {
                if (mFlyType != EFlyType.Path)
                    return 0;
                double distance = mRemainDistance;
                for (int i = mCurrentTargetIndex + 1; i < mFlyPathNodes.Count; i++)
                    distance += Vector3.Distance(mFlyPathNodes.Data[i - 1], mFlyPathNodes.Data[i]);
                return distance;
            }
        }

        /// <summary>
        /// FlyConst arrays index: 0 normal, 1 mounted, 2 the Atlantis mode.
        /// </summary>
        private int FlyMode
        {
            get { return ChangeMapModule.IsAtlantisActionType ? 2 : (mSprite.OnHorse ? 1 : 0); }
        }

        public virtual void SetCurrentPosition(Vector3 position, bool isLerpTo = false)
        {
            mWorldPos = position;
            mCurGrid = mMapData.AirSpaceMap.WorldPos2Tile(mWorldPos);
        }

        public void SetVelocity(Vector3 velocity)
        {
            mVelocity = velocity;
            if (velocity != Vector3.zero)
                mCurFlyDir = velocity.normalized;
        }

        public void SetHorizontalVelocity(float x, float y)
        {
            mVelocity.x = x;
            mVelocity.y = y;
        }

        /// <summary>
        /// destory drops the path and the velocity; syncMove reports the leader's position to the
        /// server.
        /// </summary>
        public void SetFlyType(EFlyType flyType, bool destory = false, bool syncMove = false)
        {
            mFlyType = flyType;
            if (destory || flyType == EFlyType.None)
            {
                mVelocity = Vector3.zero;
                mFlyPathNodes.Clear();
                mCurrentTargetIndex = 0;
                mOnPathFlyFinish = null;
            }
            if (syncMove && mSprite.SpriteType == GSpriteTypes.Leader)
                GameInstance.Game.SpriteFly(WorldCoord, Velocity, 0);
        }

        /// <summary>
        /// Hands the role to falling; stopHorizontal also stops its sideways drift.
        /// </summary>
        public void SetSpriteVerticalFalling(bool stopHorizontal)
        {
            if (stopHorizontal)
                SetHorizontalVelocity(0, 0);
            mSprite.RoleAction.SetAction(GActions.FlyFalling);
        }

        public void StartPathFly(AirPath path, Action onFinish)
        {
            ClientStartPathFly(path, onFinish);
            mSyncPath = mSprite.SpriteType == GSpriteTypes.Leader;
            if (mSyncPath)
                GameInstance.Game.SpriteFly(WorldCoord, Velocity, 0);
        }

        /// <summary>
        /// Starts a path flight that is not reported to the server.
        /// </summary>
        public void ClientStartPathFly(AirPath path, Action onFinish)
        {
            mSyncPath = false;
            mFlyPathNodes.Clear();
            mFlyPathNodes.CombineWith(path);
            mCurrentTargetIndex = 0;
            mOnPathFlyFinish = onFinish;
            if (mFlyPathNodes.Count == 0)
                return;

            mFlyType = EFlyType.Path;
            TurnToTarget();
        }

        /// <summary>
        /// Ends a path flight where the role is and leaves it hovering; sync reports the leader's
        /// stop to the server.
        /// </summary>
        public void StopFly(bool sync)
        {
            if (mFlyType != EFlyType.Path)
                return;

            LastTargetIndex = mCurrentTargetIndex;
            mFlyType = EFlyType.Fly;
            mVelocity = Vector3.zero;
            mFlyPathNodes.Clear();
            mCurrentTargetIndex = 0;
            mOnPathFlyFinish = null;
            if (sync && mSprite.SpriteType == GSpriteTypes.Leader)
                GameInstance.Game.SpriteFly(WorldCoord, Velocity, 0);
        }

        public bool IsNearGround()
        {
            return IsNearGround(FlyConst.MinGroundHeight[FlyMode]);
        }

        public bool IsNearGround(float distance)
        {
            return mWorldPos.z - mMapData.AirSpaceMap.GetGroundHeight(mWorldPos) <= distance;
        }

        public void UpdateFallingGroundHeight()
        {
            Point grid = mMapData.CentiMeter2Grid((int)-mWorldPos.x, (int)mWorldPos.y);
            ushort gridType = mMapData.MapGrids[grid.X + grid.Y * mMapData.GridSizeXNum];
            byte layer;
            mMapData.AirSpaceMap.GetFallingGroundHeightAndLayer(mWorldPos, gridType, out mFallingGroundHeight, out layer);
        }

        public bool GetIsFlyOverFirstBlock()
        {
            return mMapData.AirSpaceMap.CheckIsFlyOverFirstBlock(mWorldPos);
        }

        public virtual void Update()
        {
            switch (mFlyType)
            {
                case EFlyType.None:
                    return;
                case EFlyType.Falling:
                    UpdateFallingMove();
                    break;
                case EFlyType.Path:
                    UpdatePathMove();
                    break;
                default:
                    UpdateFlyMove();
                    break;
            }
        }

        /// <summary>
        /// Moves by the velocity, stopped by the air map; a refused step calls OnFlyBlocked.
        /// </summary>
        protected void UpdateFlyMove()
        {
            if (mVelocity == Vector3.zero)
                return;

            bool isAirWall = false;
            bool isMaxHeight = false;
            bool isBlocked = mMapData.AirSpaceMap.Move(mFlyType == EFlyType.Fly, mSprite.BodyHeight, ref mWorldPos, ref mCurGrid, mVelocity * Time.deltaTime, ref isAirWall, ref isMaxHeight);
            if (isBlocked && OnFlyBlocked != null)
                OnFlyBlocked(isAirWall, mCurFlyDir);
        }

        /// <summary>
        /// Gravity pulls the vertical speed down to the mode's maximum fall speed; the air map stops
        /// the fall at the ground.
        /// </summary>
        protected void UpdateFallingMove()
        {
            int mode = FlyMode;
            mVelocity.z = Mathf.Max(mVelocity.z - FlyConst.Gravity[mode] * Time.deltaTime, -FlyConst.MaxFallSpeed[mode]);
            bool isAirWall = false;
            bool isMaxHeight = false;
            mMapData.AirSpaceMap.Move(false, mSprite.BodyHeight, ref mWorldPos, ref mCurGrid, mVelocity * Time.deltaTime, ref isAirWall, ref isMaxHeight);
        }

        /// <summary>
        /// Covers FlySpeed × deltaTime along the path each frame, carrying what is left past a node
        /// on to the next; at the end the role hovers and the finish callback runs.
        /// </summary>
        protected void UpdatePathMove()
        {
            float moveDistance = Time.deltaTime * mSprite.FlySpeed;
            while (moveDistance > 0)
            {
                Vector3 reDistance = mFlyPathNodes.Data[mCurrentTargetIndex] - mWorldPos;
                mRemainDistance = reDistance.magnitude;
                if (mRemainDistance > moveDistance)
                {
                    mWorldPos = mWorldPos + reDistance * (moveDistance / (float)mRemainDistance);
                    mRemainDistance -= moveDistance;
                    break;
                }

                moveDistance -= (float)mRemainDistance;
                mRemainDistance = 0;
                mWorldPos = mFlyPathNodes.Data[mCurrentTargetIndex];
                mCurrentTargetIndex++;
                if (mCurrentTargetIndex >= mFlyPathNodes.Count)
                {
                    Action onFinish = mOnPathFlyFinish;
                    LastTargetIndex = 0;
                    mFlyType = EFlyType.Fly;
                    mVelocity = Vector3.zero;
                    mFlyPathNodes.Clear();
                    mCurrentTargetIndex = 0;
                    mOnPathFlyFinish = null;
                    if (mSyncPath)
                        GameInstance.Game.SpriteFly(WorldCoord, Velocity, 0);
                    if (onFinish != null)
                        onFinish();
                    break;
                }

                TurnToTarget();
                if (mSyncPath)
                    GameInstance.Game.SpriteFly(WorldCoord, Velocity, 0);
            }
            mCurGrid = mMapData.AirSpaceMap.WorldPos2Tile(mWorldPos);
        }

        private void TurnToTarget()
        {
            mCurFlyDir = Vector3.Normalize(mFlyPathNodes.Data[mCurrentTargetIndex] - mWorldPos);
            mVelocity = mCurFlyDir * mSprite.FlySpeed;
            if (mCurFlyDir != Vector3.zero)
                mSprite.Rotation = Quaternion.LookRotation(mCurFlyDir, Vector3.up);
        }
    }
}
