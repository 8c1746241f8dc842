/*
 * Plays the Die clip once while scene input is disabled, after stopping 2D movement, then returns
 * the role to GroundSubState once the clip's length has passed; exit re-enables input.
 */
namespace AldaRix.GameCore
{
	using GameFramework;
	using ZalbeRia;
	
	public class RelifeState : RoleBaseState
	{
		private int EndTime = 0;
		
		public RelifeState(RoleActionController controller) : base(controller, GActions.Relife)
		{
		}
		
		public override void OnEnter(RoleBaseState prevState)
		{
			mSprite.StopMove2D();
			// The value AnimationPlay returns is scaled by 1000, so 2.0 sets EndTime 2000 ms after
			// now.
			EndTime = ZalbeRia.Time.milliseconds + (int)(mSprite.AnimationPlay("Die", WrapMode.ClampForever, false)*1000f);
			GameInstance.Game.GameScene.DisableInput = true;
		}
		
		public override void OnExit(RoleBaseState nextState)
		{
			GameInstance.Game.GameScene.DisableInput = false;
		}
		
		public override void Update()
		{
			// Zeroing EndTime makes the switch to GroundSubState happen only once.
			if(EndTime > 0 && ZalbeRia.Time.milliseconds > EndTime)
			{
				EndTime = 0;
				mController.SetAction(GActions.GroundSubState);
			}
		}
	}
}
