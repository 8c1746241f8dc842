/*
 * Plays the stun clip for the crowd-control bits in the role's BuffStatus, chooses among
 * simultaneous bits with a priority table, and freezes animation speed for the two ice bits.
 * StunMasks, StunPriorities, StunAnims and StunAdminLoop are parallel arrays, so index i describes
 * one status in all four. The choice runs only in OnEnter and ReEnter, because Update is empty.
 * When no selected stun and no freeze remains, the state hands control to GroundSubState.
 */
namespace AldaRix.GameCore
{
	public class NewStunState : RoleBaseState
	{
        // 受伤优先级排序（从0开始）：
        // 0 : Stun Vertigo
        // 1 : Stun Up
        // 2 : Stun HitDown HitFly Hit
        // 3 : 浮空受击
        // -3 : 冰霜
        // -2 : 冰冻
		/// <summary>Buff状态列表</summary>
		public static readonly long[] StunMasks = new long[]
		{
			Server.Data.BuffStatusMask.XuanYun,
			Server.Data.BuffStatusMask.JiDao,
			Server.Data.BuffStatusMask.JiTui,
			Server.Data.BuffStatusMask.JiFei,
			Server.Data.BuffStatusMask.BingDong,
			Server.Data.BuffStatusMask.QianYin,
			Server.Data.BuffStatusMask.QiShen,
			Server.Data.BuffStatusMask.BingXiang,
			Server.Data.BuffStatusMask.Enchantment,
			Server.Data.BuffStatusMask.Sleep,
		};

        // 对应StunMasks返回相同顺序，作为发生多个状态时的优先级设定，数字越大优先级越高
		public static readonly int[] StunPriorities = new int[]
		{
			0,
			2,
			1,
			2,
			-2,
			2,
			3,
			-3,
            0,
            0
		};

        // 对应StunMasks返回相同顺序的动画列表，注意多个状态下共用一个动画的问题
        public static readonly string[] StunAnims = new string[]
        {
            "Vertigo",
            "HitDown",
            "",
            "HitFly",
            "",
            "Hit",
            "Up",
            "",
            "confuse",
            "Vertigo"
        };

        /// <summary>
        /// True entries (indices 0, 8 and 9) loop their clip; the others use ClampForever and hold
        /// the last frame.
        /// </summary>
        public static readonly bool[] StunAdminLoop = new bool[]
        {
            true,
            false,
            false,
            false,
            false,
            false,
            false,
            false,
            true,
            true
        };

		/// <summary>
		/// Index into the parallel arrays of the stun being shown; -1 means none.
		/// </summary>
		private int mCurStunIndex;
		private bool mInBingDongState;
		private bool mInBingXiangState;
		/// <summary>
		/// Set by ReEnter and still true on later ReEnter calls until the next OnEnter clears it.
		/// </summary>
		private bool mForcePlay;

		/// <summary>构造函数</summary>
		public NewStunState(RoleActionController controller)
			: base(controller, GActions.Stun)
		{
		}

		#region RoleBaseState 接口

		/// <summary>进入状态</summary>
		public override void OnEnter(RoleBaseState prevState)
		{
			mCurStunIndex = -1;
			mInBingDongState = false;
			mInBingXiangState = false;
			mForcePlay = false;
			UpdateStunAnim();
		}

		/// <summary>退出状态</summary>
		public override void OnExit(RoleBaseState nextState)
		{
			// Either freeze leaves animation speed at 0, so it must be set back to 1 here or the
			// next state would play frozen.
			if (mInBingXiangState)
			{
				mInBingXiangState = false;
				if (mSprite.Animation)
					mSprite.Animation.speed = 1.0f;
			}
			if (mInBingDongState)
			{
				mInBingDongState = false;
				if (mSprite.Animation)
					mSprite.Animation.speed = 1.0f;
			}
		}

		/// <summary>重入</summary>
		public override void ReEnter()
		{
			// Re-entry forces the chosen clip to play again even if its index has not changed.
			mForcePlay = true;
			UpdateStunAnim();
		}

		/// <summary>update</summary>
		public override void Update()
		{

		}

