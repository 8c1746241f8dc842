/*
 * Moves a role whose position arrives from outside, easing it toward each received position
 * instead of jumping. SetCurrentPosition either snaps mWorldPos or stores a direction, remaining
 * distance and speed in the three sync fields. Each Update then spends part of that remaining
 * distance before adding the role's own velocity. Falling movement still gets this correction,
 * while fly sprint returns early and skips it.
 */
using ZalbeRia;
using AldaRix.GameData;

// 同步玩家位置时，用这个

namespace AldaRix.GameCore
{
    public class Motor3DForOther : Motor3D
    {
        /// <summary>
        /// 矩阵位置插值匀速需求的方向
        /// </summary>
        public Vector3 mSyncPosDir;
        /// <summary>
        /// 矩阵位置插值匀速需求的距离
        /// </summary>
        public float mSyncPosLength;
        /// <summary>
        /// 矩阵位置插值匀速需求的速度
        /// </summary>
        public float mSyncPosSpeed;

        public Motor3DForOther(RoleSpriteBase sprite, GMapData mapData) : base(sprite, mapData)
        {

        }

        public override void SetCurrentPosition(Vector3 position, bool isLerpTo)
        {
            // Falling roles always snap, so any pending catch-up is cleared.
            if (isLerpTo == false || mFlyType == EFlyType.Falling)
            {
                mWorldPos = position;
                mSyncPosDir = Vector3.zero;
                mSyncPosLength = 0;
                mSyncPosSpeed = 0;
            }
            else
            {
                Vector3 dir = position - mWorldPos;
                float length = dir.magnitude;
                // Gaps longer than 500 units snap rather than ease.
                if (length > 500)
                {
                    mWorldPos = position;
                    mSyncPosDir = Vector3.zero;
                    mSyncPosLength = 0;
                    mSyncPosSpeed = 0;
                }
                else
                {
                    //根据矩阵，插值位置匀速需要的方向，距离，速度
                    mSyncPosDir = dir.normalized;
                    mSyncPosLength = length;
                    // Twice the distance, so a 100-unit gap stores speed 200.
                    mSyncPosSpeed = length * 2;
                }
            }
        }

        public override void Update()
        {
            if(mFlyType == EFlyType.None)
                return;
            if (mFlyType == EFlyType.Falling)
            {
                UpdateFallingMove();
            }
            else if (mVelocity != Vector3.zero && mSprite.RoleAction.ActiveState == GActions.FlySprint)
            {
				UpdateFlyMove();
                // Returning here skips both the sync correction and the velocity step below.
                return;
            }

            //最后矩阵位置插值最后修正
            Vector3 velocity = mVelocity;
            if (mSyncPosLength > 0)
            {
                float speed = velocity.magnitude;
                // Step is capped at 500 per second; with stored speed 200 and current speed 0,
                // min(500, 750) is 500, so at deltaTime 0.02 the role moves 10 units.
                float acc = Mathf.Min(500, mSyncPosSpeed + 550 - speed) * Time.deltaTime;
                //根据时间和额外的加速度，计算这帧内需要额外位移的距离
                if (acc > mSyncPosLength)
                {
                    // Clamping stops the final step from overshooting the target.
                    acc = mSyncPosLength;
                    mSyncPosLength = 0;
                }
                else
                {
                    mSyncPosLength -= acc;
                }
                //根据额外加速度矢量，计算额外的位置矢量
                mWorldPos += acc * mSyncPosDir;
                if (mSyncPosLength == 0)
                {
                    mSyncPosDir = Vector3.zero;
                    mSyncPosSpeed = 0;
                }
            }

            //移动
            if (velocity != Vector3.zero)
            {
                mWorldPos += velocity * Time.deltaTime;
            }
        }
    }
}
