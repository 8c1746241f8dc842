/*
 * Mounts a role on a ride model and takes it off again. LoadHorse has three paths: it reattaches a
 * body that already exists, adopts a ready object, or starts an async asset load whose completion
 * (LoadHorseComplete) builds the body. HorseBodyInit then attaches that body under the role root
 * and either seats the rider at once or starts a timed mount sequence. Update drives that sequence
 * in three steps: it starts the rider's mount clip, blends the rider offset, then seats the rider
 * and fires the stored callback. UnLoadHorse, CheckIsOnHorse and OnDestroy cancel pending work,
 * and UnLoadHorse and CheckIsOnHorse also release any waiting callback.
 */
using AldaRix.Audio;
using AldaRix.GameCore;
using AldaRix.GameLogic;
using ZalbeRia;

namespace AldaRix.GameCore {
    public class HorseController {
        /// <summary>
        /// Instantiated ride model; while it is set, LoadHorse takes the reattach path instead of
        /// loading again.
        /// </summary>
        public GameObject mHorseBody = null;
        public Animation mAnimation = null;
        public RoleSpriteBase mRole;
        public ParticleContainer mParticleContainer;
        public System.Action LoadHorseCallBack = null;
        /// <summary>
        /// Handle of the running asset load, 0 when none; a new LoadHorse stops it first, and
        /// LoadHorseComplete, UnLoadHorse and OnDestroy clear it.
        /// </summary>
        public long mLoadID = 0;
        /// <summary>
        /// Resource path of the load in flight. LoadHorseComplete compares it with the current
        /// config so that a load for a ride that has since changed is discarded.
        /// </summary>
        public string mAssetPath = "";
        /// <summary>
        /// True when the rider should go through the timed mount sequence in Update instead of
        /// being seated immediately in HorseBodyInit.
        /// </summary>
        public bool mLoadAnimation = false;
        public float StandDistance = 150.0f;
        /// <summary>
        /// Set once the rider is actually seated on the ride socket; GetRoleAnimationName uses it
        /// to pick the riding clip.
        /// </summary>
        public bool IsRealOnHorse = false;
        /// <summary>
        /// True from the start of a timed mount in HorseBodyInit until Update finishes it.
        /// </summary>
        public bool IsRidingUp = false;
        public bool IsOnHorse = false;
        public CriAtomComponent CriAtomComp = null;
        public SkeletalMeshComponent mHorseSkeleton = null;
        public SkeletalMeshComponent HorseSkeleton {
            get {
                return mHorseSkeleton;
            }
        }
        
        /// <summary>
        /// Clock time in ms at which the rider's mount clip ends, 0 when no mount clip is running.
        /// </summary>
        public int mEndRideUpTime = 0;
        /// <summary>
        /// Clock time in ms after which Update starts the rider's mount clip, 0 when none is
        /// pending.
        /// </summary>
        public int mPlayRoleRideAnim = 0;
        //计算偏移位置用
        public Vector3 mGetOnStartPos = Vector3.zero;
        /// <summary>
        /// Target BodyHorseOffset of the mount blend: the start offset plus the config's
        /// GetOnOffset.
        /// </summary>
        public Vector3 mGetOnEndPos = Vector3.zero;
        /// <summary>
        /// Length of the rider's mount clip in ms, used as the divisor of the blend fraction in
        /// Update.
        /// </summary>
        public float mGetOnTotalTime = 0;
        public HorseController(RoleSpriteBase role) {
            mRole = role;
        }

