/*
 * RoleMoveAction is one step in the controller's move stack. Its Update returns an error or null
 * and sets isFinish when the step is done. Role2DMoveAction's StartAction uses mIsStart so that it
 * runs only once.
 */
using AldaRix.Grid;
using AldaRix.GameFramework;
using ZalbeRia;

namespace AldaRix.GameCore
{
    public abstract class RoleMoveAction
    {
        public RoleAutoMoveController controller;
        public MoveActionType actionType;
        public Vector3Int targetCoord;
        public int targetTeleportID;
        public int targetRoleID;

        public bool isFinish;
        public bool mIsStart;

        public abstract AutoMoveError Update();
        public abstract void StartAction();
        public abstract void StopAction();
    }

    public partial class Role2DMoveAction : RoleMoveAction
    {
        public override void StartAction()
        {
            if (mIsStart) return;
            mIsStart = true;

            Point targetPos = new Point(targetCoord.x, targetCoord.y);
            if(controller.PathModifier != null)
                controller.PathModifier.Modify2DTarget(ref targetPos);

            PathFinderFast pathFinder = GameInstance.Game.GameScene.PathFinder2D;
        }
    }
}
