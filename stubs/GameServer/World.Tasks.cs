// Stands in for the game server's tasks: each role's tasks, kept in memory, and the answers about them.
// A task is a row of the server's own table (Tables/Tasks.xml): its class, its target (a map, a point
// and a radius, in centimetres) and the task that follows it. A new role holds the table's first task.
//   CMD_SPR_TASKLIST  server: SCTaskDataList, the role's tasks, sent after CMD_PLAY_GAME's answer
//   CMD_SPR_COMPTASK  client: CSCompTask (roleID, npcID, taskID, ...)
//                     server: SCCompTask with state 0, the task's removal as CMD_SPR_MODTASK (ModTaskRsp,
//                     state -1), then the row's next task as CMD_SPR_NEWTASK (TaskData); refusals
//                     (state): -1 the role does not hold the task, -2 the role is not on the task's map
//                     within its radius of the point (along its move while one is under way).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using AldaRix.GameCore;
using AldaRix.Network;
using Server.Data;
using Server.Tools;

namespace GameServer
{
    public partial class World
    {
        /// <summary>
        /// Each role's tasks, by role id.
        /// </summary>
        private readonly Dictionary<long, List<TaskData>> mTasks = new Dictionary<long, List<TaskData>>();

        private static XElement TaskRow(int taskID)
        {
            return Table.Rows("Tasks").FirstOrDefault(row => (int)row.Attribute("ID") == taskID);
        }

        private static TaskData NewTask(XElement row)
        {
            return new TaskData { TaskID = (int)row.Attribute("ID"), TaskClass = (int)row.Attribute("Class"), AddDateTime = DateTime.Now.Ticks / 10000 };
        }

        private List<TaskData> TasksOf(Role role)
        {
            List<TaskData> tasks;
            if (!mTasks.TryGetValue(role.RoleID, out tasks))
                mTasks[role.RoleID] = tasks = new List<TaskData> { NewTask(Table.Rows("Tasks").First()) };
            return tasks;
        }

        /// <summary>
        /// The role's tasks, as the client reads them on entering the game.
        /// </summary>
        private void SendTaskList(Connection c)
        {
            var tasks = TasksOf(c.Role);
            c.Send(TCPGameServerCmds.CMD_SPR_TASKLIST, DataHelper.ObjectToBytes(new SCTaskDataList { taskDataList = tasks }));
            Answered(c, TCPGameServerCmds.CMD_SPR_TASKLIST, "role " + c.Role.RoleID + "'s tasks: " + string.Join(", ", tasks.Select(t => t.TaskID)));
        }

        /// <summary>
        /// Where a role is judged to be: along its move while one is under way (its start, its cells'
        /// centres and its end), else where its last move ended.
        /// </summary>
        private static IEnumerable<int[]> Places(Role role)
        {
            CSSpriteMoveData move = role.Moving;
            if (move == null)
            {
                yield return new[] { role.PosX, role.PosY };
                yield break;
            }
            yield return new[] { move.fromX, move.fromY };
            const int cell = GameScene.LOGIC_TICK_CHECK_MILL;
            for (int k = 0; move.pathString != null && k + 1 < move.pathString.Count; k += 2)
                yield return new[] { move.pathString[k] * cell + cell / 2, move.pathString[k + 1] * cell + cell / 2 };
            yield return new[] { move.toX, move.toY };
        }

        /// <summary>
        /// A task completes where its target is: the role holds it and is on the task's map within
        /// the radius of its point. It then leaves the role's tasks, the client is told so and the
        /// row's next one is given.
        /// </summary>
        private void CompleteTask(Connection c, CSCompTask req)
        {
            if (c.Role == null || req.roleID != c.Role.RoleID)
            {
                Log("not answered: CMD_SPR_COMPTASK of role " + req.roleID + " from connection " + c.ID);
                return;
            }
            var tasks = TasksOf(c.Role);
            TaskData task = tasks.FirstOrDefault(t => t.TaskID == req.taskID);
            XElement row = TaskRow(req.taskID);
            int state = 0;
            string why;
            if (task == null || row == null)
            {
                state = -1;
                why = "refused " + state + ": role " + c.Role.RoleID + " does not hold task " + req.taskID;
            }
            else
            {
                long x = (int)row.Attribute("X"), y = (int)row.Attribute("Y"), r = (int)row.Attribute("Radius");
                int[] at = c.Role.MapCode != (int)row.Attribute("Map") ? null
                    : Places(c.Role).FirstOrDefault(p => (p[0] - x) * (p[0] - x) + (p[1] - y) * (p[1] - y) <= r * r);
                if (at == null)
                {
                    state = -2;
                    why = "refused " + state + ": role " + c.Role.RoleID + " at " + c.Role.MapCode + ":" + c.Role.PosX + "," + c.Role.PosY
                        + " is not within " + r + " of task " + req.taskID + "'s target " + row.Attribute("Map").Value + ":" + row.Attribute("X").Value + "," + row.Attribute("Y").Value;
                }
                else
                    why = "role " + c.Role.RoleID + " completed task " + req.taskID + " at " + at[0] + "," + at[1];
            }
            c.Send(TCPGameServerCmds.CMD_SPR_COMPTASK, new SCCompTask { roleID = c.Role.RoleID, npcID = req.npcID, taskID = req.taskID, state = state }.toBytes());
            Answered(c, TCPGameServerCmds.CMD_SPR_COMPTASK, why);
            if (state < 0)
                return;
            tasks.Remove(task);
            c.Send(TCPGameServerCmds.CMD_SPR_MODTASK, DataHelper.ObjectToBytes(new ModTaskRsp { taskID = task.TaskID, state = -1 }));
            Answered(c, TCPGameServerCmds.CMD_SPR_MODTASK, "role " + c.Role.RoleID + "'s task " + task.TaskID + " removed, state -1");
            XElement next = TaskRow((int)row.Attribute("Next"));
            if (next == null)
                return;
            TaskData given = NewTask(next);
            tasks.Add(given);
            c.Send(TCPGameServerCmds.CMD_SPR_NEWTASK, DataHelper.ObjectToBytes(given));
            Answered(c, TCPGameServerCmds.CMD_SPR_NEWTASK, "role " + c.Role.RoleID + " is given task " + given.TaskID);
        }
    }
}