        public void LoadHorse(bool isAnim = false, System.Action callback = null, GameObject ReadyObject = null) {
            // A role without a ride id has nothing to load, and the callback is not fired.
            if (mRole.HorseID <= 0) return;

            //屏蔽屏幕外的显示
            if (!mRole.Visible) {
                // Off-screen roles skip building the model but still release the caller through
                // the callback.
                if (callback != null) callback();
                return;
            }

            // A leader that is flying without a fly ride gets its ride cleared, and passing true
            // to UnLoadHorse also sends the zero ride id to the server.
            if (mRole.SpriteType == GSpriteTypes.Leader && !mRole.OnFlyHorse && mRole.RoleAction.IsFlying) {
                UnLoadHorse(true, true);
                return;
            }

            // The audio component is taken once and reused; UnLoadHorse and OnDestroy release it.
            if(CriAtomComp == null) {
                CriAtomComp = TMAudioManager.Instance.GetPersistentComponent();
            }

            // With a body already built, only the attachments are redone: the rider and the audio
            // component go onto the "ride" socket, the rider offset is reset, and the callback
            // fires at once.
            if (mHorseBody) {
                mRole.BodyObject.cachedTransform.AttachTo(mHorseSkeleton, EAttachMethod.SnapToTarget, "ride");

                mRole.UpdateWeaponState(false, false);

                if(CriAtomComp.gameObject != null && CriAtomComp.gameObject.cachedTransform != null) {
                    CriAtomComp.gameObject.cachedTransform.AttachTo(mHorseSkeleton, EAttachMethod.SnapToTarget, "ride");
                }
                
                SetHorseTransform();

                if (callback != null) callback();
                return;
            }

            // From here the role counts as mounting: IsOnHorse is set, but it is neither seated
            // nor riding up yet.
            IsOnHorse = true;
            IsRealOnHorse = false;
            IsRidingUp = false;
            RideRegisterVO vo = ConfigVO<RideRegisterVO>.Instance.GetData(mRole.HorseID);
            if (vo == null) return;

            mLoadAnimation = isAnim;
            // The callback is stored for both paths and fired once the role is seated. An instant
            // load without one keeps a callback that is still pending.
            if (isAnim || callback != null) {
                LoadHorseCallBack = callback;
            }

            // A supplied ready object skips asset loading and falls through to HorseBodyInit
            // within this same call.
            if(ReadyObject) {
                mHorseBody = ReadyObject;
            } else {
                // A load is still running, so it is stopped first. Otherwise its completion would
                // also build a body.
                if (mLoadID > 0) {
                    AssetManager.StopLoadAsset(mLoadID);
                }

                mAssetPath = vo.Resource;
                // Leaders load with priority 10 and other roles with 5. The method returns here,
                // and LoadHorseComplete continues the work.
                mLoadID = AssetManager.LoadAssetAsync(vo.Resource, LoadHorseComplete, mRole.SpriteType == GSpriteTypes.Leader ? 10 : 5);
                return;
            }
            
            if (null == mHorseBody) {
                Debug.LogError("Load Horse Error");
                return;
            }
            HorseBodyInit(vo);
        }

        public void LoadHorseComplete(bool success) {
            // Cleared first, so later code sees no load in flight.
            mLoadID = 0;
            RideRegisterVO vo = ConfigVO<RideRegisterVO>.Instance.GetData(mRole.HorseID);
            // The ride may have been dismounted or swapped during the load. For example, if the
            // ride changed from resource A to B, mAssetPath A no longer matches, so everything is
            // torn down instead of building A.
            if (!mRole.OnHorse || mAssetPath != vo.Resource) {
                UnLoadHorse();
                return;
            }

            // Any earlier body is destroyed before a new one replaces it, even when the load
            // failed.
            if (mHorseBody) mHorseBody.Destroy();

            if(!success) {
                return;
            }

            mHorseBody = GameObject.InstantiatePrefab(mAssetPath);
            if (null == mHorseBody) return;

            HorseBodyInit(vo);
        }

