/*
 * Pools game objects instanced from one monster prefab so they can be reused, keyed by sprite id.
 * GetBody hands out a cached body, instantiates one at once, or queues the callback and starts one
 * async load. Update, called each frame, serves queued callbacks one per 30 ms, moves delayed
 * releases into the cache once their deadline passes, and, when nothing is out, destroys cached
 * bodies one per 30 ms until the pool is empty and Unused is set. ReleaseBody returns a body, and
 * ClearPool destroys everything and cancels any load.
 */
namespace AldaRix.GameCore
{
	using System.Collections.Generic;
	using System.Text;
	using System;
	using ZalbeRia;
	using GameFramework;
	using GameLogic;
	
	public class MonsterObjectPoolItem
	{	
		public int ID = 0;
		public bool Unused = false;
		public string mResName = null;
		public List<GameObject> mCachedBodyPool = new List<GameObject>(32);
		public List<GameObject> mDelayReleaseList = new List<GameObject>(32);
		/// <summary>
		/// Sprite ids whose body is currently handed out, stored id to id and used as a set.
		/// </summary>
		public Dictionary<long, long> mActiveBodies = new Dictionary<long, long>(64);
		/// <summary>
		/// Requests waiting for a body, by sprite id; non-empty means later requests must queue
		/// behind them.
		/// </summary>
		public Dictionary<long, Action<GameObject>> mActiveCallbacks = new Dictionary<long, Action<GameObject>>(64);
		/// <summary>
		/// Result of the last asset load; while false, callbacks receive null instead of an
		/// instance.
		/// </summary>
		public bool mSuccess = false;
		/// <summary>
		/// Both timers are absolute times on ZalbeRia.Time.milliseconds, and 0 means not scheduled.
		/// </summary>
		public int mNextDeleteTime = 0;
		public int mNextInstantiateTime = 0;
		public long mLoadingHandler;
		
		public MonsterObjectPoolItem()
		{
		}

		public void InitPool(int extensionId)
		{
			ID = extensionId;
			mNextDeleteTime = 0;
			mNextInstantiateTime = 0;
			mLoadingHandler = 0;
			MonsterVO info = FlatBufferVO<MonsterVO>.Instance.GetData(extensionId);
			// With no config the method logs and returns, leaving mResName as it was; otherwise
			// the path is built as, for example, ResName Orc giving
			// /Game/Prefabs/Monsters/Orc.Orc_C.
			if(info == null)
			{
				Debug.LogError("No monster config for pool init " + extensionId, false, false);
				return;
			}
			//动态模型
			mResName = new StringBuilder(@"/Game/Prefabs/Monsters/").Append(info.ResName).Append('.').Append(info.ResName).Append("_C").ToString();
		}
			
		public void Update()
		{
			// Serves at most one waiting request per pass, re-arming 30 ms later; an empty queue
			// disarms the timer.
			if(mNextInstantiateTime > 0 && ZalbeRia.Time.milliseconds > mNextInstantiateTime)
			{
				var it = mActiveCallbacks.GetEnumerator();
				if(it.MoveNext())
				{
					mNextInstantiateTime = ZalbeRia.Time.milliseconds + 30;
					it.Current.Value(mSuccess? GameObject.InstantiatePrefab(mResName, false) : null);
					var id = it.Current.Key;
					mActiveBodies[id] = id;
					mActiveCallbacks.Remove(id);
				}
				else
				{
					mNextInstantiateTime = 0;
				}
			}
			// Shrinks the cache by destroying the last body every 30 ms, and marks the pool Unused
			// once it is empty.
			if(mNextDeleteTime > 0 && ZalbeRia.Time.milliseconds > mNextDeleteTime)
			{
				GameObject body = mCachedBodyPool[mCachedBodyPool.Count - 1];
				body.Destroy();
				mCachedBodyPool.RemoveAt(mCachedBodyPool.Count - 1);
				if(mCachedBodyPool.Count > 0)
				{
					mNextDeleteTime = ZalbeRia.Time.milliseconds + 30;
				}
				else
				{
					Unused = true;
					mNextDeleteTime = 0;
				}
			}
			if(mDelayReleaseList.Count > 0)
			{
				// Walks backwards so RemoveAt leaves the indices still to visit unchanged; entries
				// whose object is gone are dropped.
				for(int i = mDelayReleaseList.Count - 1; i >= 0; i--)
				{
					var body = mDelayReleaseList[i];
					if(!body)
					{
						mDelayReleaseList.RemoveAt(i);
						continue;
					}
					// Update compares tag directly with the millisecond clock, so tag holds an
					// absolute deadline.
					if(ZalbeRia.Time.milliseconds > body.tag)
					{
						// The cache never grows past QualityManager.MaxVisibleMonster; surplus
						// bodies are destroyed.
						if(mCachedBodyPool.Count < QualityManager.MaxVisibleMonster)
						{
                            body.SetActive(false);
							mCachedBodyPool.Add(body);
						}
						else
						{
							body.Destroy();
						}
						mDelayReleaseList.RemoveAt(i);
						// Once nothing is out or pending release, a shrink is scheduled 2000 ms
						// later.
						if(mActiveBodies.Count == 0 && mDelayReleaseList.Count == 0)
						{
							mNextDeleteTime = ZalbeRia.Time.milliseconds + 2000;
						}
					}
				}
			}
		}

