/*
 * Shows one dragon that lands at a given spot for a user and later hides itself. CallLanding
 * chooses which object to show: a prefab looked up from RideRegisterVO by horseID, reused if it
 * was the last one loaded, or else a default prefab that is loaded on first use. The other object
 * is hidden, and the chosen one is placed, turned and given the StartTeleport clip. Update, called
 * every frame, deactivates the active object and clears the user once the fly-away time has
 * passed. CallOff and ResetUser only clear the owning user.
 */
using ZalbeRia;
using AldaRix.GameLogic;

namespace AldaRix.GameCore
{
	public class MapTravelDragonNew
	{
		private GameObject			mObject = null;
		private Animation			mAnimation = null;
		private SkeletalMeshComponent	mSkeleton = null;
		/// <summary>
		/// Non-zero while the looked-up prefab is the active dragon; Skeleton, Update and
		/// CallLanding all use it to choose between the override and default objects.
		/// </summary>
		private int					mOverrideDragonID = 0;
		/// <summary>
		/// ID of the prefab held in mOverrideObject. It is kept after the object is hidden, so a
		/// later landing with the same ID reactivates it instead of instantiating it again.
		/// </summary>
		private int					mCachedDragonID = 0;
		private GameObject			mOverrideObject = null;
		private Animation			mOverrideAnimation = null;
		private SkeletalMeshComponent	mOverrideSkeleton = null;
		private int					mLandingFinishTime = 0;
		private int					mFlyAwayFinishTime = 0;
		private long				mUserID = 0;
		private Vector3				mFlyDir;
		private Vector3				mFlyinPos;
		private Vector3				mLandingPos;

		public SkeletalMeshComponent Skeleton
		{
			get
			{
				return mOverrideDragonID > 0 ? mOverrideSkeleton : mSkeleton;
			}
		}

		public long UserID
		{
			get
			{
				return (mUserID);
			}
		}

		public void Update()
		{
			GameObject obj = mOverrideDragonID > 0 ? mOverrideObject : mObject;
			if (!obj)
				return;

			if (Time.milliseconds > mLandingFinishTime) {
			}

			// After fly-away time the active object is hidden and ownership cleared; this branch
			// keeps running on later frames as well.
			if (Time.milliseconds > mFlyAwayFinishTime) {
				obj.SetActive(false);
				mUserID = 0;
			}
		}

		public int CallLanding(long userID, int horseID, Vector3 position, Vector2 direction, bool onAir)
		{
			// Cleared first so that a failed lookup or failed instantiation falls back to the
			// default object below.
			mOverrideDragonID = 0;
			RideRegisterVO rrVO = ConfigVO<RideRegisterVO>.Instance.GetData(horseID);
			if (rrVO != null) {
				if (mCachedDragonID == horseID && mOverrideObject) {
					mOverrideObject.SetActive(true);
					mOverrideDragonID = horseID;
				} else {
					// A different ID replaces the cached prefab: the old object is destroyed and
					// its cached components are dropped before the new one loads.
					if (mOverrideObject != null) {
						mOverrideObject.Destroy();
						mOverrideObject = null;
						mOverrideAnimation = null;
						mOverrideSkeleton = null;
						mCachedDragonID = 0;
					}

					mOverrideObject = GameObject.InstantiatePrefab(rrVO.Resource, false);
					if (mOverrideObject != null) {
						mOverrideAnimation = mOverrideObject.GetComponent<Animation>();
						mOverrideSkeleton = mOverrideObject.GetComponent<SkeletalMeshComponent>();
						mCachedDragonID = horseID;
						mOverrideDragonID = horseID;
					}
				}
			}

			// Zero means the default object is used. It is loaded on first use, and any cached
			// override is hidden so that only one dragon is shown.
			if (mOverrideDragonID == 0) {
				if (!mObject)
					LoadObject();
				else
					mObject.SetActive(true);

				if (mOverrideObject != null)
					mOverrideObject.SetActive(false);
			} else if (mObject) {
				mObject.SetActive(false);
			}

			mUserID = userID;

			mLandingPos = position;
			mFlyinPos = mLandingPos;

			GameObject obj = mOverrideDragonID > 0 ? mOverrideObject : mObject;
			obj.cachedTransform.position = position;
			// Faces along the 2D direction in the XY plane, with z left at zero.
			obj.cachedTransform.rotation = Quaternion.LookRotation(new Vector3(direction.x, direction.y, 0.0f));
			mFlyDir = new Vector3(direction.x, direction.y, 1.0f);
			
			Animation anim = mOverrideDragonID > 0 ? mOverrideAnimation : mAnimation;
			float clipLength = anim.Play("StartTeleport", WrapMode.ClampForever, true);
			// Landing ends 1000 ms from now. Fly-away ends after the clip length scaled by 1000;
			// for example, a 2.5 clip gives now + 2500. That fly-away time is returned to the
			// caller.
			mLandingFinishTime = Time.milliseconds + 1000;
			mFlyAwayFinishTime = Time.milliseconds + (int)(1000 * clipLength);
			
			return mFlyAwayFinishTime;
		}
		
		public void CallOff(long userID)
		{
			// Only the user that called the landing can release it. Other IDs are ignored, and the
			// object stays visible until Update's timer hides it.
			if (mUserID != userID)
				return;
			
			mUserID = 0;
		}
		
		public void ResetUser()
		{
			mUserID = 0;
		}

		private void LoadObject()
		{
			mObject = GameObject.InstantiatePrefab("/Game/Prefabs/Zuoqi/Dragon_002.Dragon_002_C", false);
			mAnimation = mObject.GetComponent<Animation>();
			mSkeleton = mObject.GetComponent<SkeletalMeshComponent>();
		}
	}
}