        public void HorseBodyInit(RideRegisterVO rideRegisterVO) {
            if (mHorseBody == null) return;
            // The body is tagged with its owner's RoleID.
            mHorseBody.tag = mRole.RoleID;
            mAnimation = mHorseBody.GetComponent<Animation>();
            mHorseSkeleton = mHorseBody.GetComponent<SkeletalMeshComponent>();

            // The body is attached under the role root with identity rotation and shifted along
            // local x by GetOnOffsetPositon from the config.
            mHorseBody.cachedTransform.AttachTo(mRole.RootTrans, EAttachMethod.SnapToTarget, null);
            mHorseBody.cachedTransform.localRotation = Quaternion.identity;
            mHorseBody.cachedTransform.localPosition = new Vector3(rideRegisterVO.GetOnOffsetPositon, 0, 0);

            // A leader mounting mid-sprint skips the mount sequence. When the sprint is still
            // allowed, it re-enters FlySprint through AirSubState, spends the sprint skill and
            // shows the switch particle effect.
            if (mRole.SpriteType == GSpriteTypes.Leader && mRole.RoleAction.ActiveState == GActions.FlySprint) {
                if (SkillManager.CanSprint(mRole.FlySprintState)) {
                    mLoadAnimation = false;
                    PlayParticleEffect();
                    mRole.RoleAction.SetAction(GActions.AirSubState);
                    mRole.RoleAction.SetAction(GActions.FlySprint);
                    SkillManager.UseSprintSkill(mRole.FlySprintState, 0);
                } else {
                    mRole.RoleAction.SetTargetAction(GActions.AirSubState);
                }
            } else if (mRole.RoleAction.ActiveState == GActions.FlyFalling) {
                mRole.RoleAction.SetTargetAction(GActions.AirSubState);
            } else if ((mRole.RoleAction.ActiveState != GActions.LLHuiCheng && mRole.RoleAction.ActiveState != GActions.LLChuanSong && mRole.RoleAction.ActiveState != GActions.LLXiuFu)
                && !(mRole.RoleAction.ActiveState == GActions.AirSubState && mRole.OnFlyHorse)) {
                mRole.RoleAction.SetTargetAction(GActions.GroundSubState);
            }

            // Instant seat: the rider is attached to the ride socket, the ride and rider loop
            // clips start, the wings are hidden, and the stored callback is fired and cleared.
            if (!mLoadAnimation) {
                if (mRole.BodyObject) {
                    mRole.BodyObject.cachedTransform.AttachTo(mHorseSkeleton, EAttachMethod.SnapToTarget, "ride");
                    SetHorseTransform();
                }
                IsRealOnHorse = true;
                string curAnim = NewStandState.GetHorseAnimationName(mRole);

                //坐骑动画
                PlayHorseAnim(curAnim, WrapMode.Loop);

                //玩家动画
                mRole.AnimationPlay(RideRegisterVO.GetLeaderOnHorseAnimName(mRole.HorseID), WrapMode.Loop, false);

                mRole.UpdateWingsVisibility(false);

                mRole.UpdateWeaponState(false, false);
                
                if (LoadHorseCallBack != null) {
                    LoadHorseCallBack();
                    LoadHorseCallBack = null;
                }
            } else {
                // Timed mount: the pending time is set one ms before now, so the next Update that
                // sees the clock past it starts the rider's mount clip.
                IsRidingUp = true;

                // While mounting on the ground the ride plays Stand (without blending) or Run; in
                // the air it plays the ride clip for the current state.
                if (mRole.RoleAction.IsOnGround) {
                    if (!mRole.IsMoving)
                        PlayHorseAnim("Stand", WrapMode.Loop, true);
                    else
                        PlayHorseAnim("Run", WrapMode.Loop);
                } else {
                    PlayHorseAnim(NewStandState.GetHorseAnimationName(mRole), WrapMode.Loop);
                }
                
                // 此处播放人物上马动作，比英雄人物动画慢一帧
                mPlayRoleRideAnim = Time.milliseconds - 1;
            }

            // Both paths reposition and resize the HunQi object, tell the camera about a leader's
            // ride change and refresh the pitch angle.
            mRole.SetHunQiPosition();
            mRole.SetHunQiSize();
            if (mRole.SpriteType == GSpriteTypes.Leader) {
                CameraManager.Instance.HorseStateChange(true);
            }
            mRole.UpdateHorsePitchAngle();
        }

        public void UnLoadHorse(bool toServer = false, bool deleteHorse = true) {
            // Only a leader's dismount is reported, by clearing HorseID and sending ride 0.
            if (toServer && mRole.SpriteType == GSpriteTypes.Leader) {
                mRole.HorseID = 0;
                ZuoQiHotfixInterface.Send_Ride(0);
            }

            if (CriAtomComp != null) {
                CriAtomComp.Stop();
                TMAudioManager.Instance.ReleaseAtomComponent(CriAtomComp);
                CriAtomComp = null;
            }
            
            // A caller still waiting on a mount is released even though the mount did not finish.
            if (LoadHorseCallBack != null) {
                LoadHorseCallBack();
                LoadHorseCallBack = null;
            }
            // IsRealOnHorse is cleared here, before GetRoleAnimationName runs below, so that call
            // returns a non-riding clip.
            IsOnHorse = false;
            mPlayRoleRideAnim = 0;
            mEndRideUpTime = 0;
            IsRealOnHorse = false;
            IsRidingUp = false;
            if (mLoadID != 0) {
                AssetManager.StopLoadAsset(mLoadID);
                mLoadID = 0;
            }
            
            // If nothing was ever built, the rider's pose and clip are left as they are.
            if (null == mHorseBody && null == mAnimation) return;
            //修正角色位置和动作
            if (mHorseBody) {
                // The rider body and the HunQi object go back under the role root, and the ride
                // offset is zeroed.
                if (mRole.BodyObject && mRole.RootTrans) {
                    mRole.BodyObject.cachedTransform.AttachTo(mRole.RootTrans, EAttachMethod.SnapToTarget, null);
                    mRole.BodyHorseOffset = Vector3.zero;
                    if (mRole.mHunQiObject != null) {
                        mRole.mHunQiObject.cachedTransform.AttachTo(mRole.RootTrans, EAttachMethod.SnapToTarget, null);
                        mRole.UpdateRootHeightOffset();
                        mRole.SetHunQiSize();
                    }
                }
                if (mRole.SpriteType == GSpriteTypes.Leader) {
                    CameraManager.Instance.HorseStateChange(false);
                }

                mRole.UpdateWeaponState(true, false);

                // With deleteHorse false, the body is released from this controller without being
                // destroyed.
                if (deleteHorse) {
                    mHorseBody.Destroy();
                }
            }
            // Both references are dropped in every case, so a later LoadHorse builds or adopts a
            // new body.
            mHorseBody = null;
            mAnimation = null;

            //若尚未进入下马动画，则播放正确动作
            mRole.RootTrans.eulerAngles = new Vector3(0, 0, mRole.RootTrans.eulerAngles.z);
            // With the root's x and y rotation cleared, the role plays the clip
            // GetRoleAnimationName picks for its current state and shows its wings again.
            string animationName = GetRoleAnimationName(mRole);
            mRole.AnimationPlay(animationName, WrapMode.Loop, false);
            mRole.UpdateWingsVisibility(true);
        }

