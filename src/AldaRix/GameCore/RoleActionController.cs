/*
 * Keeps a role's state machine. Each state is registered under its GActions value, one is active,
 * and an optional target is applied on the next Update. SetTargetAction requests a change and
 * routes it through a registered transition state when the (active, requested) pair matches.
 * SetAction switches at once, running OnExit then OnEnter, and then completes or drops the active
 * transition. Queries such as IsOnGround, IsFlying and the sprint helpers read the pending target
 * first when there is one, otherwise the active state.
 */
#region

using System;
using System.Collections.Generic;
using AldaRix.Audio;
using ZalbeRia;

#endregion

namespace AldaRix.GameCore
{
    public class RoleActionController
    {
        /// <summary>
        /// Static, so one sound component is shared by every controller; the first Leader's
        /// constructor creates it.
        /// </summary>
        public static CriAtomComponent LeaderLoopSoundPlayer;

        /// <summary>
        /// Flags shared between states, such as IsWaitingGlide, Landing and TryMove.
        /// </summary>
        public RoleActionVariables Vars = new RoleActionVariables();

        public Action<bool> JumpGlideOverAction = null;
        /// <summary>
        /// Cleared by every SetAction.
        /// </summary>
        public Action OnMagicOverAction = null;

        /// <summary>
        /// While true, Update keeps a pending target waiting but still updates the active state.
        /// </summary>
        public bool Freeze = false;
        public RoleSpriteBase Owner;

        public string RolePreAnimName;
        public WrapMode RolePreWrapMode;

        /// <summary>
        /// IsCanNextSprint refuses a further sprint once this reaches 3.
        /// </summary>
        public int SprintState = 0;

        public string WingLoopAnimName;
        public string HorseLoopAnimName;

        /// <summary>
        /// Keyed by the state's own GActions value; AddState throws on a duplicate key, as
        /// Dictionary.Add does.
        /// </summary>
        public Dictionary<int, RoleBaseState> mStates = new Dictionary<int, RoleBaseState>();

        /// <summary>
        /// Keyed by the hash of a start/end pair, so each pair has at most one transition.
        /// </summary>
        public Dictionary<int, RoleActionTransition> mTransitions = new Dictionary<int, RoleActionTransition>();

        /// <summary>
        /// Set while a role passes through a transition state; cleared when SetAction reaches its
        /// EndState or leaves the route.
        /// </summary>
        public RoleActionTransition mActiveTransition = null;


        public RoleBaseState mActiveState;
        /// <summary>
        /// Pending state, applied by the next Update.
        /// </summary>
        public RoleBaseState mTargetAction = null;


