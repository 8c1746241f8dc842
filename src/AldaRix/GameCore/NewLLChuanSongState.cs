/*
 * Holds a role in a teleport state. For the leader, entering sets the scene's
 * LeaderLLIsTeleporting flag and sends a sprite action to the server. Leaving clears that flag,
 * stops the teleport through LuoLanChengZhanGameInterface and sends a Stand action.
 */
namespace AldaRix.GameCore
{
    using AldaRix.GameFramework;
    using AldaRix.GameLogic;

    public class NewLLChuanSongState : RoleBaseState
    {
        /// <summary>
        /// False while OnEnter runs until Enter finishes, and again after OnExit.
        /// </summary>
        public bool mIsEnter = false;

        public NewLLChuanSongState(RoleActionController controller) : base(controller, GActions.LLChuanSong)
        {
        }

        public override bool CanChangeState(GActions targetAction)
        {
            // Only stun, death, the ground sub-state, LLHuiCheng and LLXiuFu can end this state.
            return (((((targetAction == GActions.Stun) || (targetAction == GActions.Death)) || (targetAction == GActions.GroundSubState)) || (targetAction == GActions.LLHuiCheng)) || (targetAction == GActions.LLXiuFu));
        }

        public void Enter()
        {
            if (this.mSprite.SpriteType == GSpriteTypes.Leader)
            {
                GameInstance.Game.GameScene.LeaderLLIsTeleporting = true;
                LeaderSprite leader = GameInstance.Game.GameScene.Leader;
                GameInstance.Game.SpriteAction(leader.Direction, 0x44, leader.Coordinate, leader.Coordinate, leader.YAngle, new Grid.Point(0, 0));
            }
            this.mIsEnter = true;
        }

        public override void OnEnter(RoleBaseState prevState)
        {
            this.mIsEnter = false;
            this.Enter();
        }

        public override void OnExit(RoleBaseState nextState)
        {
            this.mIsEnter = false;
            if (this.mSprite.SpriteType == GSpriteTypes.Leader)
            {
                GameInstance.Game.GameScene.LeaderLLIsTeleporting = false;
                LuoLanChengZhanGameInterface.StopChuanSong();
                GameInstance.Game.SpriteAction(this.mSprite.Direction, (int)GActions.Stand, this.mSprite.Coordinate, this.mSprite.EnemyTarget, this.mSprite.YAngle, new Grid.Point(0, 0));
            }
        }

        /// <summary>
        /// Nothing happens per frame; all work is done on enter and exit.
        /// </summary>
        public override void Update()
        {
        }
    }
}
