using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using AldaRix.Network;
using Server.Data;
using Server.Tools;
using Xunit;

namespace Game.Tests
{
    public class TaskTests
    {
        [Fact]
        public void TheListedTasksPressWalksTheLeaderRoundTheWallToItsTargetWhereItCompletesAndTheNextShows()
        {
            // The server's first task 1000 targets 1750,1050 (radius 200) on map 1, behind the wall in
            // column 15 (rows 3-16) from the leader at 1050,1050; its next is 1001.
            string log = StartTests.RunStart("--frames 1320 --fps 60 --wait 900 --command dumpui"
                + " --press TaskUIView/scroll_maintaskcell/TaskMiniItem_0/TaskMiniItemA/TMButton_Back --wait 400 --command dumpui");
            Assert.DoesNotContain("[Exception]", log);
            Assert.Contains("answered CMD_SPR_TASKLIST (15290) to connection 2: role 1's tasks: 1000", log);
            string[] dumps = Regex.Split(log, @"--command dumpui");
            // The list's one entry: the title and mission target, and the progress.
            Assert.Contains("RichTextBlock_Description RichTextBlock \"<TaskTitle>越過石牆</>\n走到石牆後\"", dumps[1]);
            Assert.Contains("TextBlock_TaskProgress TMTextBlock \"0/1\"", dumps[1]);
            // The press walks the leader along a path round the wall's end.
            var cells = Regex.Match(log, @"answered CMD_SPR_MOVE \(92\) to connection 2: role 1 from 1050,1050 to 1750,1050, relayed to 1 clients, along cells ([\d, ]+)")
                .Groups[1].Value.Split(' ').Select(cell => cell.Split(',').Select(int.Parse).ToArray()).ToList();
            Assert.Equal(new[] { 17, 10 }, cells[cells.Count - 1]);
            Assert.DoesNotContain(cells, cell => cell[0] == 15 && cell[1] >= 3 && cell[1] <= 16);
            // Within the radius (from cell 17,12 on) the client asks the completion; the server removes
            // the task and gives the next, which takes the first one's place in the list.
            Assert.Contains("answered CMD_SPR_COMPTASK (140) to connection 2: role 1 completed task 1000 at 1750,1250", log);
            Assert.Contains("answered CMD_SPR_MODTASK (139) to connection 2: role 1's task 1000 removed, state -1", log);
            Assert.Contains("answered CMD_SPR_NEWTASK (110) to connection 2: role 1 is given task 1001", log);
            Assert.Single(Regex.Matches(dumps[2], @"^TaskMiniItem_\d+ \(", RegexOptions.Multiline));
            Assert.Contains("RichTextBlock_Description RichTextBlock \"<TaskTitle>回到營地</>\n走回營地\"", dumps[2]);
            Assert.DoesNotContain("越過石牆", dumps[2]);
        }

        [Fact]
        public void TheServerRefusesACompletionAwayFromTheTargetOrOfATaskTheRoleDoesNotHoldAndRemovesACompletedOne()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            using (var client = new TcpClient())
            {
                client.Connect((IPEndPoint)listener.LocalEndpoint);
                var world = new GameServer.World(1);
                var c = new GameServer.Connection(listener.AcceptSocket(), world) { Role = new GameServer.Role { RoleID = 1, MapCode = 1, PosX = 1050, PosY = 1050 } };
                Stream answers = client.GetStream();
                answers.ReadTimeout = 5000;
                world.Handle(c, (int)TCPGameServerCmds.CMD_PLAY_GAME, DataHelper.ObjectToBytes(new CSPlayGameReq { roleId = 1 }));
                ServerAnswers.Read(answers, TCPGameServerCmds.CMD_PLAY_GAME);
                Assert.Equal(new[] { 1000 }, ServerAnswers.Read<SCTaskDataList>(answers, TCPGameServerCmds.CMD_SPR_TASKLIST).taskDataList.Select(t => t.TaskID));

                // Away from task 1000's target, then a task the role does not hold: refused, as the
                // client's handler reads a negative state.
                Assert.Equal(-2, Complete(world, c, answers, 1000).state);
                Assert.Equal(-1, Complete(world, c, answers, 1001).state);
                // At the target (201 cm off is outside): completed, the client told that the task is
                // removed, as its CMD_SPR_MODTASK handler reads a negative state, then the next task given.
                c.Role.PosX = 1750 + 201;
                Assert.Equal(-2, Complete(world, c, answers, 1000).state);
                c.Role.PosX = 1750 + 200;
                Assert.Equal(0, Complete(world, c, answers, 1000).state);
                var removed = ServerAnswers.Read<ModTaskRsp>(answers, TCPGameServerCmds.CMD_SPR_MODTASK);
                Assert.Equal(1000, removed.taskID);
                Assert.True(removed.state < 0);
                Assert.Equal(1001, ServerAnswers.Read<TaskData>(answers, TCPGameServerCmds.CMD_SPR_NEWTASK).TaskID);
                // Completed, it is no longer held.
                Assert.Equal(-1, Complete(world, c, answers, 1000).state);
                // Asked while a move is under way whose start and end lie outside task 1001's radius of
                // 1050,1450 but whose cell 10,14 lies in it: completed along the move.
                world.Handle(c, (int)TCPGameServerCmds.CMD_SPR_MOVE, DataHelper.ObjectToBytes(new CSSpriteMoveData
                {
                    roleID = 1, mapCode = 1, fromX = 1050, fromY = 1050, toX = 1050, toY = 1850,
                    pathString = Enumerable.Range(10, 9).SelectMany(y => new[] { 10, y }).ToList(),
                }));
                Assert.Equal(0, Complete(world, c, answers, 1001).state);
            }
            listener.Stop();
        }

        static SCCompTask Complete(GameServer.World world, GameServer.Connection c, Stream answers, int taskID)
        {
            world.Handle(c, (int)TCPGameServerCmds.CMD_SPR_COMPTASK, DataHelper.ObjectToBytes(new CSCompTask { roleID = 1, taskID = taskID }));
            byte[] body = ServerAnswers.Read(answers, TCPGameServerCmds.CMD_SPR_COMPTASK);
            var answer = new SCCompTask();
            answer.fromBytes(body, 0, body.Length);
            Assert.Equal(taskID, answer.taskID);
            return answer;
        }
    }
}
