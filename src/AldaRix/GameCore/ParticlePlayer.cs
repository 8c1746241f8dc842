/*
 * 粒子等特效的播放逻辑
 * */
using AldaRix.GameFramework;
using ZalbeRia;

namespace AldaRix.GameCore
{
    /// <summary>
    /// Holder for one effect object. It keeps its original scale so hiding by zero scale can be
    /// undone.
    /// </summary>
    public class ParticleContainer
    {
        public GameObject go;
        public Transform tranform;
        public ParticleSystem particle;
        public int endTime;
        public Vector3 originalScale;
    }

    /// <summary>
    /// Schedules one configured effect. Play sets the start and end timestamps, Update is polled
    /// each frame to start and stop it, and the asset type decides which of mParticle, mSequencer
    /// or mGameObject gets filled. Stop releases whichever exists and clears the config, so no
    /// other method may use ConfigData after it.
    /// </summary>
    public class ParticlePlayer
    {
        public int ID;
        //创造特效的请求来自服务器
        public bool CreateByServer = false;
        public ParticleEffectVO ConfigData;
        public GSprite Invoker;
        public GSprite Target;
        public Vector2 TargetPos;
        public Quaternion ToTargetRotation;

        public bool IsFinish;
        public bool IsStart;

        /// <summary>
        /// Forces the third argument of the particle Play call to 0 even for sprites of type Other.
        /// </summary>
        public bool IsUI = false;

        //变量
        public ParticleContainer mParticle;
        private LevelSequenceActor mSequencer;
        private GameObject mGameObject;
        private string mValidAssetName;
        private int mStartTime;
        private int mEndTime;
        /// <summary>
        /// Nonzero while an asynchronous asset load is pending. It is cleared by the load callback
        /// or by Stop.
        /// </summary>
        private long mLoadingHandler;
        /// <summary>
        /// Here "duration" is the start delay and "time" is the play length, both divided by
        /// playSpeed. Example: StartTime 0.4 s, Duration 1 s and playSpeed 2 give mStartTime = now
        /// + 200 and mEndTime = now + 700. A non-positive Duration leaves mEndTime at 0, so there
        /// is no timed stop.
        /// </summary>
        public void Play()
        {
            IsFinish = false;
            mEndTime = 0;
            mLoadingHandler = 0L;

            float duration = ConfigData.StartTime;
            float time = ConfigData.Duration;
            if (ConfigData.playSpeed != 1f)//只同步动画速度了
            {
                duration /= ConfigData.playSpeed;
                if (time > 0)
                    time /= ConfigData.playSpeed;
            }
            if (duration > 0)
            {
                mStartTime = Time.milliseconds + (int)(duration*1000);
                if (time > 0)
                    mEndTime = Time.milliseconds + (int)((duration + time) * 1000);
                IsStart = false;
            }
            else
            {
                // With no delay, the effect starts immediately and Update skips the start check
                // because IsStart is already true.
                if(time >0 )
                    mEndTime = Time.milliseconds + (int)(time*1000);        
                IsStart = true;
                InitParticle();
            }
        }

        /// <summary>
        /// Recomputes the end from now using the given data, without playSpeed scaling. Example:
        /// StartTime 0.5 s and Duration 2 s give now + 2500. A non-positive Duration leaves the
        /// current end unchanged.
        /// </summary>
        public void UpdateEndTime(ParticleEffectVO data)
        {
            if (data.StartTime > 0)
            {
                if (data.Duration > 0)
                    mEndTime = Time.milliseconds + (int)((data.StartTime + data.Duration)*1000);            
            }
            else
            {
                if(data.Duration > 0 ) 
                    mEndTime = Time.milliseconds + (int)(data.Duration *1000);        
            }      
        }

        /// <summary>
        /// The start and the stop can happen in the same call when the end timestamp has already
        /// passed.
        /// </summary>
        public void Update()
        {
            if(IsFinish) return;
            if (!IsStart && Time.milliseconds >= mStartTime)
            {
                IsStart = true;
                InitParticle();
            }
          
            if (mEndTime > 0 && Time.milliseconds >= mEndTime)
            {
                Stop();
            }

        }

        /// <summary>
        /// Returns pooled objects, destroys a spawned blueprint object and cancels a pending load.
        /// Setting IsFinish first makes Update and UpdateHeightOffset return early afterwards.
        /// </summary>
        public void Stop()
        {
            IsFinish = true;
            CreateByServer = false;
            if (mParticle != null)
            {
                ParticleEffectManager.ReleaseParticleContainer(mParticle);
                mParticle = null;
            }
            if (mSequencer != null)
            {
                ParticleEffectManager.ReleaseSequencer(mSequencer);
                mSequencer = null;
            }
            if (mGameObject != null)
            {
                mGameObject.Destroy();
                mGameObject = null;
            }
            if (mLoadingHandler != 0L)
            {
                AssetManager.StopLoadAsset(mLoadingHandler);
                mLoadingHandler = 0L;
            }
            ConfigData = null;
            Invoker = null;
            Target = null;
        }