        public void PlayHorseSound(string sound = "") {
            if (CriAtomComp != null) {
                // An empty or null name stops the current sound instead of playing one.
                if (!string.IsNullOrEmpty(sound)) {
                    CriAtomComp.Play(sound);
                } else {
                    CriAtomComp.Stop();
                }
            }
        }

        /// <summary>
        /// Returns the clip length reported by Animation.Play, or 0 when there is no ride
        /// animation; callers can schedule on this value.
        /// </summary>
        public float PlayHorseAnim(string name, WrapMode wrapMode = WrapMode.Default, bool withoutBlend = false) {
            if (mAnimation) {
                float length = mAnimation.Play(name, wrapMode, withoutBlend);
                return length;
            }
            return 0;
        }

        public void PlayHorseSequence(string animation, string nextAnim, WrapMode mode = WrapMode.Once) {
            if (mAnimation) mAnimation.PlaySequence(animation, nextAnim, mode);
        }

        /// <summary>
        /// Without a ride animation these getters fall back to 0, an empty name and Vector3.zero.
        /// </summary>
        public float GetHorseAnimLength(string anim) {
            if (mAnimation != null) {
                return mAnimation.GetClipLength(anim);
            }
            return 0;
        }

        public string GetHorsePlayingAnim() {
            if (mAnimation) {
                return mAnimation.playingClip;
            }
            return "";
        }

        public Vector3 GetHorseSocketPosition(string SocketName) {
            if (mAnimation) return mAnimation.GetBonePositionByName(SocketName);
            return Vector3.zero;
        }

        public void PlayParticleEffect() {
            // The effect name is the configured switch effect name with "_C" appended.
            string effectName = new System.Text.StringBuilder(UnifiedConfig.SpecialPara.GetStringData("Rideflysprintswitcheffect")).Append("_C").ToString();
            mParticleContainer = ParticleEffectManager.GetParticleContainer();
            mParticleContainer.particle.Play(effectName, 0, 0, 1);
            int time = UnifiedConfig.SpecialPara.GetIntData("Rideflysprintswitchtime");
            // Lifetime in ms comes from config, with 1000 used when the configured value is 0 or
            // negative; for example, 0 gives now + 1000.
            mParticleContainer.endTime = Time.milliseconds + (time >0 ? time : 1000);
            mParticleContainer.tranform.AttachTo(mRole.RootTrans, EAttachMethod.SnapToTarget, null);
        }

