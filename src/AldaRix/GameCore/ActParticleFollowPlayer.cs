/*
 * Moves a particle toward the skill's target, or toward a fixed point ahead of the caster when
 * there is none. OnStart fills speed and lifetime through Init, takes a pooled ParticleContainer
 * and plays the asset. Each InternalUpdate steps the container toward the goal. On arrival it
 * plays the hit reaction, then either destroys at once or lingers for MissTime milliseconds.
 * Destroy returns the container and marks the player finished.
 */
using System.Collections.Generic;
using ZalbeRia;
using AldaRix.Grid;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using Server.Data;

namespace AldaRix.GameCore
{
    public class ActParticleFollowPlayer : ActEffectPlayerBase
    {
        private ParticleContainer mContainer = null;

        public GSprite Targeter = null;
        public float Speed = 1f;
        public Vector3 TargetPos;
		public Vector3 TargetPosVec3;
        public long MaxEndTime = 0L;
        public bool IsStart = false;
        public bool IsHaveEnemy;
        public Vector3 TargetHeight = new Vector3(0, 0, 100);
        public GSprite Attacker;
        private TraceParticleEffectVO ParticleData;
        /// <summary>
        /// Extra rotation, built from LocalEuler, that is applied on top of the look-at rotation
        /// each frame.
        /// </summary>
        public Quaternion mFinalRotate;
        /// <summary>
        /// Absolute Time.milliseconds at which a lingering effect ends; 0 while still flying.
        /// </summary>
        public int mMissTime = 0;
        public int MissTime = 0;
        public int missType = 0;

        public override void OnInit()
        {
            // mData is cast unchecked, so this player expects a TraceParticleEffectVO.
            ParticleData = mData as TraceParticleEffectVO;
            MissTime = ParticleData.MissTime;
            mMissTime = 0;
            missType = ParticleData.missType;
        }

        protected override void OnStart()
        {
            if (mGroupPlayer.mInvoker == null)
            {
                mFinished = true;
                return;
            }
            mMissTime = 0;
            Init();
            mContainer = ParticleEffectManager.GetParticleContainer();

            ParticleEffectManager.SetParticleAttachment(ParticleData, mContainer.tranform, mGroupPlayer.mInvoker, mGroupPlayer.mTarget, mGroupPlayer.mCastRotation, mGroupPlayer.mTargetPos);
            mContainer.particle.Play(ParticleData.AssetName, 0f, ParticleEffectManager.GetParticleLod(Attacker), 1f);

            mFinalRotate = Quaternion.Euler(ParticleData.LocalEuler);

            IsStart = true;
        }

        public void Init()
        {
            MagicInfoVO magicInfo = MagicInfoVO.GetMagicInfoVO(mGroupPlayer.mSkillID);
            if (magicInfo == null || mGroupPlayer.mInvoker.RootTrans == null)
                return;
            Attacker = mGroupPlayer.mInvoker;
            Targeter = mGroupPlayer.mTarget;
            TargetHeight = new Vector3(0, 0, 100);

            // MaxEndTime below is an absolute local time TraceMaxTime after now.
            Speed = magicInfo.TraceSpeed;
            if (Attacker != null && Attacker.AttackSpeed != 1)
                Speed *= Attacker.AttackSpeed;
            MaxEndTime = TimeManager.GetCorrectLocalTime() + magicInfo.TraceMaxTime;

            IsHaveEnemy = mGroupPlayer.mTarget != null;

            if (Targeter == null)
            {
                // With no target, the goal is the distance TraceSpeed covers in Duration along the
                // caster's facing, and it is written back to mGroupPlayer.mTargetPos. Only
                // TargetPos gets ground height plus 100 (unless IsYtlds); TargetPosVec3 keeps the
                // raw height for UI playback.
                TargetPos = Attacker.RootTrans.position + Attacker.Rotation * Vector3.forward * magicInfo.TraceSpeed * ParticleData.Duration;
				TargetPosVec3 = TargetPos;
				mGroupPlayer.mTargetPos = TargetPos;
                if (!ParticleData.IsYtlds) TargetPos.z = TM3DUtility.GetGroundPos(new Point(-Attacker.RootTrans.position.x, (int)Attacker.RootTrans.position.y), 0).z + 100;
            }
            else if (Targeter.RootTrans == null)
            {
                Destroy();
                return;
            }
            else
            {
                // Aims at half the target's body height.
                TargetHeight = new Vector3(0, 0, Targeter.BodyHeight * 0.5f);
            }
        }

