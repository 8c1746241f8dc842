/*
 * Flies skill particles along computed arcs and draws particle lines between two sprites, driven
 * by the ActEffectPlayerBase lifecycle. OnInit casts mData, OnStart sets up and InternalUpdate
 * runs each frame. Destroy, OnStop and Release hand pooled containers back to
 * ParticleEffectManager. The two curve players launch a particle from the invoker and set its
 * position each frame from a closed-form path. That path is solved in OnStart to land on a target
 * after DropDownTime, and then the second asset plays at the landing point. The line player ties
 * its particle's Start and End to helper objects on the attacker and the target. It tears down
 * when either sprite is gone or its miss time passes.
 */
using ZalbeRia;
using AldaRix.GameLogic;
using AldaRix.GameFramework;
using AldaRix.Audio;

namespace AldaRix.GameCore
{
    /// <summary>
    /// 抛物线特效播放器
    /// </summary>
    public class ActCurveParticlePlayer : ActEffectPlayerBase
    {
        /// <summary>
        /// Pooled container for the flying particle. OnStart takes it, each update moves it, and
        /// Destroy or Release returns it and sets the field to null.
        /// </summary>
        private ParticleContainer mContainer;

        /// <summary>
        /// Container for AssetName2, taken at the landing point once the flight time has passed;
        /// only Release returns it.
        /// </summary>
        private ParticleContainer mContainer2;
        //攻击者.

        public GSprite Attacker;

        /// <summary>
        /// Flight parameters in units per second, and per second squared for the accelerations.
        /// OnStart overwrites these before the first update reads them.
        /// </summary>
        public float ForwardSpeed = 1f;
        public float UpSpeed = 1f;
        public float SideSpeed = 1f;
        public float Gravity = 9.8f;
        public float RightAcceleration = 9.8f;
        /// <summary>
        /// Flight duration in seconds; BeginPeakTime and EndTime are absolute Time.milliseconds
        /// stamps bracketing it.
        /// </summary>
        public float DropDownTime = 0f;
        public float BeginPeakTime = 0f;
        public float EndTime = 0f;

        public long MaxEndTime = 0;
        private CurveParticleEffectVO ParticleData;

        private Vector3 mMoveDir;
        private Vector3 mSideDir;

        private Vector3 mStartPos;

        /// <summary>
        /// Sound handles with sentinels -1 (no player) and 0 (no pending load); ReleaseSound checks
        /// these to decide what to stop.
        /// </summary>
        public int mSoundPlayerHandle = -1;

        public long mSoundLoadHandle = 0;

        #region inits
        public override void OnInit()
        {
            ParticleData = mData as CurveParticleEffectVO;
        }

