/*
 * Manages one dragon model shown while a user lands, waits to be ridden and flies away.
 * CallLanding picks either the default dragon or an override model built from the ride's config,
 * which is kept alive and reused by horse ID. It then places and orients the model and plays the
 * landing clip. Update advances Landing to WaitForRideOn to FlyAway to None, using finish times
 * taken from clip lengths. CallFlyAway and CallOff act only for the current user ID, and clearing
 * that ID while waiting makes Update start the fly-away.
 */
using AldaRix.GameData;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using ZalbeRia;


namespace AldaRix.GameCore
{
    public class MapTravelDragon
    {
        public enum DragonActionState
        {
            None = 0,
            Landing = 1, //因为飞行的由来有始至终都是龙，所以这个龙体只用来做降落
            //但同步由于网络的延时，可能和实际服务器状态延时，因此可能会飞走, 飞走动画为FlyAway
            WaitForRideOn = 2,
            FlyAway = 3,
        }

        private GameObject mObject;
        private Animation mAnimation;
        private SkeletalMeshComponent mSkeleton;

        //如果要使用不同的龙体：覆盖龙皮肤，则设置覆盖参数，调用设置时，判断是否使用覆盖参数！！！！
        private int mOverrideDragonID = 0;
        //用于缓存上一次的，如果这次和缓存中数值相同，就继续用，否则就destory 缓存的龙个体
        private int mCachedDragonID = 0;
        private GameObject mOverrideObject = null;
        private Animation mOverrideAnimation = null;
        private SkeletalMeshComponent mOverrideSkeleton = null;

        public SkeletalMeshComponent Skeleton{
            get{
                // Every model lookup in this class picks the override whenever mOverrideDragonID
                // is above 0.
                return mOverrideDragonID>0? mOverrideSkeleton : mSkeleton;
            }
        }


        /// <summary>
        /// 0 means no rider. In WaitForRideOn, Update treats 0 as a signal to fly away.
        /// </summary>
        private long mUserID = 0;
        public long UserID
        {
            get { return mUserID; }
        }
        private DragonActionState mState = DragonActionState.None;

        /// <summary>
        /// 用于播放动作的结束时间判断结束状态
        /// </summary>
        private int mLandingFinishTime = 0;
        /// <summary>
        /// 用于播放动作的结束时间判断结束状态
        /// </summary>
        private int mFlyAwayFinishTime = 0;

        /// <summary>
        /// 起飞方向
        /// </summary>
        private Vector3 mFlyDir;
        private Vector3 mFlyinPos;
        private Vector3 mLandingPos;

        public DragonActionState ActionState
        {
            get { return mState; }
        }

        public void Update()
        {
            if (mState == DragonActionState.None)
                return;
            GameObject cachedObject = mOverrideDragonID>0? mOverrideObject: mObject;
            if (cachedObject == null)
            {
                // If the model in use has been destroyed elsewhere, the state machine stops
                // instead of touching it.
                mState = DragonActionState.None;
                return;
            }
            if (mState == DragonActionState.Landing)
            {
                if (Time.milliseconds > mLandingFinishTime)
                {
                    Animation cachedAnimation = mOverrideDragonID > 0 ? mOverrideAnimation : mAnimation;
                    cachedAnimation.Play("Stand", WrapMode.Loop);
                    mState = DragonActionState.WaitForRideOn;
                }
            }
            else if (mState == DragonActionState.WaitForRideOn)
            {
                if (mUserID == 0)
                {
                    // mUserID is 0 here, so CallFlyAway(0) passes its own user check.
                    CallFlyAway(mUserID);
                }
            }
            else if (mState == DragonActionState.FlyAway)
            {
                if (Time.milliseconds > mFlyAwayFinishTime)
                {
                    mState = DragonActionState.None;
                    // The model is hidden, not destroyed, so the next landing can reuse it.
                    cachedObject.SetActive(false);
                    mUserID = 0;
                }
            }
        }

