/*
 * Applies server messages about sprites in the current scene: straight and path moves, move ends,
 * action changes, departures, speed changes and attack results. Most handlers first drop the
 * message when EnableChangMap is false or the map code differs from the local role's map, then
 * look the sprite up by role ID with ObjectsManager.FindSprite. For the local role, move and
 * action messages only record the command for TCPPing (a move also copies its speed onto Leader),
 * so the local role's position is left alone. Moves end in StartStraightMove, Move2DPath,
 * AnimationMoveSprite or StartMove2D, and RemovePassNode trims the passed head of a path node
 * list.
 */
using System;
using System.Collections.Generic;
using AldaRix.Grid;
using Server.Data;
using Server.Tools;
using ZalbeRia;
using AldaRix.GameFramework;
using static AldaRix.GameFramework.Global;
using AldaRix.Network;
using static AldaRix.GameFramework.GameInstance;
using AldaRix.FlyGame;
using AldaRix.GameLogic;

namespace AldaRix.GameCore
{
    public partial class GameScene
    {
        /// <summary>
        /// 伙伴移动
        /// </summary>
        /// <param name="roleID"></param>
        /// <param name="action"></param>
        /// <param name="toX"></param>
        /// <param name="toY"></param>
        /// <param name="moveCost"></param>
        /// <param name="extAction"></param>
        /// <param name="fromX"></param>
        /// <param name="fromY"></param>
        public void ServerLinearMove(long roleID, int mapCode, int action, int toX, int toY,
            double moveCost, int extAction, int fromX, int fromY, List<int> pathString, int currentPathIndex = 0)
        {
            // Any exception in this handler is logged by the catch below and not rethrown, so one
            // bad message only loses that update.
            try
            {
                if (!EnableChangMap)
                    return;
                // Messages for another map are ignored, as are all messages while EnableChangMap
                // is false.
                if (Global.Data.roleData.MapCode != mapCode)
                    return;
                // For the local role only the ping record and the speed are applied; its
                // coordinate is not changed here.
                if (Global.Data.RoleID == roleID)
                {
                    TCPPing.RecordRecCmd((int)TCPGameServerCmds.CMD_SPR_MOVE);
                    if (Leader != null)
                        Leader.MoveSpeed = moveCost;
                    return;
                }
                GSprite sprite = ObjectsManager.FindSprite(roleID);
                // A sprite that is not found may still be waiting in mMonsterLoadingList, so the
                // pending entry's position is updated; if it is in neither place the message is
                // dropped.
                if (sprite == null)
                {
                    //如果是正在加载
                    if (GameInstance.Game.GameScene != null && GameInstance.Game.GameScene.mMonsterLoadingList != null)
                    {
                        List<BurstMonsterItem> itemList = GameInstance.Game.GameScene.mMonsterLoadingList;
                        for (int i = 0; i < itemList.Count; i++)
                        {
                            if (itemList[i].RoleID == roleID)
                            {
                                Vector2 oldVec = new Vector2(itemList[i].X, itemList[i].Y);
                                Vector2 newVec = new Vector2(toX, toY);
                                float dis = Vector2.Distance(oldVec, newVec);
                                // Targets within 220 units are copied straight onto the entry.
                                // Farther targets move the entry 200 units toward the target and
                                // keep the real target in MoveTo. Example: entry at (0,0), target
                                // (0,1000): dis is 1000, t is 0.2, entry becomes (0,200) with
                                // MoveTo (0,1000).
                                if (dis <= 220)
                                {
                                    itemList[i].X = toX;
                                    itemList[i].Y = toY;
                                }
                                else
                                {
                                    newVec = Vector2.Lerp(oldVec, newVec, 200 / dis);
                                    itemList[i].X = (int)newVec.x;
                                    itemList[i].Y = (int)newVec.y;
                                    itemList[i].MoveTo = new Point(toX, toY);
                                }
                                // Only the first entry with this role ID is updated.
                                break;
                            }
                        }
                    }
                    return;
                }
                else if (sprite.VLife <= 0 && !sprite.IsInGhostState)
                {
                    return;
                }

                #region 打印移动中的伙伴

                // Debug display of the received path, shown only when GMUtils.ShowMercenaryPath is
                // set; the previous cube object and its instance mesh are destroyed first, so only
                // the latest path is shown.
                if (GMUtils.ShowMercenaryPath && pathString != null && pathString.Count > 0)
                {
                    if (mObsInstanceMesh != null)
                    {
                        mObsInstanceMesh.ClearAllInstance();
                        mObsInstanceMesh = null;
                    }
                    if (mObsCubeObj != null)
                    {
                        mObsCubeObj.Destroy();
                        mObsCubeObj = null;
                    }
                    mObsCubeObj = GameObject.InstantiatePrefab("/Game/Prefabs/Cube.Cube_C");
                    mObsInstanceMesh = mObsCubeObj.GetComponent<InstancedStaticMeshComponent>();
                    mObsInstanceMesh.SetMaterialVector("Color", new Vector3(0f, 0f, 1f));

                    int count = 0;
                    // pathString is read as flat x,y pairs, so the step is 2.
                    for (int i = 0; i < pathString.Count; i += 2)
                    {
                        int x = pathString[i];
                        int y = pathString[i + 1];
                        Point pos = new Point(x, y);
                        // Tile coordinates become the world position of the tile centre, which is
                        // tile * LOGIC_TICK_CHECK_MILL plus half a tile, with X negated;
                        // GetGroundPos then adjusts the position to the ground.
                        Vector3 tilePos = new Vector3(-(pos.X * LOGIC_TICK_CHECK_MILL + LOGIC_TICK_CHECK_MILL / 2), pos.Y * LOGIC_TICK_CHECK_MILL + LOGIC_TICK_CHECK_MILL / 2, 0);
                        TM3DUtility.GetGroundPos(ref tilePos);
                        // Each instance is added at the origin and then moved by its index, so
                        // count must match the order of additions.
                        mObsInstanceMesh.AddInstanceWorldSpace(Vector3.zero, Vector3.zero, Vector3.one);
                        mObsInstanceMesh.UpdateInstanceTransform(tilePos, Vector3.zero, Vector3.one, count);
                        mObsInstanceMesh.SetInstanceVisibility(count);
                        count += 1;
                    }
                }

                #endregion
                // The server speed is set first; the monster and pet branches below may replace it
                // with a catch-up speed.
                sprite.MoveSpeed = moveCost;

                if (sprite.SpriteType == GSpriteTypes.Monster)
                {
                    // Action 2 stops a monster's walking state and action 1 starts it; other
                    // action values leave IsWalking unchanged.
                    if (action == 2)
                    {
                        MonsterSprite monster = sprite as MonsterSprite;
                        if (monster != null && monster.MonsterAction != null)
                        {
                            monster.MonsterAction.IsWalking = false;
                        }
                    }
                    else if (action == 1)
                    {
                        MonsterSprite monster = sprite as MonsterSprite;
                        if (monster != null && monster.MonsterAction != null)
                        {
                            monster.MonsterAction.IsWalking = true;
                        }
                    }
                }
                // More than two entries means at least two x,y pairs, so the sprite follows the
                // path; otherwise it moves in a straight line to (toX, toY).
                if (pathString != null && pathString.Count > 2)
                {
                    Move2DPath(sprite, new Point(toX, toY), action, pathString, currentPathIndex);
                }
                else if (sprite.SpriteType == GSpriteTypes.Monster
                    && (sprite as MonsterSprite).MonsterType == MonsterTypes.Pet)
                {
                    // oldMoveTime is the time the server's own from-to trip takes at the current
                    // speed. Only when it exceeds 2 seconds is the speed recomputed, so that the
                    // sprite covers its real client-side distance in oldMoveTime + 0.2 seconds.
                    // Example: from (0,0) to (600,0) at speed 1 gives 6 s; a pet at (100,0) gets
                    // speed 500 / (100 * 6.2), about 0.81.
                    float oldMoveTime = (float)Mathf.Sqrt((fromX - toX) * (fromX - toX) + (fromY - toY) * (fromY - toY)) / (100.0f * (float)sprite.MoveSpeed);
                    if (oldMoveTime > 2f)
                        sprite.MoveSpeed = Mathf.Sqrt((sprite.Coordinate.X - toX) * (sprite.Coordinate.X - toX) + (sprite.Coordinate.Y - toY) * (sprite.Coordinate.Y - toY)) / (100.0f * (oldMoveTime + 0.2f));
                    StartStraightMove(sprite, new Point(toX, toY));
                }
                else if (sprite.SpriteType == GSpriteTypes.Monster || sprite.SpriteType == GSpriteTypes.Entity)
                {
                    // Non-pet monsters and entities always get the catch-up speed, with no
                    // 2-second threshold.
                    float oldMoveTime = (float)Mathf.Sqrt((fromX - toX) * (fromX - toX) + (fromY - toY) * (fromY - toY)) / (100.0f * (float)sprite.MoveSpeed);
                    sprite.MoveSpeed = Mathf.Sqrt((sprite.Coordinate.X - toX) * (sprite.Coordinate.X - toX) + (sprite.Coordinate.Y - toY) * (sprite.Coordinate.Y - toY)) / (100.0f * (oldMoveTime + 0.2f));
                    StartStraightMove(sprite, new Point(toX, toY));
                }
                else
                {
                    // A leader-type sprite with an extra action stores it in AutoRoadExtAction and
                    // moves with the OnLeaderMove2DFinish callback; every other case is a plain
                    // straight move.
                    if (extAction != 0 && sprite.SpriteType == GSpriteTypes.Leader)
                    {
                        GameInstance.LocalData.AutoRoadExtAction = (ExtActionTypes)extAction;
                        sprite.StartMove2D(new Point(toX, toY), 0, EMoveType.Straight,
                            OnLeaderMove2DFinish);
                    }
                    else
                    {
                        StartStraightMove(sprite, new Point(toX, toY));
                    }

                    //避免攻击采集停不住
                    OtherRoleSprite role = sprite as OtherRoleSprite;
                    // The ground state is set unless the role is casting or keeping its facing
                    // while it moves.
                    if (role != null)
                    {
                        if (role.SkillMoveType != GSkillMoveType.MoveAndMagic
                       && role.SkillMoveType != GSkillMoveType.MoveAndNoRotate)
                        {//不是移动过程中释放法术或者不需要改变朝向
                            role.RoleAction.SetAction(GActions.GroundSubState);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.LogException(ex);
            }
        }

        /// <summary>
        /// 角色移动结束
        /// </summary>
        /// <param name="roleID"></param>
        /// <param name="action"></param>
        /// <param name="toX"></param>
        /// <param name="toY"></param>
        /// <param name="direction"></param>
        public void ServerMoveEnd(long roleID, int mapCode, int action, int toX, int toY, int direction, int tryRun)
        {
            // Move ends are dropped for other maps, for unknown sprites, for leader sprites and
            // for dead sprites that are not ghosts.
            if (!EnableChangMap)
                return;
            if (Global.Data.roleData.MapCode != mapCode)
                return;
            GSprite sprite = ObjectsManager.FindSprite(roleID);
            if (sprite == null)
            {
                return;
            }
            if ((sprite.VLife > 0 || sprite.IsInGhostState) && sprite.SpriteType != GSpriteTypes.Leader)
            {
                Point loc = sprite.Coordinate;
                Point targetPos = new Point(toX, toY);
                Point dlt = targetPos - loc;

                // Squared distance from the client position to the server end point, compared
                // against 400² and 5².
                int dis = dlt.X * dlt.X + dlt.Y * dlt.Y;
                //兼容高移动速度，但服务器10％出移动错误的情况
                if (sprite.Action == GActions.GroundSubState && dis < 400 * 400 && dis > 5 * 5)
                {
                    // A sprite in the ground state that is between 5 and 400 units off turns
                    // toward the end point (X negated, as in the world conversion) and walks
                    // there. In every other case it stops at once and snaps to the end point.
                    // Example: a gap of (30,40) gives 2500, so it walks; a gap of (3,4) gives 25,
                    // which is not above 25, so it stops without moving.
                    sprite.Rotation = Quaternion.LookRotation(new Vector3(-dlt.X, dlt.Y, 0));
                    StartStraightMove(sprite, targetPos);
                }
                else
                {
                    sprite.StopMove2D();
                    ChangeDirection(sprite, direction);

                    // Offsets of 5 units or less are not corrected.
                    if (dis > 5 * 5)
                        sprite.Coordinate = new Point(toX, toY);
                    sprite.Action = (GActions)action;
                }
            }
        }

        /// <summary>
        /// Removes from the front of node the waypoints that cur has already reached or passed,
        /// changing the list in place and returning the same list. Lists with fewer than two nodes
        /// come back unchanged.
        /// </summary>
        public List<ANode> RemovePassNode(ANode cur, List<ANode> node)
        {
            if (node.Count >= 2)
            {
                Vector2 curVec = new Vector2(cur.x, cur.y);
                //循环判断是否在直线上
                for (int i = 0; i + 1 < node.Count; i++)
                {
                    Vector2 first = new Vector2(node[i].x, node[i].y);
                    Vector2 second = new Vector2(node[i + 1].x, node[i + 1].y);
                    //判断是否走过了
                    if (curVec.x == first.x && curVec.y == first.y)
                    {
                        node.Remove(node[i]);

                        return node;
                    }
                    else if (curVec.x == second.x && curVec.y == second.y)
                    {
                        // cur is on the second node, so both nodes of the pair go; the second
                        // Remove of node[i] hits the node that shifted into index i.
                        node.Remove(node[i]);

                        node.Remove(node[i]);

                        return node;
                    }
                    else
                    {
                        // With both nodes taken relative to cur, a dot product below 0.1 means
                        // they lie on opposite sides of cur or at right angles. Example: cur (5,0)
                        // with nodes (0,0) and (10,0) gives -25, so (0,0) is removed and (10,0)
                        // becomes the next node.
                        first = first - curVec;
                        second = second - curVec;
                        if (Vector2.Dot(first, second) < 0.1f)//不在一条直线
                        {
                            node.Remove(node[i]);

                            return node;
                        }
                        else
                        {
                            // Both nodes lie on the same side of cur. If the first one is nearer,
                            // nothing has been passed yet.
                            if (first.sqrMagnitude < second.sqrMagnitude)//第一个坐标在当前位置之后
                            {
                                return node;
                            }
                            else//第二个坐标在当前位置之后
                            {
                                // Both nodes are behind cur, so both are dropped, and i-- makes
                                // the next loop pass test the new pair at the same index. The loop
                                // stops when fewer than two nodes remain.
                                node.Remove(node[i]);
                                node.Remove(node[i]);
                                i--;
                            }
                        }
                    }
                }
            }
            return node;
        }
        /// <summary>
        /// 角色离开
        /// </summary>
        /// <param name="roleID"></param>
        public void ServerRoleLeave(long roleID)
        {
            try
            {
                if (!EnableChangMap)
                    return;
                // In FlyGame mode the departure is handed to FlyGameScene and none of the steps
                // below run.
                if (mGamePlayMode == GamePlayMode.FlyGame)
                {
                    FlyGameScene.Instance.OnServerRoleLeave(roleID);// 清洗英雄资源
                    return;
                }
                // Leave messages for the local role are ignored.
                if (roleID == Global.Data.RoleID)
                {
                    return;
                }

                // Pending load entries are removed before the sprite lookup, so a role that leaves
                // while still loading is cleared even though it has no sprite yet.
                RemoveMonsterInLoadingList(roleID);
                RemoveRoleInLoadingList(roleID);

                GSprite sprite = ObjectsManager.FindSprite(roleID);
                if (sprite == null)
                {
                    return;
                }

                // Every found sprite's body is removed; only monsters and other players get the
                // extra cleanup below.
                SpriteBodyManager.RemoveObject(sprite);

                if (sprite.SpriteType == GSpriteTypes.Monster)
                {
                    MonsterSprite monster = sprite as MonsterSprite;
                    if (monster != null && monster.MData != null)
                    {
                        // 怪物死亡检查
                        WorldBossHotfixGameInterface.CheckWhenMonsterDelete(monster.MData.ExtensionID);
                    }

                    // Monsters are also dropped from SystemMonsters and their boss HP info is
                    // closed.
                    if (Global.Data.SystemMonsters != null)
                        Global.Data.SystemMonsters.Remove(sprite.RoleID);

                    WorldBossHotfixGameInterface.CloseBossHpInfo(sprite.RoleID, false);
                    Debug.Log("Monster " + roleID + " left, sprite removed");
                }
                else if (sprite.SpriteType == GSpriteTypes.Other)
                {
                    // Other players are removed from the attack station, from OtherRoles and then
                    // announced through UIEventCenter.
                    HPBarColor.MoveAttackStation(sprite.RoleID, true);

                    Global.Data.OtherRoles.Remove(sprite.RoleID);
                    Debug.Log("OtherRole " + roleID + " left, sprite removed");
                    UIEventCenter.Instance.Execute(EventType.OtherRoleServerRoleLeave, sprite.RoleID);// UI类消息执行方式，此功能原来是UI事件，要进逻辑层
                }
            }
            catch (Exception ex)
            {
                Debug.LogException(ex);
            }
        }

        /// <summary>
        /// 角色操作
        /// </summary>
        public void ServerRunAction(long roleID, int mapCode, int direction, int action, int x, int y, int targetX, int targetY, int yAngle, int moveToX, int moveToY, int skillDirection)
        {
            if (!EnableChangMap)
                return;
            if (Global.Data.roleData.MapCode != mapCode)
                return;
            GActions charAction = (GActions)action;

            //如果是主角的动作
            if (Global.Data.RoleID == roleID)
            {
                // For the local role only the command is recorded for ping; its own action is not
                // applied here.
                TCPPing.RecordRecCmd((int)TCPGameServerCmds.CMD_SPR_ACTTION);
            }
            //处理其他角色的动作
            else
            {
                GSprite sprite = ObjectsManager.FindSprite(roleID);
                // The && binds tighter than ||, so the message is dropped when the sprite is
                // missing, or when it is dead and not a ghost.
                if (sprite == null || sprite.VLife <= 0 && !sprite.IsInGhostState)
                {
                    return;
                }

                if (sprite.SpriteType == GSpriteTypes.Monster)
                {
                    if (action == 2)
                    {
                        MonsterSprite monster = sprite as MonsterSprite;
                        if (monster != null && monster.MonsterAction != null)
                        {
                            // A pet in its Attack state ignores action 2 completely, returning
                            // before the stop, repositioning and direction change below.
                            if (monster.MonsterType == MonsterTypes.Pet)
                                if (monster.MonsterAction.GetCurrentState() == ActionState.Attack)
                                    return;
                            monster.MonsterAction.IsWalking = false;
                        }
                    }
                    else if (action == 1)
                    {
                        MonsterSprite monster = sprite as MonsterSprite;
                        if (monster != null && monster.MonsterAction != null)
                        {
                            monster.MonsterAction.IsWalking = true;
                        }
                    }
                }
                else if (sprite.SpriteType == GSpriteTypes.NPC)
                {
                    // NPCs only take the action value; they are not moved or turned.
                    sprite.Action = charAction;
                    return;
                }

                // Any running move is stopped before the server position is applied.
                sprite.StopMove2D();

                // The position is used only when both x and y are positive.
                if (x > 0 && y > 0)
                {
                    int dX = x - sprite.Coordinate.X;
                    int dY = y - sprite.Coordinate.Y;
                    if (sprite.Action == GActions.GroundSubState && (charAction == GActions.Run || charAction == GActions.Walk || charAction == GActions.Stand))
                    {
                        // For movement actions in the ground state, the sprite walks only when the
                        // squared offset is between 1000 and 400², about 32 to 400 units; outside
                        // that range it is not moved. Other actions animate to the position
                        // whenever any offset exists.
                        int distance = dX * dX + dY * dY;
                        if (distance < 400 * 400 && distance > 1000)
                            StartStraightMove(sprite, new Point(x, y));
                    }
                    else if (dX != 0 || dY != 0)
                    {
                        AnimationMoveSprite(sprite, new Point(x, y));
                    }
                }
                // Standing and ground-state actions keep the current facing.
                if ((charAction != GActions.Stand && charAction != GActions.GroundSubState))
                {
                    ChangeDirection(sprite, direction, yAngle);
                }

                switch (charAction)
                {
                    case GActions.Stand:
                    case GActions.GroundSubState:
                    case GActions.Walk:
                    case GActions.Run:
                        // All movement actions collapse into GroundSubState; Magic and Attack
                        // leave Action unchanged.
                        sprite.Action = GActions.GroundSubState;
                        break;
                    case GActions.Magic:
                    case GActions.Attack:
                        //技能统一处理
                        break;
                    default:
                        sprite.Action = charAction;
                        break;
                }
            }
        }

        public void MoveAddSpeedChange(SpeedData data)
        {
            // The local role's speed bonuses go into roleData and the Leader sprite recomputes its
            // base speed.
            if (data.RoleId == Global.Data.roleData.RoleID)
            {
                Global.Data.roleData.ExtPropSpeedP = data.ExtPropSpeedP;
                Global.Data.roleData.ExtPropSpeedV = data.ExtPropSpeedV;
                LeaderSprite leader = GameInstance.Game.GameScene.Leader;
                if (leader != null)
                {
                    leader.UpdateBaseMoveSpeed();
                }
            }
            else
            {
                RoleData roleData = null;
                // Another role is updated only if it is in OtherRoles; a sprite without an entry
                // there keeps its speed.
                if (Global.Data.OtherRoles.TryGetValue(data.RoleId, out roleData))
                {
                    roleData.ExtPropSpeedP = data.ExtPropSpeedP;
                    roleData.ExtPropSpeedV = data.ExtPropSpeedV;
                    RoleSpriteBase sprite = ObjectsManager.FindSprite(data.RoleId)
                        as RoleSpriteBase;
                    if (sprite != null)
                    {
                        sprite.UpdateBaseMoveSpeed();
                    }
                }
            }
        }

        /// <summary>
        /// AT_ATTACK
        /// </summary>
        /// <param name="attackData"></param>
        public void ServerAttack(SpriteAttackResultData attackData)
        {
            if (!EnableChangMap)
                return;

            // Results for an unknown target are dropped; the attacker may be missing, in which
            // case monster is null and no boss UI is opened.
            GSprite target = ObjectsManager.FindSprite(attackData.TargetID);
            if (target == null)
                return;

            GSprite attacker = ObjectsManager.FindSprite(attackData.ActorID);//获得攻击者

            MonsterSprite monster = attacker as MonsterSprite;
            if (monster != null)
            {
                // When the attacking monster's type has boss HP UI, the boss HP info is opened for
                // the attacker and target, and the attacker's life bar is shown.
                if (MonsterTypeBehaviour.HasBossHPUI((int)monster.MonsterType))
                {
                    SpriteAttackResultData data = attackData;
                    BossDamage.OpenBossHpInfo(data.ActorID, data.TargetID, data.ThronLifeV, false, data.ThronLifeV, true);

                    MonsterSprite monsterFix = ObjectsManager.FindSprite(data.ActorID) as MonsterSprite;
                    if (monsterFix != null)
                    {
                        monsterFix.ShowLifeBar(true);
                    }
                }
            }

            // The damage is applied here only when IsWaitingForClientAction returns false for this
            // result.
            if (!IsWaitingForClientAction(attackData))
            {
                DealDmgInfo(attackData);
            }
        }
    }
}
