/*
 * Plays the die, idle, hit and move behaviour of monster sprites as four ActionBase states that
 * share one MonsterActionCtl. Each state starts its animation in DoAction, and StateEnd returns
 * the state to switch to, or ActionState.None to stay. The controller carries the shared data: the
 * isInjure flag, which Idle and Move clear once they react to it, IsWalking, which Move reads, and
 * DeathEndTime, which Die sets. All timestamps are integer milliseconds from Time.milliseconds.
 */
using AldaRix.Audio;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using System;
using System.Collections.Generic;
using ZalbeRia;
using Random = ZalbeRia.Random;

namespace AldaRix.GameCore
{
    /// <summary>
    /// Death state: clears target references, hides or splits parts for some monster types, plays
    /// the die clip and sound, sets the controller's death end time and can run a timed material
    /// die effect.
    /// </summary>
    public class MonsterDie : ActionBase
    {
        private int mEndTime;

        private MonsterSprite CurrentSprite = null;
        private MonsterActionCtl ActionCtl = null;
        private string actionName = "Die";

        public MonsterDie(GSprite sp, MonsterActionCtl Ctl)
        {
            ActionCtl = Ctl;
            CurrentSprite = sp as MonsterSprite;
        }

        public void DoAction()
        {
            //临时处理，风灵水晶施放结束之后，把光效都关了
            if (CurrentSprite != null && CurrentSprite.MonsterType == MonsterTypes.LLShuiJing)
            {
                if (CurrentSprite.BodyObject != null)
                {
                    ParticleSystem[] particles = CurrentSprite.BodyObject.GetComponentsInChildren<ParticleSystem>();
                    if (particles != null)
                    {
                        for (int i = 0; i < particles.Length; i++)
                        {
                            if (particles[i] != null)
                            {
                                particles[i].SetVisible(false);
                            }
                        }
                    }
                }
            }
            // Clears both the auto-target and the manual selection if they point at this sprite,
            // so the scene does not keep a dead monster selected.
            if (GameInstance.Game.GameScene.AutoTargetSpriteID == CurrentSprite.RoleID) GameInstance.Game.GameScene.AutoTargetSprite = null;
            if (GameInstance.Game.GameScene.ManualSelectedSprite == CurrentSprite) GameInstance.Game.GameScene.ManualSelectedSprite = null;

            actionName = "Die";
            // Mineral and Grass gatherables hide the child mesh named "Drop".
            if (CurrentSprite.MonsterType == MonsterTypes.Mineral)
            {
                //采集物隐藏掉dorp
                StaticMeshComponent smComp = CurrentSprite.BodyObject.GetComponentByName<StaticMeshComponent>("Drop");
                smComp.SetVisible(false);
            }
            if (CurrentSprite.MonsterType == MonsterTypes.Grass)
            {
                //采集物隐藏掉dorp
                StaticMeshComponent smComp = CurrentSprite.BodyObject.GetComponentByName<StaticMeshComponent>("Drop");
                smComp.SetVisible(false);
            }

            if (CurrentSprite.GetAnimation() != null)
                CurrentSprite.Play(actionName, WrapMode.ClampForever, false);

            //播放怪物死亡声音
            if (CurrentSprite != null && CurrentSprite.monsterVo!=null && CurrentSprite.monsterVo.DieSounds != null)
            {
                // Picks a random index into DieSounds, so each death can play a different cue.
                string sound = CurrentSprite.monsterVo.DieSounds[Random.Range(0, CurrentSprite.monsterVo.DieSounds.Length)];
                TMAudioManager.PlayCue3D(sound, CurrentSprite, 1.0f);
            }


            if (CurrentSprite.MonsterType == MonsterTypes.Tree)
            {
                //分离一个上层的树冠mesh
                CurrentSprite.BodyObject.CallFunctionByName("TreeDead");
            }
            // Falls back to 2000 ms when DeadTime is zero or negative; for example, with DeadTime
            // 0 the death ends 2000 ms from now.
            ActionCtl.DeathEndTime = Time.milliseconds + (CurrentSprite.monsterVo.DeadTime > 0 ? CurrentSprite.monsterVo.DeadTime : 2000);


            //死亡消融效果播放 
            if (CurrentSprite.monsterVo.DieFxType.Count > 0)
            {
                ShowDieEffect();
            }
            
           
            // The negated condition reduces to Boss or WorldBoss, plus GoldZMBoss; for these types
            // the hit effects on the sprite are stopped.
            if (!(CurrentSprite.MonsterType != MonsterTypes.Boss
                && CurrentSprite.MonsterType != MonsterTypes.WorldBoss)
                || CurrentSprite.MonsterType == MonsterTypes.GoldZMBoss)
            {
                //消除角色身上受击特效
                ActEffectManager.Instance.StopPlayerEffect(CurrentSprite.RoleID);
            }
        }
        /// <summary>
        /// Chains the configured die effects one after another. Entries other than InDissolve and
        /// InStone are skipped: their actions slot stays null and they add no time. Example:
        /// DieFxType [Dissolve, Stone] with DieFxTime [500, 1500] gives start times 0 and 500,
        /// durations 0.5 s and 1.5 s, and timeTotal 2000.
        /// </summary>
        public void ShowDieEffect()
        {
            CurrentSprite.StopEdgeEffect();
            List<int> effectValue = new List<int>();
            int timeTotal = 0;
            SkeletalMeshComponent meshComponent = CurrentSprite.BodyObject.GetComponent<SkeletalMeshComponent>();
            // Indexed like DieFxType, so DieFxTime must have at least as many entries as
            // DieFxType.
            ComponentAction[] actions = new ComponentAction[CurrentSprite.monsterVo.DieFxType.Count];
            for (int i = 0; i < CurrentSprite.monsterVo.DieFxType.Count; i++)
            {

                if (CurrentSprite.monsterVo.DieFxType[i] == (int)EDieFxType.InDissolve)
                {
                    effectValue.Add((int)EMaterialKeyword.M_Dissolve);

                }
                else if (CurrentSprite.monsterVo.DieFxType[i] == (int)EDieFxType.InStone)
                {
                    effectValue.Add((int)EMaterialKeyword.M_Stone);
                }
                else
                {
                    continue;
                }
                ComponentAction action = new ComponentAction();
                actions[i] = action;
                action.startTime = timeTotal;
                // keywordEnum and percent are declared inside the loop body, so each closure
                // captures its own entry's values and not the last one.
                int keywordEnum = effectValue[effectValue.Count - 1];
                float percent = CurrentSprite.monsterVo.DieFxTime[i] / 1000f;
                // The keyword is switched on for every effect right away, while its time
                // parameters are set only when its start time is reached.
                meshComponent.EnableKeyword((EMaterialKeyword)keywordEnum);
                action.startAction = delegate
                {
                    if (keywordEnum == (int)EMaterialKeyword.M_Dissolve)
                    {
                        // Direction 1, a duration in seconds and the current material time give
                        // the shader its start point; Stone uses the same three parameters under
                        // its own property names.
                        meshComponent.SetMaterialFloat(RoleSpriteBase.MATERIAL_DISSOLVE_DIRECTION_PROPERTY, 1f);
                        meshComponent.SetMaterialFloat(RoleSpriteBase.MATERIAL_DISSOLVE_DURATION_PROPERTY, percent);
                        meshComponent.SetMaterialFloat(RoleSpriteBase.MATERIAL_DISSOLVE_TIME_PROPERTY, Time.materialTime);
                    }
                    else
                    {
                        meshComponent.SetMaterialFloat(RoleSpriteBase.MATERIAL_STONE_DIRECTION_PROPERTY, 1f);
                        meshComponent.SetMaterialFloat(RoleSpriteBase.MATERIAL_STONE_DURATION_PROPERTY, percent);
                        meshComponent.SetMaterialFloat(RoleSpriteBase.MATERIAL_STONE_TIME_PROPERTY, Time.materialTime);
                    }
                };
                timeTotal += CurrentSprite.monsterVo.DieFxTime[i];

            }
            // The timer name is keyed by RoleID, so a second call for the same sprite disposes the
            // running effect timer before creating a new one.
            DispatcherTimer _Timer = DispatcherTimerDriver.GetTimer("DieFx" + CurrentSprite.RoleID);
            if (_Timer != null)
            {
                _Timer.Dispose();
                _Timer = null;
            }
            _Timer = new DispatcherTimer("DieFx" + CurrentSprite.RoleID);

            int startTime = Time.milliseconds;

            _Timer.Tick = delegate(object e, EventArgs b)
            {
                int tickTime = Time.milliseconds - startTime;

                // Each action fires once, on the first tick at or after its start time; nulling
                // startAction stops it from firing again.
                foreach (ComponentAction item in actions)
                {
                    if (item != null)
                    {
                        if (tickTime >= item.startTime)
                        {
                            if (item.startAction != null)
                            {
                                item.startAction();
                                item.startAction = null;
                            }
                        }
                    }
                }
                // The timer stops on the first tick after the whole chain has run. If timeTotal is
                // 0, a tick at 0 ms gives NaN and does not stop, and the next later tick gives
                // infinity and stops it.
                float percent = tickTime / (float)timeTotal;
                if (percent > 1)
                {
                    _Timer.Dispose();
                    _Timer.Tick = null;
                }
            };
            _Timer.Start();
        }
        public void ExitState()
        {
        }

