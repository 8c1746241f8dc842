using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using AldaRix;
using AldaRix.FlyGame;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using AldaRix.Network;
using Server.Data;
using Server.Tools;
using Xunit;
using Xunit.Abstractions;
using ZalbeRia;

// The flying game's test enters the world in this process and stays there: it runs after the tests
// that set up parts of the game in this process.
[assembly: TestCollectionOrderer("Game.Tests.InTheWorldLast", "Game.Tests")]

namespace Game.Tests
{
    public class InTheWorldLast : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections) =>
            collections.OrderBy(c => c.DisplayName.EndsWith(typeof(FlyGameTests).FullName));
    }

    public class FlyGameTests : EngineTest
    {
        static readonly Assembly game = typeof(EngineFramework).Assembly;
        readonly StringWriter log = new StringWriter();
        TextWriter output;
        readonly Stopwatch clock = new Stopwatch();
        int frame, seen;

        static void Hook(string name, params object[] args) =>
            typeof(EngineFramework).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);

        string Log()
        {
            lock (output)
                return log.ToString();
        }

        // One frame of the engine stand-in at 60 fps.
        void Frame()
        {
            Hook("OnUpdate");
            frame++;
            Thread.Sleep(Math.Max(0, (int)(frame * 1000L / 60 - clock.ElapsedMilliseconds)));
        }

        // Frames go by until the log shows the line, after the one waited for before.
        void FramesUntil(string line)
        {
            int at;
            while ((at = Log().IndexOf(line, seen, StringComparison.Ordinal)) < 0)
            {
                Assert.True(frame < 2000, "no \"" + line + "\" by frame " + frame + ":\n" + Log());
                Frame();
            }
            seen = at + line.Length;
        }

        static void Notify(SCAirFightSpeedNotify notice) =>
            GameInstance.Game.PlayZone.OnGameProtocolReceived(null, new SocketConnectEventArgs
            {
                CmdID = (int)TCPGameServerCmds.CMD_NOTIFY_AIRFIGHT_SPEED, bytesData = DataHelper.ObjectToBytes(notice)
            });

        // A track line may leave out its speed (MoveTrackData.LoadData): that sample goes at the base speed.
        [Fact]
        public void ATrackSampleWithoutItsOptionalSpeedGoesAtTheBaseSpeed()
        {
            var track = new MoveTrackData();
            track.SampleList.Add(new TrackSample { SegmentLength = 500, CamRotation = Quaternion.identity, CamDistance = 500 });
            track.SampleList.Add(new TrackSample { SegmentLength = 500, CamRotation = Quaternion.identity, CamDistance = 500, CurrentSpeed = 300 });
            var sampler = new MoveTrackSampler(track, false);
            Assert.Equal(FlyGameSettings.RoleBaseMoveSpeed, sampler.GetCurrentSpeed());
            sampler.MoveForward(501);
            Assert.Equal(300, sampler.GetCurrentSpeed());
        }

        [Fact]
        public void AFlyFightStageNoticeFliesTheLeaderAlongTheTrackWhereKeypad0CastsTheFlySkillUntilKillMonster()
        {
            TextWriter console = Console.Out;
            Console.SetOut(output = TextWriter.Synchronized(log));
            try
            {
                // The start, in this process: the game server on a free port writes the client's
                // ServerInfo, then the engine's hooks run until the loading view is done in the world.
                // What the tests before left: the direct-connect server read, the loading module opened.
                string serverInfo = Path.Combine(Application.persistentDataPath, "ServerInfo");
                File.Delete(serverInfo);
                new Thread(() => GameServer.Program.Main(new[] { "--port", "0", "--serverinfo", serverInfo })) { IsBackground = true }.Start();
                for (int i = 0; i < 500 && !File.Exists(serverInfo); i++)
                    Thread.Sleep(10);
                Global.currentDirectConnectServerInfo = null;
                ModuleManager.Instance.CloseUILogic(typeof(LoadingMapModule));
                StartMainGame();
                Hook("OnLevelLoaded", "Main");
                Hook("OnLevelStart");
                clock.Start();
                FramesUntil("answered CMD_PLAY_GAME (96)");
                FramesUntil("[LoadingMap] change state to Finish");
                GameScene scene = GameInstance.Game.GameScene;

                // The dungeon's stage notice: the flying game on map 1's track, and the joystick view's
                // fly skill panel with occupation 0's fly skill (FlyGameSettings' Skill0ID).
                scene.OnFuBenStageChanged(new FubenStageData { Stage = (int)TeamFightState.FlyFight });
                Assert.Equal(GamePlayMode.FlyGame, scene.PlayMode);
                FlyGamePlayer leader = FlyGameScene.Instance.Contex.LeaderPlayer;
                Assert.Same(scene.Leader, leader.Sprite);
                Assert.Equal(new Vector3(0.01557f, 0.01557f, 0.01557f), scene.Leader.RootTrans.localScale);
                var joystick = (JoystickUIView)UIViewManager.Instance.GetView(UIViewID.Joystick);
                Assert.True(joystick.Canvas_BianShen.isVisibility && !joystick.mSkillPanel.isVisibility);
                Assert.Equal(9000, joystick.SkillJoystick.FlyGameMagic0);

                // Each frame the leader flies further along the track, PlayerCenterOffset behind its point.
                for (int i = 0; i < 20; i++)
                {
                    float along = leader.Sampler.SamplePos, x = scene.Leader.RootTrans.position.x;
                    Frame();
                    Assert.True(leader.Sampler.SamplePos > along && scene.Leader.RootTrans.position.x > x);
                    Assert.True((leader.Sampler.ObjTrackPosition - new Vector3(0, 0, 100) - scene.Leader.RootTrans.position).magnitude < 0.01f);
                }

                // op1's presentation view takes Keypad0 as the fly skill, which goes to the server.
                Host.Program.Deliver(game, "--command", "op1");
                Frame();
                Host.Program.Deliver(game, "--hold", "Keypad0");
                Frame();
                Host.Program.Deliver(game, "--release", "Keypad0");
                FramesUntil("DoAttack SendAttackCmd 9000");
                FramesUntil("not answered: CMD_SPR_ATTACK (102) from connection");
                Host.Program.Deliver(game, "--command", "op0");
                Frame();

                // The server's sprint notice, as the game connection hands it on: the leader sprints to
                // the track's end; when the next notice ends the sprint he stays there.
                Notify(new SCAirFightSpeedNotify { SubStage = 1, TrackSpeed = 100000, TrackEndPos = -1 });
                Frame();
                Assert.Equal(GActions.FlySprint, leader.Action);
                while (!leader.Sampler.mIsSampleFinish)
                {
                    Assert.True(frame < 2000, "the sprint did not reach the track's end");
                    Frame();
                }
                Notify(new SCAirFightSpeedNotify { SubStage = 1, TrackSpeed = 0, TrackEndPos = -1 });
                Frame();
                Frame();

                // The next stage ends the flight: the normal game and its skill panel again.
                scene.OnFuBenStageChanged(new FubenStageData { Stage = (int)TeamFightState.KillMonster });
                Frame();
                Assert.Equal(GamePlayMode.Normal, scene.PlayMode);
                Assert.Equal(Vector3.one, scene.Leader.RootTrans.localScale);
                Assert.Equal(global::AldaRix.FlyGame.GameStage.Finished, FlyGameScene.Instance.Stage);
                Assert.Empty(FlyGameScene.Instance.TrackData.SampleList);
                Assert.True(joystick.mSkillPanel.isVisibility && !joystick.Canvas_BianShen.isVisibility);
                Assert.DoesNotContain("[Exception]", Log());
            }
            finally
            {
                Console.SetOut(console);
            }
        }
    }
}