        public RoleActionController(RoleSpriteBase role)
        {
            Owner = role;

            if (Owner.SpriteType == GSpriteTypes.Leader && LeaderLoopSoundPlayer == null)
                LeaderLoopSoundPlayer = TMAudioManager.Instance.GetPersistentComponent();

            GroundSubStates stStates = new GroundSubStates(this);
            stStates.AddState(new NewStandState(this));
            stStates.AddState(new NewMoveState(this));

            AirSubStates flyStates = new AirSubStates(this);
            flyStates.AddState(new NewFlyIdleState(this));
            flyStates.AddState(new NewFlyFlyingState(this));

            AddState(stStates);
            AddState(flyStates);

            AddState(new NewFlyFallingState(this));
            AddState(new NewFlyLiftingState(this));
            AddState(new FlySprintState(this));

            AddState(new NewAttackState(this));
            AddState(new NewDeadState(this));
            AddState(new NewCollectState(this));
            AddState(new NewStunState(this));
            AddState(new NewPreInteractionState(this));
            AddState(new NewInteractionState(this));
            AddState(new NewPostInteractionState(this));
            AddState(new NewMapTravelState(this));
            AddState(new NewTeleportState(this));

            AddState(new NewPreCuttingState(this));
            AddState(new NewCuttingState(this));
            AddState(new NewPostCuttingState(this));

            AddState(new JumpState(this));
            AddState(new GlideState(this));

            AddState(new InteractAnimState(this));

            AddState(new ChuanDaoState(this));
            AddState(new PhotoAnimState(this));

            AddState(new NewLLChuanSongState(this));
            AddState(new NewLLXiuFuState(this));
            AddState(new NewLLHuiChengState(this));

            // Only Leaders and Mercenaries get transitions; other roles switch directly. For
            // example, GroundSubState to AirSubState passes through FlyLifting, and the reverse
            // passes through FlyFalling.
            if ((Owner.SpriteType == GSpriteTypes.Leader)
                || (Owner.SpriteType == GSpriteTypes.Mercenary))
            {
                // Transitions must be added after their states, because AddTransition looks up the
                // transition state and logs an error when it is missing.
                AddTransition(GActions.MapTravel, GActions.AirSubState, GActions.FlyLifting);
                AddTransition(GActions.InteractionAnim, GActions.AirSubState, GActions.FlyLifting);
                AddTransition(GActions.GroundSubState, GActions.AirSubState, GActions.FlyLifting);
                AddTransition(GActions.AirSubState, GActions.GroundSubState, GActions.FlyFalling);
                AddTransition(GActions.FlySprint, GActions.GroundSubState, GActions.FlyFalling);
                AddTransition(GActions.Jump, GActions.GroundSubState, GActions.FlyFalling);
                AddTransition(GActions.Glide, GActions.GroundSubState, GActions.FlyFalling);
            }

            // Nothing is entered until Start calls OnEnter.
            mActiveState = stStates;
        }

        public GActions ActiveChildState
        {
            // A pending target takes precedence over the active state in all three getters.
            get { return mTargetAction == null ? mActiveState.ActiveChildState : mTargetAction.ActiveChildState; }
        }

        public GActions ActiveState
        {
            get { return mTargetAction == null ? mActiveState.State : mTargetAction.State; }
        }

        public GActions TargetState
        {
            get { return mTargetAction == null ? GActions.None : mTargetAction.State; }
        }

        public bool IsOnGround
        {
            get
            {
                var s = ActiveState;
                // Teleport counts as not on the ground as well.
                return s != GActions.AirSubState &&
                       s != GActions.Jump &&
                       s != GActions.Glide &&
                       s != GActions.FlyFalling &&
                       s != GActions.FlySprint &&
                       s != GActions.FlyLifting &&
                       s != GActions.Teleport;
            }
        }

        public bool IsFlying
        {
            get
            {
                var s = ActiveState;
                return s == GActions.AirSubState ||
                       s == GActions.FlySprint ||
                       s == GActions.FlyLifting ||
                       (s == GActions.FlyFalling && !IsJumpState);
            }
        }

        public bool IsJumpState
        {
            get
            {
                var ts = ActiveState;
                if (ts == GActions.Jump)
                    return true;

                // Reads which state preceded the falling state; a fall after Jump or Glide counts
                // as a jump.
                var va = mActiveState as NewFlyFallingState;

                if (va != null && (va.PrevState.State == GActions.Jump ||
                    va.PrevState.State == GActions.Glide))
                    return true;

                return false;
            }
        }

        public bool IsJumpOnly
        {
            get
            {
                var ts = ActiveState;
                if (ts == GActions.Jump)
                    return true;

                var va = mActiveState as NewFlyFallingState;

                // Same as IsJumpState except a fall after Glide does not count.
                if (va != null && va.PrevState.State == GActions.Jump)
                    return true;

                return false;
            }
        }

        public void Start()
        {
            // A null previous state marks the first entry.
            mActiveState.OnEnter(null);
        }