        public void Update() {
            // First step: once the pending time has passed and the role is alive, the rider's
            // mount clip is started once and the blend is prepared.
            if (mPlayRoleRideAnim > 0 && Time.milliseconds > mPlayRoleRideAnim && mRole.VLife > 0) {
                if (!CheckIsOnHorse()) return; 
                mPlayRoleRideAnim = 0;

                string targetAnimationName = GetRoleRideAnimName();
                // Without an Animation the clip is taken as 0.01 s, so the mount ends about 10 ms
                // later.
                float animLength = mRole.Animation == null ? 0.01f : mRole.Animation.Play(targetAnimationName, WrapMode.Once, false);
                
                mRole.PlayWingsAnimation(targetAnimationName, WrapMode.Loop);
                
                // End time and total length are in ms; for example, a 0.8 s clip started at 10000
                // ends at 10800 with a total of 800.
                mEndRideUpTime = ((int) (animLength * 1000)) + Time.milliseconds;
                mGetOnTotalTime = animLength * 1000;
                mRole.UpdateWeaponState(true, false);
                
                //计算偏移位置
                RideRegisterVO tmpVo = ConfigVO<RideRegisterVO>.Instance.GetData(mRole.HorseID);
                // The blend runs from the current offset to that offset plus GetOnOffset from the
                // config.
                mGetOnStartPos = mRole.BodyHorseOffset;
                mGetOnEndPos = mGetOnStartPos + tmpVo.GetOnOffset;
            }

            //保持上马状态，平滑过度
            if (mEndRideUpTime > 0 && mGetOnEndPos != mGetOnStartPos) {
                // Each step rechecks the mount, because a dismount during the sequence must cancel
                // the timers.
                if (!CheckIsOnHorse()) return; 
                // Fraction of the clip elapsed, equal to (now - start) / total. With an end of
                // 10800 and a total of 800, now = 10400 gives (10400 - 10800 + 800) / 800 = 0.5;
                // past the end the fraction exceeds 1 and the offset stops changing.
                float per = (Time.milliseconds - mEndRideUpTime + mGetOnTotalTime) / mGetOnTotalTime;
                if (per <= 1f) mRole.BodyHorseOffset = Vector3.Lerp(mGetOnStartPos, mGetOnEndPos, per);
            }

            // Final step: the rider is attached to the socket, and SetHorseTransform replaces the
            // blended offset with RideOffsetPosition. The loop clip, the wings and the callback
            // follow.
            if (mEndRideUpTime > 0 && Time.milliseconds > mEndRideUpTime && mRole.VLife > 0) {
                mEndRideUpTime = 0;
                if (mRole.BodyObject) {
                    mRole.BodyObject.cachedTransform.AttachTo(mHorseSkeleton, EAttachMethod.SnapToTarget, "ride");
                    SetHorseTransform();
                }

                IsRidingUp = false;

                //玩家动画
                mRole.AnimationPlay(RideRegisterVO.GetLeaderOnHorseAnimName(mRole.HorseID), WrapMode.Loop, false);

                mRole.UpdateWingsVisibility(true);
                if (LoadHorseCallBack != null) {
                    LoadHorseCallBack();
                    LoadHorseCallBack = null;
                }
                IsRealOnHorse = true;
                //播放完上马动画，如果不是在飞行地图中，则下马并发送结束状态
                if (mRole.SpriteType == GSpriteTypes.Leader && !mRole.OnFlyHorse && mRole.RoleAction.IsFlying) {
                    ZuoQiHotfixInterface.Send_Ride(0);
                }
            }
        }

        public void SetHorseTransform() {
            // Returns without changes when the ride has no config entry.
            RideRegisterVO vo = ConfigVO<RideRegisterVO>.Instance.GetData(mRole.HorseID);
            if (vo == null) return;

            if (mRole.BodyObject) {
                mRole.BodyHorseOffset = vo.RideOffsetPosition;
                mRole.BodyObject.cachedTransform.localRotation = Quaternion.identity;
            }
        }

        /// <summary>
        /// 由于各种状态会导致下马，还在等待开始的状态则必须改变
        /// 各种状态可能引起IsOnHorse的改变
        /// </summary>
        public bool CheckIsOnHorse() {
            // Once the role is off its ride, both mount timers are cancelled and the waiting
            // callback is released, so Update stops the sequence.
            if (!mRole.OnHorse) {
                mEndRideUpTime = 0;
                mPlayRoleRideAnim = 0;
                if (LoadHorseCallBack != null) {
                    LoadHorseCallBack();
                    LoadHorseCallBack = null;
                }
                return false;
            }
            return true;
        }