		private void UpdateStunAnim()
		{
			// Only bits inside the Stun mask count; if none is set, control goes straight back to
			// the ground state.
			long buffStatus = Server.Data.BuffStatusMask.Stun & mSprite.CurRoleData.BuffStatus;
			if(buffStatus == 0)
			{
				mController.SetAction(GActions.GroundSubState);
				return;
			}

			// Check current stun status have ended?
			if (mCurStunIndex >= 0 && ((buffStatus & StunMasks[mCurStunIndex]) == 0))
			{
				// Dropping an ended stun lets the priority loop below pick any remaining bit,
				// including lower-priority ones.
				mCurStunIndex = -1;
			}

			// 冰冻
			bool isInIceState = (buffStatus & Server.Data.BuffStatusMask.BingDong) != 0;
			if (mInBingDongState && !isInIceState)
			{
				mInBingDongState = isInIceState;
				if (mSprite.Animation) mSprite.Animation.speed = 1.0f;
			}
			else if (!mInBingDongState & isInIceState)
			{
				// Starting a freeze sets speed to 0 and returns, so the current pose is held and
				// no clip is chosen. On a later call with the bit still set, neither branch runs
				// and the code goes on to the selection.
				mInBingDongState = isInIceState;
				if (mSprite.Animation)
					mSprite.Animation.speed = 0.0f;
				return;
			}

			// 冰箱
			bool isInFridgeState = (buffStatus & Server.Data.BuffStatusMask.BingXiang) != 0;
			if (mInBingXiangState && !isInFridgeState)
			{
				mInBingXiangState = isInFridgeState;
				if (mSprite.Animation) mSprite.Animation.speed = 1.0f;
			}
			else if (!mInBingXiangState & isInFridgeState)
			{
				mInBingXiangState = isInFridgeState;
				if (mSprite.Animation) 
					mSprite.Animation.speed = 0.0f;
				return;
			}

			// 选择优先级最高的状态
            int stunIndex = mCurStunIndex;
            // A current stun keeps its place unless another bit has a strictly higher priority,
            // and equal priorities go to the lowest index. Example: JiDao (2) and JiTui (1) with
            // no current stun gives index 1, HitDown. BingDong (-2) and BingXiang (-3) can never
            // beat the starting threshold of -1, so they act only through the freeze branches.
            int curPriority = mCurStunIndex < 0 ? -1 : StunPriorities[mCurStunIndex];

			for(int i = 0; i < StunMasks.Length; ++i)
			{
				if((StunMasks[i] & buffStatus) != 0 && StunPriorities[i] > curPriority)
				{
					stunIndex = i;
					curPriority = StunPriorities[i];
				}
			}

			// Plays when the chosen index changes or re-entry forces a stun clip. Empty anim names
			// are passed through unprefixed.
			if(mCurStunIndex != stunIndex || (mForcePlay && stunIndex >= 0))
			{
				mCurStunIndex = stunIndex;
				if(mCurStunIndex >= 0)
				{
					string animName = StunAnims[mCurStunIndex];
					if (!string.IsNullOrEmpty(animName)) { animName = mSprite.GetPrefixAnimName(animName); }
					// Under a forced replay, Stand is played just before the chosen clip.
					if (mForcePlay) mSprite.AnimationPlay("Stand");
					mSprite.AnimationPlay(animName, StunAdminLoop[mCurStunIndex] ? ZalbeRia.WrapMode.Loop : ZalbeRia.WrapMode.ClampForever);
				}
				else
				{
					if (mForcePlay) mSprite.AnimationPlay("Stand");
					mSprite.AnimationPlay(NewStandState.GetStandAnimationName(mSprite, false));
				}
			}
            // With no stun chosen and no freeze or ice, control leaves to the ground state. A
            // freeze or ice keeps the state until its bit clears.
            if (mCurStunIndex < 0 && !mInBingDongState && !mInBingXiangState)
            {
                // Reaching the ground state here also covers the case where a freeze has just
                // ended and no other stun bit is selected.
                mController.SetAction(GActions.GroundSubState);
                return;
            }
		}

		/// <summary>
		/// While stunned, only a change to Death is allowed from outside.
		/// </summary>
		public override bool CanChangeState(GActions targetAction)
		{
			return targetAction == GActions.Death;
		}

		#endregion
	}
}