        public void SetLeaderGroundSubState(GActions action, Action onTransitionFinish = null)
        {
            // During map travel, a switch between ground and air is redirected to the layer travel
            // started from. After starting in the air, a GroundSubState request becomes
            // AirSubState.
            if (mActiveState.State == GActions.MapTravel)
            {
                var last = GetMapTravelPrevState();

                if (last == GActions.AirSubState && action == GActions.GroundSubState)
                {
                    action = GActions.AirSubState;
                }
                else if (last == GActions.GroundSubState && action == GActions.AirSubState)
                {
                    action = GActions.GroundSubState;
                }
            }

            SetTargetAction(action, onTransitionFinish);
        }

        public bool SetTargetAction(GActions action, Action onTransitionFinish = null)
        {
            RoleBaseState state;
            if (!mStates.TryGetValue((int) action, out state))
                return false;

            // While a transition runs, a request for its end state only replaces the finish
            // callback. Another target is taken only if the transition state allows it, and the
            // transition and its callback are then dropped.
            if (mActiveTransition != null)
            {
                if (mActiveTransition.EndState == action)
                {
                    mActiveTransition.OnTransitionFinish = onTransitionFinish;
                }
                else if (mActiveTransition.TransitionState.CanChangeState(action))
                {
                    mTargetAction = state;
                    mActiveTransition = null;
                    return true;
                }
                return false;
            }

            // Transition lookup uses the active state, not a pending target.
            var hash = RoleActionTransition.GetTransitionHash(mActiveState.State, action);

            RoleActionTransition trans;
            if (mTransitions.TryGetValue(hash, out trans))
            {
                mActiveTransition = trans;
                // The transition state is entered first; the callback runs when SetAction later
                // reaches EndState.
                mTargetAction = mActiveTransition.TransitionState;
                mActiveTransition.OnTransitionFinish = onTransitionFinish;
                return true;
            }

            // With a target already pending, the same request succeeds unchanged and a different
            // one needs the pending state's approval.
            if (mTargetAction != null)
            {
                if (mTargetAction.State == action)
                    return true;

                if (mTargetAction.CanChangeState(action))
                {
                    mTargetAction = state;
                    return true;
                }
            }
            else
            {
                // Requesting the active state re-enters it immediately instead of queuing.
                if (mActiveState.State == action)
                {
                    mActiveState.ReEnter();
                    return true;
                }

                if (mActiveState.CanChangeState(action))
                {
                    mTargetAction = state;
                    return true;
                }
            }

            return false;
        }

        public void SetAction(GActions action)
        {
            // In FlyGame play mode every SetAction is ignored.
            if (GameFramework.GameInstance.Game.GameScene.PlayMode == GamePlayMode.FlyGame)
                return;

            RoleBaseState state;
            if (!mStates.TryGetValue((int) action, out state))
                return;

            var origin = mActiveState;

            // The active state and target are updated before OnExit/OnEnter. A state that calls
            // SetAction or SetTargetAction from OnEnter therefore acts on current values, and its
            // request is not wiped afterwards.
            mActiveState = state;

            mTargetAction = null;

            if (state == origin)
            {
                mActiveState.ReEnter();
            }
            else
            {
                origin.OnExit(mActiveState);
                mActiveState.OnEnter(origin);
            }

            // The transition is cleared before its callback runs, so the callback may start a new
            // one. The stored callback is erased only when none was started, because transition
            // objects are reused from mTransitions.
            if (mActiveTransition != null)
            {
                if (action == mActiveTransition.EndState)
                {
                    var v = mActiveTransition;
                    mActiveTransition = null;

                    if (v.OnTransitionFinish != null)
                        v.OnTransitionFinish();

                    if (mActiveTransition == null)
                        v.OnTransitionFinish = null;
                }
                else if (action != mActiveTransition.TransitionState.State)
                {
                    mActiveTransition.OnTransitionFinish = null;
                    mActiveTransition = null;
                }
            }

            if (OnMagicOverAction != null)
                OnMagicOverAction = null;
        }

