/*
 * Timed collection of a boss treasure chest. Execute reads the gather time for targetID from the
 * CrystalMonster config and starts a client-side timer. Update then advances the leader's collect
 * progress bar each frame. When the time has passed, it flags the leader's action as finished,
 * hides the bar and notifies the cutting-down and treasure-box modules. mCaiJiFinished gates
 * Update, so nothing happens until StartCaiJi runs, and nothing happens again after completion or
 * Clear.
 */
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using AldaRix.Grid;
using Server.Data;

namespace AldaRix.GameLogic
{
    public class CaiJiBossBaoXiang : CaiJiBase
    {
            private bool mCaiJiFinished = true;
        public override void Execute()
        {
            base.Execute();

            //采集
            CaiJi();
        }

        //点击采集
        public void Click(int targetId)
        {
            targetID = targetId;
        }

        //执行采集：
        bool result = false;
        string mCurText = "";
        public void CaiJi()
        {
            //获取读条时长
            CrystalMonster vo = ConfigVO<CrystalMonster>.Instance.GetData(targetID);
            long timeSec = 0;
            // A missing config row leaves the time at 0, which makes the first Update finish at
            // once.
            if(vo != null)
                timeSec = vo.GatherTime;
        
            StartCaiJi(timeSec, Global.GetLang("STR_101342"));
        }
        
        public override void Update()
        {
            if (mCaiJiFinished)
            {
                return;
            }

            float curDelta = Time.milliseconds - StartMillisecs;
            if (curDelta >= Duration)
            {
                mCaiJiFinished = true;
                GameInstance.Game.GameScene.Leader.RoleAction.Vars.FinishCollect = true;
                GameInstance.Game.GameScene.Leader.CollectWidgetAttachment.Hide();
                OnCaiJiFinished();
            }
            else
            {
                // Progress is elapsed time over duration; e.g. 750 ms into a 3000 ms gather gives
                // 0.25.
                float progress = curDelta / Duration;
                GameInstance.Game.GameScene.Leader.CollectWidgetAttachment.SetProgressBarPercent(progress);
            }
        }

        public void StartCaiJi(long milliseconds, string text)
        {
            LeaderSprite leader = GameInstance.Game.GameScene.Leader;

            mCurText = text;

            // The timer below starts even if the action controller refuses Collect; only the
            // widget, the target ID and the sprite action depend on acceptance.
            result = leader.RoleAction.SetTargetAction(GActions.Collect);
            if (result)
            {
                ToCollect();
            }

            mCaiJiFinished = false;
            StartMillisecs = Time.milliseconds;
            Duration = milliseconds;
        }

        public void ToCollect()
        {
            LeaderSprite leader = GameInstance.Game.GameScene.Leader;
            leader.CollectWidgetAttachment.SetText(mCurText);
            leader.CollectWidgetAttachment.Show();
            leader.TargetCollectExtensionID = targetID;
            GameInstance.Game.SpriteAction(leader.Direction, (int) GActions.Collect, leader.Coordinate, leader.EnemyTarget, leader.YAngle, new Point(0, 0));
        }


        //========================================= 采集完成后处理 ====================================

        //清理数据--在里层完成恢复初始化数值后,[CaiJiManager 外面继续做清理与结束]
        //在[采集管理器]其中去调 Clear() 方法
        public void OnCaiJiFinished()
        {
            CuttingDownManager.ClearData();
            ZhanMengQiangDaoModule.Instance.CaiJiTreasureBoxFinished();
        }

        public override void Clear()
        {
            // Setting the flag back to true keeps a running timer from completing after the
            // manager has cleared this instance.
            mCaiJiFinished = true;

            base.Clear();
        }
    }
}
