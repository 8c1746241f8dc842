/*
 * Tests NPC talk, teleport and NPC movement in three ways. The first test drives the whole server
 * and client through StartTests.RunStart with scripted touches and a press, then checks that log
 * markers appear in order and reads the UI dump taken between the first dumpui and the next touch.
 * The server tests build a GameServer.World and a Connection over a loopback TCP pair, call
 * World.Handle directly with serialized requests, and read the replies from the client end with
 * ServerAnswers.Read, which skips packets of other commands. NpcMoveTests builds an NpcController
 * without its constructor, installs a one-entry move-event table, calls the private StartMove by
 * reflection, and restores the scene flag and the table in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using AldaRix.Grid;
using AldaRix.Network;
using Server.Data;
using Server.Tools;
using Xunit;

namespace Game.Tests
{
    public class NpcTests
    {
        [Fact]
        public void ATapOnTheNpcTheServerTellsOfOpensItsDialogAndATapOnTheBackgroundClosesItAndItsServicesRun()
        {
            // The server's NPC 1001 stands at 850,1150, seen up and right of the middle of the screen
            // from the leader at 1050,1050; the second tap is on the dialog's background, the third
            // on empty ground, the fourth on the NPC again, straight ahead of the leader next to it,
            // whose dialog's second service opens the area map.
            string log = StartTests.RunStart("--frames 1300 --fps 60 --wait 900 --touch 0:1165,175:Began --touch 0:1165,175:Ended --wait 120"
                + " --command dumpui --touch 0:960,900:Began --touch 0:960,900:Ended --wait 10 --command dumpui --touch 0:700,700:Began --touch 0:700,700:Ended --wait 20"
                + " --touch 0:960,260:Began --touch 0:960,260:Ended --wait 60 --press GameGuide/VerticalBox_95/ServideItem_1/ServiceBtn");
            Assert.DoesNotContain("[Exception]", log);
            // Each marker maps to the index of its first occurrence in the log, or -1 when it is
            // absent.
            int[] steps = new[] { "of NPC 1001 at 850,1150 on map 1 (CMD_SPR_NEWNPC)", "hits /Game/Prefabs/Monsters/NPC_Rowan.NPC_Rowan_C (tag 2130707433)",
                "answered CMD_SPR_MOVE (92) to connection 2: role 1 from 1050,1050", "role 1 starts talking with NPC 1001, ret 0",
                "answered CMD_TASK_ZHIXIAN_FINISH_LIST (15275) to connection 2: NPC 1001 of role 1, error code 1", "UIViewId:  1700  GameGuide",
                "--command dumpui", "role 1 ends talking with NPC 1001, ret 0", "--touch 0:700,700:Ended", "hits nothing",
                "--press GameGuide/VerticalBox_95/ServideItem_1/ServiceBtn", "UIViewId:  5700  AreaMap" }
                .Select(s => log.IndexOf(s, StringComparison.Ordinal)).ToArray();
            // The first index must be non-negative and each later one strictly greater, so a
            // missing marker (-1) fails the check and so does one that appears out of order.
            Assert.True(steps[0] >= 0 && steps.Zip(steps.Skip(1), (a, b) => a < b).All(x => x), log);
            // The first dump shows the NPC's name, its line and its two services' rows; the second no dialog and no row.
            string dump = log.Substring(steps[6], log.IndexOf("--touch 0:960,900:Began", StringComparison.Ordinal) - steps[6]);
            Assert.Contains("NameText TextBlock \"Rowan\"", dump);
            Assert.Contains("TalkText RichTextBlock \"Welcome, traveller. The road east is safe today.\"", dump);
            // Captures each TextBlock_428 text in dump order, so the two services must appear in
            // this order and there must be no third row.
            Assert.Equal(new[] { "Open the bag", "Show the area map" }, Regex.Matches(dump, "TextBlock_428 TextBlock \"(.*)\"").Cast<Match>().Select(m => m.Groups[1].Value));
            // Counted over the whole log, and no dump is taken after the NPC is tapped again, so a
            // dialog in the second dump would make this count two.
            Assert.Single(Regex.Matches(log, "/Game/UI/NPCTalkUI/NPCTalkUI \\("));
            // Also counted over the whole log, so any row left in the second dump would push the
            // count past two.
            Assert.Equal(2, Regex.Matches(log, "^ServideItem_\\d \\(", RegexOptions.Multiline).Count);
            // The tap on empty ground opens nothing.
            Assert.Equal(2, Regex.Matches(log, "UIViewId:  1700  GameGuide").Count);
        }

        [Fact]
        public void TheServerRefusesATalkWithAnNpcThatIsNotOnTheRolesMap()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint for
            // the connect.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            using (var client = new TcpClient())
            {
                client.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
                var world = new GameServer.World(1);
                // AcceptSocket takes the connection that Connect has queued, and the server-side
                // socket becomes the Connection's.
                var c = new GameServer.Connection(listener.AcceptSocket(), world) { Role = new GameServer.Role { RoleID = 1, MapCode = 1 } };
                // Stopping the listener closes only the listening socket; the accepted one stays
                // open.
                listener.Stop();
                Stream answers = client.GetStream();
                // A missing reply then fails the read after five seconds instead of blocking the
                // test.
                answers.ReadTimeout = 5000;
                // Handles a request synchronously, then reads the next reply of the same command,
                // skipping replies to any other command.
                T Ask<T>(TCPGameServerCmds cmd, object request)
                {
                    world.Handle(c, (int)cmd, DataHelper.ObjectToBytes(request));
                    return ServerAnswers.Read<T>(answers, cmd);
                }

                // NPC 1001 stands on map 1; NPC 1002 nowhere.
                var talk = Ask<SyncNpcTalkRsp>(TCPGameServerCmds.CMD_SPR_SYNC_NPC_TALK, new SyncNpcTalkReq { roleId = 1, NpcID = 1001, Option = 1 });
                // A successful talk returns ret 0 and echoes the NPC and the option.
                Assert.Equal((0, 1001L, 1), (talk.ret, talk.NpcID, talk.Option));
                Assert.Equal(-1, Ask<SyncNpcTalkRsp>(TCPGameServerCmds.CMD_SPR_SYNC_NPC_TALK, new SyncNpcTalkReq { roleId = 1, NpcID = 1002 }).ret);
                Assert.Equal(1, Ask<SCNpcZhiXianFinishData>(TCPGameServerCmds.CMD_TASK_ZHIXIAN_FINISH_LIST, new CSNpcZhiXianFinishData { npcId = 1001 }).errorCode);
                // With the role on map 2, NPC 1001 is no longer on the role's map, so both
                // commands below are refused.
                c.Role.MapCode = 2;
                Assert.Equal(-1, Ask<SyncNpcTalkRsp>(TCPGameServerCmds.CMD_SPR_SYNC_NPC_TALK, new SyncNpcTalkReq { roleId = 1, NpcID = 1001 }).ret);
                var finished = Ask<SCNpcZhiXianFinishData>(TCPGameServerCmds.CMD_TASK_ZHIXIAN_FINISH_LIST, new CSNpcZhiXianFinishData { npcId = 1001 });
                // The refusal still echoes the NPC id with error code -1.
                Assert.Equal((-1, 1001), (finished.errorCode, finished.npcId));
            }
        }

        [Fact]
        public void TheServerTeleportsARoleFromAnNpcToWhereTheTargetNpcStands()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            using (var client = new TcpClient())
            {
                client.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
                var world = new GameServer.World(1);
                var c = new GameServer.Connection(listener.AcceptSocket(), world) { Role = new GameServer.Role { RoleID = 1, MapCode = 1, PosX = 950, PosY = 1150 } };
                listener.Stop();
                Stream answers = client.GetStream();
                answers.ReadTimeout = 5000;

                // Map 1's one teleport NPC, 1001, stands at 850,1150: the role is placed there (action 6, the
                // client's teleport), then the answer tells of success; NPC 1002 stands nowhere.
                world.Handle(c, (int)TCPGameServerCmds.CMD_SPR_TELEPORTS_NPC, DataHelper.ObjectToBytes(new CS_NpcTeleportData { FormNpcID = 1001, ToNpcID = 1001, ToX = 850, ToY = 1150 }));
                // The position change must be read before the teleport answer. Read skips packets
                // of other commands, so reading the answer first would drop CMD_SPR_CHANGEPOS and
                // the next read would time out.
                var pos = ServerAnswers.Read<ChangePosData>(answers, TCPGameServerCmds.CMD_SPR_CHANGEPOS);
                Assert.Equal((1L, 850, 1150, 6), (pos.RoleID, pos.toMapX, pos.toMapY, pos.ActionType));
                Assert.Equal(0, ServerAnswers.Read<SC_NpcTeleportData>(answers, TCPGameServerCmds.CMD_SPR_TELEPORTS_NPC).ErrorCode);
                // The server also updates the role's stored position, not only what it sends to
                // the client.
                Assert.Equal((850, 1150), (c.Role.PosX, c.Role.PosY));
                // ToX and ToY are left at 0 here; the unknown target NPC is refused and the role
                // stays at 850,1150.
                world.Handle(c, (int)TCPGameServerCmds.CMD_SPR_TELEPORTS_NPC, DataHelper.ObjectToBytes(new CS_NpcTeleportData { FormNpcID = 1001, ToNpcID = 1002 }));
                Assert.Equal(-1, ServerAnswers.Read<SC_NpcTeleportData>(answers, TCPGameServerCmds.CMD_SPR_TELEPORTS_NPC).ErrorCode);
                Assert.Equal((850, 1150), (c.Role.PosX, c.Role.PosY));
            }
        }
    }

    public class NpcMoveTests : EngineTest
    {
        [Fact]
        public void AnNpcsMoveEventStartedAgainWalksOnlyItsOwnPoints()
        {
            // Event 7 walks from where the NPC stands through cells 3,4 and 5,6 (cell centres 350,450 and 550,650).
            var move = new MoveEventVO { maimPos = new List<int> { 3, 4, 5, 6 }, mdoingSpeed = new[] { 2f } };
            FlatBufferVO<MoveEventVO>.Instance.dict = new Dictionary<int, MoveEventVO> { { 7, move } };
            var npc = new NpcSprite { Coordinate = new Point(150, 150), CurEventID = 7 };
            // GetUninitializedObject skips the constructor, so every field keeps its default and
            // only mCurSprite is set.
            var controller = (NpcController)FormatterServices.GetUninitializedObject(typeof(NpcController));
            controller.mCurSprite = npc;
            // StartMove is private, so it is called by reflection with the event id as its only
            // argument.
            MethodInfo startMove = typeof(NpcController).GetMethod("StartMove", BindingFlags.NonPublic | BindingFlags.Instance);
            GameScene scene = GameInstance.Game.GameScene;
            bool enabled = scene.EnableChangMap;
            // The old value is saved so that finally can restore it for other tests sharing the
            // scene.
            scene.EnableChangMap = true;
            try
            {
                // Two starts from different positions: the event's aimPos must stay at its four
                // values and must not gain points from the first start.
                startMove.Invoke(controller, new object[] { 7 });
                npc.Coordinate = new Point(950, 950);
                startMove.Invoke(controller, new object[] { 7 });
                Assert.Equal(new[] { 3, 4, 5, 6 }, move.aimPos);
                // The path holds only the event's cell centres, without the start position. For
                // example, cell 3,4 gives 3*100+50, 4*100+50 = 350,450.
                Assert.Equal(new[] { (350, 450), (550, 650) }, npc.Motor2D.Path.Select(n => (n.x, n.y)));
                // Resuming from the event's first point walks all of its points again.
                controller.MoveContinue(0);
                // Resuming at index 0 rebuilds the same two-point path instead of appending to it.
                Assert.Equal(new[] { (350, 450), (550, 650) }, npc.Motor2D.Path.Select(n => (n.x, n.y)));
            }
            finally
            {
                scene.EnableChangMap = enabled;
                // Clearing the dictionary keeps the fake event 7 from leaking into other tests
                // that read this table.
                FlatBufferVO<MoveEventVO>.Instance.dict = null;
                // The table has no file here, so a later config reload must not reload it.
                ((List<string>)typeof(TableVO).GetField("loadedFlatVoTypes", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Remove(typeof(MoveEventVO).ToString());
            }
        }
    }
}