        protected override void OnStart()
        {
            MagicInfoVO effectSkillVO = MagicInfoVO.GetMagicInfoVO(mGroupPlayer.mSkillID);

            // Without a skill record or an invoker root, no container is taken, so InternalUpdate
            // returns at its null check.
            if (effectSkillVO == null || mGroupPlayer.mInvoker.RootTrans == null)
                return;
            Attacker = mGroupPlayer.mInvoker;

            ForwardSpeed = effectSkillVO.TraceSpeed;
            // Absolute deadline on the local clock, TraceMaxTime after start.
            MaxEndTime = TimeManager.GetCorrectLocalTime() + effectSkillVO.TraceMaxTime;

            var roleBase = Attacker as RoleSpriteBase;
            float ver = ParticleData.HeightOffset;
            mContainer = ParticleEffectManager.GetParticleContainer();

            mContainer.particle.Play(ParticleData.AssetName, 0, ParticleEffectManager.GetParticleLod(Attacker));

            // The start point is the invoker root raised by HeightOffset along z, which is the
            // vertical axis throughout this file.
            mStartPos = Attacker.RootTrans.position + new Vector3(0, 0, ver);
            mContainer.tranform.position = mStartPos;
            mContainer.tranform.localScale = Vector3.one;
            Quaternion rotation = Attacker.RootTrans.rotation;
            Vector3 targetPos = Attacker.RootTrans.position;
            // A positive ForwardDist aims straight ahead along the invoker's facing. Otherwise the
            // skill's target position is used and the facing is recomputed from the horizontal
            // delta.
            if (ParticleData.ForwardDist > 0)
            {
                targetPos = targetPos + Attacker.RootTrans.forward * ParticleData.ForwardDist;
            }
            else
            {
                targetPos = mGroupPlayer.mTargetPos;
                Vector3 tmpv3_0 = targetPos;
                // Zeroing z on both ends keeps the look rotation level, so height differences do
                // not tilt mMoveDir.
                tmpv3_0.z = 0;
                Vector3 tmpv3 = Attacker.RootTrans.position;
                tmpv3.z = 0;
                rotation = Quaternion.LookRotation(tmpv3_0 - tmpv3, Vector3.up);
            }
            mContainer.tranform.rotation = rotation;
            // mMoveDir and mSideDir are the horizontal basis used by the flight formula in
            // InternalUpdate.
            mMoveDir = (rotation * Vector3.forward).normalized;
            mSideDir = (rotation * Vector3.right).normalized;
            // The sideways scatter is kept in a variable because the sideways acceleration below
            // is solved to end exactly at it. The forward scatter is drawn inline and not kept.
            float sideOffset = Random.Range(-(ParticleData.Offset), ParticleData.Offset);
            // 这里应该是与方向无关的距离 不是到自己中心的距离
            targetPos += mMoveDir * Random.Range(-(ParticleData.Offset), ParticleData.Offset);
            targetPos += mSideDir * sideOffset;
            // Only skill target positions snap to the ground; a ForwardDist point keeps the
            // invoker's height.
            if (ParticleData.ForwardDist <= 0)
                TM3DUtility.GetGroundPos(ref targetPos, 0);
            UpSpeed = Random.Range(ParticleData.MinUpVelovity, ParticleData.MaxUpVelovity);
            // This is horizontal distance, so for example 10 units at ForwardSpeed 5 gives a
            // DropDownTime of 2 s.
            float dist = Vector3.DistanceXY(Attacker.RootTrans.position, targetPos);
            DropDownTime = dist / ForwardSpeed;
            // When both gravity bounds are zero, gravity is solved from z(T) = z0 + U*T + g*T*T/2
            // so the arc reaches the target height at DropDownTime. For example, start z 2, target
            // z 0, UpSpeed 5 and T 1 give 2*(0-2-5)/1 = -14, and 2 + 5 - 7 = 0. Otherwise a random
            // configured value is negated so that it pulls down.
            if (ParticleData.MinGravity == 0 && ParticleData.MinGravity == ParticleData.MaxGravity)
            {
                Gravity = 2 * (targetPos.z - mStartPos.z - UpSpeed * DropDownTime) / (DropDownTime * DropDownTime);
                Gravity = -Mathf.Abs(Gravity);
            }
            else
            {
                Gravity = Random.Range(ParticleData.MinGravity, ParticleData.MaxGravity);
                Gravity *= -1;
            }
            SideSpeed = Random.Range(ParticleData.MinRightVelovity, ParticleData.MaxRightVelovity);

            // tmprate picks a random side. SideSpeed is flipped by it and the acceleration gets
            // the opposite sign, so the particle drifts outward and curves back.
            int tmprate = 1;
            if (Random.value > 0.5f)
            {
                tmprate = -1;
            }

            SideSpeed *= tmprate;
            if (ParticleData.MinRightAcceleration == 0 && ParticleData.MinRightAcceleration == ParticleData.MaxRightAcceleration)
            {
                // Solved like gravity so lateral travel at DropDownTime equals sideOffset. For
                // example, sideOffset 1, SideSpeed 2 and T 1 give 2*(1-2) = -2, and 2 - 1 = 1.
                // With tmprate -1, SideSpeed -2 gives 6, and -2 + 3 = 1.
                RightAcceleration = 2 * (sideOffset - SideSpeed * DropDownTime) / (DropDownTime * DropDownTime);
                RightAcceleration = Mathf.Abs(RightAcceleration) * -tmprate;
            }
            else
            {
                RightAcceleration = Random.Range(ParticleData.MinRightAcceleration, ParticleData.MaxRightAcceleration);
                RightAcceleration *= -tmprate;
            }

            // Both stamps are in milliseconds; InternalUpdate converts elapsed time back to
            // seconds.
            BeginPeakTime = Time.milliseconds;
            EndTime = DropDownTime * 1000 + Time.milliseconds;

            if (!string.IsNullOrEmpty(ParticleData.Sound1))
            {
                var cue = ParticleData.Sound1;

                // Other, FakeRole and Mercenary invokers get a "3P_"-prefixed cue, so "Hit"
                // becomes "3P_Hit". The Leader plays the cue as is, and any other type plays
                // nothing.
                if (mGroupPlayer.mInvoker.SpriteType == GSpriteTypes.Other ||
                    mGroupPlayer.mInvoker.SpriteType == GSpriteTypes.FakeRole
                    || mGroupPlayer.mInvoker.SpriteType == GSpriteTypes.Mercenary
                    )
                {
                    cue = cue.Insert(0, "3P_");
                }
                else if (mGroupPlayer.mInvoker.SpriteType != GSpriteTypes.Leader)
                {
                    cue = "";
                }

                if (!string.IsNullOrEmpty(cue))
                {
                    // A cached cue plays at once. Otherwise the cue asset loads asynchronously and
                    // plays from the callback, with mSoundLoadHandle held meanwhile so
                    // ReleaseSound can cancel the load.
                    if (ZalbeRia.CriAtomStatics.IsCueCached(cue))
                    {
                        mSoundLoadHandle = 0;
                        mSoundPlayerHandle = TMAudioManager.PlayCue3DSync(cue, mGroupPlayer.mInvoker, 1f);
                    }
                    else
                    {
                        mSoundPlayerHandle = -1;
                        mSoundLoadHandle = AssetManager.LoadAssetAsync(CriAtomStatics.BuildFullCuePath(cue), (bool succss) =>
                        {
                            // Cleared before playing so that ReleaseSound does not try to stop a
                            // completed load.
                            mSoundLoadHandle = 0;
                            if (succss)
                                mSoundPlayerHandle = TMAudioManager.PlayCue3DSync(cue, mGroupPlayer.mInvoker, 1f);
                        }, 100);
                    }


                }
            }
        }

