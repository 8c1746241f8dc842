using System;
using Xunit;

namespace Game.Tests
{
    public class ConsoleTests
    {
        [Fact]
        public void Op1OpensTheBussinessOpViewInTheWorldAndOp0EndsItWithoutAFault()
        {
            // In the world by frame 880; op1 hides the overlays, opens view 11909 and sets State 1,
            // with which the view's OnUpdate runs each frame until op0 closes it thirty frames later.
            string log = StartTests.RunStart("--frames 960 --fps 60 --wait 880 --command op1 --wait 30 --command op0");
            int world = log.IndexOf("UIViewId:  1800  MainUILeftTop", StringComparison.Ordinal);
            int op1 = log.IndexOf("[Host] frame 881: --command op1", StringComparison.Ordinal);
            int view = log.IndexOf("UIViewId:  11909  BussinessOp", StringComparison.Ordinal);
            int op0 = log.IndexOf("[Host] frame 912: --command op0", StringComparison.Ordinal);
            Assert.True(world >= 0 && world < op1 && op1 < view && view < op0, log);
            Assert.DoesNotContain("[Exception]", log);
        }
    }
}
