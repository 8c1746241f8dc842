/*
 * Draws a line particle between two endpoint objects. A "Start" object stays on the caster, and an
 * "End" object either flies from the caster to the target or, with Zhilian, is placed on the
 * target at once. OnStart builds the container and both endpoints once per Init. InternalUpdate
 * moves the end, then keeps it on the target for MissTime milliseconds and plays any delayed hit
 * reaction scheduled in HitTime. Of Destroy, OnStop and Release, only Destroy marks the player
 * finished.
 */
using System.Collections.Generic;
using ZalbeRia;
using AldaRix.Grid;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using Server.Data;


namespace AldaRix.GameCore
{
    public class ActParticleLinePlayer : ActEffectPlayerBase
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
        public Vector3 AttackerHeight = new Vector3(0, 0, 100);
        public GSprite Attacker;
        public int mMissTime = 0;
        public int MissTime = 0;
        /// <summary>
        /// Absolute Time.milliseconds of a delayed Zhilian hit reaction; 0 when none is pending.
        /// </summary>
        public int HitTime = 0;
        private ParticleLineEffectVO mParticleData;
        public GameObject obj_1;
        public GameObject obj_2;
        /// <summary>
        /// Transform of the End object; this is the point that travels toward the target.
        /// </summary>
        public Transform mFlyTrans;
        /// <summary>
        /// Set by Init so that OnStart builds the line only once, until OnInit clears it.
        /// </summary>
        public bool IsInit = false;
        /// <summary>
        /// Socket names come from Socket1/Socket2; when empty, that endpoint is positioned in code
        /// instead of attached.
        /// </summary>
        public string AttackerSkeleton = "";
        public string TargeterSkeleton = "";

        public override void OnInit()
        {
            mMissTime = 0;
            MaxEndTime = 0;
            IsInit = false;
            mParticleData = mData as ParticleLineEffectVO;
        }

        protected override void OnStart()
        {
            if (IsInit) return;
            // A target without a BodyObject ends the effect before anything is created.
            if (mGroupPlayer.mTarget != null && mGroupPlayer.mTarget.BodyObject == null)
            {
                mFinished = true;
                return;//防止玩家正在死亡时释放技能
            }

            Init();
            // Init assigns Attacker only after its MagicInfoVO and caster transform checks pass.
            if (Attacker == null)
            {
                mFinished = true;
                return;
            }
            mContainer = ParticleEffectManager.GetParticleContainer();

            ParticleEffectManager.SetParticleAttachment(mParticleData, mContainer.tranform, mGroupPlayer.mInvoker, mGroupPlayer.mTarget, mGroupPlayer.mCastRotation, mGroupPlayer.mTargetPos);
            mContainer.particle.Play(mParticleData.AssetName, 0f, ParticleEffectManager.GetParticleLod(Attacker), 1f);

            // The container is detached and its parameters reset before the two objects are
            // registered with the particle under the names Start and End.
            mContainer.tranform.Detach();
            mContainer.particle.ResetParticleSysParam();
            obj_1 = new GameObject(false);
            mContainer.particle.CreateAActorParticleSysParam(obj_1, "Start");
            if (!string.IsNullOrEmpty(AttackerSkeleton))
            {
                // With a caster socket, the start object rides the skeleton at zero offset;
                // without one, InternalUpdate places it every frame.
                obj_1.AttachToSkeleton(Attacker.BodyObject, AttackerSkeleton);
                obj_1.cachedTransform.localPosition = Vector3.zero;
            }

            obj_2 = new GameObject(false);
            mContainer.particle.CreateAActorParticleSysParam(obj_2, "End");
            mFlyTrans = obj_2.cachedTransform;

            // A non-Zhilian line starts its end at the caster's chest height and flies it; a
            // Zhilian line skips the flight and goes straight to MoveEnd.
            if (!mParticleData.Zhilian)
            {
                mFlyTrans.position = Attacker.RootTrans.position + AttackerHeight;
            }
            else
            {
                MoveEnd(true);
            }

            IsStart = true;
        }

