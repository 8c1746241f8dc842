/*
 * Defines the base fly game entity, which has an alive flag and overridable radius, track position
 * and root transform. Also defines a player magic ball that plays a pooled particle effect from
 * the firing weapon or the owner's position. The ball lives for two seconds, after which Update
 * hands the particle back to the manager.
 */
using AldaRix.GameLogic;
using ZalbeRia;


namespace AldaRix.FlyGame
{
    public class FlyGameEntity
    {
        public MoveTrackSampler Sampler;
        public Vector3 mWorldPosition;

        public Vector3 WorldPosition { get { return mWorldPosition; } }
        public bool IsAlive
        {
            get
            {
                return mIsAlive;
            }
            set
            {
                mIsAlive = value;
            }
        }
        public bool mIsAlive = false;

        /// <summary>
        /// The default size is 100. Subclasses override this, along with TrackPosition and
        /// RootTrans.
        /// </summary>
        public virtual float Radius { get { return 100f; } }
        public virtual Vector3 TrackPosition { get { return Vector3.zero; } }
        /// <summary>
        /// Returns null by default, so any entity used as a magic ball's Owner must override it.
        /// </summary>
        public virtual Transform RootTrans { get { return null; } }            
    }

    public class FlyGamePlayerMagicBall : FlyGameEntity
    {
        public long OwnerID;
        public long TargetID;
        public int Damage;
        public MeshComponent FireWeapon;

        public FlyGameEntity Owner;
        public FlyGameEntity Target;

        public string ResName;
        AldaRix.GameCore.ParticleContainer mParticle;
        Vector3 mForwardDir;
        int mEndTime = 0;

        bool mMoveToTarget;

        public void Start()
        {
            mParticle = AldaRix.GameCore.ParticleEffectManager.GetParticleContainer();
            mParticle.particle.Play(ResName, 0, 0, 1);
            mParticle.endTime = 0;
            // The ball expires 2000 ms after Start, whatever happens to its target.
            mEndTime = Time.milliseconds + 2000;
            mIsAlive = true;

            if(FireWeapon)
            {
                // Snapping to the weapon's "firePoint" and then detaching copies that point's
                // transform to the particle while leaving it free in the world.
                mParticle.tranform.AttachTo(FireWeapon, EAttachMethod.SnapToTarget, "firePoint");
                mParticle.tranform.Detach();
            }
            else
                mParticle.tranform.position = Owner.WorldPosition;
            // The ball faces the owner's heading, and mForwardDir records that direction.
            mParticle.tranform.rotation = Owner.RootTrans.rotation;
            mForwardDir = mParticle.tranform.forward;

            mMoveToTarget = true;
        }

        /// <summary>
        /// Returns the particle container to ParticleEffectManager and marks the ball dead. Calling
        /// it again does nothing more, because mParticle is already null.
        /// </summary>
        public void Destroy()
        {
            if (mParticle != null)
                AldaRix.GameCore.ParticleEffectManager.ReleaseParticleContainer(mParticle);
            mParticle = null;
            Target = null;
            mIsAlive = false;
        }

        public void Update()
        {
            if (!mIsAlive)
                return;

            if(Time.milliseconds >= mEndTime)
            {
                Destroy();
            }
        }
    }
}
