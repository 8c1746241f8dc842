using System.Reflection;
using System.Text.RegularExpressions;
using AldaRix.GameCore;
using Xunit;
using ZalbeRia;

namespace Game.Tests
{
    public class SkillTests
    {
        [Fact]
        public void TheBaseAttackButtonCastsTheBaseSkillOnceDuringItsCooldown()
        {
            // Two presses of the joystick view's base attack button, the second within skill 100's 1 s cooldown;
            // the cast aims at the monster the server put near the leader.
            string log = StartTests.RunStart("--frames 1000 --fps 60 --wait 900 --press Joystick/MainAttackBtn:OnPressed --press Joystick/MainAttackBtn:OnReleased"
                + " --wait 5 --press Joystick/MainAttackBtn:OnPressed --press Joystick/MainAttackBtn:OnReleased --wait 60");
            Assert.DoesNotContain("[Exception]", log);
            Assert.Contains("frame 908: --press Joystick/MainAttackBtn:OnPressed", log);
            var casts = Regex.Matches(log, @"answered CMD_SPR_ATTACK_MU3 \(794\) to connection \d+: role 1 casts skill 100 at 1050,1050 toward 1250,1050 on \d+, relayed as CMD_SPR_MAGICCODE to 1 clients");
            Assert.True(casts.Count == 1, log);
            Assert.True(Regex.Matches(log, @"\[Anim\] /Game/Characters/Role_0 plays Attack").Count == 1, log);
        }
    }

    public class SkillDecalTests : EngineTest
    {
        [Fact]
        public void AWarningDecalIsScaledByItsScanSizeUnrounded()
        {
            StartMainGame();
            var decal = new ActDecalPlayer();
            var mesh = new GameObject("decal").AddComponent<StaticMeshComponent>();
            typeof(ActDecalPlayer).GetField("Mesh", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(decal, mesh);
            typeof(ActDecalPlayer).GetField("ConfigData", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(decal, new DecalEffectVO());
            // A circle of radius 40 and 120 (a unit of 50), a rectangle 600 long and 40 wide (a unit of 100).
            decal.SetMaterial(ScanType.ROUNDSCAN, new[] { 40 }, 1);
            Assert.Equal(0.8f, mesh.localScale.x, 3);
            decal.SetMaterial(ScanType.ROUNDSCAN, new[] { 120 }, 1);
            Assert.Equal(2.4f, mesh.localScale.x, 3);
            decal.SetMaterial(ScanType.SCAN_SQUARE, new[] { 600, 40 }, 1);
            Assert.Equal(0.4f, mesh.localScale.x, 3);
            Assert.Equal(6f, mesh.localScale.y, 3);
        }
    }
}