        public void Init()
        {
            // IsInit is set before the early return, so a failed Init is not retried by OnStart.
            IsInit = true;
            MagicInfoVO magicInfo = MagicInfoVO.GetMagicInfoVO(mGroupPlayer.mSkillID);
            if (magicInfo == null || mGroupPlayer.mInvoker.RootTrans == null)
                return;

            mMissTime = 0;
            MissTime = mParticleData.MissTime;
            HitTime = 0;
            AttackerSkeleton = mParticleData.Socket1;
            TargeterSkeleton = mParticleData.Socket2;
            Attacker = mGroupPlayer.mInvoker;
            Targeter = mGroupPlayer.mTarget;
            TargetHeight = new Vector3(0, 0, 100);
            // The start offset is 60% of the caster's body height, while the target offset is 50%
            // of the target's, or 100 units with no target.
            AttackerHeight = new Vector3(0, 0, Attacker.BodyHeight * 0.6f);

            Speed = magicInfo.TraceSpeed;
            if (Attacker != null && Attacker.AttackSpeed != 1)
                Speed *= Attacker.AttackSpeed;

            //10秒还没有抵达预定位置
            MaxEndTime = Time.milliseconds + 10000;

            IsHaveEnemy = mGroupPlayer.mTarget != null;

            if (Targeter == null)
            {
                // With no target, the end aims at the point TraceSpeed covers in Duration ahead of
                // the caster, also stored in mGroupPlayer.mTargetPos; TargetPosVec3 keeps the
                // height before ground adjustment.
                TargetPos = Attacker.RootTrans.position + Attacker.Rotation * Vector3.forward * magicInfo.TraceSpeed * mParticleData.Duration;
				TargetPosVec3 = TargetPos;
				mGroupPlayer.mTargetPos = TargetPos;
                if (!mParticleData.IsYtlds) TargetPos.z = TM3DUtility.GetGroundPos(new Point(-Attacker.RootTrans.position.x, (int)Attacker.RootTrans.position.y), 0).z + 100;
            }
            else if (Targeter.RootTrans == null)
            {
                Destroy();
                return;
            }
            else
            {
                TargetHeight = new Vector3(0, 0, Targeter.BodyHeight * 0.5f);
            }
        }

        public override void InternalUpdate()
        {
            if (!IsStart) return;
            if (!IsInit) OnStart();
            // Only a socket-less start object is repositioned here.
            if (Attacker != null && Attacker.RootTrans != null && string.IsNullOrEmpty(AttackerSkeleton))
            {
                obj_1.cachedTransform.position = Attacker.RootTrans.position + AttackerHeight;
            }

            // True when a target was expected but is gone; UI playback never counts as lost.
            bool isTargeterNull = IsHaveEnemy && (Targeter == null || Targeter.RootTrans == null) && !mGroupPlayer.mIsUI;
            if (mMissTime > 0)
            {
                // Lingering ends when the time passes or the target is lost. Otherwise a
                // socket-less end follows the target, and a target-less line holds its end at
                // TargetPos.
                if (Time.milliseconds > mMissTime || isTargeterNull)
                    Destroy();
                else if (string.IsNullOrEmpty(TargeterSkeleton) && Targeter != null && Targeter.RootTrans != null)
                {
                    mFlyTrans.position = Targeter.RootTrans.position + TargetHeight;
                }
                else if (!IsHaveEnemy)
                {
                    mFlyTrans.position = TargetPos;
                }

                // Fires the scheduled Zhilian hit reaction once, then clears HitTime.
                if (HitTime > 0 && Time.milliseconds > HitTime)
                {
                    HitTime = 0;
                    PlayHitEffect();
                }
                return;
            }

            // A MaxEndTime of 0 turns off the timeout.
            if (mContainer == null || mContainer.tranform == null || (MaxEndTime > 0 && Time.milliseconds > MaxEndTime))
            {
                Destroy();
                return;
            }

            Vector3 targetPos = Vector3.zero;
            if (IsHaveEnemy)
            {
                if (isTargeterNull)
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
            Vector3 direction = targetPos - mFlyTrans.position;
            // The stepping matches the homing particle: Speed times deltaTime per frame, with
            // arrival within 20 units in x and y or when the step reaches the goal.
            direction = direction.normalized * Speed * Time.deltaTime;
            Vector3 flyPosition = mFlyTrans.position + direction;
            float maxDistance = Vector3.Distance(targetPos, mFlyTrans.position);
            float distance = Vector3.Distance(flyPosition, mFlyTrans.position);
            float hDistance = Vector2.Distance(targetPos, flyPosition);
            //越过目标
            if (hDistance < 20f || distance >= maxDistance)
            {
                mFlyTrans.position = targetPos;
                // Flying lines react on arrival; Zhilian lines react later through HitTime.
                PlayHitEffect();
                MoveEnd(false);
            }
            else
            {
                mFlyTrans.position = flyPosition;
            }
        }

        /// <summary>
        /// Called with true from OnStart for Zhilian lines and with false on arrival.
        /// </summary>
        public void MoveEnd(bool isZhiLian)
        {
            //特效停止时间到
            if (MissTime <= 0)
            {
                // With no MissTime the line ends immediately, even a Zhilian line created in the
                // same OnStart.
                Destroy();
            }
            else
            {
                mMissTime = Time.milliseconds + MissTime;

                // Attaching the end to the target's socket lets it follow the target without
                // per-frame code.
                if (!string.IsNullOrEmpty(TargeterSkeleton) && Targeter != null && Targeter.BodyObject != null)
                {
                    mFlyTrans.gameObject.AttachToSkeleton(Targeter.BodyObject, TargeterSkeleton);
                    mFlyTrans.localPosition = Vector3.zero;

                    if (isZhiLian)
                    {
                        Vector3 endpos = (Targeter == null || Targeter.RootTrans == null) ? obj_2.cachedTransform.position : Targeter.RootTrans.position;
                        Vector3 startpos = (Attacker == null || Attacker.RootTrans == null) ? obj_1.cachedTransform.position : Attacker.RootTrans.position;
                        float distance = Vector2.Distance(endpos, startpos);
                        // Delays the hit by the time a flight would take over the x/y distance:
                        // 500 units at Speed 1000 gives 500 * 1000 / 1000 = 500 ms. This is only
                        // scheduled when the target has a socket and a BodyObject.
                        HitTime = Time.milliseconds + (int)(distance * 1000 / Speed);
                    }
                }
            }
        }

        public void PlayHitEffect()
        {
            // There is no Leader check here, so any attacker with a live target triggers the
            // reaction.
            if (Attacker == null || Targeter == null || Targeter.RootTrans == null)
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
                if (GActions.Attack != Targeter.Action && GActions.Magic != Targeter.Action)
                {
                    RoleSpriteBase roletmp = Targeter as RoleSpriteBase;//防止角色潜水或滑雪不播被击动作
                    if (roletmp == null || !roletmp.IsInWaterRegion)
                    {
                        Targeter.Action = GActions.Injured;
                    }
                }
                else if (monster != null && monster.monsterVo.IfHit > 0)
                {
                    Targeter.Action = GActions.Injured;
                }

                Targeter.InvokeBodyFlash(Attacker.RoleID == Global.Data.RoleID);

                if (actions[0].HitEffect > 0)
                {
                    ActEffectManager.Instance.PlayAct(actions[0].HitEffect, mGroupPlayer.mSkillID, Targeter, 0, Targeter.RootTrans.position, Vector3.zero, Quaternion.LookRotation(new Vector3(Targeter.Coordinate.X - Attacker.Coordinate.X, Attacker.Coordinate.Y - Targeter.Coordinate.Y, 0)), false, ActParticleLimitType.SelfCountLimit);
                }
            }
        }

