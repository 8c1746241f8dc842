using System.Text.RegularExpressions;
using Xunit;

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
}
