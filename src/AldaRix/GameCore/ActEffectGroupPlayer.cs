/*
 * Plays one effect group: a list of effect entries loaded by group ID, each driven by a pooled
 * player chosen by its EffectType string. Play filters the entries for UI mode, invoker kind, NPC
 * dialog state and the particle switch, builds players, and computes the group's total length.
 * Update advances the group clocks and the unfinished players until all finish or the total length
 * passes. Release hands every player back to the static per-type pools for reuse by later groups.
 * The pools and the ID counter are static and shared by all groups.
 */
using System.Collections.Generic;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using AldaRix.GameCore.Skills.Behaviours.Players.Effects;
using ZalbeRia;

namespace AldaRix.GameCore
{
    public class ActEffectGroupPlayer
    {
        /// <summary>
        /// Reading IDNum bumps this counter first, so the first value handed out is 1.
        /// </summary>
        static public int mIDNum = 0;
        static public int IDNum
        {
            get
            {
                ++mIDNum;
                return mIDNum;
            }
        }

        public int InstanceID;
        public int mStartMillisecs;
        public int mStartTime;
        public float mTime;
        public float mUnscaledTime;
        public float mActionScaledTime;
        public float mAnimLength;
        /// <summary>
        /// Latest end time over all kept players, in seconds on mTime's clock; Update uses it to
        /// force the group to finish.
        /// </summary>
        public float mTotalLength;
        public bool mFinished;
        public int mGroupID;
        public int mSkillID;
        public GSprite mInvoker;
        public GSprite mTarget;
        public Vector3 mSelfPos;
        public Vector3 mTargetPos;
        public Quaternion mCastRotation;
        public int ID = 0; //2017-08-07 模型species，为0时表示不使用该规则 可以理解为id
        public float mSpeed = 1f;
        public int mDelayReleaseTime = 0;
        public bool mIsUI = false;
        public bool isUseJoystick = false;
        public bool mIsParticleDisable = false;
        public ActParticleLimitType mLimitation = ActParticleLimitType.None;

        public List<ActEffectPlayerBase> mPlayers = new List<ActEffectPlayerBase>();

        //2017-02-25 顶层特效玩法标记
        public class PlayerTypeMask
        {
            //默认
            public static int Default = 0x0;
            //UI标记
            public static int UI = 0x1;
            //主要角色和boss角色
            public static int LeaderBossOnly = 0x3;


        }
        /// <summary>
        /// Effect types missing here read as 0 (Default) and pass the UI and LeaderBossOnly filter
        /// in Play. The check in Play compares by equality, not by bit.
        /// </summary>
        static Dictionary<string, int> PlayerTypes = new Dictionary<string, int>()
        {
            { "uimove",                         PlayerTypeMask.UI },
            { "uianim",                         PlayerTypeMask.UI },
            { "uientity",                       PlayerTypeMask.UI },
            { "uiposition",                     PlayerTypeMask.UI },
            { "uicamshake",                     PlayerTypeMask.UI },
            { "uizhanchong",                    PlayerTypeMask.UI },
            { "uisound",                        PlayerTypeMask.UI },
            { "uibuff",                         PlayerTypeMask.UI },
            { "camshake",                       PlayerTypeMask.LeaderBossOnly },
            { "campush",                        PlayerTypeMask.LeaderBossOnly },
            { "posteffect",                     PlayerTypeMask.LeaderBossOnly },
            { "pointlight",                     PlayerTypeMask.LeaderBossOnly },
            { "envlight",                       PlayerTypeMask.LeaderBossOnly },
        };
        /// <summary>
        /// 播放器池子，因为玩法较复杂，这里根据type播放器类型来获取具体播放器
        /// </summary>
        static Dictionary<string, List<ActEffectPlayerBase>> PlayerPools = new Dictionary<string, List<ActEffectPlayerBase>>();
        /// <summary>
        /// Reuses the last pooled player of the same EffectType when there is one, else creates one
        /// by type; either way Reset binds it to this group and entry. The pool list is created on
        /// the first request for a type, even one no case knows. In that case null is returned and
        /// Play skips the entry.
        /// </summary>
        static ActEffectPlayerBase GetPlayer(ActEffectGroupPlayer groupPlayer, BaseEffectDataVO data)
        {
            List<ActEffectPlayerBase> mPool;
            if (!PlayerPools.TryGetValue(data.EffectType, out mPool))
            {
                mPool = new List<ActEffectPlayerBase>();
                PlayerPools.Add(data.EffectType, mPool);
            }
            if (mPool.Count > 0)
            {
                ActEffectPlayerBase lastRet = mPool[mPool.Count - 1];
                mPool.RemoveAt(mPool.Count - 1);
                lastRet.Reset(groupPlayer, data);
                return lastRet;
            }

            
            ActEffectPlayerBase ret = null;
            switch (data.EffectType)
            {
                case "anim":
                    ret = new ActAnimPlayer();
                    break;
                case "particle":
                    ret = new ActParticlePlayer();
                    break;
                case "curveParticle":
                    ret = new ActCurveParticlePlayer();
                    break;
                case "curveParticle2":
                    ret = new ActNewCurveParticlePlayer();
                    break;
                case "camshake":
                    ret = new ActCamShakePlayer();
                    break;
                case "faceToTarget":
                    ret = new ActFaceToTarget();
                    break;
                case "campush":
                    ret = new ActCamPushPlayer();
                    break;
                case "posteffect":
                    ret = new ActPostEffectPlayer();
                    break;
                case "move":
                    ret = new ActMovePlayer();
                    break;
                case "animstun":
                    ret = new ActAnimStunPlayer();
                    break;
                case "pointlight":
                    ret = new ActPointLightPlayer();
                    break;
                case "envlight":
                    ret = new ActEnvLightPlayer();
                    break;
                case "sound":
                    ret = new ActSoundPlayer();
                    break;
                case "traceParticle":
                    ret = new ActParticleFollowPlayer();
                    break;
                //2016-01-28 射线特效
                case "lineParticle":
                    ret = new ActParticleLinePlayer();
                    break;
                case "hxlineParticle":
                    ret = new ActParticleHXLinePlayer();
                    break;
                case "edgeeffect":
                    ret = new ActEdgeEffectPlayer();
                    break;
                //2016-05-20 隐藏角色
                case "invisible":
                    ret = new ActInvisiblePlayer();
                    break;
                case "decaleffect":
                    ret = new ActDecalPlayer();
                    break;
                case "uimove":
                    ret = new ActUIMovePlayer();
                    break;
                case "uizhanchong":
                    ret = new ActUIMonsterPlayer();
                    break;
                case "uientity":
                    ret = new ActUIEntityPlayer();
                    break;
                case "uisound":
                    ret = new ActUISoundPlayer();
                    break;
                case "uibuff":
                    ret = new ActUIBuffPlayer();
                    break;
                //2017-06-28 引导特效
                case "ActPrepare_1":
                    ret = new ActPrepare_1_Player();
                    break;
                case "ActPrepare_2":
                    ret = new ActPrepare_2_Player();
                    break;
            }
            if (ret != null)
            {
                ret.Reset(groupPlayer, data);
            }
            return ret;
        }

