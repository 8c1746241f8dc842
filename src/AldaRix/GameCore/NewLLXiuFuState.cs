/*
 * Role state for the LLXiuFu action. Entry and exit mirror the LLHuiCheng state (dismount, action
 * 69 and teleport flag for the leader; flag cleared, StopXiuFu and Stand on exit), but entry plays
 * IdleToCut once, clamped on its last frame. Update switches to the looping idle clip after that
 * clip's length. LLHuiCheng, not LLXiuFu, is among the allowed next actions.
 */
namespace AldaRix.GameCore
{
	using GameFramework;
	using GameLogic;
	using Grid;
	using ZalbeRia;
	
	public class NewLLXiuFuState : RoleBaseState
	{
		public int mFinishTime = 0;
		public bool mIsEnter = false;
		
		public NewLLXiuFuState(RoleActionController controller) : base(controller, GActions.LLXiuFu)
		{
		}
		
		public override void OnEnter(RoleBaseState prevState)
		{
			mIsEnter = false;
			if (mSprite.OnHorse)
			{
				mSprite.HorseControl.UnLoadHorse(true, true);
			}
			Enter();
		}
		
		public void Enter()
		{
			string animname;
			if (mSprite.SpriteType == GSpriteTypes.Leader)
			{
				LeaderSprite sprite = GameInstance.Game.GameScene.Leader;
				GameInstance.Game.SpriteAction(sprite.Direction, 69, sprite.Coordinate, sprite.Coordinate, sprite.YAngle, new Point(0, 0));
				GameInstance.Game.GameScene.LeaderLLIsTeleporting = true;
			}
			mIsEnter = true;
			animname = "IdleToCut";
			// The value AnimationPlay returns is scaled by 1000 and added to the clock, so 1.25
			// gives a finish time 1250 ms later.
			mFinishTime = ZalbeRia.Time.milliseconds + (int)(mSprite.AnimationPlay(animname, WrapMode.ClampForever, false)*1000f);
		}
		
		public override void OnExit(RoleBaseState nextState)
		{
			mIsEnter = false;
			if (mSprite.SpriteType == GSpriteTypes.Leader)
			{
				GameInstance.Game.GameScene.LeaderLLIsTeleporting = false;
				LuoLanChengZhanGameInterface.StopXiuFu();
				GameInstance.Game.SpriteAction(mSprite.Direction, (int)GActions.Stand, mSprite.Coordinate, mSprite.EnemyTarget, mSprite.YAngle, new Point(0, 0));
			}
		}
		
		public void SetLeaderIdleState()
		{
			RoleSpriteBase leader = mSprite;
			// Without an Animation component no idle clip is played.
			if (!leader.Animation)
				return;
			if (leader.RoleAction.IsFlying)
			{
				string idlename = ChangeMapModule.IsAtlantisActionType ? "YTLDS_Swim_Stand2" : leader.GetPrefixAnimName("FlyIdle");
				leader.Animation.Play(idlename, WrapMode.Loop, false);
			}
			else
			{
				leader.Animation.Play(NewStandState.GetStandAnimationName(leader, false), WrapMode.Loop, false);
			}
		}
		
		public override void Update()
		{
			if(!mIsEnter)
				return;
			// Resetting mFinishTime to 0 makes the idle switch happen only once per entry.
			if(mFinishTime > 0)
			{
				if(ZalbeRia.Time.milliseconds > mFinishTime)
				{
					SetLeaderIdleState();
					mFinishTime = 0;
				}
			}
		}
		
		public override bool CanChangeState(GActions targetAction)
		{
			// Stun, death, the ground sub-state, LLChuanSong and LLHuiCheng are the only accepted
			// next actions.
			return (targetAction == GActions.Stun || targetAction == GActions.Death 
				|| targetAction == GActions.GroundSubState || targetAction == GActions.LLChuanSong 
				|| targetAction == GActions.LLHuiCheng);
		}
	}
}