        public void Destroy()
        {
            IsStart = false;
            mStarted = false;
            // Both endpoints are detached from any skeleton before being destroyed; the check uses
            // the object's implicit boolean.
            if (obj_1)
            {
                obj_1.cachedTransform.Detach();
                obj_1.Destroy();
            }
            if (obj_2)
            {
                obj_2.cachedTransform.Detach();
                obj_2.Destroy();
            }
            ParticleEffectManager.ReleaseParticleContainer(mContainer);
            mFinished = true;
            mContainer = null;
            // Clearing the sprites makes later Attacker and Targeter checks fail.
            Targeter = null;
            Attacker = null;
        }

        /// <summary>
        /// Performs the same cleanup as Destroy, but leaves IsStart, mStarted and mFinished
        /// unchanged.
        /// </summary>
        public override void OnStop()
        {
            if (obj_1)
            {
                obj_1.cachedTransform.Detach();
                obj_1.Destroy();
            }
            if (obj_2)
            {
                obj_2.cachedTransform.Detach();
                obj_2.Destroy();
            }
            ParticleEffectManager.ReleaseParticleContainer(mContainer);
            mContainer = null;
            Targeter = null;
            Attacker = null;
        }
        public override void Release(bool forceRemoveEffect = false)
        {
            // The endpoints are destroyed unconditionally; the container is released only if
            // endless or forced.
            if (obj_1)
            {
                obj_1.cachedTransform.Detach();
                obj_1.Destroy();
            }
            if (obj_2)
            {
                obj_2.cachedTransform.Detach();
                obj_2.Destroy();
            }
            if (mContainer != null)
            {
                //只释放无限时间容器
                if (mContainer.endTime == 0 || forceRemoveEffect)
                {
                    ParticleEffectManager.ReleaseParticleContainer(mContainer);
                }

                mContainer = null;
            }
            Targeter = null;
            Attacker = null;
        }
    }
}
