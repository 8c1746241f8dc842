using System.Threading;
using AldaRix.FlyGame;
using ZalbeRia;
using Xunit;

namespace Game.Tests
{
    public class FlyGameTests : EngineTest
    {
        [Fact]
        public void RoundAdvancesAlongTheTrackFrameByFrameUntilItsEnd()
        {
            var track = new MoveTrackData();
            for (int i = 0; i < 3; i++)
                track.SampleList.Add(new TrackSample { CamStartPos = new Vector3(0, i * 1000, 0), CamRotation = Quaternion.identity,
                    CamDistance = 500, SegmentLength = 1000, CurrentSpeed = 2000 });
            var sampler = new MoveTrackSampler(track, true);
            var motor = new FlyGameEntityTrackMotor(sampler);
            motor.ResetPosition(Vector2.zero, new Vector2(100, 0), 0);
            Time.InternalPreUpdate(false);

            float last = sampler.SamplePos;
            bool passedFirstSegment = false;
            for (int frame = 0; frame < 400 && !sampler.mIsSampleFinish; frame++)
            {
                Thread.Sleep(10);
                Time.InternalPreUpdate(false);
                motor.Update();
                Assert.True(sampler.SamplePos >= last);
                last = sampler.SamplePos;
                passedFirstSegment |= sampler.SampleIndex > 0;
            }

            Assert.True(sampler.mIsSampleFinish);
            Assert.True(passedFirstSegment);
            float end = sampler.SamplePos;
            Thread.Sleep(10);
            Time.InternalPreUpdate(false);
            motor.Update();
            Assert.Equal(end, sampler.SamplePos);
            Assert.Equal(new Vector2(100, 0), motor.PlanePos);
        }
    }
}
