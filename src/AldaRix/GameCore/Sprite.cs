/*
 * Holds plain data records for hits, spawned monsters and other roles, plus the per-monster action
 * state machine and two of its states. MonsterActionCtl keeps one ActionBase per ActionState slot.
 * Each Update it asks the current state's StateEnd for a successor and switches through
 * ChangeCurrentState, which calls ExitState on the old handler and DoAction or ReEnter on the new
 * one. MonsterAttack plays a chain of magic entries linked by NextMagicID, one after another as
 * each timer runs out. MonsterBirth plays the birth animation and briefly hides the body.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix.Grid;
using Server;
using Server.Data;
using AldaRix.Audio;
using AldaRix.GameCore;
using AldaRix.GameLogic;

namespace AldaRix.GameCore {
    /// <summary>
    /// Describes one hit: the skill configs, the scan type and parameters, caster and target with
    /// their positions, and the combo count. IsInjured defaults to true.
    /// </summary>
    public class HitDate
    {
        public MagicInfoVO MagicInfo;

        public SkillActionsVO SkillVO;

        /// <summary>
        /// 扫描类型
        /// </summary>
        public ScanType scanType = ScanType.Error;

        public float HitTime;

        public int[] ScanPara;

        public Vector2 SelfPos;

        public GSprite Self;

        public int SelfAngle;

        public Vector2 TargetPos;

        public GSprite Target;

        public int HitCombo;

        /// <summary>
        /// 伤害是否成立
        /// </summary>
        public bool IsInjured = true;
    }

    public class BurstMonsterItem
    {
        public long RoleID;
        public int Direction;
        public int X;
        public int Y;
        public int birthSkill;
        public long LockedSpriteID;
        /// <summary>
        /// Defaults to Point.zero when no move target is given.
        /// </summary>
        public Point MoveTo = Point.zero;

    }

    //其他玩家对象项
    public class OtherRoleItem
    {
        public RoleData RoleData;
        public double X;
        public double Y;
        public double Direction;
        public bool NotifySever; //是否必须通知服务器
    }


    public class MonsterActionCtl 
    {
        /// <summary>
        /// Indexed by (int)ActionState. Of the 21 slots, only the eight filled in the constructor
        /// have handlers, so only those states may be switched to.
        /// </summary>
        private ActionBase[] actionArr = null;
        private ActionState CurrentState = ActionState.None;
        private ActionState PreviousState = ActionState.None;
        /// <summary>
        /// Set from outside. MonsterAttack.StateEnd consumes it to play an upper-body Hit and then
        /// clears it.
        /// </summary>
        public bool isInjure = false;
        public int AttackerOcc = -1;
        /// <summary>
        /// The same sprite is also handed to every state handler built in the constructor.
        /// </summary>
        private MonsterSprite CurrentSprite = null;

        public int DeathEndTime = 0;

        public bool IsWalking = false;

        //执行态  临时禁止
        public bool IsStopActionCtl = false;

        public MonsterActionCtl(MonsterSprite sp)
        {
            CurrentSprite = sp;

            actionArr = new ActionBase[21];
            actionArr[(int)ActionState.Idle] = new MonsterIdle(sp, this);
            actionArr[(int)ActionState.Walk] = new MonsterMove(sp, this);
            actionArr[(int)ActionState.Attack] = new MonsterAttack(sp, this);
            actionArr[(int)ActionState.Injure] = new MonsterInjure(sp, this);       
            actionArr[(int)ActionState.Death] = new MonsterDie(sp, this);
            actionArr[(int)ActionState.Birth] = new MonsterBirth(sp, this);
            actionArr[(int)ActionState.Stun] = new MonsterStun(sp, this);
            actionArr[(int)ActionState.ReverseDeath] = new MonsterReverseDie(sp, this);
        }

        /// <summary>
        /// 帧更新时处理
        /// </summary>
        public void Update()
        {
            // While set, the state machine is frozen: neither StateEnd nor any transition runs
            // from Update.
            if (IsStopActionCtl) return;

            // The first Update moves a fresh controller into Idle before polling.
            if (ActionState.None == CurrentState)
            {
                ChangeCurrentState(ActionState.Idle);
            }
            // None means stay in the current state. Returning the current state itself leads to
            // ReEnter rather than no change.
            ActionState newState = actionArr[(int)CurrentState].StateEnd();
            if (ActionState.None != newState)
            {
                ChangeCurrentState(newState);
            }
        }


        public ActionState GetCurrentState() { return CurrentState; }
        /// <summary>
        /// Trace: in Death, the first change records PreviousState = Death and goes through. Every
        /// later call then returns at the guard, so a monster leaves Death at most once.
        /// </summary>
        private void ChangeCurrentState(ActionState state)
        {
            if (PreviousState == ActionState.Death) return;

            PreviousState = CurrentState;
            CurrentState = state;
            // ExitState runs only on a real change between two states. A same-state switch skips
            // it and uses ReEnter instead.
            if (ActionState.None != PreviousState  &&  (PreviousState != CurrentState))
            {
                // Going from Attack straight to Death stops the caster's playing effects first.
                // That slot always holds a MonsterAttack, so the cast succeeds.
                if (PreviousState == ActionState.Attack && CurrentState == ActionState.Death)
                ((MonsterAttack)(actionArr[(int)PreviousState])).ResetEffectPlayer();
                actionArr[(int)PreviousState].ExitState();
            }
            if (ActionState.None != CurrentState)
            {
                if (PreviousState == CurrentState)
                {
                    actionArr[(int)CurrentState].ReEnter();
                }
                else
                {
                    actionArr[(int)CurrentState].DoAction();
                }
            }
        }

        /// <summary>
        /// 为怪物本身动作
        /// </summary>
        public bool SetSpriteState(ActionState state)
        {
            if (ActionState.None == CurrentState)
            {
                ChangeCurrentState(state);
                return true;
            }
            if (CurrentState == ActionState.Death || CurrentState == ActionState.Birth) return false;
            if (CurrentState == ActionState.Stun && state == ActionState.Idle) return false;
            ChangeCurrentState(state);
            return true;
        }

        /// <summary>
        /// Skips SetSpriteState's refusals but is still subject to the Death guard in
        /// ChangeCurrentState.
        /// </summary>
        public void ForceSetSpriteState(ActionState state)
        {
            ChangeCurrentState(state); 
        }

        /// <summary>
        /// 重置动画播放
        /// </summary>
        private void ReEnterState(ActionState state)
        {
            actionArr[(int)state].ReEnter();
        }
    }




    public class MonsterAttack : ActionBase
    {
        private MonsterActionCtl MonsterCtl = null;
        private GSprite CurrentSprite = null;
        /// <summary>
        /// Time.milliseconds value at which the current magic entry ends. StateEnd compares against
        /// it to advance the chain.
        /// </summary>
        private int leftTime = 0;
        /// <summary>
        /// Handle of a pending asset load, where 0 means none. It is stopped on exit and before
        /// each new magic.
        /// </summary>
        private long mSoundAsyncLoadHandler = 0;

        /// <summary>
        /// Remaining entries of the magic chain, played front first.
        /// </summary>
        private List<MagicInfoVO> mMagicQueue = new List<MagicInfoVO>();
        public MonsterAttack(GSprite sp, MonsterActionCtl Ctl)
        {
            CurrentSprite = sp;
            MonsterCtl = Ctl;
        }

        /// <summary>
        /// Tracks whether this state opened the SkillWarning window, so ExitState and ReEnter close
        /// only a window it opened.
        /// </summary>
        private bool mIsOpenWarning = false;
        /// <summary>
        /// 1 means normal speed. It becomes 2 once an attack-speed bonus is applied, which tells
        /// ExitState to reset the animation speed to 1.
        /// </summary>
        public int CurrentAttack = 1;

        /// <summary>
        /// Non-Entity sprites stop moving. The chain is then rebuilt from the sprite's current
        /// magicID and its first entry is started.
        /// </summary>
        public void DoAction()
        {                              
            if (CurrentSprite.SpriteType != GSpriteTypes.Entity) CurrentSprite.StopMove2D();
            InitMagicInfoList(CurrentSprite.CurrentAttack.magicID);
            PlayMagic();
        }

        /// <summary>
        /// Cancels the pending load, closes the warning window and zeroes magicID. The animation
        /// speed is restored only for monsters that had a speed bonus applied.
        /// </summary>
        public void ExitState()
        {
            if (mSoundAsyncLoadHandler != 0)
            {
                AssetManager.StopLoadAsset(mSoundAsyncLoadHandler);
                mSoundAsyncLoadHandler = 0;
            }

            if (mIsOpenWarning)
            {
                UIViewManager.Instance.CloseWindow(UIViewID.SkillWarning);
                mIsOpenWarning = false;
            }

            CurrentSprite.CurrentAttack.magicID = 0;   
            // 攻速恢复
            if (CurrentAttack != 1 && CurrentSprite.SpriteType == GSpriteTypes.Monster)
            {
                (CurrentSprite as MonsterSprite).SetAnimationSpeed(1);
            }
        }

        /// <summary>
        /// Stops running effects and the warning, then restarts the chain from the sprite's current
        /// magicID.
        /// </summary>
        public void ReEnter()
        {
            ResetEffectPlayer();

            if (mIsOpenWarning)
            {
                UIViewManager.Instance.CloseWindow(UIViewID.SkillWarning);
                mIsOpenWarning = false;
            }

            DoAction();
        }

        public void ResetEffectPlayer()
        {
            ActEffectManager.Instance.StopPlayerEffect(CurrentSprite.RoleID);
        }

        /// <summary>
        /// The Hit reaction plays only if the monster config's IfHit is positive. Otherwise
        /// isInjure stays set.
        /// </summary>
        public ActionState StateEnd()
        {
            if (MonsterCtl != null && MonsterCtl.isInjure)
            {
                if (CurrentSprite.SpriteType == GSpriteTypes.Monster)
                {
                    if ((CurrentSprite as MonsterSprite).monsterVo.IfHit > 0)
                    {
                        (CurrentSprite as MonsterSprite).PlayUpper("Hit", WrapMode.Once);
                        MonsterCtl.isInjure = false;
                    }
                }
            }

            // When the timer runs out, the next queued magic starts and the state stays Attack. An
            // empty queue returns Idle.
            if (Time.milliseconds >= leftTime)
            {
                if (mMagicQueue.Count > 0)
                {
                    PlayMagic();
                    return ActionState.None;
                }
                else
                    return ActionState.Idle;
            }
            return ActionState.None;
        }


        /// <summary>
        /// Follows NextMagicID until it is 0 or unknown, e.g. A→B→C with C's NextMagicID 0 queues
        /// [A, B, C]. An unknown starting ID leaves the queue empty, so the next StateEnd returns
        /// Idle.
        /// </summary>
        public void InitMagicInfoList(int magicId)
        {
            mMagicQueue.Clear();
            MagicInfoVO current = MagicInfoVO.GetMagicInfoVO(magicId);
            while (current != null)
            {
                mMagicQueue.Add(current);
                if (current.NextMagicID > 0)
                {
                    current = MagicInfoVO.GetMagicInfoVO(current.NextMagicID);
                }
                else
                {
                    current = null;
                }
            }
            // 攻速加成
            if (CurrentSprite.CurrentAttack.AddSpeed != 0 && CurrentSprite.SpriteType == GSpriteTypes.Monster)
            {
                CurrentAttack = 2;
                (CurrentSprite as MonsterSprite).SetAnimationSpeed(1 + CurrentSprite.CurrentAttack.AddSpeed * 0.01f);
            }
        }

        /// <summary>
        /// With an empty queue, leftTime is set to 0 so the next StateEnd moves on.
        /// </summary>
        public void PlayMagic()
        {
            if (mMagicQueue.Count <= 0)
            {
                leftTime = 0;
            }
            else
            {
                var info = mMagicQueue[0];
                mMagicQueue.RemoveAt(0);             

                // The end time is set before the animation plays. A sprite without an Animation
                // resets it to 0 below, which ends the entry on the next check.
                leftTime = info.ActionPlaySeconds + Time.milliseconds;

                bool isEffectAnim = false;
                string actionName = GetMonsterActionName(info.ID, out isEffectAnim);
                // When the magic's effect group holds an anim effect, no body action is played
                // here.
                if (!isEffectAnim)
                {
                    // 播放动作
                    if (CurrentSprite.Animation == null)
                    {
                        leftTime = 0;
                    }
                    else if (CurrentSprite.SpriteType == GSpriteTypes.Monster)
                    {
                        (CurrentSprite as MonsterSprite).Play(actionName, WrapMode.Once);
                    }
                    else
                    {
                        CurrentSprite.Animation.Play(actionName, WrapMode.Once);
                    }
                }

                // The target comes from the sprite's stored attack info. A Master-type skill swaps
                // it for the monster's master and writes that back into CurrentAttack.
                var target = ObjectsManager.FindSprite(CurrentSprite.CurrentAttack.targetID);
                var targetPos = CurrentSprite.CurrentAttack.targetPos;

                // 怪物主人技能，优先向主人靠近
                if (info.TargetType == (int)SkillSet.LockSpriteType.Master && CurrentSprite is MonsterSprite)
                {
                    var monsterSprite = CurrentSprite as MonsterSprite;
                    if( monsterSprite.MData.MasterRoleID > 0 )
                    {
                        var masterTarget = ObjectsManager.FindSprite(monsterSprite.MData.MasterRoleID);
                        if (masterTarget != null && masterTarget.RootTrans)
                        {
                            CurrentSprite.CurrentAttack.targetID = monsterSprite.MData.MasterRoleID;
                            CurrentSprite.CurrentAttack.targetPos = masterTarget.RootTrans.position;

                            target = masterTarget;
                            targetPos = target.RootTrans.position;
                        }
                    }
                }

                // 朝向调整
                if (target != null && (target.RootTrans != null))
                {
                    // Turns toward the target only when FaceLockTarget is positive. A self-target
                    // uses the stored targetPos, and x is negated when building the Point.
                    if( info.FaceLockTarget > 0 )
                    {
                        Vector3 mtp = target != CurrentSprite ? target.RootTrans.position : targetPos;
                        Quaternion cachedRotation = CurrentSprite.Rotation;
                        CurrentSprite.Rotation = MathUtils.GetRotationByTwoPoint(CurrentSprite.Coordinate, new Point( (int)-mtp.x, (int)mtp.y ), cachedRotation);
                    }
                }

                // 施法特效
                if (info.GetEffectGroupID > 0 && CurrentSprite.RootTrans != null)
                {                    
                    ActEffectManager.Instance.PlayAct(info.GetEffectGroupID, info.ID,
                        CurrentSprite, CurrentSprite.CurrentAttack.targetID, CurrentSprite.RootTrans.position, targetPos, CurrentSprite.Rotation);
                }

                // The skill range decal is drawn only when running in the editor.
                if (Application.cachedIsEditor)
                    SkillDrawRangeManager.Instance.ShowActDecalPlayer(info.ID, CurrentSprite, CurrentSprite.CurrentAttack.targetID, targetPos);


                DoMagicDecoration(info);

                // 宠物技能，添加至cd列表中
                if (info.SkillType == (int)SkillTypes.PetSkill)
                {
                    var petSprite = CurrentSprite as PetSprite;

                    if (petSprite != null)
                    {
                        if( petSprite.MData.MasterRoleID == Global.Data.roleData.RoleID )
                        {
                            SkillManager.AddPetCD(info.ID);

                            Global.JoystickModule.mJoystickUIView.SkillJoystick.PetJoyStick.UpdateSkillCD();
                        }

                        // 宠物技能，同时处理宠物仙女技能冒泡
                        if (petSprite.FairyVO != null)
                        {
                            SpriteBubbleManager.ShowBubbleChat(CurrentSprite, petSprite.FairyVO.skillpaopao, petSprite.FairyVO.skillpaopaoTime);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts from a random Attack01/Attack02 choice, which the magic's SkillAction replaces
        /// when set. isEffectAnim becomes true if any entry in its effect group has type "anim" and
        /// is an AnimEffectVO.
        /// </summary>
        public static string GetMonsterActionName(int currentMagic, out bool isEffectAnim)
        {
            isEffectAnim = false;
            string action;
            float percent = ZalbeRia.Random.Range(0, 10);
            if (percent > 5)
            {
                action = "Attack01";
            }
            else
            {
                action = "Attack02";
            }

            var vo = MagicInfoVO.GetMagicInfoVO(currentMagic);
            if (vo != null)
            {
                string skillAction = vo.SkillAction;
                if (!string.IsNullOrEmpty(skillAction))
                {
                    action = skillAction;
                }

                var list = EffectVOLogic.GetEffectGroup(vo.GetEffectGroupID);
                if (list != null)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (list[i].EffectType == "anim")
                        {
                            var animEffectVO = list[i] as AnimEffectVO;
                            if (animEffectVO != null)
                            {
                                isEffectAnim = true;
                                break;
                            }
                        }
                    }
                }
            }

            return action;
        }

        /// <summary>
        /// Opens the warning window only for magic IDs listed in SkillUiWarningVO. It cancels any
        /// pending asset load before playing the magic's 3D audio cue.
        /// </summary>
        public void DoMagicDecoration(MagicInfoVO magicInfo)
        {
             
            if (ConfigVO<SkillUiWarningVO>.Instance.GetData().ContainsKey(magicInfo.ID))
            {
                UIViewManager.Instance.SafeOpenWindow(UIViewID.SkillWarning, (UIView view) => {                    
                    SkillWarningView skillWarningView = view as SkillWarningView;
                    skillWarningView.Init(magicInfo.ID);
                });
                mIsOpenWarning = true;
            }

            if (mSoundAsyncLoadHandler != 0)
            {
                AssetManager.StopLoadAsset(mSoundAsyncLoadHandler);
                mSoundAsyncLoadHandler = 0;
            }

            string audioName = magicInfo.SkillAudio;
            if (!string.IsNullOrEmpty(audioName))
            {
                TMAudioManager.PlayCue3D(audioName,CurrentSprite,1f);
            }
        }
    }




    public class MonsterBirth : ActionBase
    {
        private string actionName;
        private MonsterSprite CurrentSprite = null;
        private MonsterActionCtl ActionCtl = null;
        private int BodyShowFrame = 0;

        /// <summary>
        /// Birth duration from config. ExitState sets it to -1 and only the constructor loads it,
        /// so after a first exit StateEnd no longer returns Idle by itself.
        /// </summary>
        private int bornTime =  0;
        /// <summary>
        /// End time of the birth. -1 means none.
        /// </summary>
        private int lastTime = -1;

        public MonsterBirth(MonsterSprite sp, MonsterActionCtl Ctl)
        {
            ActionCtl = Ctl;
            CurrentSprite = sp;
            bornTime = UnifiedConfig.SpecialPara.GetIntData(SpecialParamsID.CuttingDownBornTime);
        }

        /// <summary>
        /// Resets scale and starts the birth with the config duration. Trees trigger TreeBorn and
        /// hide their root, and grass shows its "Drop" mesh.
        /// </summary>
        public void DoAction()
        {
            actionName = null;
            lastTime = Time.milliseconds + bornTime;
            CurrentSprite.BodyObject.cachedTransform.localScale = Vector3.one;
            if (CurrentSprite.MonsterType == MonsterTypes.Tree)
            {
                CurrentSprite.BodyObject.CallFunctionByName("TreeBorn");
                CurrentSprite.HideTreeRoot();
            }
            if (CurrentSprite.MonsterType == MonsterTypes.Grass)
            {
                StaticMeshComponent staticMeshComponent = CurrentSprite.BodyObject.GetComponentByName<StaticMeshComponent>("Drop");
                staticMeshComponent.SetVisible(true,false);
            }
            MonsterSprite SP = CurrentSprite;
            if( SP == null ) return;
            actionName = SP.GetMonsterBornName();
            if (CurrentSprite.GetAnimation() != null && !string.IsNullOrEmpty(actionName))
            {
                // When a birth animation plays, its length in seconds × 1000 replaces the config
                // duration as the end time.
                int time = (int)(CurrentSprite.Play(actionName, WrapMode.Once, true) * 1000);
                lastTime = Time.milliseconds + time;

                // For animations longer than 500 ms the body is hidden by a flag, and StateEnd
                // shows it again after four frames have passed.
                if (CurrentSprite.BodyObject && time > 500) // 怪物出生动作后显示模型
                {
                    CurrentSprite.SetHideFlag(MonsterHideFlags.HideByBirthAction, true);
                    BodyShowFrame = Time.frameCount + 4;
                }
            }
        }

        /// <summary>
        /// Clears the hide flag in case the state ends before the four-frame delay runs out.
        /// </summary>
        public void ExitState()
        {
            bornTime = -1;
            lastTime = -1;

            CurrentSprite.SetHideFlag(MonsterHideFlags.HideByBirthAction, false);
        }

        public void ReEnter()
        {
        }

        public ActionState StateEnd()
        {
            if (BodyShowFrame > 0 && Time.frameCount > BodyShowFrame)
            {
                BodyShowFrame = 0;
                CurrentSprite.SetHideFlag(MonsterHideFlags.HideByBirthAction, false);
            }

            // Returns Idle only when both the config duration and the end time are positive and
            // the end time has passed. Otherwise the monster stays in Birth.
            if (bornTime > 0 && lastTime > 0)
            {
                if (Time.milliseconds > lastTime)
                {
                    return ActionState.Idle;
                }
            }
            return ActionState.None;
        }
    }



    /// <summary>
    /// 组件动作描述类
    /// </summary>
    public class ComponentAction
    {
        /// <summary>
        /// 开始时间
        /// </summary>
        public float startTime;

        /// <summary>
        /// 结束时间
        /// </summary>
        public float endTime;

        /// <summary>
        /// 开始执行的操作
        /// </summary>
        public Action startAction;

        /// <summary>
        /// 结束时执行的操作
        /// </summary>
        public Action endAction;
    }
}
