/*
 * Keeps two positions for one entity: its distance along the track, held by the sampler, and its
 * position on the plane across the track. Update must run each frame. For a player it also pushes
 * the sampler forward. For others, the distance only changes through ResetPosition or
 * SyncTrackDist.
 */
using ZalbeRia;

namespace AldaRix.FlyGame
{
    /// <summary>
    /// Moves an entity along the track and on the plane across it. A player's sampler advances by
    /// the track speed each frame; PlanePos slides toward the move target at SideMoveSpeed and stays
    /// inside MoveRange.
    /// </summary>
    public class FlyGameEntityTrackMotor
    {
        public bool IsPlayer = true;
        public MoveTrackSampler Sampler;

        private Vector2 mPlanePos;
        private Vector2 mTargetPos;
        private bool mIsMoving;
        private float mTrackMoveSpeed;

        public Vector2 PlanePos { get { return mPlanePos; } }
        public float TrackMoveSpeed { get { return mTrackMoveSpeed; } }

        public FlyGameEntityTrackMotor(MoveTrackSampler sampler)
        {
            Sampler = sampler;
        }

        /// <summary>
        /// Places the entity at planePos, heading for targetPos, trackDist along the track.
        /// </summary>
        public void ResetPosition(Vector2 planePos, Vector2 targetPos, float trackDist)
        {
            mPlanePos = planePos;
            mTargetPos = targetPos;
            // An entity placed on its target starts at rest, so Update skips the side move.
            mIsMoving = mPlanePos != mTargetPos;
            Sampler.SetTrackPosition(trackDist);
        }

        public void MoveTo(Vector2 targetPos)
        {
            mTargetPos = targetPos;
            mIsMoving = true;
        }

        public void StopMove()
        {
            // The target is set to the current position so that an old target cannot lead the
            // entity on later.
            mTargetPos = mPlanePos;
            mIsMoving = false;
        }

        public void ServerMoveTo(Vector3 from, Vector3 to)
        {
            // Only x and y of the server position are used; z is dropped.
            mPlanePos = new Vector2(from.x, from.y);
            MoveTo(new Vector2(to.x, to.y));
        }

        public void ServerStopMove(Vector3 pos)
        {
            mPlanePos = new Vector2(pos.x, pos.y);
            StopMove();
        }

        public void SyncTrackDist(int trackDist)
        {
            Sampler.SetTrackPosition(trackDist);
        }

        public void Update()
        {
            if (IsPlayer)
            {
                // Only a player reads the sampler's speed, so for any other entity TrackMoveSpeed
                // keeps its last value.
                mTrackMoveSpeed = Sampler.GetCurrentSpeed();
                Sampler.MoveForward(mTrackMoveSpeed * Time.deltaTime);
            }

            if (!mIsMoving)
                return;

            Vector2 offset = mTargetPos - mPlanePos;
            float step = FlyGameSettings.SideMoveSpeed * Time.deltaTime;
            // This snaps to the target when it is within one step, so the entity does not
            // overshoot. For example, a speed of 10 over 0.02 s gives a step of 0.2: an offset of
            // 0.15 snaps, while an offset of 0.5 moves 0.2.
            if (offset.magnitude <= step)
            {
                mPlanePos = mTargetPos;
                mIsMoving = false;
            }
            else
            {
                mPlanePos += offset.normalized * step;
            }
            // Each axis is clamped on its own, so the entity stays inside a rectangle of
            // ±MoveRange.
            mPlanePos.x = Mathf.Clamp(mPlanePos.x, -FlyGameSettings.MoveRange.x, FlyGameSettings.MoveRange.x);
            mPlanePos.y = Mathf.Clamp(mPlanePos.y, -FlyGameSettings.MoveRange.y, FlyGameSettings.MoveRange.y);
        }
    }
}