        public void RefreshState(GActions action)
        {
            // Stand/Run and FlyIdle/Flying swap the child within their parent without switching
            // the active state; other values except Death are ignored.
            if (action == GActions.Stand || action == GActions.Run)
            {
                (mStates[(int) GActions.GroundSubState] as GroundSubStates).RefreshStandorRun(action);
            }
            else if (action == GActions.FlyIdle || action == GActions.Flying)
            {
                (mStates[(int) GActions.AirSubState] as AirSubStates).RefreshStandorRun(action);
            }
            else if (action == GActions.Death)
            {
                SetAction(GActions.Death);
            }
        }

        public void Update()
        {
            // The target is cleared before SetAction, so a new target set during the switch is
            // kept for the next Update.
            if (mTargetAction != null && !Freeze)
            {
                var theState = mTargetAction.State;
                mTargetAction = null;
                SetAction(theState);
            }

            // Runs every call, including right after a switch made above.
            mActiveState.Update();
        }

        public void AddTransition(GActions startState, GActions endState, GActions transState)
        {
            RoleBaseState state;

            if (mStates.TryGetValue((int) transState, out state))
            {
                var trans = new RoleActionTransition(state, startState, endState);
                // Throws on a duplicate start/end pair.
                mTransitions.Add(trans.GetHash(), trans);
            }
            else
            {
                Debug.LogError("Failed to Add Transition " + transState);
            }
        }

        public void AddState(RoleBaseState state)
        {
            mStates.Add((int) state.State, state);
        }

        public PhotoAnimState GetPhotoState()
        {
            var st = mActiveState as PhotoAnimState;
            return st;
        }

        public GActions GetMapTravelPrevState()
        {
            var st = mActiveState as NewMapTravelState;
            if (st != null)
                return st.PrevState;

            // Outside map travel the answer defaults to GroundSubState.
            return GActions.GroundSubState;
        }

        public bool IsCanNextSprint()
        {
            if (ActiveState == GActions.FlySprint)
            {
                if (SprintState >= 3)
                    return false;

                // When FlySprint is only the pending target, no time check applies and the answer
                // is true. A NextSwitchSprintTime of 0 means no wait.
                var fs = mActiveState as FlySprintState;

                if (fs != null)
                {
                    return fs.NextSwitchSprintTime == 0 ||
                           Time.milliseconds > fs.NextSwitchSprintTime;
                }
            }
            return true;
        }

        public Vector3 GetSprintFixedVelocity(Vector3 vector)
        {
            var fs = mActiveState as FlySprintState;
            if (fs != null)
                return fs.GetFixedVelocity(vector);

            return vector;
        }

        /// <summary>
        /// Leaders are ignored. For others, a sprint is entered when none is active, and the state
        /// value is passed on only when a sprint was already active.
        /// </summary>
        public void SetOtherSprint(int state)
        {
            if (Owner.SpriteType == GSpriteTypes.Leader)
                return;

            var fs = mActiveState as FlySprintState;
            if (fs == null)
                SetAction(GActions.FlySprint);

            if (fs != null)
                fs.SetOtherSprint(state);
        }

        public float GetSprintSpeed()
        {
            var fs = mActiveState as FlySprintState;
            if (fs != null)
                return fs.CurrentSpeed;

            // Outside a sprint, the role's default fly speed is used.
            return FlyConst.GetDefaultFlySpeed(Owner);
        }

        public void OnSpriteDestroy()
        {
            // The Leader's camera stops auto-moving, and an active sprint or map travel is wound
            // down before the sprite goes.
            if (Owner.SpriteType == GSpriteTypes.Leader)
                CameraManager.Instance.SetAutoMovingState(false);

            var fs = mActiveState as FlySprintState;
            if (fs != null)
                fs.ResetSprintState();


            var st = mActiveState as NewMapTravelState;
            if (st != null)
            {
                st.FinishTravelAnimation();
            }
        }
    }
}
