/*
 * Spawns a temporary entity sprite at StartTime, optionally slides it between two configured local
 * positions, and destroys it once StartTime + Duration has elapsed. OnInit turns the configured
 * seconds and milliseconds into absolute Time.milliseconds stamps. InternalUpdate runs each frame
 * and zeroes each stamp once it fires, so every phase happens once. Only the movement timings are
 * divided by the invoker's attack speed; the spawn and destroy times are not.
 */
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using ZalbeRia;
using Server.Data;
namespace AldaRix.GameCore
{
    public class ActUIEntityPlayer : ActEffectPlayerBase
    {
        public EntitySprite mGSprite;
        private UIEntityVO Data;
        public int mMoveStartTime = 0;
        public int mDestroyTime = 0;
        public float mMoveTime;
        public Vector3 mEndPos;
        public Vector3 mStartPos;
        public int mStartTime = 0;
        public override void OnInit()
        {
            Data = mData as UIEntityVO;
            if (Data == null)
            {
                mFinished = true;
                return;
            }
            // A non-positive moveTime leaves mMoveStartTime at 0, so no movement ever runs.
            // Example: moveStartTime 300 ms, moveTime 600 ms and AttackSpeed 1.5 give a move
            // starting 200 ms after init and lasting 400 ms.
            if (Data.moveTime > 0)
            {
                if (mGroupPlayer.mInvoker != null && mGroupPlayer.mInvoker.AttackSpeed != 1f)
                {
                    mMoveStartTime = Time.milliseconds + (int)(Data.moveStartTime / mGroupPlayer.mInvoker.AttackSpeed);
                    mMoveTime = Data.moveTime / mGroupPlayer.mInvoker.AttackSpeed;
                }
                else
                {
                    mMoveStartTime = Time.milliseconds + Data.moveStartTime;
                    mMoveTime = Data.moveTime;
                }
                mStartPos = Data.startPos;
                mEndPos = Data.endPos;
            }
            mStartTime = (int)(this.StartTime * 1000f) + Time.milliseconds;
            mDestroyTime = (int)((this.StartTime + this.Duration) * 1000f) + Time.milliseconds;
        }
        protected override void OnStart()
        {
        }
        public override void OnStop()
        {
        }
        public override void InternalUpdate()
        {
            if (mStartTime > 0 && Time.milliseconds > mStartTime)
            {
                mStartTime = 0;
                DamageEntityBodyData body = new DamageEntityBodyData();
                body.ID = SkillUIModule.GetSpriteId();     
                body.VbTypeID = Data.entityID;
                mGSprite = new EntitySprite(body);
                mGSprite.IsSkillUISprite = true;
                ObjectsManager.Add(mGSprite);
                // The sprite is parented to the invoker's parent, so startPos and endPos are local
                // to that parent.
                mGSprite.RootTrans.AttachTo(mGroupPlayer.mInvoker.RootTrans.attachedParent, EAttachMethod.SnapToTarget);
                mGSprite.RootTrans.localPosition = Data.startPos;
                // A stationary entity copies the invoker's facing. A moving one faces along its
                // path from startPos to endPos.
                if (Data.moveTime<=0)
                {
                    mGSprite.Rotation = mGroupPlayer.mInvoker.Rotation;
                }
                else
                {
                    Vector3 dir = Data.endPos - Data.startPos;
                    mGSprite.Rotation = Quaternion.LookRotation(dir);
                }
            }
            // If the move time arrives before the sprite exists, nothing happens. Once the sprite
            // spawns, the elapsed time is still measured from the original move start.
            if (mMoveStartTime > 0 && Time.milliseconds > mMoveStartTime)
            {
                if (mGSprite != null)
                {
                    // Elapsed milliseconds over mMoveTime gives the interpolation fraction.
                    // Example: 200 ms into a 400 ms move puts the sprite halfway. After the move
                    // ends, the sprite keeps its last interpolated position.
                    float costTime = Time.milliseconds - mMoveStartTime;
                    if (costTime <= mMoveTime)
                    {
                        mGSprite.Action = GActions.Run;
                        mGSprite.RootTrans.localPosition = Vector3.Lerp(mStartPos, mEndPos, costTime / mMoveTime);
                    }
                    else
                    {
                        mMoveStartTime = 0;
                        mGSprite.Action = GActions.Stand;
                    }
                }
            }
            // Destruction is driven only by the destroy stamp; this player does not set mFinished
            // itself.
            if (mDestroyTime > 0 && Time.milliseconds > mDestroyTime)
            {          
                mDestroyTime = 0;          
                Release();
            }
        }
        /// <summary>
        /// Nulling the sprite after ExternalDeath makes repeated calls do nothing.
        /// </summary>
        public override void Release(bool forceRemoveEffect = false)
        {
            if (mGSprite != null)
            {
                mGSprite.ExternalDeath();
                mGSprite = null;
            }
        }
    }
}