        /// <summary>
        /// Updates the specified elapsed time.
        /// </summary>
        public override void InternalUpdate()
        {
            if (mStarted == false) return;
            if (mContainer == null || mContainer.tranform == null)
            {
                return;
            }
            // Position is computed from the start point and total elapsed time, not stepped per
            // frame, so frame timing does not accumulate drift.
            if (Time.milliseconds <= EndTime)
            {
                float tmpDropTime = (Time.milliseconds - BeginPeakTime) * 0.001f;
                // Forward motion is uniform; vertical and sideways motion use the constant
                // accelerations solved in OnStart.
                Vector3 nextPos = mStartPos + mMoveDir * ForwardSpeed * tmpDropTime;
                nextPos.z += UpSpeed * tmpDropTime + Gravity * tmpDropTime * tmpDropTime / 2;
                nextPos += mSideDir * (SideSpeed * tmpDropTime + RightAcceleration * tmpDropTime * tmpDropTime / 2);
                mContainer.tranform.position = nextPos;
            }
            else
            {
                // After the flight, the impact asset plays where the particle last was, then
                // Destroy returns the flight container. mContainer2 stays alive until Release.
                mContainer2 = ParticleEffectManager.GetParticleContainer();
                mContainer2.tranform.position = mContainer.tranform.position;
                mContainer2.tranform.localScale = Vector3.one;

                mContainer2.particle.Play(ParticleData.AssetName2, 0, ParticleEffectManager.GetParticleLod(Attacker));
                Destroy();
            }
        }

