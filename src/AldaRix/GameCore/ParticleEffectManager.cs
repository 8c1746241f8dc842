/*
 * Static pools and per-frame bookkeeping for visual effects. It tracks ParticlePlayer objects
 * keyed by a rising ID, pooled ParticleContainer objects that each carry a ParticleSystem, and
 * pooled LevelSequenceActor sequencers. Get methods reuse the last released item that still
 * exists, or else create one. Release methods return items to a capped pool and destroy any
 * overflow. Update must run every frame: it advances active players, moves finished ones to the
 * player pool, and releases containers whose end time has passed. SetParticleAttachment places,
 * rotates and scales an effect transform from its config, and ClearCache tears everything down.
 */
using System.Collections.Generic;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameCore
{
    public class ParticleEffectManager
    {
        /// <summary>
        /// Last ID handed out; it is pre-incremented, so the first player gets ID 1.
        /// </summary>
        private static int PartInstID = 0;
        /// <summary>
        /// Containers currently handed out; Update scans this list to drop destroyed containers and
        /// release expired ones.
        /// </summary>
        private static List<ParticleContainer> mActiveParitcles = new List<ParticleContainer>(128);
        /// <summary>
        /// Released containers kept for reuse; ReleaseParticleContainer stops adding at 64 and
        /// destroys any beyond that.
        /// </summary>
        private static List<ParticleContainer> mParticlePool = new List<ParticleContainer>(64);

        /// <summary>
        /// Sequencers currently handed out; ReleaseSequencer only pools or destroys sequencers
        /// found here.
        /// </summary>
        private static List<LevelSequenceActor> mActiveSequencers = new List<LevelSequenceActor>(32);
        /// <summary>
        /// Released sequencers kept for reuse, capped at 32 by ReleaseSequencer.
        /// </summary>
        private static List<LevelSequenceActor> mSequencerPool = new List<LevelSequenceActor>(32);

        /// <summary>
        /// Players in use, keyed by the ID the Play methods assign, so callers can query, stop or
        /// extend a player by that int.
        /// </summary>
        private static Dictionary<int, ParticlePlayer> mActivePlayers = new Dictionary<int, ParticlePlayer>(256);
        /// <summary>
        /// Finished players waiting for reuse; unlike the container and sequencer pools, this one
        /// has no cap.
        /// </summary>
        private static List<ParticlePlayer> mPlayerPool = new List<ParticlePlayer>(256);
        /// <summary>
        /// Scratch list of finished IDs, needed because the dictionary cannot be changed while it
        /// is being enumerated; Update clears it after each use.
        /// </summary>
        private static List<int> mTempRemoveList = new List<int>(64);

        #region 特效容器(粒子系统相关）
        /// <summary>
        /// Pops from the end of the pool and discards entries whose game object was destroyed, so a
        /// reused container always has a live object. A reused container is reactivated with
        /// endTime 0, which means Update will not release it until a caller sets an end time.
        /// </summary>
        public static ParticleContainer GetParticleContainer()
        {
            ParticleContainer container = null;

            while (mParticlePool.Count > 0)
            {
                container = mParticlePool[mParticlePool.Count - 1];
                mParticlePool.RemoveAt(mParticlePool.Count - 1);

                if (container.go)
                {
                    mActiveParitcles.Add(container);
                    container.endTime = 0;
                    container.go.SetActive(true);
                    return container;
                }
                container = null;
            }

            // The pool is empty or held only destroyed entries, so a new object with a
            // ParticleSystem component is built and registered as active.
            container = new ParticleContainer();
            GameObject go = new GameObject(false);
            container.go = go;
            container.tranform = go.cachedTransform;
            container.particle = go.AddComponent<ParticleSystem>();
            container.endTime = 0;

            mActiveParitcles.Add(container);

            return container;
        }

        /// <summary>
        /// Does nothing for null, for a container whose transform is destroyed, or for one not in
        /// the active list, so a second release is harmless. Under the cap of 64, the container is
        /// stopped, detached and pooled without being deactivated here; over the cap, its object is
        /// destroyed.
        /// </summary>
        public static void ReleaseParticleContainer(ParticleContainer container)
        {
            if (container == null || !container.tranform)
                return;

            if (mActiveParitcles.Remove(container))
            {
                if (mParticlePool.Count < 64)
                {
                    container.particle.Stop();
                    container.tranform.Detach();
                    mParticlePool.Add(container);

                }
                else if (container.go)
                {
                    container.go.Destroy();
                }
            }
        }
        #endregion

        #region 序列播放器相关
        /// <summary>
        /// Uses the same pop-and-validate pattern as GetParticleContainer, treating a missing
        /// cached transform as a destroyed sequencer, and creates a new sequencer when no valid one
        /// remains.
        /// </summary>
        public static LevelSequenceActor GetSequencer()
        {
            LevelSequenceActor sequencer = null;

            while (mSequencerPool.Count > 0)
            {
                sequencer = mSequencerPool[mSequencerPool.Count - 1];
                mSequencerPool.RemoveAt(mSequencerPool.Count - 1);

                if (sequencer.cachedTransform)            //未销毁
                {
                    sequencer.SetActive(true);
                    mActiveSequencers.Add(sequencer);
                    return sequencer;
                }
                sequencer = null;
            }

            sequencer = new LevelSequenceActor();

            mActiveSequencers.Add(sequencer);

            return sequencer;
        }

        /// <summary>
        /// Ignores null and sequencers that are not active. Pooled sequencers are detached, stopped
        /// and hidden, and any beyond the cap of 32 are destroyed.
        /// </summary>
        public static void ReleaseSequencer(LevelSequenceActor sequencer)
        {
            if (null == sequencer)
                return;

            if (mActiveSequencers.Remove(sequencer))
            {
                if (mSequencerPool.Count < 32)
                {
                    sequencer.cachedTransform.Detach();
                    sequencer.Stop();
                    sequencer.SetActive(false);
                    mSequencerPool.Add(sequencer);
                }
                else
                {
                    sequencer.Destroy();
                }
            }

        }
        #endregion

        /// <summary>
        /// Stops every active player, then forgets all players, active or pooled, without
        /// destroying them. It then destroys every container and sequencer, pooled or active, so
        /// IsPlayerActive is false for all earlier IDs.
        /// </summary>
        public static void ClearCache()
        {
            var enumerator = mActivePlayers.GetEnumerator();
            while (enumerator.MoveNext())
            {
                enumerator.Current.Value.Stop();
            }
            mActivePlayers.Clear();

            mPlayerPool.Clear();

            //特效粒子
            int count = mActiveParitcles.Count;
            for (int i = 0; i < count; i++)
            {
                mActiveParitcles[i].go.Destroy();
            }
            mActiveParitcles.Clear();

            count = mParticlePool.Count;
            for (int i = 0; i < count; i++)
            {
                mParticlePool[i].go.Destroy();
            }
            mParticlePool.Clear();

            //时间线
            count = mSequencerPool.Count;
            for (int i = 0; i < count; i++)
            {
                mSequencerPool[i].Destroy();
            }
            mSequencerPool.Clear();

            count = mActiveSequencers.Count;
            for (int i = 0; i < count; i++)
            {
                mActiveSequencers[i].Destroy();
            }
            mActiveSequencers.Clear();
        }

        /// <summary>
        /// Two passes per frame: players are advanced and finished ones pooled, then containers are
        /// checked for destruction or expiry.
        /// </summary>
        public static void Update()
        {
            var enumerator = mActivePlayers.GetEnumerator();
            while (enumerator.MoveNext())
            {
                enumerator.Current.Value.Update();
                // Finished IDs are only collected here; removing them inside this loop would break
                // the enumerator.
                if (enumerator.Current.Value.IsFinish)
                    mTempRemoveList.Add(enumerator.Current.Key);
            }

            if (mTempRemoveList.Count > 0)
            {
                for (int i = 0; i < mTempRemoveList.Count; ++i)
                {
                    // A finished player leaves the active set and goes to the pool, so its ID
                    // stops being recognised from this frame on.
                    ParticlePlayer player = mActivePlayers[mTempRemoveList[i]];
                    mActivePlayers.Remove(mTempRemoveList[i]);
                    mPlayerPool.Add(player);
                }
                mTempRemoveList.Clear();
            }

            //粒子
            for (int i = mActiveParitcles.Count - 1; i >= 0; i--)
            {
                // The loop runs backwards, so indices stay valid when RemoveAt or
                // ReleaseParticleContainer removes the current entry.
                ParticleContainer container = mActiveParitcles[i];

                // A container whose object was destroyed elsewhere is only dropped from the list,
                // not pooled.
                if (!container.go)
                {
                    mActiveParitcles.RemoveAt(i);
                }
                else if (container.endTime > 0 && Time.milliseconds > container.endTime)
                {
                    // An endTime of 0 means no timed release. For example, with endTime 5000, the
                    // container is released on the first Update in which Time.milliseconds is
                    // above 5000.
                    ReleaseParticleContainer(container);
                }
            }
        }

        /// <summary>
        /// 播放粒子特效并返回Player对象
        /// </summary>
        public static ParticlePlayer PlayParticleEffect(ParticleEffectVO config, GSprite invoker, GSprite target, Quaternion toTargetRotation, Vector2 targetPos, bool isUI = false)
        {
            // Takes the last pooled player or creates one, fills its fields, gives it a fresh ID,
            // and registers it as active before calling Play.
            ParticlePlayer player = null;
            if (mPlayerPool.Count > 0)
            {
                player = mPlayerPool[mPlayerPool.Count - 1];
                mPlayerPool.RemoveAt(mPlayerPool.Count - 1);
            }
            else
            {
                player = new ParticlePlayer();
            }

            // Every field is assigned because a pooled player still holds values from its previous
            // use.
            player.CreateByServer = false;
            player.ID = ++PartInstID;
            player.ConfigData = config;
            player.Invoker = invoker;
            player.Target = target;
            player.TargetPos = targetPos;
            player.IsUI = isUI;
            player.ToTargetRotation = toTargetRotation;

            mActivePlayers.Add(player.ID, player);
            player.Play();
            return player;
        }

        /// <summary>
        /// 由服务端触发的特效，不是技能触发，只有位置，没有目标
        /// </summary>
        public static ParticlePlayer PlayParticleEffectByServer(ParticleEffectVO config, Vector2 targetPos)
        {
            ParticlePlayer player = null;
            if (mPlayerPool.Count > 0)
            {
                player = mPlayerPool[mPlayerPool.Count - 1];
                mPlayerPool.RemoveAt(mPlayerPool.Count - 1);
            }
            else
            {
                player = new ParticlePlayer();
            }

            // Only CreateByServer, ID, config and position are assigned here; the other fields are
            // left as the reused or new player had them.
            player.CreateByServer = true;
            player.ID = ++PartInstID;
            player.ConfigData = config;
            player.TargetPos = targetPos;
            
            mActivePlayers.Add(player.ID, player);
            player.Play();
            return player;
        }

        /// <summary>
        /// True from the Play call until the Update that sees IsFinish, or until ClearCache.
        /// </summary>
        public static bool IsPlayerActive(int playerID)
        {
            return mActivePlayers.ContainsKey(playerID);
        }

        /// <summary>
        /// Unknown or already finished IDs are silently ignored.
        /// </summary>
        public static void UpdatePlayerEndTime(int playerId, ParticleEffectVO data)
        {
            ParticlePlayer player = null;
            if(mActivePlayers.TryGetValue(playerId, out player))
            {
                player.UpdateEndTime(data);
            }
        }

        /// <summary>
        /// The player stays in the active set after Stop until an Update sees it report IsFinish.
        /// </summary>
        public static void StopParticleEffect(int id)
        {
            ParticlePlayer player;
            if(mActivePlayers.TryGetValue(id, out player))
            {
                player.Stop();
            }
        }

        /// <summary>
        /// Works in order: decides whether a monster's scale applies, picks a rotation by
        /// RotateType, places the transform by HangType, then sets its scale.
        /// </summary>
        public static void SetParticleAttachment(ParticleEffectVO vo, Transform particle, GSprite invoker, GSprite target, Quaternion castRotation, Vector3 targetPos)
        {
            MonsterSprite monster = null;
            // Monster scale applies only to a monster invoker with HangType 0, World or
            // MoveWithoutRotate, whose monster type has a boss HP UI and whose config Scale is
            // positive; hit effects matched by GroupID are then excluded.
            if (invoker != null 
                && invoker.SpriteType == GSpriteTypes.Monster 
                && (vo.HangType == 0 || vo.HangType==EffectHangType.World || vo.HangType== EffectHangType.MoveWithoutRotate))
            {
                monster = invoker as MonsterSprite;
                if (!MonsterTypeBehaviour.HasBossHPUI((int)monster.MonsterType) || monster.monsterVo.Scale <= 0f)
                {
                    monster = null;
                }
            }
            //特效缩放处理
            if (monster != null && GameInstance.LocalData.IsHitEffectID(vo.GroupID))
            {
                monster = null;
            }

            // Starts from castRotation; RotateType values not handled below, and TargetSelf
            // without a live target, keep it.
            Quaternion workingRotation = castRotation;

            if (vo.RotateType == EffectRotateType.Euler)
            {
                workingRotation = Quaternion.Euler(vo.LocalEuler);
            }
            else if (vo.RotateType == EffectRotateType.TargetSelf)
            {
                if (target != null && target.RootTrans)
                {
                    workingRotation = target.RootTrans.rotation;
                }
            }
            else if (vo.RotateType == EffectRotateType.AttackerSelf)
            {
                workingRotation = invoker.Rotation;
            }
            else if(vo.RotateType== EffectRotateType.TowardTarget)
            {
                // TowardTarget adds the configured euler offset on top of the cast direction; a
                // zero offset leaves castRotation unchanged.
                if (vo.LocalEuler != Vector3.zero)
                     workingRotation = castRotation * Quaternion.Euler(vo.LocalEuler);
                else
                    workingRotation = castRotation;
            }
            else if(vo.RotateType== EffectRotateType.AttackerEuler)
            {
                workingRotation = invoker.Rotation * Quaternion.Euler(vo.LocalEuler);
            }

            // Without a socket name or body object, Trace sets a world position at the invoker
            // root plus the rotated LocalPosition, while type 0 parents the effect to the root.
            // With both, the effect attaches to the skeleton socket, and Trace detaches again
            // right after positioning.
            if (vo.HangType == 0 || vo.HangType == EffectHangType.Trace)
            {
                if (string.IsNullOrEmpty(vo.HangSocket) || !invoker.BodyObject)
                {
                    if (vo.HangType == EffectHangType.Trace)
                    {
                        if (invoker.RootTrans)
                        {
                            particle.SetPositionAndRotation(invoker.RootTrans.position + invoker.Rotation * vo.LocalPosition, workingRotation);
                        }
                    }
                    else
                    {

                        particle.AttachTo(invoker.RootTrans);
                        if (invoker as RoleSpriteBase != null)
                        {
                            RoleSpriteBase role = invoker as RoleSpriteBase;
                            // For role sprites, RootHeightOffset is added to the z component of
                            // the local offset.
                            particle.localPosition = vo.LocalPosition + new Vector3(0, 0, role.RootHeightOffset);
                        }
                        else
                            particle.localPosition = vo.LocalPosition;
                        
                        particle.localRotation = workingRotation;
                    }
                }
                else
                {
                    particle.gameObject.AttachToSkeleton(invoker.BodyObject, vo.HangSocket);
                    particle.localPosition = vo.LocalPosition;
                    if (vo.HangType == EffectHangType.Trace)
                    {
                        particle.Detach();
                    }
                    particle.localRotation = workingRotation;
                }
            }
            else if (vo.HangType == EffectHangType.World)
            {
                if (invoker.RootTrans)
                {
                    // Special hit effects are raised on z by half the invoker's body height.
                    if (GameInstance.LocalData.IsSpHitEffectID(vo.GroupID))
                        particle.SetPositionAndRotation(invoker.RootTrans.position + invoker.Rotation * vo.LocalPosition + new Vector3(0, 0, invoker.BodyHeight * 0.5f), workingRotation);
                    else
                        particle.SetPositionAndRotation(invoker.RootTrans.position + invoker.Rotation * vo.LocalPosition, workingRotation);
                }
            }
            else if (vo.HangType == EffectHangType.Target)
            {
                // With a live target, the effect goes to the target root plus an unrotated
                // LocalPosition. Otherwise targetPos is snapped to the ground on the invoker's
                // stand layer and LocalPosition is added afterwards.
                if (target != null && target.RootTrans)
                {
                    particle.position = target.RootTrans.position + vo.LocalPosition;
                }
                else
                {
                    Vector3 tempPos = targetPos;
                    TM3DUtility.GetGroundPos(ref tempPos, invoker.StandLayer);
                    particle.position = tempPos;
                    particle.localPosition += vo.LocalPosition;
                }
                particle.rotation = workingRotation;
            }
            else if (vo.HangType == EffectHangType.MoveWithoutRotate)
            {
                if (invoker.RootTrans)
                {
                    // Parented to the follow object instead of the root; the offset is rotated by
                    // the root rotation at this moment, and the world rotation is set separately.
                    particle.AttachTo(invoker.FollowEffectObject.cachedTransform);
                    particle.localPosition = invoker.RootTrans.rotation * vo.LocalPosition;
                    particle.rotation = workingRotation;
                }
            }
            else if (vo.HangType == EffectHangType.LastTimeTarget)
            {
                // Starts at targetPos. When the invoker root exists, the xy part of LocalPosition
                // is rotated by the signed angle from (0,1) to the invoker-to-target direction,
                // then the result is grounded and raised 20 on z.
                particle.rotation = workingRotation;
                particle.position = targetPos;
                if (invoker.RootTrans)
                {
                    Vector2 dir = (targetPos - invoker.RootTrans.position).normalized;
                    float fAngle = Vector2.SignedAngle(new Vector2(0, 1), dir);

                    Quaternion q = Quaternion.identity;
                    Quaternion.AngleAxis(ref q, fAngle, Vector3.up);

                    Vector2 tEffectDir = new Vector2(vo.LocalPosition.x, vo.LocalPosition.y);
                    Vector2 tEffectPos = q * tEffectDir.normalized * Vector2.Distance(tEffectDir, Vector2.zero);

                    Vector3 tPos = particle.position + new Vector3(tEffectPos.x, tEffectPos.y);
                    TM3DUtility.GetGroundPos(ref tPos, invoker.StandLayer);
                    tPos.z += 20;

                    particle.position = tPos;
                }
            }
            // The multiplier is the monster config scale when a monster qualified above, else 1. A
            // LocalScale whose x is 0 or less falls back to a uniform scale.
            var scale = monster == null ? 1f : monster.monsterVo.Scale;
            if (vo.LocalScale.x > 0)
                particle.localScale = vo.LocalScale * scale;
            else
                particle.localScale = Vector3.one * scale;
        }

        /// <summary>
        /// Returns 0 for a null invoker, the leader and BOSS-typed monsters, and 1 for every other
        /// sprite.
        /// </summary>
        public static int GetParticleLod(GSprite invoker)
        {
            if (invoker == null || invoker.SpriteType == GSpriteTypes.Leader)
                return 0;

            MonsterSprite monster = invoker as MonsterSprite;
            if (monster != null)
            {
                if (monster.SpriteType == GSpriteTypes.BOSS)
                    return 0;
            } 
            return 1;
        }
    }
}
