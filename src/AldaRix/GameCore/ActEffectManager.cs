/*
 * Pools and tracks skill effect players, and keeps a small shared pool of point lights. PlayAct
 * takes a player from mPlayerPool or creates one, applies one of two particle limits, starts it
 * and adds it to mActivePlayers. The first limit is a global count capped by
 * QualityManager.MaxSkillCount; the second is a per-group count capped at 8. Update ticks all
 * active players, then returns finished players and expired delayed-release players to the pool.
 * Every stop path must both remove a player from mActivePlayers and pass it to ReleasePlayer,
 * which undoes the limit counters. Point lights use the separate static
 * GetPointLight/ReleasePointLight pair.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix.GameLogic;

namespace AldaRix.GameCore
{
    public class ActData
    {
        public GSprite invoker;
        public GSprite target;
        public Vector3 invokePos;
        public Vector3 targetPos;
        public Vector3 castForward;
        public int effectGroupID;
    }
    /// <summary>
    /// Pairs a spawned GameObject with its light component, so the pool can test whether the object
    /// still exists and toggle the light's visibility.
    /// </summary>
    public class PointLightActor
    {
        public GameObject obj;
        public ZalbeRia.PointLight light;
    }
    public class DirectionalLightActor
    {
        public GameObject obj;
        public Light light;
    }
    public class ActEffectManager
    {
        public ActEffectManager() { }
        /// <summary>
        /// Created eagerly. The constructor is public, so other instances can exist; each instance
        /// has its own player lists, but the point-light lists are static and shared by all of
        /// them.
        /// </summary>
        private static ActEffectManager instance = new ActEffectManager();
        public static ActEffectManager Instance
        {
            get
            {
                return instance;
            }
        }

        // 动点光源
        static readonly int MaxPointLight = 4;
        /// <summary>
        /// Lights currently handed out to callers. The size of this list plus mRemainPointLights is
        /// what MaxPointLight caps.
        /// </summary>
        static List<PointLightActor> mActivePointLights = new List<PointLightActor>();
        /// <summary>
        /// Hidden lights waiting to be reused. Entries whose GameObject has been destroyed are
        /// dropped lazily when GetPointLight pops them.
        /// </summary>
        static List<PointLightActor> mRemainPointLights = new List<PointLightActor>();

        /// <summary>
        /// Reuses the most recently released light that still has a live object and makes it
        /// visible again. Otherwise it creates a new light from the prefab, but only while fewer
        /// than MaxPointLight lights are tracked; past that it returns null, so callers must handle
        /// null. Example: 3 active lights and 1 destroyed pooled light; the loop discards the
        /// destroyed one, 3 &lt; 4, so a new light is created.
        /// </summary>
        public static PointLightActor GetPointLight()
        {
            PointLightActor actor = null;
            while (mRemainPointLights.Count > 0)
            {
                actor = mRemainPointLights[mRemainPointLights.Count - 1];
                mRemainPointLights.RemoveAt(mRemainPointLights.Count - 1);
                if (actor.obj)
                {
                    mActivePointLights.Add(actor);
                    actor.light.SetVisible(true, false);

                    return actor;
                }
                actor = null;
            }

            // When the loop finishes, the remain list is empty, so in practice this compares the
            // active count alone against the cap.
            if ((mRemainPointLights.Count + mActivePointLights.Count) >= MaxPointLight)
                return null;

            actor = new PointLightActor();
            var lightObject = GameObject.InstantiatePrefab("/Game/Prefabs/UnityPointLight.UnityPointLight_C", false);
            actor.obj = lightObject;
            actor.light = lightObject.GetComponent<ZalbeRia.PointLight>();

            mActivePointLights.Add(actor);

            return actor;
        }

        public static void ReleasePointLight(PointLightActor actor)
        {
            // Lights that are null are ignored; destroyed lights are only dropped from the active
            // list. Only a light that is
            // currently active goes back to the pool, so a second release does nothing.
            if (null == actor)
                return;
            // The GameObject is already destroyed, so its light is not touched; the actor is only
            // forgotten.
            if (!actor.obj)
            {
                mActivePointLights.Remove(actor);
                return;
            }

            // Remove fails for an actor that is not active, so a double release, or releasing a
            // light that never came from this pool, does not add a duplicate to the pool.
            if (mActivePointLights.Remove(actor))
            {
                actor.light.SetVisible(false, false);
                actor.obj.cachedTransform.Detach();

                mRemainPointLights.Add(actor);
            }
        }

        /// <summary>
        /// Exposes the global limited-play counter. Setting it directly bypasses the increment in
        /// PlayAct and the matching decrement in ReleasePlayer.
        /// </summary>
        public int TotalLimitedPlayerCount
        {
            get
            {
                return mTotalLimitedPlayerCount;
            }
            set
            {
                mTotalLimitedPlayerCount = value;
            }
        }
        /// <summary>
        /// Resolves the target sprite by id through ObjectsManager.FindSprite, then uses the main
        /// overload.
        /// </summary>
        public ActEffectGroupPlayer PlayAct(int groupID, int skillId, GSprite invoker, long targetID, Vector3 invokePos,
            Vector3 targetPos, Quaternion castRotation, bool isUI = false,
            ActParticleLimitType limitType = ActParticleLimitType.None, bool isJoystick = false)
        {
            return PlayAct(groupID, skillId, invoker, ObjectsManager.FindSprite(targetID), invokePos, targetPos, castRotation, isUI, limitType, isJoystick);
        }
        /// <summary>
        /// Short form: zero target position, identity rotation, not UI, no particle limit, no
        /// joystick.
        /// </summary>
        public ActEffectGroupPlayer PlayAct(int groupID, int skillId, GSprite invoker, GSprite target, Vector3 invokePos = default(Vector3))
        {
            return PlayAct(groupID, skillId, invoker, target, invokePos, Vector3.zero, Quaternion.identity);
        }
        /// <summary>
        /// Returns the player in every case. A player over its limit still plays and is tracked,
        /// but with mIsParticleDisable set. EffectUID is the id handed to Play, and it increments
        /// once per call.
        /// </summary>
        public ActEffectGroupPlayer PlayAct(int groupID, int skillId, GSprite invoker, GSprite target, Vector3 invokePos, 
            Vector3 targetPos, Quaternion castRotation, bool isUI=false,
            ActParticleLimitType limitType = ActParticleLimitType.None, bool isJoystick=false)
        {
            ActEffectGroupPlayer player;
            if (mPlayerPool.Count > 0)
            {
                player = mPlayerPool[mPlayerPool.Count - 1];
                mPlayerPool.RemoveAt(mPlayerPool.Count - 1);
            }
            else
            {
                player = new ActEffectGroupPlayer();
            }
            player.isUseJoystick = isJoystick;
            player.mLimitation = limitType;
            // Pooled players keep their values from their last use, so this flag must be reset
            // before the limits decide it again.
            player.mIsParticleDisable = false;
            // UI effects skip both limits, and their counters are never incremented.
            if (isUI)
            {

            }
            else if (limitType == ActParticleLimitType.TotalCountLimit)
            {
                // At the cap, the counter is not incremented and the player is disabled instead.
                // ReleasePlayer checks the same flag, so the counter is decremented only for
                // players that were counted. Example: with MaxSkillCount 10 and the counter at 10,
                // the eleventh play is disabled.
                if (mTotalLimitedPlayerCount >= QualityManager.MaxSkillCount)
                    player.mIsParticleDisable = true;
                else
                    ++mTotalLimitedPlayerCount;
            }
            else if (limitType == ActParticleLimitType.SelfCountLimit)
            {
                // Per-group cap. The first play adds the group at 1, and later plays increment it.
                // Once the count reaches 8, further plays of that group are disabled, so at most 8
                // enabled players per group are counted at a time.
                int count = 0;
                if (mSelfLimitedPlayerCounts.TryGetValue(groupID, out count))
                {
                    if (count < 8)
                    {
                        mSelfLimitedPlayerCounts[groupID] = count + 1;
                    }
                    else
                    {
                        player.mIsParticleDisable = true;
                    }
                }
                else
                {
                    mSelfLimitedPlayerCounts.Add(groupID, 1);
                }
            }
            // The static EffectUID is passed before it is incremented, so the first effect gets 0.
            // The increment is a plain int increment.
            player.Play(EffectUID, groupID, skillId, invoker, target, invokePos, targetPos, castRotation, isUI);
            mActivePlayers.Add(player);
            ++EffectUID;

            return player;
        }
        private static int EffectUID = 0;
        List<ActEffectGroupPlayer> mActivePlayers = new List<ActEffectGroupPlayer>(256);
        List<ActEffectGroupPlayer> mPlayerPool = new List<ActEffectGroupPlayer>(256);
        List<ActEffectGroupPlayer> mWaitingReleaseList = new List<ActEffectGroupPlayer>(256); //delay release timer is bigger than 0

        int mTotalLimitedPlayerCount = 0;
        Dictionary<int, int> mSelfLimitedPlayerCounts = new Dictionary<int, int>();
        /// <summary>
        /// The three passes must run in this order. First every active player advances; finished
        /// players are then released; then delayed releases whose time has passed are stopped and
        /// released; last, ParticleEffectManager is ticked.
        /// </summary>
        public void Update()
        {
            if (mActivePlayers != null)
            {
                for (Int32 i = 0; i < mActivePlayers.Count; ++i)
                {
                    mActivePlayers[i].Update();
                }
            }

            // Walks backwards so that RemoveAt does not shift players that have not been checked
            // yet.
            for (Int32 i = mActivePlayers.Count - 1; i >= 0; --i)
            {
                ActEffectGroupPlayer player = mActivePlayers[i];
                if (player.mFinished)
                {
                    mActivePlayers.RemoveAt(i);
                    ReleasePlayer(player);
                }
            }

            if (mWaitingReleaseList.Count > 0)
            {
                for (Int32 i = mWaitingReleaseList.Count - 1; i >=0; --i)
                {
                    ActEffectGroupPlayer player = mWaitingReleaseList[i];
                    // A player already released through another path is no longer active, so its
                    // waiting entry is simply discarded.
                    if (!mActivePlayers.Contains(player))
                    {
                        mWaitingReleaseList.RemoveAt(i);
                        continue;
                    }
                    else if (Time.milliseconds > player.mDelayReleaseTime)
                    {
                        player.Stop();
                        mWaitingReleaseList.RemoveAt(i);
                        mActivePlayers.Remove(player);
                        ReleasePlayer(player);
                    }
                }
            }

            ParticleEffectManager.Update();
        }
        /// <summary>
        /// Stop always runs. ReleasePlayer runs only if the player was still active, so stopping a
        /// player that was already released does not pool it a second time.
        /// </summary>
        public void StopEffect(ActEffectGroupPlayer player, bool isForceStop = false)
        {
            if (player == null)
                return;

            player.Stop();
            if (mActivePlayers.Remove(player))
            {
                ReleasePlayer(player, isForceStop);
            }
        }
        /// <summary>
        /// Force-releases every active UI player. The release comes before RemoveAt, while index i
        /// still points at the same player.
        /// </summary>
        public void StopUIEffect()
        {
            for (Int32 i = mActivePlayers.Count - 1; i >= 0; --i)
            {
                if (mActivePlayers[i].mIsUI)
                {
                    mActivePlayers[i].Stop();
                    ReleasePlayer(mActivePlayers[i], true);
                    mActivePlayers.RemoveAt(i);
                }
            }
        }
        /// <summary>
        /// Stops every active player whose invoker has this RoleID. If that role is the local
        /// leader's, the scene's leader skill actions are stopped too.
        /// </summary>
        public void StopPlayerEffect(long roleId, bool isForceStop=false)
        {
            for (Int32 i = mActivePlayers.Count - 1; i >= 0; --i)
            {
                if (mActivePlayers[i].mInvoker != null && mActivePlayers[i].mInvoker.RoleID == roleId)
                {
                    mActivePlayers[i].Stop();
                    ReleasePlayer(mActivePlayers[i], isForceStop);
                    mActivePlayers.RemoveAt(i);                   
                }
            }
            if (roleId == Global.Data.roleData.RoleID)
            {
                GameInstance.Game.GameScene.StopLeaderAllSkillActions();
            }
        }
        /// <summary>
        /// Stops nothing now. Matching players get a deadline of now + delay and are released by
        /// Update. Example: delay 500 at time 10000 means release on the first Update after 10500.
        /// </summary>
        public void DelayStopPlayerEffect(long roleId, int delay)
        {
            for (Int32 i = mActivePlayers.Count - 1; i >= 0; --i)
            {
                if (mActivePlayers[i].mInvoker != null && mActivePlayers[i].mInvoker.RoleID == roleId)
                {
                    mActivePlayers[i].mDelayReleaseTime = Time.milliseconds + delay;
                    mWaitingReleaseList.Add(mActivePlayers[i]);
                }
            }
        }
        /// <summary>
        /// ReleasePlayer does not modify mActivePlayers, so the foreach stays valid, and Clear runs
        /// afterwards. Any waiting-list entries for these players are discarded on the next Update
        /// because they are no longer active.
        /// </summary>
        public void StopAll()
        {
            foreach(ActEffectGroupPlayer player in mActivePlayers)
            {
                player.Stop();
                ReleasePlayer(player);
            }
            mActivePlayers.Clear();
        }
        /// <summary>
        /// The Contains check keeps a player from entering the pool twice. Counters are undone only
        /// for players that were not disabled. TotalCountLimit decrements the global counter. Any
        /// other limitation type decrements the group's entry if one exists, never going below 0.
        /// </summary>
        public void ReleasePlayer(ActEffectGroupPlayer player, bool isForce = false)
        {
            if (mPlayerPool.Contains(player) == false)
            {
                if (player.mIsParticleDisable == false)
                {
                    if (player.mLimitation == ActParticleLimitType.TotalCountLimit)
                    {
                        --mTotalLimitedPlayerCount;
                    }
                    else
                    {
                        int curValue;
                        if (mSelfLimitedPlayerCounts.TryGetValue(player.mGroupID, out curValue))
                            mSelfLimitedPlayerCounts[player.mGroupID] = curValue > 0 ? curValue - 1 : 0;
                    }
                }
                player.Release(isForce);
                mPlayerPool.Add(player);
            }
        }
        /// <summary>
        /// Unlike the other stop methods, this one forces the release by default.
        /// </summary>
        public void StopPlayerEffectByInstanceID(int instanceID, bool isForce = true)
        {
            for (Int32 i = mActivePlayers.Count - 1; i >= 0; --i)
            {
                if (mActivePlayers[i].InstanceID == instanceID)
                {
                    mActivePlayers[i].Stop();
                    ReleasePlayer(mActivePlayers[i], isForce);
                    mActivePlayers.RemoveAt(i);
                }
            }
        }
        /// <summary>
        /// Scans from the end, so when several players share an InstanceID, the most recently added
        /// one is returned.
        /// </summary>
        public ActEffectGroupPlayer GetActEffectGroupPlayer(int instanceID)
        {
            for (Int32 i = mActivePlayers.Count - 1; i >= 0; --i)
            {
                if (mActivePlayers[i].InstanceID == instanceID)
                {
                    return mActivePlayers[i];
                }
            }
            return null;
        }
        /// <summary>
        /// Stops only the first match found from the end: an active player of this role and skill
        /// that contains an ActMovePlayer. It must return right away because StopEffect removes
        /// entries from mActivePlayers while the loop is still indexing it.
        /// </summary>
        public void RemoveActMoveEffect(long roleId, int skillId)
        {
            for (Int32 i = mActivePlayers.Count - 1; i >= 0; --i)
            {
                if (mActivePlayers[i].mInvoker != null && mActivePlayers[i].mInvoker.RoleID == roleId && mActivePlayers[i].mSkillID == skillId)
                {
                    for (int j = 0; j < mActivePlayers[i].mPlayers.Count; ++j)
                    {
                        if (mActivePlayers[i].mPlayers[j] is ActMovePlayer)
                        {
                            StopEffect(mActivePlayers[i]);
                            return;
                        }
                    }
                }
            }
        }
    }
}
