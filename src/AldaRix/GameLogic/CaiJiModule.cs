/*
 * Runs a timed collect action for the leader and reports the target sprite once the time has
 * passed. StartCaiJi records the target, text and duration, pauses auto-fight when the game mode
 * allows it, and passes ToCollect to the leader's RoleAction as the Collect callback. ToCollect
 * then opens the module and shows the progress widget, or closes it if the earlier SetTargetAction
 * call failed. Update fills the progress bar from the elapsed time and calls OnCaiJiFinished when
 * the duration is reached. StopCaiJi ends the collect, and a joystick press also calls it while
 * the module is registered; if auto-fight was paused, StopCaiJi restarts it 500 ms later.
 */
using ZalbeRia;
using AldaRix.Grid;
using AldaRix.GameCore;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class CaiJiModule : LogicModuleBase
    {
        private bool mCaiJiFinished = false;

        private int mStartMillisecs;
        private long mDuration;
        private bool mIsCaiJiNPC;
        private long mCaiJiSpriteID;
        private int mCaiJiSpriteExtensionID;

        /// <summary>
        /// Only StartCaiJi sets this to true, and StopCaiJi reads it and clears it.
        /// </summary>
        private bool mIsStartAutoFightAfterCaiJi = false;//采集之后继续自动战斗
        private CaijiTypes mCaiJiType;
        /// <summary>
        /// Holds the value returned by SetTargetAction; ToCollect uses it to choose between Open
        /// and Close.
        /// </summary>
        private bool result = false;
        protected internal override void InternalOpen(params object[] argument)
        {
            // The handler is removed in InternalClose, so a joystick press only cancels the
            // collect between Open and Close.
            UIEventCenter.Instance.RegisterObserver(EventType.RealJoyStickPressDown, OnLeaderPressDown);
        }

        protected override void InternalClose()
        {
            UIEventCenter.Instance.UnRegisterObserver(EventType.RealJoyStickPressDown, OnLeaderPressDown);
        }

        public void OnLeaderPressDown(EventObject obj)
        {
            // Passes false so the leader's current action is not forced back to the ground state.
            StopCaiJi(false);
            GameInstance.Game.GameScene.Leader.RoleAction.Vars.CutMonsterID = 0;
        }

       

        public long GetCaiJiSpriteID()
        {
            return mCaiJiSpriteID;
        }

        public override void Update()
        {
            if (!mCaiJiFinished)
            {
                // Example: a start of 10000, a current time of 12500 and a duration of 5000 give
                // 2500, which is under 5000, so the bar shows 0.5; at 15000 the collect finishes.
                var curMillisecs = Time.milliseconds - mStartMillisecs;
                if (curMillisecs >= mDuration)
                {
                    // The flag is set before the finish is reported, so later Updates skip this
                    // branch until StartCaiJi runs again.
                    mCaiJiFinished = true;
                    GameInstance.Game.GameScene.Leader.RoleAction.Vars.FinishCollect = true;
                    GameInstance.Game.GameScene.Leader.CollectWidgetAttachment.Hide();

                    OnCaiJiFinished();
                }
                else
                {
                    // The cast to float avoids integer division, which would keep the bar at 0
                    // until the collect finished.
                    var percent = curMillisecs / (float)mDuration;
                    GameInstance.Game.GameScene.Leader.CollectWidgetAttachment.SetProgressBarPercent(percent);
                }
            }
        }

        string mCurText="";
        public void StartCaiJi(long milliseconds, string text, long targetID, int targetType, CaijiTypes type = CaijiTypes.None)
        {
            if(GameInstance.LocalData.AutoFightData.Fighting && GameModeBehaviour.CanAutoFightAfterCaiJi())
            {
                GameInstance.Game.GameScene.CancelAutoFight();
                mIsStartAutoFightAfterCaiJi = true;
            }
            else
            {
                mIsStartAutoFightAfterCaiJi = false;
            }
            var leader = GameInstance.Game.GameScene.Leader;

            // The target action is requested before the fields below are set.
            result= leader.RoleAction.SetTargetAction(GActions.Collect, ToCollect);

            mCaiJiFinished = false;
            mCaiJiType = type;
            mIsCaiJiNPC = false;
            mCaiJiSpriteID = targetID;
            mCaiJiSpriteExtensionID = targetType;
            mCurText = text;
            // Timing starts here rather than when ToCollect opens the module.
            mStartMillisecs = Time.milliseconds;
            mDuration = milliseconds;
        }
        public void ToCollect()
        {
            if(!result)
            {
                Close();
            }
            else
            {
                Open();
                var leader = GameInstance.Game.GameScene.Leader;
                leader.CollectWidgetAttachment.SetText(mCurText);
                leader.CollectWidgetAttachment.Show();
                leader.TargetCollectExtensionID = mCaiJiSpriteExtensionID;
                // Sends the Collect action with the leader's current direction, position, enemy
                // target and angle.
                GameInstance.Game.SpriteAction(leader.Direction, (int)GActions.Collect, leader.Coordinate, leader.EnemyTarget, leader.YAngle, Point.zero);
            }
        }

        public void OnCaiJiFinished()
        {
            GameInstance.Game.SpriteFinishCaiji(mCaiJiSpriteID);
        }


        public void StopCaiJi(bool isResetStand = true)
        {
            Close();

            var gameScene = GameInstance.Game.GameScene;

            // These checks let StopCaiJi run even when the scene or the leader is missing.
            if (gameScene != null && gameScene.Leader != null)
            {
                if (gameScene.Leader.CollectWidgetAttachment != null)
                {
                    gameScene.Leader.CollectWidgetAttachment.Hide();
                }
                gameScene.Leader.TargetCollectExtensionID = 0;
                gameScene.Leader.TargetCollectNPCPoint = Point.zero;

                if (isResetStand)
                {
                    var action = gameScene.Leader.RoleAction.ActiveState;
                    // The leader is reset only from the collect or cutting states; any other
                    // action is left as it is.
                    if (action == GActions.Collect || action == GActions.CuttingDown ||
                        action == GActions.PostCutting || action == GActions.PreCutting)
                    {
                        gameScene.Leader.RoleAction.SetAction(GActions.GroundSubState);
                    }
                }

                UIEventCenter.Instance.Execute(EventType.StopCollectionEvt);
            }

            // This runs whether or not a scene exists.
            CaiJiManager.Instance.ClearCurrentState();
            if (mIsStartAutoFightAfterCaiJi)
            {
                // The flag is cleared before scheduling, so a second StopCaiJi does not queue
                // another restart.
                mIsStartAutoFightAfterCaiJi = false;
                SimpleYieldCommand.WaitForMilliSeconds(500, () =>
                {
                    GameInstance.Game.GameScene.StartAutoFight();
                });
            }
        }
    }
}