        public override void InternalUpdate()
        {
            if (!IsStart) return;

            // After arrival nothing moves; the effect only waits for mMissTime to pass.
            if (mMissTime > 0)
            {
                if (Time.milliseconds > mMissTime)
                    Destroy();
                return;
            }

            // A lost container, an expired MaxEndTime or a dead caster ends the effect.
            if (mContainer == null || mContainer.tranform == null || TimeManager.GetCorrectLocalTime() > MaxEndTime)
            {
                Destroy();
                return;
            }

            if (Attacker == null || Attacker.VLife <= 0f || Attacker.RootTrans == null)
            {
                Destroy();
                return;
            }

            Vector3 targetPos = Vector3.zero;
            if (IsHaveEnemy)
            {
                // A homing shot whose target dies or loses its transform is destroyed rather than
                // retargeted.
                if (Targeter == null || Targeter.RootTrans == null || Targeter.VLife <= 0)
                {
                    Destroy();
                    return;
                }
                targetPos = Targeter.RootTrans.position + TargetHeight;
            }
			else if(mGroupPlayer.mIsUI)
			{
				targetPos = TargetPosVec3 + TargetHeight;
			}
            else
            {
                targetPos = TargetPos;
            }

            //寻找目标
            Vector3 direction = targetPos - mContainer.tranform.position;
            // The step is Speed times deltaTime; Speed 1000 at 0.02 s moves 20 units this frame.
            direction = direction.normalized * Speed * Time.deltaTime;
            Vector3 flyPosition = mContainer.tranform.position + direction;
            float maxDistance = Vector3.Distance(targetPos, mContainer.tranform.position);
            float distance = Vector3.Distance(flyPosition, mContainer.tranform.position);
            // The Vector2 overload compares only x and y, so height is ignored for arrival.
            float hDistance = Vector2.Distance(targetPos, flyPosition);

            //越过目标
            if (hDistance < 20f || distance >= maxDistance)
            {
                // Arrival means within 20 units or a step that reaches or passes the goal; the
                // container then snaps to the goal.
                mContainer.tranform.position = targetPos;
                PlayHitEffect();
                MoveEnd();
            }
            else
            {
                mContainer.tranform.position = flyPosition;
            }
            // MoveEnd may have destroyed the effect and cleared mContainer, hence the re-check.
            if (mContainer != null && mContainer.tranform)
            {
                Vector3 mVecMe = mContainer.tranform.position;
                Quaternion rotation = Quaternion.LookRotation(targetPos - mVecMe, Vector3.up);
                mContainer.tranform.localRotation = rotation * mFinalRotate;
            }
        }

        public void MoveEnd()
        {
            // The effect ends at once when MissTime is not positive, or when there is a target and
            // missType is positive.
            if (MissTime <= 0 || (Targeter != null && missType > 0))
            {
                Destroy();
                return;
            }
            // Otherwise it stays at the goal for MissTime ms; 500 keeps it for half a second.
            mMissTime = Time.milliseconds + MissTime;
        }

        public void PlayHitEffect()
        {
            // Reactions play only for a Leader attacker with a live target transform, using the
            // first SkillActionsVO of the skill.
            if (Attacker == null || Targeter == null || Targeter.RootTrans == null)
                return;

            if (Attacker.SpriteType != GSpriteTypes.Leader)
                return;

            List<SkillActionsVO> actions = SkillActionsVO.GetSkillActionBySkillId(mGroupPlayer.mSkillID);
            if (actions == null || actions.Count == 0) return;
			//BOSS免疫效果移动不会工作,只有动作会暂停
            MonsterSprite monster = Targeter as MonsterSprite;
            if (monster != null && (BuffStatusMask.ImmunityHit & monster.MData.BuffStatus) != 0)
            {
                return;
            }
            if (!actions[0].IsHelpSkill)
            {
                // A target that is attacking or casting keeps its action unless it is a monster
                // with IfHit above 0. A role in a water region is not switched to Injured.
                if (GActions.Attack != Targeter.Action && GActions.Magic != Targeter.Action)
                {
                    RoleSpriteBase roletmp = Targeter as RoleSpriteBase;
                    if (roletmp == null || !roletmp.IsInWaterRegion)
                    {
                        Targeter.Action = GActions.Injured;
                    }
                }
                else if (monster != null && monster.monsterVo.IfHit > 0)
                {
                    Targeter.Action = GActions.Injured;
                }

                // The flash flag is true when the attacker is the local role.
                Targeter.InvokeBodyFlash(Attacker.RoleID == Global.Data.RoleID);

                if (actions[0].HitEffect > 0)
                {
                    // The hit effect faces from attacker to target, with the Y difference reversed
                    // relative to X.
                    ActEffectManager.Instance.PlayAct(actions[0].HitEffect, mGroupPlayer.mSkillID, Targeter, 0, Targeter.RootTrans.position, Vector3.zero, Quaternion.LookRotation(new Vector3(Targeter.Coordinate.X - Attacker.Coordinate.X, Attacker.Coordinate.Y - Targeter.Coordinate.Y, 0)), false, ActParticleLimitType.SelfCountLimit);
                }
            }
        }

        public void Destroy()
        {
            IsStart = false;
            // Resets both this class's and the base class's start flags before the container is
            // returned.
            mStarted = false;
            ParticleEffectManager.ReleaseParticleContainer(mContainer);
            mFinished = true;
            mContainer = null;
        }

        public override void OnStop()
        {
            // Only endless containers (endTime 0) are stopped; timed ones are left alone.
            if (mContainer != null && mContainer.endTime == 0)
                mContainer.particle.Stop();
        }
        public override void Release(bool forceRemoveEffect = false)
        {
            if (mContainer != null)
            {
                //只释放无限时间容器
                if (mContainer.endTime == 0 || forceRemoveEffect)
                {
                    // forceRemoveEffect overrides the endTime check.
                    ParticleEffectManager.ReleaseParticleContainer(mContainer);
                }

                // The reference is dropped even when the container was not released.
                mContainer = null;
            }
        }
    }
}