        /// <summary>
        /// Death never picks a next state here; it always returns None.
        /// </summary>
        public ActionState StateEnd()
        {
            return ActionState.None;
        }

        public void ReEnter()
        {
        }


    }

    /// <summary>
    /// Idle state: loops a stand clip, plays Hit when the controller flags an injury, and from time
    /// to time plays one of the relax clips, then returns to standing.
    /// </summary>
    public class MonsterIdle : ActionBase
    {
        private static string[] RelaxAnims = new string[] { "Relax", "Relax1", "Relax2" };

        /// <summary>
        /// Escort sprites supply their own stand clip; every other monster uses "Stand".
        /// </summary>
        private string StandAnim
        {
            get
            {
                if (CurrentSprite is EscortSprite)
                {
                    return (CurrentSprite as EscortSprite).GetStandAnimName();
                }
                return "Stand";
            }
        }
        private MonsterSprite CurrentSprite = null;
        private MonsterActionCtl ActionCtl = null;

        private int mRelaxTime;

        private int mRelaxEndTime;

        private int mHitEndTime;

        /// <summary>
        /// When this is above 0, relax clips repeat at this fixed interval; otherwise each gap is
        /// drawn between RandonMin and RandonMax.
        /// </summary>
        private int mRelaxVoTime = 0;//表里中可被配置的放松使用的时间，如果=0，则随机概率起放松动作

