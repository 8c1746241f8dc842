using System;
using System.IO;
using Xunit;

namespace Game.Tests
{
    public class CameraTests
    {
        [Fact]
        public void AFingerTurnsTheCameraAndTheNextStartEntersWithThePoseItSaved()
        {
            // Without an earlier save the world is entered at camerapara's pitch.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Saved", "PlayerPerf.sav"));
            string log = StartTests.RunStart("--frames 960 --fps 60 --wait 900 --touch 0:1200,400:Began --touch 0:1300,380:Moved"
                + " --touch 0:1400,360:Moved --touch 0:1500,340:Ended");
            Assert.DoesNotContain("[Exception]", log);
            Assert.Contains("[Camera] pitch -30 yaw 0", log);
            // Each move (100 right, 20 up) turns the yaw by 100/HorSpeed and lifts the pitch by 20/VerSpeed;
            // the finger's lift saves the pose under role 1.
            Assert.Matches(@"--touch 0:1300,380:Moved\s+\[Camera\] pitch -27\.5 yaw 20\s+\[Host\] frame \d+: --touch 0:1400,360:Moved\s+\[Camera\] pitch -25 yaw 40\s+"
                + @"\[Host\] frame \d+: --touch 0:1500,340:Ended\s+\[Save\] PlayerPerf\.sav: .*1CameraAutoFollowPitch -25, 1CameraAutoFollowDistance 1000", log);

            // The server has forgotten the account; the role it creates again is role 1, which enters at the saved pitch.
            log = StartTests.RunStart("--frames 900 --fps 60");
            Assert.DoesNotContain("[Exception]", log);
            Assert.Contains("answered CMD_CREATE_ROLE (84) to connection 2: 1:0:0:1:tester", log);
            Assert.Contains("[Camera] pitch -25 yaw 0", log);
            Assert.DoesNotContain("[Camera] pitch -30 yaw 0", log);
        }

        [Fact]
        public void TheMouseWheelBringsTheCameraNearerAndAPushOfTheStickDoesNot()
        {
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Saved", "PlayerPerf.sav"));
            // A turn of 0.1 zooms by 5 (GestureDetector.PcInputAxis), DistanceSpeed 100 a unit, from
            // camerapara's 1000; a stick's axis handed on as a zoom would have clamped it at 1800 first.
            string log = StartTests.RunStart("--frames 990 --fps 60 --wait 900 --axis Vertical:-1 --wait 10 --axis Vertical:0 --wait 30"
                + " --axis \"Mouse ScrollWheel:0.1\" --wait 5 --touch 0:1200,400:Began --touch 0:1300,380:Moved --touch 0:1500,340:Ended");
            Assert.DoesNotContain("[Exception]", log);
            Assert.Contains("1CameraAutoFollowDistance 500", log);
            // The other tests look from camerapara's distance.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Saved", "PlayerPerf.sav"));
        }
    }
}