        /// <summary>
        /// Clears mStarted so later updates return early, returns mContainer and stops the flight
        /// sound. It then plays Sound2 under the same cue rules as Sound1.
        /// </summary>
        public void Destroy()
        {
            mStarted = false;
            ParticleEffectManager.ReleaseParticleContainer(mContainer);
            mFinished = true;
            mContainer = null;
            ReleaseSound();

            if (!string.IsNullOrEmpty(ParticleData.Sound2))
            {
                var cue = ParticleData.Sound2;

                if (mGroupPlayer.mInvoker.SpriteType == GSpriteTypes.Other ||
                    mGroupPlayer.mInvoker.SpriteType == GSpriteTypes.FakeRole
                    || mGroupPlayer.mInvoker.SpriteType == GSpriteTypes.Mercenary
                    )
                {
                    cue = cue.Insert(0, "3P_");
                }
                else if (mGroupPlayer.mInvoker.SpriteType != GSpriteTypes.Leader)
                {
                    cue = "";
                }
                if (!string.IsNullOrEmpty(cue))
                {
                    if (ZalbeRia.CriAtomStatics.IsCueCached(cue))
                    {
                        // The returned handle is not kept, so ReleaseSound does not reach this
                        // cue.
                        TMAudioManager.PlayCue3DSync(cue, mGroupPlayer.mInvoker, 1f);
                    }
                    else
                    {
                        AssetManager.LoadAssetAsync(CriAtomStatics.BuildFullCuePath(cue), (bool success) =>
                        {
                            if (success)
                                TMAudioManager.PlayCue3DSync(cue, mGroupPlayer.mInvoker, 1f);
                        }, 100);
                    }
                }
            }
        }

        #endregion
        #region release

        /// <summary>
        /// Stops emission only on a container whose endTime is zero; the container itself is
        /// returned by Release.
        /// </summary>
        public override void OnStop()
        {
            if (mContainer != null && mContainer.endTime == 0)
                mContainer.particle.Stop();
        }

        /// <summary>
        /// Release the specified forceRemoveEffect.
        /// </summary>
        /// <param name="forceRemoveEffect">If set to <c>true</c> force remove effect.</param>
        public override void Release(bool forceRemoveEffect = false)
        {
            if (mContainer != null)
            {
                // Unless forceRemoveEffect is set, a container with a nonzero endTime is only
                // dropped here, not returned. The non-short-circuit | evaluates both sides but
                // yields the same result as ||.
                if (mContainer.endTime == 0 | forceRemoveEffect)
                {
                    ParticleEffectManager.ReleaseParticleContainer(mContainer);
                }
                mContainer = null;
            }
            if (mContainer2 != null)
            {
                if (mContainer2.endTime == 0 | forceRemoveEffect)
                {
                    ParticleEffectManager.ReleaseParticleContainer(mContainer2);
                }
                mContainer2 = null;
            }
            ReleaseSound();
        }

        /// <summary>
        /// Each handle is reset to its sentinel after being stopped, so repeated calls do nothing
        /// further.
        /// </summary>
        public void ReleaseSound()
        {
            if (mSoundLoadHandle != 0)
            {
                AssetManager.StopLoadAsset(mSoundLoadHandle);
                mSoundLoadHandle = 0;
            }
            if (mSoundPlayerHandle != -1)
            {
                CriAtomStatics.StopCuePlayer(mSoundPlayerHandle);
                mSoundPlayerHandle = -1;
            }
        }
        #endregion
        #region not implement

        public override void Pause()
        {

        }

        public override void Resume()
        {

        }

        public override void SetTime(float t)
        {

        }

        #endregion
    }

    /// <summary>
    /// Takes its flight time from the configured DownTime instead of distance and scatters the
    /// landing point inside the skill's front sector. It adds forward acceleration and plays no
    /// sounds.
    /// </summary>
    public class ActNewCurveParticlePlayer : ActEffectPlayerBase
    {
        private ParticleContainer mContainer;
        private ParticleContainer mContainer2;

        public GSprite Attacker;

        public float ForwardSpeed = 1;
        public float UpSpeed = 1;
        public float SideSpeed = 1;
        /// <summary>
        /// Solved in OnStart so that forward travel at DropDownTime equals forwardOffsetRadius plus
        /// forOffset.
        /// </summary>
        public float ForwardAcceleration = 9.8f;
        public float Gravity = 9.8f;
        public float RightAcceleration = 9.8f;
        public float DropDownTime = 0;
        public float BeginPeakTime = 0;
        public float EndTime = 0;

