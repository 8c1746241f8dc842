/*
 * Checks monster combat end to end and in parts. The first and third tests run the game through
 * StartTests.RunStart with scripted presses. They read the log it returns, which holds both server
 * and client lines, and check the order of events by comparing positions in that log. The second
 * test feeds attack packets straight to a GameServer World and reads the injury answers from a
 * loopback socket. MonsterSceneTests starts MainGame in this process and calls scene and
 * damage-number code directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using AldaRix.Network;
using GameServer;
using Server.Data;
using Server.Tools;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// This class does not derive from EngineTest; its tests go through RunStart or the server's
    /// World.
    /// </summary>
    public class MonsterTests
    {
        [Fact]
        public void TheMonsterTheServerTellsOfIsHitByTheLeadersCastAndDies()
        {
            // Three presses of the joystick view's base attack button: the second after skill 100's
            // 1 s cooldown, the third once the body's 3 s are over.
            string press = " --press Joystick/MainAttackBtn:OnPressed --press Joystick/MainAttackBtn:OnReleased";
            // The waits add up to 900 + 5 + 95 + 240 = 1240 frames, and the 1270-frame budget
            // leaves room for the third press to be handled.
            string log = StartTests.RunStart("--frames 1270 --fps 60 --wait 900" + press + " --wait 5 --command dumpui --wait 95" + press + " --wait 240" + press);
            Assert.DoesNotContain("[Exception]", log);
            // The id comes from the server's spawn line, so the later patterns match only this
            // monster. An empty id means no spawn line appeared, and the log is shown.
            string id = Regex.Match(log, @"told connection \d+ \(role 1\) of monster (\d+) \(kind 1001\) at 1250,1050, life 300/300").Groups[1].Value;
            Assert.True(id != "", log);
            Assert.Contains("[Log] Monster " + id + " Monster_1001 Coordinate:1250,1050 ", log);

            // Both casts aim at it; each hit takes 120 x 150% + 30 - 60 off its life.
            var casts = Regex.Matches(log, @"role 1 casts skill 100 at 1050,1050 toward 1250,1050 on " + id + ", relayed");
            // Exactly two casts name the monster's id; the third press aims at no id and is
            // checked after the removal.
            Assert.True(casts.Count == 2, log);
            // 120 x 150% = 180, + 30 = 210, - 60 = 150, so two hits take the monster from 300 to
            // 150 and then to 0.
            int first = log.IndexOf("role 1's skill 100 hits monster " + id + " for 150 (attack 120 x 150% + 30 - defence 60), life 150/300");
            int second = log.IndexOf("role 1's skill 100 hits monster " + id + " for 150 (attack 120 x 150% + 30 - defence 60), life 0/300");
            Assert.True(first > 0 && second > first, log);

            // The first hit's damage number (digits in the bitmap font's range, 800 on) and the lowered bar.
            string dump = log.Substring(log.IndexOf("--command dumpui"), log.IndexOf("--press", log.IndexOf("--command dumpui")) - log.IndexOf("--command dumpui"));
            string number = Regex.Match(dump, "text BMTextBlock \"(.*)\"").Groups[1].Value;
            Assert.Equal("150", new string(number.Select(ch => (char)(ch - 800)).ToArray()));
            // Somewhere in the lines indented under MonsterInfoActor_C there must be an HP bar at
            // 0.5, which is 150/300.
            Assert.Matches("MonsterInfoActor_C [^\n]*\n(    .*\n)*?        HP ProgressBar \"0.5\"", dump);

            // The second kills it: the body plays its death, then leaves with the body's time.
            int death = log.IndexOf("[Anim] /Game/Prefabs/Monsters/Monster_1001.Monster_1001_C plays Die");
            int gone = log.IndexOf("monster " + id + "'s body is gone, sent CMD_SPR_LEAVE (112) to 1 clients");
            int removed = log.IndexOf("[Log] Monster " + id + " left, sprite removed");
            // The positions must rise in order: the death animation after the killing hit, the
            // server's leave after the animation, and the client's sprite removal after the leave.
            Assert.True(death > second && gone > death && removed > gone, log);
            // The third press finds nothing to aim at and the server hurts nothing.
            Assert.Matches(@"role 1 casts skill 100 at 1050,1050 toward -?\d+,-?\d+, relayed", log.Substring(removed));
            Assert.Contains("role 1's skill 100 hurts nothing: no living monster -1 on map 1", log.Substring(removed));
        }

        [Fact]
        public void ACastOutOfRangeDuringTheCooldownOrOnAnotherMapHurtsNothing()
        {
            // Port 0 lets the system choose a free port. The listener only pairs one accepted
            // socket with the client and is stopped once that socket is taken.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            using (var client = new TcpClient())
            {
                client.Connect((IPEndPoint)listener.LocalEndpoint);
                var world = new World(1);
                // Whatever World writes to this connection arrives on the client's stream read
                // below.
                var c = new Connection(listener.AcceptSocket(), world) { Playing = true };
                listener.Stop();
                long monster = World.MonsterIDBase + 1;
                // Each role's own cooldown: role 1 hits, then casts again at once; role 2 stands
                // 350 away with a range of 300; role 3 is on map 2; role 4 hits what is left.
                Cast(world, c, new Role { RoleID = 1, MapCode = 1, PosX = 1050, PosY = 1050 }, monster);
                // Cast left role 1 on the connection, so this is role 1 casting again at once,
                // inside skill 100's cooldown.
                Cast(world, c, c.Role, monster);
                Cast(world, c, new Role { RoleID = 2, MapCode = 1, PosX = 1600, PosY = 1050 }, monster);
                Cast(world, c, new Role { RoleID = 3, MapCode = 2, PosX = 1250, PosY = 1050 }, monster);
                // Role 4 at 1250,1150 is 100 from the monster's 1250,1050, within the range of
                // 300, and has no cooldown of its own.
                Cast(world, c, new Role { RoleID = 4, MapCode = 1, PosX = 1250, PosY = 1150 }, monster);

                var answers = client.GetStream();
                answers.ReadTimeout = 5000;
                // Two answers are read; the test expects no CMD_SPR_INJURE for the three refused
                // casts, so the second answer is role 4's. If an answer never comes, the read
                // fails after the 5 s timeout.
                var injuries = new[] { 0, 1 }.Select(n => ServerAnswers.Read<SpriteInjuredData>(answers, TCPGameServerCmds.CMD_SPR_INJURE)).ToList();
                Assert.Equal(new long[] { 1, 4 }, injuries.Select(i => i.attackerRoleID));
                // Each hit does 150: life 300 falls to 150 after role 1 and to 0 after role 4.
                Assert.Equal(new long[] { 150, 0 }, injuries.Select(i => i.injuredRoleLife));
            }
        }

        [Fact]
        public void TheAutoFightButtonFightsOnTheServersAnswerAndItsSecondPressEndsIt()
        {
            // Started, ended during the fight, started again.
            string press = " --press Joystick/Btn_AutoFight";
            // The waits are 900 + 30 + 90 + 150 = 1170 frames, within the 1180-frame budget.
            string log = StartTests.RunStart("--frames 1180 --fps 60 --wait 900" + press + " --wait 30 --command dumpui" + press + " --wait 90 --command dumpui" + press + " --wait 150");
            Assert.DoesNotContain("[Exception]", log);
            // Splitting on the press line gives runs[0] before the first press and runs[1] to
            // runs[3] after each press, so each check applies only to the span after one press.
            string[] runs = log.Split(new[] { "--press Joystick/Btn_AutoFight" }, StringSplitOptions.None);
            string on = "answered CMD_SPR_AUTOFIGHT (183) to connection 2: role 1 fights on its own on map 1 at 1050,1050, state 1, AUTOFIGHT_NORMAL, tag 1";
            Assert.Contains(on, runs[1]);
            Assert.Contains("life 150/300", runs[1]);
            Assert.Contains("Txt_ZiDong TMTextBlock \"ZD2\"", runs[1]);
            // The end leaves the button off and nothing is cast after it.
            Assert.Contains("role 1 ends its auto-fight on map 1 at 1050,1050, state 0, AUTOFIGHT_PEACE, tag 3", runs[2]);
            Assert.Contains("Txt_ZiDong TMTextBlock \"ZD1\"", runs[2]);
            // No cast appears between the second press and the third.
            Assert.DoesNotContain("casts skill", runs[2]);
            Assert.Contains(on, runs[3]);
            // The restarted fight finishes the monster the first fight left at 150/300.
            Assert.Contains("life 0/300", runs[3]);
        }

        /// <summary>
        /// Puts the role on the connection, then hands World.Handle a serialized skill-100 attack
        /// from the role's map and position at the target id.
        /// </summary>
        static void Cast(World world, Connection c, Role role, long target)
        {
            c.Role = role;
            var cast = new SpriteAttackData { roleID = role.RoleID, mapCode = role.MapCode, roleX = role.PosX, roleY = role.PosY, enemy = target, magicCode = 100 };
            world.Handle(c, (int)TCPGameServerCmds.CMD_SPR_ATTACK_MU3, DataHelper.ObjectToBytes(cast));
        }
    }

    /// <summary>
    /// Derives from EngineTest and starts MainGame, so the scene and damage-number calls run in
    /// this process.
    /// </summary>
    public class MonsterSceneTests : EngineTest
    {
        [Fact]
        public void AMonsterWithoutAConfigEntryIsNotAttacked()
        {
            StartMainGame();
            // A living monster with 100 life whose ExtensionID 999999 has no config entry.
            var monster = new MonsterSprite(new MonsterData { RoleID = World.MonsterIDBase + 99, ExtensionID = 999999, LifeV = 100 });
            Assert.False(GameInstance.Game.GameScene.Private_CanAttackTargetByOption(true, monster));
        }

        [Fact]
        public void AMonsterTypesDestroyHookRunsWhenItIsDestroyedAndItsCreateHookDoesNot()
        {
            StartMainGame();
            var monster = new MonsterSprite(new MonsterData { ExtensionID = 999999 }) { mMonsterType = MonsterTypes.Tree };
            int created = 0, destroyed = 0;
            // Both hooks are installed for Tree and removed in finally, so the static
            // MonsterBehaviours table does not keep this test's counters.
            MonsterTypeBehaviour.MonsterBehaviours[(int)MonsterTypes.Tree] = new MonsterTypeBehaviour { OnMonsterCreate = m => created++, OnMonsterDestroy = m => destroyed++ };
            try { GameInstance.Game.GameScene.Private_OnMonsterDestroy(monster); }
            finally { MonsterTypeBehaviour.MonsterBehaviours.Remove((int)MonsterTypes.Tree); }
            Assert.Equal(0, created);
            // Destroying the monster ran the destroy hook once and the create hook not at all.
            Assert.Equal(1, destroyed);
        }

        [Fact]
        public void AnElementDamageNumberShowsItsDigits()
        {
            // An element part is shown in the element digits' font: 20 under the normal hit's layout.
            StartMainGame();
            Global.Data.CurrentSession.roleData = new RoleData();
            DamageInfoManager.ShowDmgInfo(ZalbeRia.Vector3.zero, 0, DmgInfoType.Normal, 20, false, DmgInfoType.EElementDamage);
            // ActiveDmgInfos is a private static list, and the number just shown is its last
            // entry.
            var shown = (List<DmgInfoObj>)typeof(DamageInfoManager).GetField("ActiveDmgInfos", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // Shifting each glyph down by 800 reads the digits back, so 20 shows as "20".
            Assert.Equal("20", new string(shown.Last().bmText.text.Select(ch => (char)(ch - 800)).ToArray()));
        }
    }
}