        /// <summary>
        /// Returns the absolute Time.milliseconds at which landing ends; a 2.5 s clip started at
        /// 10000 gives 12500. A horseID with no ride config uses the default dragon.
        /// </summary>
        public int CallLanding(long userID, int horseID, Vector3 position, Vector2 direction, bool onAir)
        {
            //如果上次的id和这次相同，但是两个东西并不想等，说明一个destroy了，删除上次的物体，并重置缓冲参数
            //如果上次的id和这次想等，说明就有上次的龙实例，立即显示并且虽在覆盖参数
            mOverrideDragonID = 0;


            var v = ConfigVO<RideRegisterVO>.Instance.GetData(horseID);
            if (v != null)
            {
                //如果龙实例有缓存，可以直接使用
                if (mCachedDragonID == horseID && mOverrideObject != null)
                {
                    // Same ride as last time and the cached model is still alive, so it is shown
                    // again rather than rebuilt.
                    mOverrideObject.SetActive(true);
                    mOverrideDragonID = horseID;
                }
                else  //不相同,如果有之前huan
                {
                    if (mOverrideObject != null)
                    {
                        // Any previous override model is destroyed before building the new ride's
                        // prefab.
                        mOverrideObject.Destroy();
                        mOverrideObject = null;
                        mOverrideAnimation = null;
                        mOverrideSkeleton = null;
                        mCachedDragonID = 0;

                    }
                    mOverrideObject = GameObject.InstantiatePrefab(v.Resource);

                    if (mOverrideObject != null)
                    {
                        mOverrideAnimation = mOverrideObject.GetComponent<Animation>();
                        mOverrideSkeleton = mOverrideObject.GetComponent<SkeletalMeshComponent>();
                        
                        mCachedDragonID = horseID;
                        mOverrideDragonID = horseID;
                    }
                }
            }

            // Also reached when instantiating the override returned null; the default model is
            // loaded once, then reused, and the override is hidden.
            if (mOverrideDragonID == 0)
            {
                if (!mObject)
                    LoadObject();
                else
                    mObject.SetActive(true);

                if (mOverrideObject != null)
                    mOverrideObject.SetActive(false);
            }
            else if (mObject)
                mObject.SetActive(false);
            mUserID = userID;
            mLandingPos = position;
            mFlyinPos = mLandingPos;
            GameObject cachedObject = mOverrideDragonID > 0 ? mOverrideObject : mObject;

            cachedObject.cachedTransform.position = position;

            // Only the XY direction sets facing, keeping the model level.
            cachedObject.cachedTransform.rotation = Quaternion.LookRotation(new Vector3(direction.x, direction.y, 0));
            mFlyDir = new Vector3(direction.x, direction.y, 1);

            Animation cachedAnimation = mOverrideDragonID > 0 ? mOverrideAnimation : mAnimation;

            var time = cachedAnimation.Play(onAir ? "Down" : "Down", WrapMode.ClampForever, true);
            // The finish time Update compares against for the switch to the looping Stand clip.
            mLandingFinishTime = Time.milliseconds + (int)(time * 1000);
            mState = DragonActionState.Landing;
            return mLandingFinishTime;
        }

        public void CallFlyAway(long userID)
        {
            // Calls for anyone but the current user are ignored.
            if (!(mUserID == userID))
                return;
            Animation cachedAnimation = mOverrideDragonID > 0 ? mOverrideAnimation : mAnimation;

            var time = cachedAnimation.Play("FlyAway", WrapMode.ClampForever, false);
            mFlyAwayFinishTime = Time.milliseconds + (int)(time * 1000);
            mState = DragonActionState.FlyAway;
        }

        public void CallOff(long userID)
        {
            if (!(mUserID == userID))
                return;

            // Only an ongoing landing plays the fly-away here. Clearing the user during
            // WaitForRideOn makes Update start the fly-away on its next tick.
            if (mState == DragonActionState.Landing)
            {
                Animation cachedAnimation = mOverrideDragonID > 0 ? mOverrideAnimation : mAnimation;

                var time = cachedAnimation.Play("FlyAway", WrapMode.ClampForever, false);
                mFlyAwayFinishTime = Time.milliseconds + (int)(time * 1000);
                mState = DragonActionState.FlyAway;
            }

            mUserID = 0;
        }

        public void ResetUser()
        {
            // Clears the rider with no animation; during WaitForRideOn, Update then starts the
            // fly-away.
            mUserID = 0;
        }

        private void LoadObject()
        {
            // The default dragon is instantiated at most once while it lives, and is shown or
            // hidden afterwards.
            mObject = GameObject.InstantiatePrefab("/Game/Prefabs/Zuoqi/Dragon_002.Dragon_002_C");
            mAnimation = mObject.GetComponent<Animation>();
            mSkeleton = mObject.GetComponent<SkeletalMeshComponent>();
        }

    }
}
