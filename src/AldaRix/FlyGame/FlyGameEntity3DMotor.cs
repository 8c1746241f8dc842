/*
 * Moves a point in a straight line toward a target, one step per frame, and stops exactly on the
 * target. MoveTo sets the start and target and arms the motor, Update then advances WorldPos by
 * MagicBallMoveSpeed × Time.deltaTime until it arrives, and Init places it at rest.
 */
using ZalbeRia;

namespace AldaRix.FlyGame
{
    /// <summary>
    /// Moves an off-track entity (a bullet) in a straight line toward its target at
    /// MagicBallMoveSpeed, and stops there.
    /// </summary>
    public class FlyGameEntity3DMotor
    {
        private Vector3 mWorldPos;
        private Vector3 mTargetPos;
        private bool mIsMoving;

        public Vector3 WorldPos { get { return mWorldPos; } }

        public void Init(Vector3 pos)
        {
            mWorldPos = pos;
            // The target is set equal to the start so that a later Update has nothing to travel.
            mTargetPos = pos;
            mIsMoving = false;
        }

        public void MoveTo(Vector3 from, Vector3 to)
        {
            mWorldPos = from;
            mTargetPos = to;
            mIsMoving = true;
        }

        public void Update()
        {
            if (!mIsMoving)
                return;

            Vector3 offset = mTargetPos - mWorldPos;
            float step = FlyGameSettings.MagicBallMoveSpeed * Time.deltaTime;
            // When the remaining distance fits within this frame's step, the motor snaps to the
            // target and does not overshoot. With speed 10 and deltaTime 0.1 the step is 1, so a
            // remaining 0.6 snaps and stops while a remaining 3 moves by 1.
            if (offset.magnitude <= step)
            {
                mWorldPos = mTargetPos;
                mIsMoving = false;
            }
            else
            {
                mWorldPos += offset.normalized * step;
            }
        }
    }
}