        /// <summary>
        /// Applies only to effects hung on the owner without a socket. It uses the first handle
        /// that exists: particle, then sequencer, then game object. Example: LocalPosition
        /// (0,0,50), x 10 and height 20 give (10,0,70).
        /// </summary>
        public void UpdateHeightOffset(int x, float height)
        {
            if(IsFinish) return;
            if (ConfigData.HangType == EffectHangType.Self && string.IsNullOrEmpty(ConfigData.HangSocket))
            {
                Transform trans = null;
                if (mParticle != null)
                    trans = mParticle.tranform;
                else if (mSequencer != null)
                    trans = mSequencer.cachedTransform;
                else if(mGameObject != null)
                    trans = mGameObject.cachedTransform;
                if (trans!=null)
                    trans.localPosition = ConfigData.LocalPosition + new Vector3(x, 0, height);
            }
        }

        /// <summary>
        /// Only particle containers react; sequencer and blueprint effects stay as they are.
        /// </summary>
        public void IsShowEffect(bool bShow)
        {
            if (mParticle != null)
            {
                //特效显隐需要修改scale,不修改物体显隐
                if (bShow)
                {
                    mParticle.tranform.localScale = mParticle.originalScale;
                }
                else
                {
                    mParticle.tranform.localScale = Vector3.zero;
                }
                
            }
  
        }


        /// <summary>
        /// Server-created effects are placed on the ground under TargetPos with no rotation, and
        /// only particle-system assets are created for them. For other asset types nothing is
        /// created, and the player waits for its end time.
        /// </summary>
        private void InitParticle()
        {
            if (CreateByServer)
            {
                if (string.IsNullOrEmpty(ConfigData.AssetName))
                {
                    Stop();
                    return;
                }
                if (ConfigData.AssetType == EffectAssetType.ParticleSystem)
                {
                    mParticle = ParticleEffectManager.GetParticleContainer();
                    mParticle.originalScale = mParticle.tranform.localScale;
                    Vector3 ground = TM3DUtility.GetGroundPos(TargetPos.ToPoint());
                    mParticle.tranform.SetPositionAndRotation(ground, Quaternion.identity);
                    // A non-positive Duration is passed as 0.
                    mParticle.particle.Play(ConfigData.AssetName, ConfigData.Duration > 0 ? ConfigData.Duration : 0, 0,ConfigData.playSpeed);
                }
                return;
            }
            // A missing or destroyed invoker, or an empty asset name, stops the player at once.
            if (Invoker == null || Invoker.IsDestroyed || string.IsNullOrEmpty(ConfigData.AssetName))
            {
                Stop();
            }
            else if (ConfigData.AssetType == EffectAssetType.ParticleSystem)
            {
                mParticle = ParticleEffectManager.GetParticleContainer();
                mParticle.originalScale = mParticle.tranform.localScale;
                ParticleEffectManager.SetParticleAttachment(ConfigData, mParticle.tranform, Invoker, Target, ToTargetRotation, TargetPos);
                // The third argument is 0 when the invoker is not of type Other or IsUI is set,
                // and 1 otherwise.
                mParticle.particle.Play(ConfigData.AssetName, ConfigData.Duration > 0 ? ConfigData.Duration : 0, Invoker.SpriteType != GSpriteTypes.Other || IsUI ? 0 : 1,ConfigData.playSpeed);
            }
            else if (ConfigData.AssetType == EffectAssetType.LevelSequence)
            {
                // The sequence asset loads asynchronously. The callback clears the handle first,
                // and on failure no sequencer is created.
                mValidAssetName = AssetManager.GetValidAssetName(ConfigData.AssetName);
                mLoadingHandler = AssetManager.LoadAssetAsync(mValidAssetName, delegate(bool success)
                {
                    mLoadingHandler = 0L;
                    if (!success)
                        return;
                    mSequencer = ParticleEffectManager.GetSequencer();
                    ParticleEffectManager.SetParticleAttachment(ConfigData, mSequencer.cachedTransform, Invoker, Target, ToTargetRotation, TargetPos);
                    mSequencer.SetSequence(mValidAssetName);
                    // Binds the "AttachRoot" name to the sequencer itself before playing at the
                    // configured rate.
                    mSequencer.SetGameObjectBinding(mSequencer, "AttachRoot");
                    mSequencer.Play(0, true);
                    mSequencer.SetPlayRate(ConfigData.playSpeed);
                }, 1);
            }
            else if (ConfigData.AssetType == EffectAssetType.BlueprintActor)
            {
                // The blueprint is instantiated only after its asset has loaded, then attached
                // like other effects.
                mLoadingHandler = AssetManager.LoadAssetAsync(ConfigData.AssetName, delegate(bool success)
                {
                    mLoadingHandler = 0L;
                    if (!success)
                        return;
                    mGameObject = GameObject.InstantiatePrefab(ConfigData.AssetName, false);
                    ParticleEffectManager.SetParticleAttachment(ConfigData, mGameObject.cachedTransform, Invoker, Target, ToTargetRotation, TargetPos);
                }, 1);
            }
        }
    }
}