        private NewCurveParticleEffectVO ParticleData;

        private Vector3 mMoveDir;
        private Vector3 mSideDir;

        private Vector3 mStartPos;

        #region inits

        public override void OnInit()
        {
            ParticleData = mData as NewCurveParticleEffectVO;
        }

        protected override void OnStart()
        {
            MagicInfoVO effectSkillVO = MagicInfoVO.GetMagicInfoVO(mGroupPlayer.mSkillID);

            // Also returns when ParticleData is null, which happens when mData is not a
            // NewCurveParticleEffectVO.
            if (effectSkillVO == null || mGroupPlayer.mInvoker.RootTrans == null || ParticleData == null)
                return;
            Attacker = mGroupPlayer.mInvoker;

            // 发射距离=((MaxForwardVelovity+MinForwardVelovity)/2)*(DownTime/1000)
            ForwardSpeed = Random.Range(ParticleData.MinForwardVelovity, ParticleData.MaxForwardVelovity);
            // 发射上升高度=((MaxUpVelovity+MinUpVelovity)/2)*(DownTime/1000)
            UpSpeed = Random.Range(ParticleData.MinUpVelovity, ParticleData.MaxUpVelovity);
            // 左右偏移=((MaxRightVelovity+MinRightVelovity)/2)*(DownTime/1000)
            SideSpeed = Random.Range(ParticleData.MinRightVelovity, ParticleData.MaxRightVelovity);
            // 发射持续时间
            DropDownTime = ParticleData.DownTime / 1000f;

            var roleBase = Attacker as RoleSpriteBase;

            float ver = ParticleData.HeightOffset;
            mContainer = ParticleEffectManager.GetParticleContainer();

            mContainer.particle.Play(ParticleData.AssetName, 0, ParticleEffectManager.GetParticleLod(Attacker));

            mStartPos = Attacker.RootTrans.position + new Vector3(0, 0, ver);
            mContainer.tranform.position = mStartPos;
            mContainer.tranform.localScale = Vector3.one;

            Quaternion rotation = Attacker.RootTrans.rotation;
            Vector3 targetPos = Attacker.RootTrans.position;
            targetPos = mGroupPlayer.mTargetPos;
            Vector3 tmpv3_0 = targetPos;
            tmpv3_0.z = 0;
            Vector3 tmpv3 = Attacker.RootTrans.position;
            tmpv3.z = 0;
            rotation = Quaternion.LookRotation(tmpv3_0 - tmpv3, Vector3.up);
            // 前方扇形距离偏移
            float forwardOffsetRadius = 0;
            // For a FRONT_SECTOR scan, the target is pushed along the facing by half of
            // ScanPara[1]; for example, 10 moves it 5 units forward.
            if (effectSkillVO.GetScanType == ScanType.FRONT_SECTOR)
            {
                if (effectSkillVO.ScanPara != null && effectSkillVO.ScanPara.Length > 1)
                {
                    forwardOffsetRadius = effectSkillVO.ScanPara[1] / 2;
                    targetPos += (rotation * Vector3.forward).normalized * forwardOffsetRadius;
                }
            }
            tmpv3_0 = targetPos;
            tmpv3_0.z = 0;
            tmpv3 = Attacker.RootTrans.position;
            tmpv3.z = 0;
            // The facing is recomputed from the pushed target, again with z zeroed.
            rotation = Quaternion.LookRotation(tmpv3_0 - tmpv3, Vector3.up);



            mContainer.tranform.rotation = rotation;
            mMoveDir = (rotation * Vector3.forward).normalized;
            mSideDir = (rotation * Vector3.right).normalized;

            // 水平方向偏移
            //计算 目标点 到 扇形两侧边 左右偏移
            float tempCosAng = 0;
            // The sideways range is sin(ScanPara[0]/2 degrees) times ScanPara[1]. For example, 60
            // and 10 give sin 30° * 10 = 5, so sideOffset lies in [-5, 5]. With fewer than two
            // parameters it stays 0.
            if (effectSkillVO.ScanPara != null && effectSkillVO.ScanPara.Length > 1)
                tempCosAng = Mathf.Sin(effectSkillVO.ScanPara[0] / 2 * Mathf.DEG_TO_RAD) * effectSkillVO.ScanPara[1];
            float sideOffset = Random.Range(-tempCosAng, tempCosAng);
            // 同理计算前方左右
            float forOffset = Random.Range(-(forwardOffsetRadius / 2), forwardOffsetRadius);
            //1施放绝对方向随机偏移 计算掉落地点
            if (effectSkillVO.ScanPara != null && effectSkillVO.ScanPara.Length > 1)
            {
                targetPos = targetPos + mMoveDir * forOffset;
                targetPos += mSideDir * sideOffset;
            }
            // UI previews skip ground snapping and keep the target height.
            if (!mGroupPlayer.mIsUI)
            {
                TM3DUtility.GetGroundPos(ref targetPos, 0);
            }

            // Same closed-form gravity as the first player, but with the configured DropDownTime.
            Gravity = 2 * (targetPos.z - mStartPos.z - UpSpeed * DropDownTime) / (DropDownTime * DropDownTime);
            Gravity = -Mathf.Abs(Gravity);

            // 向前行进距离=持续距离+随机偏移
            float tmpf = forwardOffsetRadius + forOffset;
            // 前进方向的加速度=2*( 总路程 - 前进速度 * 时间)/(时间 * 时间);
            ForwardAcceleration = 2 * (tmpf - ForwardSpeed * DropDownTime) / (DropDownTime * DropDownTime);

            int tmprate = 1;
            if (Random.value > 0.5f)
            {
                tmprate = -1;
            }

            SideSpeed *= tmprate;

            // 左右方向的加速度=2*( 有效范围偏移距离 - 左右速度 * 时间)/(时间 * 时间);
            RightAcceleration = 2 * (sideOffset - SideSpeed * DropDownTime) / (DropDownTime * DropDownTime);
            RightAcceleration = Mathf.Abs(RightAcceleration) * -tmprate;

            BeginPeakTime = Time.milliseconds;
            EndTime = DropDownTime * 1000 + Time.milliseconds;
        }