        private int RandonMin = 4000;
        private int RandonMax = 8000;
        public MonsterIdle(GSprite sp, MonsterActionCtl Ctl)
        {
            ActionCtl = Ctl;
            CurrentSprite = sp as MonsterSprite;
            // DSPetMonster reads a fixed relax interval from config, and Pet reads the bounds of
            // the random gap from the first two entries of a config array.
            if (CurrentSprite.MonsterType == MonsterTypes.DSPetMonster)
            {
                mRelaxVoTime = UnifiedConfig.SpecialPara.GetIntData("PetChangeRelax");
            }
            else if (CurrentSprite.MonsterType == MonsterTypes.Pet)
            {
                int[] timeRange = UnifiedConfig.SpecialPara.GetIntArrData("Pet_SceneShowTimeInterval");
                RandonMin = timeRange[0];
                RandonMax = timeRange[1];
            }
        }

        public void DoAction()
        {
            if (CurrentSprite.GetAnimation() != null)
                CurrentSprite.Play(StandAnim, WrapMode.Loop, false);

            mHitEndTime = 0;

            // With the default bounds the first relax comes 4000 to 8000 ms after the monster
            // enters Idle.
            mRelaxTime = Time.milliseconds + (mRelaxVoTime > 0 ? mRelaxVoTime : Random.Range(RandonMin, RandonMax));
            mRelaxEndTime = 0;
        }

        public void ExitState()
        {
        }

        public void ReEnter()
        {


        }

        /// <summary>
        /// Only movement that is not a ForceMove leaves Idle; every other path returns None after
        /// it updates the hit and relax timers.
        /// </summary>
        public ActionState StateEnd()
        {
            //移动
            if (CurrentSprite.IsMoving && (CurrentSprite.Motor2D.MoveType != EMoveType.ForceMove))
            {
                return ActionState.Move;
            }

            if (CurrentSprite.GetAnimation() == null)
                return ActionState.None;

            // Takes in the injury flag, plays Hit and moves the next relax to after the hit ends.
            // Example: a 0.8 s clip at time 10000 gives a hit end of 10800 and a relax no earlier
            // than 14800 with the default bounds.
            if (ActionCtl.isInjure)
            {
                float t = CurrentSprite.Play("Hit", WrapMode.ClampForever, false);
                mHitEndTime = Time.milliseconds + (int)(t * 1000);
                ActionCtl.isInjure = false;

                mRelaxTime = mHitEndTime + (mRelaxVoTime > 0 ? mRelaxVoTime : Random.Range(RandonMin, RandonMax));
                mRelaxEndTime = 0;
            }

            //受击-1s
            if (mHitEndTime > 0 && Time.milliseconds >= mHitEndTime)
            {
                mHitEndTime = 0;
                CurrentSprite.Play(StandAnim, WrapMode.Loop, false);
            }


            // Sprites marked IsSkillUISprite never relax; since mRelaxTime is not moved on for
            // them, this check passes again on each call and does nothing.
            if (Time.milliseconds > mRelaxTime)
            {
                if (!CurrentSprite.IsSkillUISprite)
                {
                    int selectIndex = Random.Range(0, RelaxAnims.Length);
                    // Pets always use the first relax clip, "Relax".
                    if(CurrentSprite.MonsterType == MonsterTypes.Pet)
                    {
                        selectIndex = 0;
                    }
                    float t = CurrentSprite.Play(RelaxAnims[selectIndex], WrapMode.ClampForever, false);
                    mRelaxEndTime = Time.milliseconds + (int)(t * 1000);
                    mRelaxTime = mRelaxEndTime + (mRelaxVoTime > 0 ? mRelaxVoTime : Random.Range(RandonMin, RandonMax));
                }
            }

            //放松-1s
            if (mRelaxEndTime > 0 && Time.milliseconds >= mRelaxEndTime)
            {
                mRelaxEndTime = 0;
                CurrentSprite.Play(StandAnim, WrapMode.Loop, false);
            }

            return ActionState.None;
        }
    }

