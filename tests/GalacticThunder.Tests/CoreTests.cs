using System;
using Microsoft.Xna.Framework;
using Xunit;

namespace GalacticThunder.Tests
{
    [Collection("Game")]
    public class CoreTests
    {
        readonly GameFixture fixture;

        public CoreTests(GameFixture fixture)
        {
            this.fixture = fixture;
        }

        static GameTime Seconds(double seconds)
        {
            return new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(seconds));
        }

        [Fact]
        public void TimerFiresEveryIntervalUntilStoppedAndRestartsFromZero()
        {
            int fired = 0;
            Timer timer = new Timer();
            timer.Fire += () => fired++;

            timer.Start(1);
            Timer.Update(Seconds(0.6));
            Assert.Equal(0, fired);
            Timer.Update(Seconds(0.6));
            Assert.Equal(1, fired);

            // A restart counts the interval from zero again.
            Timer.Update(Seconds(0.7));
            timer.Start(1);
            Timer.Update(Seconds(0.9));
            Assert.Equal(1, fired);
            Timer.Update(Seconds(0.1));
            Assert.Equal(2, fired);

            timer.Stop();
            Timer.Update(Seconds(5));
            Assert.Equal(2, fired);
        }
    }
}
