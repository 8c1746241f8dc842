/*
 * Collection of a monster that the leader must reach first. TaskMonster records the task's target
 * and marks the caller's pending action as a collect when the task's target type is a monster
 * collect. Execute then searches the system monsters for the nearest live one whose ExtensionID
 * matches targetID. It either paths the leader toward that monster or, when close enough, starts
 * collecting it.
 */
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using AldaRix.Grid;
using Server.Data;

namespace AldaRix.GameLogic
{
    public class CaiJiMonster : CaiJiBase 
    {
        public override void Execute()
        {
            base.Execute();
        
            //采集
            CaiJi();
        }

        Point targetPoint;
        public void TaskMonster(TaskVO vo, int targetId, ref ExtActionTypes _actionType, ref int tempDis, Point pt)
        {
            if (vo.TargetType1 == (int) DoingTaskType.taskMonsterCollect ||
                vo.TargetType1 == (int) DoingTaskType.taskCaijiMonster)
            {
                _actionType = ExtActionTypes.EXTACTION_CAIJI;
            }

            TaskTargetType1 = vo.TargetType1;
            targetID = targetId;
            targetPoint = pt;
        }

        public void ClickMonster(int monsterId)
        {
            targetID = monsterId;
        }

        //执行采集：
        public void CaiJi()
        {
            //场景采集怪-采集
            LeaderSprite leader = GameInstance.Game.GameScene.Leader;
            // The flag is true when the leader's coordinate is within a distance of 500 of the
            // point passed to TaskMonster.
            GameInstance.LocalData.TaskIsStartTimerCaiJi = Point.Distance(targetPoint,leader.Coordinate) <= 500;
            MonsterSprite temp = null;
            float tempDis = float.MaxValue;

            foreach(var temp1 in Global.Data.SystemMonsters)
            {
                if(temp1.Value.ExtensionID != targetID)
                    continue;
                GSprite sprite = ObjectsManager.FindSprite(temp1.Value.RoleID);
                if (sprite == null)
                    continue;
                // Dead or zero-life monsters are skipped, so only living matches compete for
                // nearest.
                if (sprite.IsDeath || sprite.VLife <= 0)
                {
                    Debug.LogError("找到一只 死亡的 采集怪物  执行跳过");
                    continue;
                }
                MonsterData cur = null;
                float dis = Vector3.Distance(leader.BodyObject.cachedTransform.position, sprite.BodyObject.cachedTransform.position);
                if (dis <tempDis)
                {
                    cur = temp1.Value;
                    tempDis = dis;
                    temp = (MonsterSprite)sprite;
                }
            }

            // When the nearest match is farther than 190 in world space, the leader moves toward
            // it with a collect follow-up action, and the method returns without starting the
            // collect.
            if(tempDis > 190f && temp!=null)
            {
                GameInstance.Game.GameScene.LeaderFind2DPathAndMove(temp.Coordinate, 2, (int)ExtActionTypes.EXTACTION_CAIJI);
                return;
            }

            // With no matching live monster, nothing happens.
            if (temp != null)
            {
                leader.RoleAction.SetAction(GActions.GroundSubState);
                GameInstance.Game.SpriteStartCaiji(temp.MData.RoleID);
            }
        }
       
        public override void Clear()
        {
            base.Clear();
        }
    }
}