    /// <summary>
    /// Hit state: plays Hit once and hands control back to Idle when the clip's length has passed.
    /// </summary>
    public class MonsterInjure : ActionBase
    {
        private MonsterSprite CurrentSprite = null;
        private MonsterActionCtl ActionCtl = null;
        private float liftTime = 0;
        private string actionName;

        public MonsterInjure(GSprite sp, MonsterActionCtl Ctl)
        {
            ActionCtl = Ctl;
            CurrentSprite = sp as MonsterSprite;
        }

        public void DoAction()
        {
            //播放一段被击打的动画，然后回到idle状态

            //受击动作属性
            actionName = "Hit";

            if (CurrentSprite.GetAnimation() != null)
            {
                // The clip length in seconds becomes an absolute end time in ms. Without an
                // animation, liftTime keeps its old value (0 at first), so StateEnd returns Idle
                // on the next call.
                liftTime = (int)(CurrentSprite.Play(actionName, WrapMode.ClampForever, false) * 1000) + Time.milliseconds;
            }

            //播放怪物被击打声音
            MonsterVO vo = FlatBufferVO<MonsterVO>.Instance.GetData(CurrentSprite.ExtensionID);
            TMAudioManager.PlayCue3D(vo.HitSound, CurrentSprite, 1.0f);
        }

        public void ExitState()
        {

        }

        /// <summary>
        /// Re-entering while already hit plays Stand and then runs DoAction again, which replays
        /// Hit, resets liftTime from now and plays the hit sound again.
        /// </summary>
        public void ReEnter()
        {
            if (CurrentSprite.GetAnimation() != null)
            {
                CurrentSprite.Play("Stand", WrapMode.Loop, false);
            }
            DoAction();
        }

        public ActionState StateEnd()
        {
            if (Time.milliseconds >= liftTime)
            {
                return ActionState.Idle;
            }

            return ActionState.None;
        }
    }

    /// <summary>
    /// Move state: loops a walk or run clip and returns to Idle when the sprite stops or is moved
    /// by force.
    /// </summary>
    public class MonsterMove : ActionBase
    {
        private MonsterSprite mSprite = null;
        private MonsterActionCtl ActionCtl = null;
        private bool mIsWalk = false;

        public MonsterMove(GSprite sp, MonsterActionCtl Ctl)
        {
            ActionCtl = Ctl;
            mSprite = sp as MonsterSprite;
        }

        public void DoAction()
        {
            // Caches the walking flag so StateEnd can spot a switch between walk and run.
            mIsWalk = ActionCtl.IsWalking;

            if (mSprite.GetAnimation() != null)
            {
                // Escort sprites choose their own move clip; other monsters play "Walk" or "Run".
                if (mSprite is EscortSprite)
                {
                    mSprite.Play((mSprite as EscortSprite).GetMoveAnimName(), WrapMode.Loop, false);
                }
                else
                {
                    mSprite.Play(mIsWalk ? "Walk" : "Run", WrapMode.Loop, false);
                }
            }
        }

        public void ExitState()
        {

        }

        public ActionState StateEnd()
        {
            // A ForceMove counts as not moving, so the sprite shows Idle while it is moved by
            // force.
            if (!mSprite.IsMoving || (mSprite.Motor2D.MoveType == EMoveType.ForceMove))
            {
                return ActionState.Idle;
            }
            else
            {
                if (mSprite.GetAnimation() != null)
                {
                    // The loop clip is only played again when the walking flag changes, which
                    // keeps the running clip from restarting on each call.
                    if (mIsWalk != ActionCtl.IsWalking)
                    {
                        mIsWalk = ActionCtl.IsWalking;
                        if (mSprite is EscortSprite)
                        {
                            mSprite.Play((mSprite as EscortSprite).GetMoveAnimName(), WrapMode.Loop, false);
                        }
                        else
                        {
                            mSprite.Play(mIsWalk ? "Walk" : "Run", WrapMode.Loop, false);
                        }
                    }
                }

                // An injury during movement plays Hit once on the upper body and keeps the Move
                // state, unlike Idle, which plays the full Hit clip.
                if (ActionCtl.isInjure)
                {
                    mSprite.PlayUpper("Hit", WrapMode.Once);
                    ActionCtl.isInjure = false;
                }

                return ActionState.None;
            }
        }

        public void ReEnter()
        {
        }
    }
}