        /// <summary>
        /// Updates the specified elapsed time.
        /// </summary>
        public override void InternalUpdate()
        {
            if (mStarted == false) return;
            if (mContainer == null || mContainer.tranform == null)
            {
                return;
            }
            if (Time.milliseconds <= EndTime)
            {
                float tmpDropTime = (Time.milliseconds - BeginPeakTime) * 0.001f;
                // Same evaluation as the first player, plus the forward acceleration term.
                Vector3 nextPos = mStartPos + mMoveDir * (ForwardSpeed * tmpDropTime + ForwardAcceleration * tmpDropTime * tmpDropTime / 2);
                nextPos.z += UpSpeed * tmpDropTime + Gravity * tmpDropTime * tmpDropTime / 2;
                nextPos += mSideDir * (SideSpeed * tmpDropTime + RightAcceleration * tmpDropTime * tmpDropTime / 2);
                mContainer.tranform.position = nextPos;
            }
            else
            {
                mContainer2 = ParticleEffectManager.GetParticleContainer();
                mContainer2.tranform.position = mContainer.tranform.position;
                mContainer2.tranform.localScale = Vector3.one;

                mContainer2.particle.Play(ParticleData.AssetName2, 0, ParticleEffectManager.GetParticleLod(Attacker));
                Destroy();
            }
        }

        /// <summary>
        /// Unlike the first player, this Destroy has no sound to stop or play.
        /// </summary>
        public void Destroy()
        {
            mStarted = false;
            ParticleEffectManager.ReleaseParticleContainer(mContainer);
            mFinished = true;
            mContainer = null;
        }
        #endregion
        #region release

        public override void OnStop()
        {
            if (mContainer != null && mContainer.endTime == 0)
                mContainer.particle.Stop();
        }

