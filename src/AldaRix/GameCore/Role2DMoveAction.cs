namespace AldaRix.GameCore
{
    public partial class Role2DMoveAction
    {
        /// <summary>
        /// Starts on the first update. The walk itself runs on the role's 2D motor, so the action is
        /// done once the role stands still.
        /// </summary>
        public override AutoMoveError Update()
        {
            if (!mIsStart)
                StartAction();
            if (!controller.mRole.IsMoving)
                isFinish = true;
            return null;
        }

        public override void StopAction()
        {
            mIsStart = false;
            isFinish = true;
        }
    }
}
