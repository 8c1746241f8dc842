/*
 * Moves the leader toward a harvest target and starts the harvest once it is close enough. The
 * entry points (TaskClickSceneObject, FindObjectByGetWay, RunToCuttingDownTree) record the target
 * monster config ID in targetID, and RunToCuttingDownTree also pins the exact sprite in
 * CutMonsterID. Execute later runs CaiJi. CaiJi finds the sprite through CutMonsterID, or searches
 * for the nearest match. It then paths again if the leader is still too far, or sends the
 * GroundSubState scene action for that sprite.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using AldaRix.Grid;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 采集对象
    /// </summary>
    public class CaiJiSceneObject : CaiJiBase
    {
        /// <summary>
        /// Only TaskClickSceneObject assigns this, so the other entry points leave the value stored
        /// by the last click.
        /// </summary>
        Point targetPoint; // 用来判断是否进入采集

        public override void Execute()
        {
            base.Execute();
            //遇到需要采集的任务对象
            CaiJi();
        }

        /// <summary>
        /// 砍树都是点场景对象
        /// </summary>
        public void TaskClickSceneObject(TaskVO vo, int targetId, ref ExtActionTypes _actionType, ref int tempDis,Point pt)
        {
            // This fills the caller's ref values and does not move the leader. For tree-task
            // monster types the action becomes EXTACTION_CAIJI, and tempDis is replaced by the
            // configured CuttingDownFindPathDistance unless the type is 2102. Other types leave
            // both refs as they were passed.
            MonsterVO monster = FlatBufferVO<MonsterVO>.Instance.GetData(targetId);

            if (GameCore.MonsterTypeBehaviour.IsTreeTaskTargetMonster(monster.MonsterType))
            {
                //雷击活动中黑树木
                if (monster.MonsterType != 2102) tempDis = UnifiedConfig.SpecialPara.GetIntData(SpecialParamsID.CuttingDownFindPathDistance);
                _actionType = ExtActionTypes.EXTACTION_CAIJI;
            }

            // The point and ID are stored for every monster type, not only tree targets, so a
            // later CaiJi uses them either way.
            targetPoint = pt;
            targetID = targetId;
        }

        /// <summary>
        /// 通过点击怪物页签找到怪物
        /// </summary>
        /// <param name="monsterId">怪物ID</param>
        public void FindObjectByGetWay(int monsterId)
        {
            MonsterVO monster = FlatBufferVO<MonsterVO>.Instance.GetData(monsterId);

            // A missing config, or a map rejected by Super.IsLimitLoadMap, ends the call with
            // targetID unchanged and no pathing.
            if (monster != null)
            {
                int targetMapCode = monster.MapCode;
                if (Super.IsLimitLoadMap(targetMapCode))
                {
                    return;
                }
                // This local shadows the field, hence the explicit this.targetID below. The
                // position is the map's configured point for that monster ID.
                int targetID = monster.ID;
                Point targetPos = ConfigMap.GetTargetOnlyMonsterPointByID(targetMapCode, targetID);

                this.targetID = targetID;
                int diatance = UnifiedConfig.SpecialPara.GetIntData(SpecialParamsID.CuttingDownFindPathDistance);
                GameInstance.Game.GameScene.AutoFindRoad(targetMapCode, (Point3D)targetPos, new DistOffsetPathModifier(diatance), ExtActionTypes.EXTACTION_CAIJI);
            }
        }

        /// <summary>
        /// 找怪去砍树
        /// </summary>
        /// <param name="sprite"></param>
        public void RunToCuttingDownTree(MonsterSprite sprite, int targetSkillId)
        {
            if (sprite == null) return;
            //找路移动中
            if (GameInstance.LocalData.AutoFightData.Fighting)
            {
                GameInstance.Game.GameScene.CancelAutoFight(null, 0);   //停止自动战斗
            }

            // targetID takes the sprite's ExtensionID, which CaiJi compares when it must search.
            // CutMonsterID pins this exact sprite by RoleID, so CaiJi can find it directly.
            targetID = sprite.ExtensionID;

            LeaderSprite leader = GameInstance.Game.GameScene.Leader;
            int diatance = UnifiedConfig.SpecialPara.GetIntData(SpecialParamsID.CuttingDownFindPathDistance);
            leader.RoleAction.Vars.CutMonsterID = sprite.MData.RoleID;
            // 在一定范围，直接砍树
            bool isfind =GameInstance.Game.GameScene.LeaderFind2DPathAndMove(sprite.Coordinate, 2, (int)ExtActionTypes.EXTACTION_CAIJI, new DistOffsetPathModifier(diatance));
            // When pathing reports false, the scene action for this sprite's RoleID is sent at
            // once, the same call CaiJi ends with.
            if (!isfind)
            {
                GameInstance.Game.SpriteSceneAction(leader.Direction, (int)GActions.GroundSubState, leader.Coordinate, leader.EnemyTarget, leader.YAngle, new Point(0, 0), sprite.MData.RoleID);
            }
        }

        /// <summary>
        /// With targetID zero or less, CaiJi skips the search and range test and sends the action
        /// with whatever CutMonsterID earlier calls left.
        /// </summary>
        public void CaiJi()
        {
            //找路移动中
            if (GameInstance.LocalData.AutoFightData.Fighting)
            {
                GameInstance.Game.GameScene.CancelAutoFight(null, 0);   //停止自动战斗
            }

            LeaderSprite leader = GameInstance.Game.GameScene.Leader;
            if (leader.OnHorse)
            {
                leader.HorseControl.UnLoadHorse(true, true);
            }

            // The flag is true when the leader is within 500 of targetPoint. For example, 300 away
            // gives true and 600 gives false.
            GameInstance.LocalData.TaskIsStartTimerCaiJi = Point.Distance(targetPoint, leader.Coordinate) <= 500f;

            if (targetID > 0)
            {
                MonsterSprite monster = null;
                MonsterVO ms = FlatBufferVO<MonsterVO>.Instance.GetData(targetID);
                // An unknown config ID logs an error and stops before any action is sent.
                if (ms == null)
                {
                    ZalbeRia.Debug.LogError("找不到砍树的怪：" + targetID, false, false);
                    return;
                }

                // The start value is long.MaxValue so the first candidate always wins. If no
                // candidate is found it stays there, its square root (about 3.04e9) fails the
                // range test, and the method returns without acting.
                long temp_distance = long.MaxValue;

                // The sprite already being cut is reused while CutMonsterID still resolves to a
                // MonsterSprite; otherwise a search follows.
                monster = ObjectsManager.FindSprite(leader.RoleAction.Vars.CutMonsterID) as MonsterSprite;

                //当前正在砍的怪为空，遍历地图找距离最近需要砍的怪
                if (leader.RoleAction.Vars.CutMonsterID <= 0 || monster == null)
                {
                    // Only tree sprites are scanned. Candidates with missing body or action
                    // objects, a different ExtensionID, or a Birth or Death state are skipped, and
                    // the nearest one is kept.
                    Dictionary<long, MonsterSprite>.Enumerator enumerator=ObjectsManager.GetTreeMonsterSpriteEnumerator();

                    LeaderSprite leaderObject = GameInstance.Game.PlayZone.GameScene.Leader;
                    if (leaderObject == null) return;
                    Point leaderPoint = leaderObject.Coordinate;
                    while (enumerator.MoveNext())
                    {
                        MonsterSprite temp_monster = enumerator.Current.Value;
                        if (temp_monster == null ||
                            temp_monster.BodyObject == null ||
                            leaderObject.BodyObject == null ||
                            temp_monster.MonsterAction==null) continue;

                        if (temp_monster.ExtensionID != targetID) continue;

                        if (temp_monster.MonsterAction.GetCurrentState() == ActionState.Birth || //首先去掉正在出生和消失的怪
                        temp_monster.MonsterAction.GetCurrentState() == ActionState.Death) continue;

                        Point temp_monster_point = temp_monster.Coordinate;
                        // Squared distance avoids a square root per candidate and orders
                        // candidates the same as real distance.
                        long temp_dis = (leaderPoint - temp_monster_point).sqrMagnitude;
                        if (temp_distance > temp_dis)
                        {
                            temp_distance = temp_dis;
                            monster = temp_monster;
                        }
                    }

                    if (monster != null)
                    {
                        // Storing the choice sends later calls down the direct branch, as long as
                        // the sprite can still be found.
                        leader.RoleAction.Vars.CutMonsterID = monster.MData.RoleID;
                    }
                }
                else
                {
                    Point leaderPoint = GameInstance.Game.PlayZone.GameScene.Leader.Coordinate;
                    Point temp_monster_point = monster.Coordinate;
                    temp_distance = (leaderPoint - temp_monster_point).sqrMagnitude;
                }

                int diatance = UnifiedConfig.SpecialPara.GetIntData(SpecialParamsID.CuttingDownFindPathDistance);
                // The square root restores the real distance for the comparison with the
                // configured range plus 40. For example, a configured 100 gives a limit of 140: a
                // squared distance of 19600 (140) goes on to the action, while 19881 (141) paths
                // again.
                if ((long)Math.Sqrt(temp_distance) > diatance + 40)
                {
                    if (monster != null)
                    {
                        // Pathing again keeps EXTACTION_CAIJI as the end action. The method
                        // returns either way, so the harvest waits for a later Execute.
                        bool isfind=GameInstance.Game.GameScene.LeaderFind2DPathAndMove(monster.Coordinate, 2, (int)ExtActionTypes.EXTACTION_CAIJI, new DistOffsetPathModifier(diatance));
                    }
                    return;
                }
            }
            
            //真到有足够时间播采集动作
            TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData(GameInstance.LocalData.CurrRunTaskId);
            GameInstance.Game.SpriteSceneAction(leader.Direction, (int)GActions.GroundSubState, leader.Coordinate, leader.EnemyTarget, leader.YAngle, new Point(0, 0), leader.RoleAction.Vars.CutMonsterID);
        }

        public override void Clear()
        {
            base.Clear();
        }
    }
}