		public void ClearPool()
		{
			Unused = true;
			mActiveBodies.Clear();
			mActiveCallbacks.Clear();
			int i = 0;
			for(i = 0; i < mCachedBodyPool.Count;i++)
			{
				mCachedBodyPool[i].Destroy();
			}
			mCachedBodyPool.Clear();
			for(i = 0; i < mDelayReleaseList.Count; i++)
			{
				mDelayReleaseList[i].Destroy();
			}
			mDelayReleaseList.Clear();
			if(mLoadingHandler != 0)
			{
				AssetManager.StopLoadAsset(mLoadingHandler);
				mLoadingHandler = 0;
			}
			mNextDeleteTime = 0;
			mNextInstantiateTime = 0;
		}
		
		/// <summary>
		/// Returns 0 when the callback ran before returning and 1 when it was queued. Pending
		/// requests are checked first so a new caller can't overtake them; active or delayed bodies
		/// show the asset is already loaded, so a new instance is made directly.
		/// </summary>
		public long GetBody(long spriteId, Action<GameObject> callback)
		{
			Unused = false;
			// Any request cancels a scheduled shrink.
			mNextDeleteTime = 0;
			if(mActiveCallbacks.Count > 0)
			{
				mActiveCallbacks[spriteId] = callback;
				return 1;
			}
			else if(mCachedBodyPool.Count > 0)
			{
				mActiveBodies[spriteId] = spriteId;
				GameObject body = mCachedBodyPool[mCachedBodyPool.Count - 1];
                body.SetActive(true);
				mCachedBodyPool.RemoveAt(mCachedBodyPool.Count - 1);
				callback(body);
				return 0;
			}
			else if(mActiveBodies.Count > 0 || mDelayReleaseList.Count > 0)
			{
				mActiveBodies[spriteId] = spriteId;
				mNextInstantiateTime = ZalbeRia.Time.milliseconds + 30;
				callback(mSuccess? GameObject.InstantiatePrefab(mResName, false) : null);
				return 0;
			}
			mActiveCallbacks.Add(spriteId, callback);
			// A load already in flight will serve this queued request when it completes.
			if(mLoadingHandler != 0)
				return 1;
			// On completion the callback records the result, serves one waiting request at once
			// and arms the 30 ms timer so Update serves the rest; if every request was released
			// meanwhile, the pool is marked Unused.
			mLoadingHandler = AssetManager.LoadAssetAsync(mResName, delegate(bool success)
			{
				mLoadingHandler = 0;
				mSuccess = success;
				var it = mActiveCallbacks.GetEnumerator();
				if(it.MoveNext())
				{
					mNextInstantiateTime = ZalbeRia.Time.milliseconds + 30;
					var id = it.Current.Key;
					mActiveBodies[id] = id;
					it.Current.Value(mSuccess? GameObject.InstantiatePrefab(mResName, false) : null);
					mActiveCallbacks.Remove(id);
				}
				else
				{
					mNextInstantiateTime = 0;
					Unused = true;
				}
			}, 0);
			return 1;
		}
		
		public void ReleaseBody(long spriteId, GameObject body, int delay)
		{
			// An id that is neither active nor queued is ignored; a queued id is removed, so it
			// never receives a body.
			bool exist = mActiveBodies.Remove(spriteId);
			exist |= mActiveCallbacks.Remove(spriteId);
			if(!exist)
				return;
			// With no body there is nothing to return, so only Unused is recomputed from every
			// collection and the load handle.
			if(!body)
			{
				Unused = mActiveBodies.Count == 0 && mDelayReleaseList.Count == 0 && mActiveCallbacks.Count == 0 && mCachedBodyPool.Count == 0 && mLoadingHandler == 0;
			}
			else if(mActiveCallbacks.Count > 0)
			{
				// A waiting request takes the body directly, still active, instead of caching it.
				var it = mActiveCallbacks.GetEnumerator();
				it.MoveNext();
				var id = it.Current.Key;
				mActiveBodies[id] = id;
				it.Current.Value(body);
				mActiveCallbacks.Remove(id);
			}
			else if(delay == 0)
			{
				// With no delay the body is detached, hidden and cached (or destroyed past the
				// cap), and a shrink is scheduled 3000 ms out once nothing is in use.
				if(mCachedBodyPool.Count < QualityManager.MaxVisibleMonster)
				{
					body.cachedTransform.Detach();
                    body.SetActive(false);
					mCachedBodyPool.Add(body);
				}
				else
				{
					body.Destroy();
				}
				if(mActiveBodies.Count == 0 && mDelayReleaseList.Count == 0)
				{
					mNextDeleteTime = ZalbeRia.Time.milliseconds + 3000;
				}
			}
			else
			{
				// delay is stored as the deadline that Update checks against the clock.
				body.tag = delay;
				mDelayReleaseList.Add(body);
			}
		}
	}
}
