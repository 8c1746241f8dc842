/*
 * Feeds input into the game assembly through Host.Program.Deliver with command-line style
 * arguments, then advances the frame clock and runs the consumer's Update, checking that a held
 * key fires once, that a one-finger drag rotates the gesture camera, and that a separate Host.exe
 * run opens and closes a debug view from console commands and a press.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using AldaRix.GameCore;
using AldaRix.GameLogic;
using Xunit;
using ZalbeRia;

namespace Game.Tests
{
    public class InputTests : EngineTest
    {
        [Fact]
        public void AKeyHeldDownIsSeenByTheGameInTheFrameItWentDownOnly()
        {
            var game = typeof(GameObject).Assembly;
            var gm = new GMUILogic();
            int spaces = 0;
            // Counts each time the game raises its space event.
            GMUILogic.actSpaceEvent = () => spaces++;

            Host.Program.Deliver(game, "--hold", "Space");
            Time.InternalPreUpdate(false);
            gm.Update();
            Time.InternalPreUpdate(false);
            gm.Update();
            // Two frames with the key held but one event: it fires on the down frame only, while
            // GetKey stays true.
            Assert.Equal(1, spaces);
            Assert.True(Input.GetKey(KeyCode.Space));

            Host.Program.Deliver(game, "--release", "Space");
            Time.InternalPreUpdate(false);
            gm.Update();
            Assert.Equal(1, spaces);
            Assert.False(Input.GetKey(KeyCode.Space));
        }

        [Fact]
        public void AFingerDraggedOnTheScreenTurnsTheGesturesCamera()
        {
            var game = typeof(GameObject).Assembly;
            var gesture = new GestureDetector();
            Host.Program.Deliver(game, "--touch", "0:1000,300:Began");
            Time.InternalPreUpdate(false);
            gesture.Update();
            Assert.True(gesture.IsNewTouchBegin);

            Host.Program.Deliver(game, "--touch", "0:1040,330:Moved");
            Time.InternalPreUpdate(false);
            gesture.Update();
            // One finger rotates by how far it moved; a second finger would have made it a zoom.
            Assert.True(gesture.DetectRotate);
            Assert.False(gesture.DetectZoom);
            // Moving from (1000, 300) to (1040, 330) gives a delta of 40 by 30.
            Assert.Equal(new Vector2(40, 30), gesture.DeltaPos);

            Time.InternalPreUpdate(false);
            gesture.Update();
            // A frame with no new move stops the rotation while the finger is still down.
            Assert.False(gesture.DetectRotate);
            Assert.True(gesture.IsTouching);

            Host.Program.Deliver(game, "--touch", "0:1040,330:Ended");
            Time.InternalPreUpdate(false);
            gesture.Update();
            Assert.False(gesture.IsTouching);
        }

        [Fact]
        public void AConsoleCommandOpensTheGamesViewAndAPressOnItsButtonClosesIt()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "Host.exe") + "\" --frames 6 --fps 0"
                + " --command HitWidgetCheck --command dumpui --press SlateDebug/_Button_285 --command dumpui")
            {
                WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            };
            using (Process host = Process.Start(start))
            {
                // Standard error is read on its own task while standard output is read to the end,
                // so neither pipe fills and stalls the host.
                var error = host.StandardError.ReadToEndAsync();
                string log = host.StandardOutput.ReadToEnd();
                // Up to two minutes for the six frames to run and the process to exit.
                Assert.True(host.WaitForExit(120000));
                // On failure the message carries both outputs.
                Assert.True(host.ExitCode == 0, log + error.Result);
                // BussinessOpView's handler, registered by MainGame, opens the debug view with the command.
                Assert.Contains("UIViewId:  11905  SlateDebug", log);
                Assert.Contains("CVarDefaultSlateDebug__C#__HitWidgetCheck", log);
                // Listed by the first dump only: the button's OnClick closed the view.
                Assert.Single(Regex.Matches(log, "/Game/UI/SlateDebug \\(2 children\\)"));
            }
        }
    }
}