        static void ReleasePlayer(ActEffectPlayerBase player)
        {
            List<ActEffectPlayerBase> mPool;
            // Players whose type has no pool are not kept for reuse.
            if (!PlayerPools.TryGetValue(player.Data.EffectType, out mPool))
                return;
            mPool.Add(player);
        }

        /// <summary>
        /// Resets every per-run field so a group object can be replayed. Both start stamps get the
        /// same millisecond value, so mTime and mUnscaledTime begin equal.
        /// </summary>
        public void Play(int instanceID, int effectGroupID, int skillId, GSprite invoker, GSprite target, Vector3 pos, Vector3 targetPos, Quaternion castRotation, bool isUI = false)
        {
            InstanceID = instanceID;
            mGroupID = effectGroupID;
            mSkillID = skillId;
            mAnimLength = 0;
            mTotalLength = 0;
            mInvoker = invoker;
            mTarget = target;
            mSelfPos = pos;
            mTargetPos = targetPos;
            mCastRotation = castRotation;

            mFinished = false;
            mStartMillisecs = global::ZalbeRia.Time.milliseconds;
            mTime = 0;
			mActionScaledTime = 0f;
            mDelayReleaseTime = 0;
            mStartTime = global::ZalbeRia.Time.milliseconds;

            //2016-05-10 默认表现播放速度为1
            mSpeed = 1f;
            //2016-05-04 首先判断是ui 还是 3d
            mIsUI = isUI;
            List<BaseEffectDataVO> datas = EffectVOLogic.GetEffectGroup(effectGroupID);
            // An unknown group ID leaves the group with no players and length 0, so the next
            // Update finishes it.
            if (datas == null)
            {
                mTotalLength = 0f;
                return;
            }
            for (int i = 0; i < datas.Count; ++i)
            {
                var effectData = datas[i];
                int playerType;
                // When not playing in UI mode, UI-only entries are skipped. LeaderBossOnly entries
                // are skipped when the invoker's kind is set and is neither Monster nor Entity. In
                // UI mode every entry passes this check.
                PlayerTypes.TryGetValue(effectData.EffectType, out playerType);
				// The LeaderBossOnly check reads the invoker's kind; without an invoker such
				// effects are kept.
				if (!mIsUI
					&& ((playerType == PlayerTypeMask.UI || 
					playerType == PlayerTypeMask.LeaderBossOnly 
					&& (mInvoker != null && mInvoker.SpriteType != 0 
					&& mInvoker.SpriteType != GSpriteTypes.Monster
					&& mInvoker.SpriteType != GSpriteTypes.Entity))))
				{
					continue;
				}

                //2016-10-21 如果是entity，则判断是不是主技能
                if (invoker != null && invoker.SpriteType == GSpriteTypes.Entity && effectData.EffectType == "camshake")
                {
                    // For entity invokers, camera shake is kept only when the entity belongs to
                    // the local player's role.
                    if ((invoker as EntitySprite).EntityData.MasterRoleID != Global.Data.roleData.RoleID)
                    {
                        continue;
                    }
                }

                if(effectData.EffectType == "edgeeffect" || effectData.EffectType == "particle"
                    || effectData.EffectType == "traceParticle" || effectData.EffectType == "lineParticle"
                    || effectData.EffectType == "hxlineParticle" || effectData.EffectType == "ActPrepare_2")
                {
                    // These visual types are dropped while an NPC dialog is open.
                    if (GameInstance.LocalData.IsOpenNpcDialog) continue;
                }
                //2016-05-20 先判断粒子开关，看是否关闭
                if (mIsParticleDisable && effectData.EffectType == "particle")
                    continue;
                ActEffectPlayerBase player = GetPlayer(this, effectData);
                if (player == null)
                    continue;
                mPlayers.Add(player);
                // Start times shrink with attack speed. For example, StartTime 0.5 at speed 2
                // gives 0.25, and with Duration 1 the entry ends at 1.25.
                float startTime = effectData.StartTime;
                if (invoker != null && invoker.AttackSpeed != 1.0f)
                    startTime /= invoker.AttackSpeed;
                float totalLen = startTime + player.Duration;

                if (totalLen > mTotalLength)
                    mTotalLength = totalLen;

				if ((effectData.EffectType == "traceParticle" || effectData.EffectType == "lineParticle" ||
					effectData.EffectType == "hxlineParticle") || effectData.EffectType == "ActPrepare_2")
				{
					// These long-lived effect types raise the limit to 20000 seconds, so the
					// timeout in Update does not cut them off.
					mTotalLength = 20000f;
                }

                ActAnimPlayer animPlayer = player as ActAnimPlayer;
                if (animPlayer != null)
                {
                    // Animation entries are chained back to back instead of using their own start
                    // times. Durations 0.4 then 0.6 give starts 0 and 0.4, and mAnimLength 1.0.
                    animPlayer.StartTime = mAnimLength;
                    mAnimLength = animPlayer.StartTime + animPlayer.Duration;
                }

            }
            //2016-05-09 在创建完成后更新一次
            for(int i = 0;i <mPlayers.Count;i ++)
            {
                // One update right after building lets entries that start at time 0 show on the
                // same frame as Play.
                mPlayers[i].Update();
            }
        }

