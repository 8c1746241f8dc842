/*
 * Runs a sprite's attack state. On entry it copies the sprite's current attack parameters, builds
 * a queue of MagicInfoVO steps (a combo step, a chain of NextMagicID steps, or a single skill) and
 * starts the first step with PlayMagic. PlayMagic sets facing, skill move type and the lower-body
 * blend, asks ActEffectManager to play the effect group, and records its animation length, player
 * instance ID and start time. Update turns the start time into elapsed seconds, lets the leader
 * cancel into a requested TryMagicID once the step's time has passed, and otherwise calls
 * CheckAttackOver, which pops finished steps and either plays the next one or returns to
 * GroundSubState. ReEnter restarts with a new attack without leaving the state, and OnExit clears
 * timing and shared controller vars. The combo position is kept in mController.Vars.NormAtkIndex,
 * and each push advances it.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;
using AldaRix.Grid;
using AldaRix.GameLogic;
using AldaRix.GameFramework;
namespace AldaRix.GameCore
{
    /// <summary>
    ///普通攻击                                                                                                          
    /// </summary>
    public class NewAttackState : RoleBaseState
    {
        /// <summary>
        /// Steps of the current attack, played front to back; index 0 is always the step playing
        /// now, and an empty queue makes Update leave the state.
        /// </summary>
        public List<MagicInfoVO> mMagicQueue = new List<MagicInfoVO>();                            ///<播放的魔法队列
        /// <summary>
        /// Set from the act player's mAnimLength in PlayMagic; when it is 0, CheckAttackOver cannot
        /// time the step and falls back to comparing instance IDs.
        /// </summary>
        public float AnimationLength = 0;                                                          ///<动作时间长度， 如果本身没动作即特效选用的播放方式，那么动作时间长度为0，如果是动作的方式播放，那么需要此参数
        /// <summary>
        /// Instance ID captured when the act player starts; if mCurrentActPlayer later reports a
        /// different ID, CheckAttackOver ends the state.
        /// </summary>
        public int ActPlayerID = 0;                                                                ///<记录技能播放的ID
        /// <summary>
        /// Time.milliseconds when PlayMagic started the current step; 0 means nothing is playing,
        /// so Update leaves CurPlayTime alone and OnExit skips the ordinary effect stop.
        /// </summary>
        public float BeginPlayTime = 0;                                                            ///<开始播放技能的时间
        /// <summary>
        /// Seconds since BeginPlayTime, e.g. start 10000 and now 10750 gives 0.75.
        /// </summary>
        public float CurPlayTime = 0;                                                              ///<当前播放技能的时间
        public ActEffectGroupPlayer mCurrentActPlayer = null;                                      ///<特效播放器
        /// <summary>
        /// One reused instance, overwritten by Copy from mSprite.CurrentAttack on enter, on
        /// re-enter and on a cancel cast.
        /// </summary>
        public AttackParams mCurAtkParams = new AttackParams();                                    ///<技能参数
        /// <summary>
        /// Milliseconds from the "AttackClearTime" config entry, read once here; OnEnter resets the
        /// combo when more than this has passed since OnExit stamped ResetNormAtkIndexTime.
        /// </summary>
        public int resetTime = 0;

        /// <summary>
        /// Static, so it applies to every instance; when true, Update hands a XuLi skill to
        /// CheckXuLiAttack instead of casting the requested skill.
        /// </summary>
        public static bool IsUseXuLiAttackCheck = true;
        //第一个BUG解决方案相关
        public static bool IsUseBianShenActPlayerCheck = false;

        /// <summary>
        /// Registers this state under GActions.Magic.
        /// </summary>
        public NewAttackState(RoleActionController controller)
            : base(controller, GActions.Magic)
        {
            resetTime = UnifiedConfig.SpecialPara.GetIntData("AttackClearTime");
        }
        /// <summary>
        /// 进入状态处理
        /// </summary>
        /// <param name="prevState">上一个状态</param>
        public override void OnEnter(RoleBaseState prevState)
        {
            // Drops any callback left from an earlier attack, so OnExit only runs a callback set
            // during this one.
            mController.OnMagicOverAction = null;
            CuttingDownManager.Reset();
            InterActionManager.Reset();

            // A pending StopAttack aborts before any queue is built; the flag is consumed so the
            // next entry proceeds.
            if (this.mController.Vars.StopAttack)
            {
                mController.Vars.StopAttack = false;

                mController.SetAction(GActions.GroundSubState);
                return;
            }

            mMagicQueue.Clear();

            // TryMagicID is cleared right after the copy so an old request is not taken as a
            // cancel in the first Update.
            mCurAtkParams.Copy(mSprite.CurrentAttack);
            mController.Vars.TryMagicID = 0;

            MagicInfoVO magicVO = MagicInfoVO.GetMagicInfoVO(mCurAtkParams.magicID);
            // Only a leader whose skill has a NextSkillID keeps its combo index, and only inside
            // the window: stamp 5000, resetTime 1000, now 6200 > 6000 resets it; a stamp of 0
            // keeps the index.
            if (mSprite.SpriteType == GSpriteTypes.Leader && magicVO != null && magicVO.NextSkillID > 0)
            {
                if (mController.Vars.ResetNormAtkIndexTime > 0 && Time.milliseconds > mController.Vars.ResetNormAtkIndexTime + resetTime)
                {
                    mController.Vars.ResetNormAtkIndexTime = 0;
                    mController.Vars.NormAtkIndex = 0;
                }
            }
            else
            {
                // Every other case starts the combo from its first step.
                mController.Vars.NormAtkIndex = 0;
            }

            // Must follow the index handling above, because PushMagicQueue picks the combo step
            // from NormAtkIndex and then advances it.
            PushMagicQueue(mCurAtkParams.magicID);

            // Shows the weapon if it is hidden and keeps the CuttingDownWeapon object inactive.
            if (!mSprite.ShowWeapon)
            {
                mSprite.WeaponActive(true, false);
                if (mSprite.CuttingDownWeapon != null)
                    mSprite.CuttingDownWeapon.SetActive(false);
            }

            //显示翅膀
            mSprite.PlayWingsAnimation("Idle");
            //播放出招
            PlayMagic();

        }
        /// <summary>
        ///更新动作
        /// </summary>
        public override void Update()
        {
            // Until PlayMagic sets a start time, CurPlayTime stays at its reset value of 0.
            if (BeginPlayTime > 0)
                CurPlayTime = (Time.milliseconds - BeginPlayTime) * 0.001f;

            // Also reached when PushMagicQueue found no MagicInfoVO, since nothing was queued.
            if (mMagicQueue.Count == 0)
            {
                mController.SetAction(GActions.GroundSubState);
                return;
            }

            // Scaled by 0.001 below, so it is handled as milliseconds; 0 disables the time-based
            // checks.
            int actionTime = mMagicQueue[0].ActionPlaySeconds;

            #region 检测是否按下新技能 以判断打断动作

            //只有主角才能取消
            if (mSprite.SpriteType == GSpriteTypes.Leader && mMagicQueue.Count == 1)
            {
                if ((actionTime > 0 && (CurPlayTime > actionTime * 0.001f))
                    ||
                    (AnimationLength > 0 && CurPlayTime >= AnimationLength)
                    )
                {
                    MagicInfoVO vo_2 = MagicInfoVO.GetMagicInfoVO(mController.Vars.TryMagicID);
                    MagicInfoVO curVo =  MagicInfoVO.GetMagicInfoVO(mCurAtkParams.magicID);
                    bool isXuLiSkill = curVo != null ? curVo.IsXuLiSkill : false;
                    //非取消移动时
                    if (!mController.Vars.StopAttack && vo_2 != null &&
                        (
                            !(mController.Vars.TryMove && (vo_2.SkillType != (int)GSkillMoveType.MoveAndNoRotate && vo_2.GetMoveType != (int)GSkillMoveType.MoveAndMagic && vo_2.GetMoveType != (int)GSkillMoveType.MoveAndNoRotate )) ||
                                (curVo != null && curVo.GetMoveType == (int)GSkillMoveType.MoveAndMagic)
                            )
                        )
                    {

                        #region 蓄力攻击BUG测试
                        // For a XuLi skill CheckXuLiAttack decides what happens, and Update
                        // returns without calling CheckAttackOver this frame.
                        if (IsUseXuLiAttackCheck & isXuLiSkill)
                        {
                            CheckXuLiAttack(mCurAtkParams.magicID);
                            return;
                        }
                        else
                        {
                        #endregion
                            // With AutoFightTarget set, a target that has a root transform and
                            // VLife above 0 is used; otherwise TryMove is set so the check further
                            // down leaves the state.
                            GSprite target = null;
                            bool cast = false;
                            //自动找目标释放技能
                            if (mController.Vars.AutoFightTarget != null)
                            {
                                if (mController.Vars.AutoFightTarget.RootTrans && mController.Vars.AutoFightTarget.VLife > 0)
                                {
                                    cast = true;
                                    target = mController.Vars.AutoFightTarget;
                                }
                                //找不到目标技能
                                else
                                {
                                    //直接终止技能
                                    mController.Vars.TryMove = true;
                                }
                            }
                            else
                            {
                                // Without an auto target, the scene checks the skill and picks the
                                // target.
                                cast = GameInstance.Game.GameScene.PrepareLeaderCastSkill(vo_2.ID, out target);
                            }
                            if (cast)
                            {
                                // A failed cast clears the request and the auto target and leaves
                                // the state.
                                bool result = GameInstance.Game.GameScene.DoLeaderCastSkill(vo_2, target, mController.Vars.TryJoystick);
                                if (!result)
                                {
                                    //攻击无效
                                    mController.Vars.TryMagicID = 0;
                                    mController.Vars.AutoFightTarget = null;

                                    mController.SetAction(GActions.GroundSubState);
                                    return;
                                }

                                // When the same skill is requested again, the looping stand
                                // animation is played before the step is restarted.
                                if (mController.Vars.TryMagicID == mCurAtkParams.magicID)
                                {
                                    string ani = NewStandState.GetStandAnimationName(mSprite, false);
                                    mSprite.AnimationPlay(ani, WrapMode.Loop, false);
                                }

                                // Parameters are reloaded and the queue rebuilt; the old effect is
                                // stopped before mCurrentActPlayer is nulled, and all timing
                                // fields go back to 0, so PlayMagic times the new step from zero.
                                mCurAtkParams.Copy(mSprite.CurrentAttack);

                                mController.Vars.TryMagicID = 0;
                                mController.Vars.AutoFightTarget = null;

                                mMagicQueue.Clear();
                                PushMagicQueue(mCurAtkParams.magicID);

                                ActEffectManager.Instance.StopEffect(mCurrentActPlayer);
                                BeginPlayTime = 0;
                                AnimationLength = 0;
                                ActPlayerID = 0;
                                CurPlayTime = 0;
                                mCurrentActPlayer = null;
                                PlayMagic();
                                return;
                            }
                        #region 蓄力攻击BUG测试
                        }
                        #endregion
                    }
                    // A move request that produced no cast ends the attack, unless the skill is
                    // XuLi.
                    if (!isXuLiSkill &&  mController.Vars.TryMove)
                    {
                        mController.SetAction(GActions.GroundSubState);
                        return;
                    }
                }
            }

            #endregion

            // Reached when no cancel took place this frame.
            CheckAttackOver(actionTime);
        }

        /// <summary>
        /// 检测是否攻击完了
        /// </summary>
        /// <param name="actionTime">动作播放的时间，如果动作有循环则需要用到</param>
        public void CheckAttackOver(int actionTime)
        {

            // A step ends when AnimationLength has elapsed, or when a looping step has run for
            // actionTime, e.g. IsAnimLoop with 1500 ends at 1.5 s.
            if (
                    (AnimationLength > 0 && CurPlayTime >= AnimationLength)
                    ||
                    (mMagicQueue[0].IsAnimLoop && actionTime > 0 && CurPlayTime >= (actionTime * 0.001f))
                )
            {

                mMagicQueue.RemoveAt(0);
                // StopAttack drops the rest of the queue as well as the finished step.
                if (mMagicQueue.Count <= 0 || mController.Vars.StopAttack)
                {
                    mController.Vars.StopAttack = false;

                    if (mSprite.IsInSafeRegion)
                    {
                        mSprite.UpdateWeaponState(true, false);
                    }
                    // Read before the state change, because OnExit sets mCurAtkParams.magicID to
                    // 0.
                    int id = mCurAtkParams.magicID;

                    mController.SetAction(GActions.GroundSubState);
                    CheckXuLiAttack(id);
                    return;
                }
                else
                {
                    // Starts the next queued step; PlayMagic sets new timing fields for it.
                    PlayMagic();
                }
            }
            else if (AnimationLength == 0 && mMagicQueue[0].IsAnimLoop == false)//没有指定动作完成时间，但是需要播放完特效
            {
                // A step with no timed end finishes when the tracked player now reports a
                // different instance ID than the one stored at start.
                if (mCurrentActPlayer != null && ActPlayerID > 0 && mCurrentActPlayer.InstanceID != ActPlayerID)
                {
                    mController.SetAction(GActions.GroundSubState);
                    return;
                }
            }


            #region 第一个BUG测试
            // When the flag is on, a leader with IsBianShen gets the same instance ID check
            // whatever AnimationLength is.
            if (IsUseBianShenActPlayerCheck && mSprite.SpriteType == GSpriteTypes.Leader && mSprite.IsBianShen)
            {
                if (ActPlayerID > 0 && mCurrentActPlayer.InstanceID != ActPlayerID)
                {
                    mController.SetAction(GActions.GroundSubState);
                    return;
                }
            }
            #endregion
        }

        /// <summary>
        /// Returns true only for a leader whose skill is XuLi; if the single joystick is pressed it
        /// raises LuoLanChengZhanGSSwitch, otherwise it fires GetXuLiSkillID through
        /// ExternalSkillAttack.
        /// </summary>
        public bool CheckXuLiAttack(int skillId)
        {
            if (mSprite.SpriteType == GSpriteTypes.Leader)
            {
                MagicInfoVO mVO = MagicInfoVO.GetMagicInfoVO(skillId);
                if (mVO != null && mVO.IsXuLiSkill)
                {
                    //判断是否需要释放技能
                    if (GameFramework.Global.JoystickModule.IsPressedSingleJoystick())
                    {
                        //按下技能取消切换至普通状态
                        UIEventCenter.Instance.Execute(GameLogic.EventType.LuoLanChengZhanGSSwitch);
                    }
                    else
                    {
                        GameInstance.Game.GameScene.ExternalSkillAttack(mVO.GetXuLiSkillID(), 3, 3, null, false);
                    }

                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 离开状态处理
        /// </summary>
        /// <param name="nextState"></param>
        public override void OnExit(RoleBaseState nextState)
        {
            // Clears the attack id and the request, and stamps ResetNormAtkIndexTime, which
            // OnEnter reads for the combo window.
            mCurAtkParams.magicID = 0;
            mController.Vars.TryMagicID = 0;

            mController.Vars.StopAttack = false;
            mController.Vars.TryJoystick = Vector2.zero * 3;
            mController.Vars.ResetNormAtkIndexTime = Time.milliseconds;
            Global.JoystickModule.StopPlayYuShuRu_Effect();

            // Death and Stun always stop the effect and pass the leader flag; other exits stop it
            // only if a step has started and the sprite is not a skill UI sprite.
            if (nextState.State == GActions.Death || nextState.State == GActions.Stun)
            {
                ActEffectManager.Instance.StopEffect(mCurrentActPlayer, mSprite.SpriteType == GSpriteTypes.Leader);
            }
            else if (BeginPlayTime > 0  && !mSprite.IsSkillUISprite)
            {
                ActEffectManager.Instance.StopEffect(mCurrentActPlayer);
            }
            BeginPlayTime = 0;
            AnimationLength = 0;
            CurPlayTime = 0;
            mCurrentActPlayer = null;
            ActPlayerID = 0;

            // A movable skill also stops the lower-body animation, and if the sprite still moves
            // (and is not going to Stun) it turns to face its move direction.
            if (mSprite.IsCastingMovableSkill)
            {
                if (mSprite.Animation) mSprite.Animation.StopLower();
                mSprite.SkillMoveType = GSkillMoveType.None;

                if (mSprite.IsMoving && !( nextState.State == GActions.Stun))
                {
                    mSprite.Rotation = Quaternion.LookRotation(mSprite.Motor2D.WorldMoveDir, Vector3.up);
                }
            }
            else
            {
                mSprite.SkillMoveType = GSkillMoveType.None;
            }
            // Resets the move speed multiplier and the current skill info to their idle values.
            mSprite.MagicMoveSpeed = 1f;
            mSprite.CurrentMagicInfoVO = null;

            if (mSprite.SpriteType == GSpriteTypes.Leader)
            {
                // For the leader, records the last attack time and resumes auto pathing when more
                // than one route item remains; OnMagicOverAction runs at most once and is then
                // cleared.
                GameInstance.Game.GameScene.LeaderLastAttackMillisecs = Time.milliseconds;
                //检查是否能继续自动寻路
                if (GameInstance.LocalData.AutoRoadMapItems.Count > 1)
                    GameInstance.Game.GameScene.ContinueAutoMoving(true);
                if (mController.OnMagicOverAction != null)
                {
                    mController.OnMagicOverAction();
                    mController.OnMagicOverAction = null;
                }
            }
            // Empty extension hook, called last.
            OnExit_XIL(nextState);
        }

        public void OnExit_XIL(RoleBaseState nextState)
        {
        }

        /// <summary>
        /// Starts a new attack while already in this state; a leader whose current attack cannot be
        /// interrupted by the new one keeps playing.
        /// </summary>
        public override void ReEnter()
        {
            //因为一些角色的技能相互之间无法取消 需要用到这个判断
            if (mSprite.SpriteType == GSpriteTypes.Leader && !MagicInfoVO.CanInterruptAttack(mSprite.CurrentAttack.magicID, mCurAtkParams.magicID))
                return;

            //检测主角，清空自动技能
            if (mSprite.SpriteType == GSpriteTypes.Leader)
            {
                GameInstance.Game.GameScene.StopLeaderAllSkillActions();
                mSprite.SkillMoveType = GSkillMoveType.None;
            }

            // The effect is stopped here only when the step was timed by animation.
            if (AnimationLength > 0)
            {
                ActEffectManager.Instance.StopEffect(mCurrentActPlayer, mSprite.SpriteType == GSpriteTypes.Leader);
            }

            BeginPlayTime = 0;
            AnimationLength = 0;
            CurPlayTime = 0;
            mCurrentActPlayer = null;
            ActPlayerID = 0;

            // Same skill again: the stand loop is played before the restart, as in the cancel path
            // of Update.
            if (mSprite.CurrentAttack.magicID == mCurAtkParams.magicID)
            {
                string ani = NewStandState.GetStandAnimationName(mSprite, false);
                mSprite.AnimationPlay(ani, WrapMode.Loop, false);
            }

            //播放新动作
            mController.Vars.TryMagicID = 0;
            mMagicQueue.Clear();

            mCurAtkParams.Copy(mSprite.CurrentAttack);
            MagicInfoVO magicVO = MagicInfoVO.GetMagicInfoVO(mCurAtkParams.magicID);
            // Unlike OnEnter there is no time window here; the combo resets only when the new
            // skill has no NextSkillID.
            if (magicVO == null || magicVO.NextSkillID <= 0)
            {
                mController.Vars.NormAtkIndex = 0;//一些特殊的技能是没有后续的 所以在没有后续的时候将连招清零
                mController.Vars.ResetNormAtkIndexTime = 0;
            }

            PushMagicQueue(mCurAtkParams.magicID);
            PlayMagic();
        }

        /// <summary>
        /// 动作能否改变
        /// </summary>
        public override bool CanChangeState(GActions targetAction)
        {
            // Stun and Death can always interrupt; any other change is allowed only while a XuLi
            // skill plays, and an unknown skill id blocks it.
            bool isStunOrDeath = targetAction == GActions.Stun || targetAction == GActions.Death;
            if (isStunOrDeath)
                return isStunOrDeath;
            else
            {
                MagicInfoVO vo = MagicInfoVO.GetMagicInfoVO(mCurAtkParams.magicID);

                //蓄力状态 可以转换移动攻击等技能
                return vo != null && vo.IsXuLiSkill;
            }

        }
        /// <summary>
        /// 根据技能id push到播放队列，如果是普通攻击则push连招的技能
        /// </summary>
        /// <param name="magicID"></param>
        public void PushMagicQueue(int magicID)
        {
            // An unknown id logs an error and leaves the queue empty, which ends the state on the
            // next Update.
            MagicInfoVO magickInfo = MagicInfoVO.GetMagicInfoVO(magicID);
            if (magickInfo == null)
            {
                Debug.LogError("MagicVO not found " + magicID);
                return;
            }

            if (!magickInfo.IsNormalSkill())
            {
                // A leader's BS normal skill walks the NextSkillID chain NormAtkIndex times: index
                // 2 on A→B→C queues C, and a shorter chain stops at its end.
                if (mSprite.SpriteType == GSpriteTypes.Leader && magickInfo.IsBSNormalSkill())
                {
                    int comboIndex = mController.Vars.NormAtkIndex;
                    int i = 0;
                    while (magickInfo != null)
                    {
                        if (magickInfo.NextSkillID <= 0)
                            break;
                        if (i >= comboIndex)
                            break;
                        magickInfo = MagicInfoVO.GetMagicInfoVO(magickInfo.NextSkillID);
                        i++;
                    }

                    // Counts the combo length from ComboGroup, itself included: group A→B→C gives
                    // 3, so index 2 advances to (2+1)%3 = 0; if the group is not found the length
                    // stays 1 and the index stays 0.
                    int maxComboIndex = 1;
                    MagicInfoVO magicInfoComboGroupVO = MagicInfoVO.GetMagicInfoVO(magickInfo.ComboGroup);


                    while (magicInfoComboGroupVO != null && magicInfoComboGroupVO.NextSkillID > 0)
                    {
                        magicInfoComboGroupVO = MagicInfoVO.GetMagicInfoVO(magicInfoComboGroupVO.NextSkillID);
                        if (magicInfoComboGroupVO == null)
                            break;
                        maxComboIndex++;
                    }

                    mMagicQueue.Add(magickInfo);                                         //当前技能
                    mController.Vars.NormAtkIndex = (mController.Vars.NormAtkIndex + 1) % maxComboIndex;                        //连招的技能

                }
                else
                {
                    // Every other non-normal skill goes through DealOtherAttack, which also resets
                    // the combo.
                    DealOtherAttack(magickInfo);
                }
            }
            else
            {
                if (mSprite.SpriteType == GSpriteTypes.Leader)
                {
                    //职业
                    int mQingFaID = SkillManager.GetOccByAttackSkillID(magicID);
                    //连击顺序技能Id
                    int mAtkID = SkillManager.GetAttackSkillID((Occupation)mQingFaID, mController.Vars.NormAtkIndex);
                    magickInfo = MagicInfoVO.GetMagicInfoVO(mAtkID);

                    if (magickInfo.GetNormalSkill() != mAtkID) magickInfo = MagicInfoVO.GetMagicInfoVO(magickInfo.GetNormalSkill());

                    mMagicQueue.Add(magickInfo);
                    // The wrap length is fixed at 3 here, so index 2 goes back to 0.
                    mController.Vars.NormAtkIndex = (mController.Vars.NormAtkIndex + 1) % 3;                        //连招的技能
                }
                else
                {
                    // Other sprites queue the skill as given and leave the index unchanged.
                    mMagicQueue.Add(magickInfo);
                }
            }
        }

        /// <summary>
        /// A BS normal skill queues one step; other skills queue the whole NextMagicID chain, e.g.
        /// A (next B) and B (next 0) queue [A, B].
        /// </summary>
        public void DealOtherAttack(MagicInfoVO magicVO)
        {
            mController.Vars.NormAtkIndex = 0;
            if (magicVO.IsBSNormalSkill())
            {
                mMagicQueue.Add(magicVO);
            }
            else
            {
                while (magicVO != null)
                {
                    mMagicQueue.Add(magicVO);
                    if (magicVO.NextMagicID <= 0)
                    {
                        break;
                    }
                    magicVO = MagicInfoVO.GetMagicInfoVO(magicVO.NextMagicID);
                }
            }
        }

        /// <summary>
        /// 播放队列内的特效和动作
        /// </summary>
        public void PlayMagic()
        {
            // Does nothing on an empty queue.
            if (!(mMagicQueue.Count > 0))
                return;

            GameScene gameScene = GameInstance.Game.GameScene;
            MagicInfoVO magicVO = mMagicQueue[0];

            //如果是普通攻击时应当让角色面向目标点 否则面向目标朝向
            mSprite.CurrentMagicInfoVO = magicVO;

            //目标朝向
            if ((magicVO.IsNormalSkill() || magicVO.IsBSNormalSkill()) || (mSprite.SkillMoveType != GSkillMoveType.MoveAndNoRotate && magicVO.ID == mCurAtkParams.magicID))
            {
                Quaternion preQua = mSprite.Rotation;
                // The target x is negated on the way to a grid Point, in the same way as the
                // position and direction sent to SpriteAttack below.
                Quaternion endQua = MathUtils.GetRotationByTwoPoint(mSprite.Coordinate, new Point((int)-mCurAtkParams.targetPos.x, (int)mCurAtkParams.targetPos.y), preQua);
                mCurAtkParams.startRotation = endQua;
                mSprite.SkillMoveType = GSkillMoveType.None;
                mSprite.Rotation = endQua;
            }
            else
            {
                mSprite.Rotation = mCurAtkParams.startRotation;
            }

            //设置技能移动类型
            mSprite.SkillMoveType = (GSkillMoveType)magicVO.GetMoveType;
            mSprite.MagicMoveSpeed = 1f;

            if (!mSprite.IsCastingMovableSkill)     //不可移动时 停止移动
            {
                if (mSprite.Animation) mSprite.Animation.StopLower();

                if (mSprite.SpriteType == GSpriteTypes.Leader)
                {
                    gameScene.CancelAutoFindRoad(true);
                }
                mSprite.StopMove2D();
            }
            else if (mSprite.SpriteType == GSpriteTypes.Leader && !Global.JoystickModule.Pressing && !Global.JoystickModule.KeyCodeDown && GameInstance.LocalData.AutoFightData.Fighting) //可移动并且是自动战斗时
            {
                if (mSprite.Animation) mSprite.Animation.StopLower();
                mSprite.StopMove2D();
                if (magicVO.GetMoveSkillSpeed > 0 || mSprite.GetAddMoveSkillSpeed(magicVO) > 0)
                {
                    mSprite.MagicMoveSpeed = magicVO.GetMoveSkillSpeed;
                }
            }
            else if (mSprite.SkillMoveType == GSkillMoveType.MoveAndNoRotate)           //可移动并且禁用转身时 只播放动作
            {
                if (mSprite.Animation) mSprite.Animation.StopLower();
            }
            else if (mSprite.SkillMoveType == GSkillMoveType.MoveAndMagic)          //可移动并且说播放移动技能时
            {
                if (mSprite.SpriteType == GSpriteTypes.Leader && GameInstance.LocalData.AutoRoadMapItems.Count > 0)
                {
                    gameScene.CancelAutoFindRoad(true);
                }
                if (magicVO.GetMoveSkillSpeed > 0 || mSprite.GetAddMoveSkillSpeed(magicVO) > 0)
                {
                    if (mSprite.SpriteType == GSpriteTypes.Leader)
                    {
                        mSprite.MagicMoveSpeed = magicVO.GetMoveSkillSpeed;
                    }
                    else
                    {
                        // For other sprites MoveSkillSpeed is parsed from its string and the bonus
                        // is added; if parsing fails the speed stays at 1.
                        double mSpeed_ = 0;
                        //因编辑器人物移动技能速度类型为int类型故转换
                        if (Double.TryParse(magicVO.MoveSkillSpeed, out mSpeed_))
                        {
                            mSprite.MagicMoveSpeed = mSpeed_ + mSprite.GetAddMoveSkillSpeed(magicVO);
                        }
                    }
                }

                if (mSprite.Animation)
                {
                    if (mSprite.IsMoving)              //可移动并且是有在移动时
                    {
                        Vector3 moveDir = mSprite.Motor2D.WorldMoveDir;

                        // A non-leader normal attack with no target id turns to its move direction
                        // and stores that as startRotation, so the blend below reads as straight
                        // ahead.
                        if (mSprite.SpriteType != GSpriteTypes.Leader && magicVO.IsNormalSkill() && mCurAtkParams.targetID <= 0)
                        {
                            Quaternion lookRot = Quaternion.LookRotation(mSprite.Motor2D.WorldMoveDir, Vector3.up);
                            mSprite.Rotation = lookRot;
                            mCurAtkParams.startRotation = lookRot;
                        }

                        // Moves the move direction into the attack's frame, scales it so the
                        // larger axis is ±1 and maps [-1,1] to [0,100]: (0.5, 0.25) becomes x 1, y
                        // 0.5, so the blend is (100, 75).
                        Vector3 curD = Quaternion.Inverse(ref mCurAtkParams.startRotation) * moveDir;
                        if (Mathf.Abs(curD.x) >= Mathf.Abs(curD.y))
                        {
                            float x = curD.x > 0 ? 1 : -1;
                            //y的比例
                            float y = curD.y * (x / curD.x);
                            mSprite.Animation.PlayBlendSpaceLower(x * 50 + 50, y * 50 + 50);
                        }
                        else
                        {
                            float y = curD.y > 0 ? 1 : -1;
                            //x的比例
                            float x = curD.x * (y / curD.y);
                            mSprite.Animation.PlayBlendSpaceLower(x * 50 + 50, y * 50 + 50);
                        }
                    }
                    else                            //可移动但不是移动状态
                    {
                        mSprite.Animation.StopLower();
                    }
                }
            }

            // Both hooks around the playback are empty.
            PlayMagicPrev();

            // A skill UI target takes priority over the sprite found by targetID.
            GSprite targetSprite = ObjectsManager.FindSprite(mCurAtkParams.targetID);
            if (mCurAtkParams.skillUITarget != null) targetSprite = mCurAtkParams.skillUITarget;
            mCurrentActPlayer = ActEffectManager.Instance.PlayAct(magicVO.GetEffectGroupID, mCurAtkParams.magicID, mSprite, targetSprite,
                mCurAtkParams.startPos, mCurAtkParams.targetPos, mCurAtkParams.startRotation,
                mCurAtkParams.skillUITarget != null,
                mSprite.SpriteType == GSpriteTypes.Leader ? ActParticleLimitType.Player : ActParticleLimitType.Monster,
                mCurAtkParams.joystick.x < 2f && mCurAtkParams.joystick.y < 2f);

            // These three fields are what Update and CheckAttackOver read to time the step.
            AnimationLength = mCurrentActPlayer.mAnimLength;
            ActPlayerID = mCurrentActPlayer.InstanceID;
            BeginPlayTime = Time.milliseconds;

            if (mSprite.SpriteType == GSpriteTypes.Leader)
            {
                // A XuLi skill skips UseSkill and StartLeaderSkillActions, but SpriteAttack is
                // still sent.
                if (!magicVO.IsXuLiSkill)
                {
                    GuideArrawManager.Instance.NotifyTaskAutoFindPathGuideCompleted();
                    SkillManager.UseSkill(magicVO.ID);
                }


                // The target is floored and its x negated; the facing is scaled by 100000 to ints
                // with x negated, e.g. (0.6, 0.8) becomes (-60000, 80000), and a targetID of 0 is
                // sent as -1.
                Vector3Int targetPos = Vector3Int.FloorToInt(this.mCurAtkParams.targetPos);
                targetPos.x = -targetPos.x;

                Vector3 dir = mCurAtkParams.startRotation * Vector3.forward;
                Point d = new AldaRix.Grid.Point(-(int)(dir.x * 100000f), (int)(dir.y * 100000f));
                GameInstance.Game.SpriteAttack(mSprite.Coordinate, mCurAtkParams.targetID == 0 ? -1 : mCurAtkParams.targetID,
                    targetPos, magicVO.ID, d);
                if (!magicVO.IsXuLiSkill)
                {
                    (mSprite as  LeaderSprite).HitedMagicID = 0;
                    gameScene.StartLeaderSkillActions(mCurAtkParams, magicVO.ID);
                }
                // The range decal is drawn only in the editor.
                if (Application.cachedIsEditor)
                    SkillDrawRangeManager.Instance.ShowActDecalPlayer(magicVO.ID, mSprite, mCurAtkParams.targetID, targetPos);
            }

            PlayMagicEnd();
        }

        /// <summary>
        /// 播放魔法之前的动作
        /// </summary>
        public void PlayMagicPrev()
        {
        }

        /// <summary>
        /// 播放魔法之后的动作
        /// </summary>
        public void PlayMagicEnd()
        {
        }


    }

}
