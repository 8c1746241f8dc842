/*
 * Role state for the LLHuiCheng action. On entry it dismounts any horse; for the leader it sends
 * action 69 to the game with the sprite's own coordinate as both points and sets
 * LeaderLLIsTeleporting, then loops an idle clip. On exit the leader clears that flag, calls
 * StopHuiCheng and sends a Stand action. Only stun, death, the ground sub-state, LLChuanSong and
 * LLXiuFu may replace it.
 */
namespace AldaRix.GameCore
{
	using GameFramework;
	using GameLogic;
	using Grid;
	using ZalbeRia;
	
	public class NewLLHuiChengState : RoleBaseState
	{
		public int mFinishTime = 0;
		public bool mIsEnter = false;
		
		public NewLLHuiChengState(RoleActionController controller) : base(controller, GActions.LLHuiCheng)
		{
		}
		
		public override void OnEnter(RoleBaseState prevState)
		{
			// Held false until Enter finishes, so Update stays idle meanwhile.
			mIsEnter = false;
			if (mSprite.OnHorse)
			{
				mSprite.HorseControl.UnLoadHorse(true, true);
			}
			Enter();
		}
		
		public void Enter()
		{
			if (mSprite.SpriteType == GSpriteTypes.Leader)
			{
				// The action is sent for the scene's leader object, not through mSprite.
				LeaderSprite sprite = GameInstance.Game.GameScene.Leader;
				GameInstance.Game.SpriteAction(sprite.Direction, 69, sprite.Coordinate, sprite.Coordinate, sprite.YAngle, new Point(0, 0));
				GameInstance.Game.GameScene.LeaderLLIsTeleporting = true;
			}
			mIsEnter = true;
			SetLeaderIdleState();
		}
		
		public override void OnExit(RoleBaseState nextState)
		{
			mIsEnter = false;
			if (mSprite.SpriteType == GSpriteTypes.Leader)
			{
				GameInstance.Game.GameScene.LeaderLLIsTeleporting = false;
				LuoLanChengZhanGameInterface.StopHuiCheng();
				// Stand is sent with EnemyTarget as the second point, unlike entry, which repeats
				// the coordinate.
				GameInstance.Game.SpriteAction(mSprite.Direction, (int)GActions.Stand, mSprite.Coordinate, mSprite.EnemyTarget, mSprite.YAngle, new Point(0, 0));
			}
		}
		
		public void SetLeaderIdleState()
		{
			// This animates mSprite, the sprite in this state.
			RoleSpriteBase leader = mSprite;
			// Without an Animation component no clip is played.
			if (!leader.Animation)
				return;
			if (leader.RoleAction.IsFlying)
			{
				// In the Atlantis action mode a fixed swim clip replaces the prefixed FlyIdle
				// clip.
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
			// The state has no timed work; the idle clip loops until exit.
			if(!mIsEnter)
				return;
		}
		
		public override bool CanChangeState(GActions targetAction)
		{
			// Any other action is refused while this state is active.
			return (targetAction == GActions.Stun || targetAction == GActions.Death 
				|| targetAction == GActions.GroundSubState || targetAction == GActions.LLChuanSong 
				|| targetAction == GActions.LLXiuFu);
		}
	}
}