        /// <summary>
        /// Release the specified forceRemoveEffect.
        /// </summary>
        /// <param name="forceRemoveEffect">If set to <c>true</c> force remove effect.</param>
        public override void Release(bool forceRemoveEffect = false)
        {
            if (mContainer != null)
            {
                if (mContainer.endTime == 0 | forceRemoveEffect)
                {
                    ParticleEffectManager.ReleaseParticleContainer(mContainer);
                }
                mContainer = null;
            }
            if (mContainer2 != null)
            {
                if (mContainer2.endTime == 0 | forceRemoveEffect)
                {
                    ParticleEffectManager.ReleaseParticleContainer(mContainer2);
                }
                mContainer2 = null;
            }
        }
        #endregion
        #region not implement

        public override void Pause()
        {

        }

        public override void Resume()
        {

        }

        public override void SetTime(float t)
        {

        }

        #endregion
    }

    /*
     * lineEffect of particle
     * */
    public class ActParticleHXLinePlayer : ActEffectPlayerBase
    {
        /// <summary>
        /// Pooled container for the line particle; its Start and End parameters are bound to obj_1
        /// and obj_2.
        /// </summary>
        private ParticleContainer mContainer;

        public GSprite Attacker = null;

        public GSprite Targeter = null;

        public bool IsStart = false;

        private ParticleHXLineEffectVO mParticleData;

        /// <summary>
        /// Anchor objects created in OnStart: obj_1 follows the attacker and obj_2 the target.
        /// Destroy detaches and destroys both.
        /// </summary>
        public GameObject obj_1;
        public GameObject obj_2;

        /// <summary>
        /// Absolute Time.milliseconds deadline, or 0 for none.
        /// </summary>
        public int mMissTime = 0;

        #region inits

        public override void OnInit()
        {
            mMissTime = 0;
            mParticleData = mData as ParticleHXLineEffectVO;
        }

        protected override void OnStart()
        {
            Targeter = mGroupPlayer.mTarget;
            Attacker = mGroupPlayer.mInvoker;

            // A dead or missing sprite ends the effect before any container is taken.
            if (!CheckRoot())
                return;

            mContainer = ParticleEffectManager.GetParticleContainer();
            ParticleEffectManager.SetParticleAttachment(mParticleData, mContainer.tranform, mGroupPlayer.mInvoker, mGroupPlayer.mTarget, mGroupPlayer.mCastRotation, mGroupPlayer.mTargetPos);
            mContainer.particle.Play(mParticleData.AssetName, 0, ParticleEffectManager.GetParticleLod(Attacker));
            // Detached so the container does not move with its attachment parent; the line's ends
            // come from the anchor objects.
            mContainer.tranform.Detach();


            mContainer.particle.ResetParticleSysParam();

            // Each anchor attaches to the sprite root when the sprite has no body object, or to
            // the named socket when one is set. Otherwise the effect is marked finished before
            // IsStart is set, so updates return early.
            obj_1 = new GameObject(false);
            mContainer.particle.CreateAActorParticleSysParam(obj_1, "Start");

            //global 0 -> body is NULL use root
            if (Attacker.BodyObject == null)
            {
                obj_1.cachedTransform.AttachTo(Attacker.RootTrans);
                obj_1.cachedTransform.localPosition = Vector3.zero;
            }

            //1 socket is not null -> use attach
            else if (!string.IsNullOrEmpty(mParticleData.Socket1))
            {
                obj_1.AttachToSkeleton(Attacker.BodyObject, mParticleData.Socket1);
                obj_1.cachedTransform.localPosition = Vector3.zero;
            }
            else
            {
                mFinished = true;
                return;
            }

            obj_2 = new GameObject(false);
            mContainer.particle.CreateAActorParticleSysParam(obj_2, "End");

            if (Targeter.BodyObject == null)
            {
                obj_2.cachedTransform.AttachTo(Targeter.RootTrans);
                obj_2.cachedTransform.localPosition = Vector3.zero;
            }
            //2 socket is not null -> use attach
            else if (!string.IsNullOrEmpty(mParticleData.Socket2) && Targeter != null && Targeter.BodyObject)
            {
                obj_2.AttachToSkeleton(Targeter.BodyObject, mParticleData.Socket2);
                obj_2.cachedTransform.localPosition = Vector3.zero;
            }
            else
            {
                mFinished = true;
                return;
            }

            // Absolute deadline, or zero when MissTime is zero, so the mMissTime > 0 check in the
            // update skips it.
            mMissTime = mParticleData.MissTime > 0 ? Time.milliseconds + mParticleData.MissTime : 0;

            // Only from here does InternalUpdate run its checks.
            IsStart = true;

        }