        public string GetRoleRideAnimName() {
            string targetAnimationName = "";
            // On the ground, Move gives PaoBuGetOnName and Stand gives YuanDiGetOnName. In the
            // air, Flying or FlySprint gives "FlyGetOn" and anything else gives "FlyRunGetOn".
            // Other ground substates reach the fallback below, which yields YuanDiGetOnName, or an
            // empty name when the ride has no config entry.
            GActions activeSubState = mRole.RoleAction.ActiveChildState;
            if (mRole.RoleAction.IsOnGround) {
                RideRegisterVO committedVO = ConfigVO<RideRegisterVO>.Instance.GetData(mRole.HorseID);
                // 如果英雄初始状态在地面，则使用坐骑配置中的上马动作名
                if (committedVO != null && mRole.RoleAction.IsOnGround) {
                    if (activeSubState == GActions.Move) {
                        return committedVO.PaoBuGetOnName;
                    }

                    if (activeSubState == GActions.Stand) {
                        return committedVO.YuanDiGetOnName;
                    }
                }
            }else{
                // 优先match飞行动作
                if (activeSubState == GActions.Flying || activeSubState == GActions.FlySprint) {
                    targetAnimationName = "FlyGetOn";
                } else {
                    targetAnimationName = "FlyRunGetOn";
                }
            }
            // 如果还没拿到合适的动作名，取坐骑配置中的默认上马动作名
            if(string.IsNullOrEmpty(targetAnimationName)){
                RideRegisterVO committedVO = ConfigVO<RideRegisterVO>.Instance.GetData(mRole.HorseID);
                if(committedVO != null){
                    if(mRole.RoleAction.IsOnGround && activeSubState == GActions.Move){
                        return committedVO.PaoBuGetOnName;
                    }else{
                        return committedVO.YuanDiGetOnName;
                    }
                }
            }
            return targetAnimationName;
        }

        public void OnDestroy() {
            // Stops the load, releases the audio, puts the rider back under the root, destroys the
            // body and returns the particle container; unlike UnLoadHorse, it fires no callback.
            if (mLoadID != 0) {
                AssetManager.StopLoadAsset(mLoadID);
                mLoadID = 0;
            }
            if (CriAtomComp != null) {
                CriAtomComp.Stop();
                TMAudioManager.Instance.ReleaseAtomComponent(CriAtomComp);
                CriAtomComp = null;
            }
            if (mHorseBody) {
                if (mRole.BodyObject && mRole.RootTrans) {
                    mRole.BodyObject.cachedTransform.AttachTo(mRole.RootTrans, EAttachMethod.SnapToTarget, null);
                }
                mHorseBody.Destroy();
            }
            if (mParticleContainer != null) {
                ParticleEffectManager.ReleaseParticleContainer(mParticleContainer);
            }
            IsRealOnHorse = false;
            IsRidingUp = false;
        }

        // 根据RoleSpriteBase的状态机来判断是否需要播放对应动作名字
        public static string GetRoleAnimationName(RoleSpriteBase sprite) {
            // A null sprite gets "Stand"; a seated rider gets its riding clip, and a grounded role
            // gets its run or stand clip.
            if (sprite == null) return "Stand";
            if (sprite.HorseID > 0 && sprite.HorseControl.IsRealOnHorse) {
                return RideRegisterVO.GetLeaderOnHorseAnimName(sprite.HorseID);
            }
            // 站着 或坐骑站着
            if (sprite.RoleAction.IsOnGround) {
                // 直奔或跑步
                if (sprite.IsMoving)
                    return NewStandState.GetRunAnimationName(sprite);
                else
                    return NewStandState.GetStandAnimationName(sprite);
            }
            // 默认待机动作
            string anim = sprite.GetPrefixAnimName("Stand");
            // 空中
            switch (sprite.RoleAction.ActiveState) {
                // In the air the prefixed "Stand" is the default. AirSubState, FlyFalling and
                // FlyLifting replace it, using fixed swim clip names when IsAtlantisActionType is
                // set.
                case GActions.AirSubState:
                    if (sprite.RoleAction.ActiveChildState == GActions.Flying)
                        anim = ChangeMapModule.IsAtlantisActionType ? "YTLDS_Swim_Free" : sprite.GetPrefixAnimName("Fly");
                    else
                        anim = ChangeMapModule.IsAtlantisActionType ? "YTLDS_Swim_Stand2" : sprite.GetPrefixAnimName("FlyIdle");
                    break;
                case GActions.FlyFalling:
                    anim = ChangeMapModule.IsAtlantisActionType ? "YTLDS_Swim_Low" : sprite.GetPrefixAnimName("FlyFalling");
                    break;
                case GActions.FlyLifting:
                    anim = ChangeMapModule.IsAtlantisActionType ? "YTLDS_Swim_High" : sprite.GetPrefixAnimName("FlyLifting");
                    break;
            }

            return anim;
        }
    }
}