        public void Update()
        {
            // A finished group does no work; mFinished is reset only by Play.
            if (mFinished)
            {
                return;
            }
            //非缩放时间
            mUnscaledTime = (global::ZalbeRia.Time.milliseconds - mStartMillisecs) * 0.001f;
            //缩放时间
            mTime = (global::ZalbeRia.Time.milliseconds - mStartTime) * 0.001f;

            // Accumulated per frame, so a speed change mid-group only affects time after the
            // change.
            if (mInvoker != null && mInvoker.AttackSpeed != 1.0f)
                mActionScaledTime += ZalbeRia.Time.deltaTime * mInvoker.AttackSpeed;
            else
                mActionScaledTime += ZalbeRia.Time.deltaTime;
            // Assumed finished unless some player is still running; only unfinished players are
            // updated.
            mFinished = true;
            for (int i = 0; i < mPlayers.Count; ++i)
            {
                if (!mPlayers[i].Finished)
                {
                    mFinished = false;
                    mPlayers[i].Update();
                }
            }
            //2017-03-13 主体表现结束后，整个特效组认为结束，这里添加了个超时保护机制，如果时间超了主表现时间依然不结束，应当强制结束特效组表现
            if (mTime > mTotalLength)
                mFinished = true;
        }

        public void Stop()
        {
            mFinished = true;
            for (int i = 0; i < mPlayers.Count; ++i)
            {
                mPlayers[i].Stop();
            }
        }

        public void SetTime(float time, bool relative)
        {
            for (int i = 0; i < mPlayers.Count; ++i)
            {
                // Relative times pass through as seconds. Otherwise time is a fraction of the
                // total length, so 0.5 of a 2-second group seeks to 1.0.
                mPlayers[i].SetTime(relative ? time : mTotalLength * time);
            }
        }

        public void Pause()
        {
            for (int i = 0; i < mPlayers.Count; ++i)
            {
                mPlayers[i].Pause();
            }
        }

        public void Resume()
        {
            for (int i = 0; i < mPlayers.Count; ++i)
            {
                mPlayers[i].Resume();
            }
        }

        /// <summary>
        /// Each player is released before it is pooled, so a reused player starts from a released
        /// state. The list is cleared so this group holds no pooled player.
        /// </summary>
        public void Release(bool isForce = false)
        {
            InstanceID = 0;
            mInvoker = null;
            mTarget = null;
            for (int i = 0; i < mPlayers.Count; ++i)
            {
                mPlayers[i].Release(isForce);
                ReleasePlayer(mPlayers[i]);
            }
            mPlayers.Clear();
        }

    }
}