        /// <summary>
        /// Updates the specified elapsed time.
        /// </summary>
        public override void InternalUpdate()
        {
            if (!IsStart)
                return;

            // CheckRoot marks the effect finished when either sprite dies or loses its root;
            // Destroy is not called on that path.
            if (!CheckRoot())
                return;

            if (mContainer == null || mContainer.tranform == null)
            {
                Destroy();
            }
            else if (mMissTime > 0 && Time.milliseconds > mMissTime)
            {
                Destroy();
            }
        }

        /// <summary>
        /// Returns false and sets mFinished when either sprite is null, has VLife 0 or lacks a root
        /// transform, or when the target is destroyed.
        /// </summary>
        public bool CheckRoot()
        {
            if (Attacker == null || Attacker.VLife == 0 || Attacker.RootTrans == null ||
                Targeter == null || Targeter.VLife == 0 || Targeter.RootTrans == null ||
                Targeter.IsDestroyed)
            {
                mFinished = true;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reached from the update, OnStop and Release. It clears both start flags, removes the
        /// anchors, returns the container and drops the sprite references, so later CheckRoot calls
        /// fail.
        /// </summary>
        public void Destroy()
        {
            IsStart = false;
            mStarted = false;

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
            Targeter = null;
            Attacker = null;
        }
        #endregion
        #region release

        public override void OnStop()
        {
            Destroy();
        }

        /// <summary>
        /// Release the specified forceRemoveEffect.
        /// </summary>
        /// <param name="forceRemoveEffect">If set to <c>true</c> force remove effect.</param>
        public override void Release(bool forceRemoveEffect = false)
        {
            Destroy();
        }
        #endregion
        #region not implement

        public override void Pause()
        {
        }

        public override void Resume()
        {
        }

        public override void SetTime(float t)
        {
        }

        #endregion
    }

    /// <summary>
    /// Each lifecycle override forwards to a matching _XIL method whose body is empty, so this
    /// player takes no action.
    /// </summary>
    public class ActPrepare_1_Player : ActEffectPlayerBase
    {
        #region inits

        public override void OnInit() { OnInit_XIL(); }
        protected override void OnStart() { OnStart_XIL(); }
        #endregion
        #region update

        public override void InternalUpdate() { InternalUpdate_XIL(); }
        #endregion
        #region release

        public override void OnStop() { OnStop_XIL(); }

        public override void Release(bool forceRemoveEffect = false) { Release_XIL(forceRemoveEffect); }

        #endregion

        #region implement

        public void OnInit_XIL() { }
        public void OnStart_XIL() { }
        public void InternalUpdate_XIL() { }
        public void OnStop_XIL() { }
        public void Release_XIL(bool forceRemoveEffect = false) { }

        #endregion

        #region not implement

        public override void Pause() { }
        public override void Resume() { }

        public override void SetTime(float t) { }

        #endregion


    }

    /// <summary>
    /// Same shape as ActPrepare_1_Player: each override forwards to an empty _XIL method.
    /// </summary>
    public class ActPrepare_2_Player : ActEffectPlayerBase
    {
        #region inits

        public override void OnInit() { OnInit_XIL(); }
        protected override void OnStart() { OnStart_XIL(); }
        #endregion
        #region update

        public override void InternalUpdate() { InternalUpdate_XIL(); }
        #endregion
        #region release

        public override void OnStop() { OnStop_XIL(); }

        public override void Release(bool forceRemoveEffect = false) { Release_XIL(forceRemoveEffect); }

        #endregion

        #region implement

        public void OnInit_XIL() { }
        public void OnStart_XIL() { }
        public void InternalUpdate_XIL() { }
        public void OnStop_XIL() { }
        public void Release_XIL(bool forceRemoveEffect = false) { }

        #endregion

        #region not implement

        public override void Pause() { }
        public override void Resume() { }

        public override void SetTime(float t) { }

        #endregion
    }

}
