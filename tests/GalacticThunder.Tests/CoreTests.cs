/*
 * Checks the game's core pieces: timers, moving and animating nodes, sprite frame stepping, enemy
 * damage and death, bullet hits and player respawning. Each body runs through the fixture. The
 * "Game" collection keeps these tests from running in parallel with the other game test classes.
 * Most tests begin with Game1.ResetGame, because the lists they assert on, such as Node.Nodes and
 * Enemy.Enemies, are reached through the types and outlive a single test.
 */
using System;
using System.Linq;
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

        /// <summary>
        /// Stands for one frame of the given length: that length is the elapsed time, and the total
        /// time stays zero.
        /// </summary>
        static GameTime Seconds(double seconds)
        {
            return new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(seconds));
        }

        [Fact]
        public void TimerFiresEveryIntervalUntilStoppedAndRestartsFromZero()
        {
            fixture.Run(() =>
            {
                Game1.ResetGame();
                int fired = 0;
                Timer timer = new Timer();
                timer.Fire += () => fired++;

                // With an interval of 1 s, the first 0.6 s falls short and the second brings the
                // total to 1.2 s, firing once.
                timer.Start(1);
                Timer.Update(Seconds(0.6));
                Assert.Equal(0, fired);
                Timer.Update(Seconds(0.6));
                Assert.Equal(1, fired);

                // A restart counts the interval from zero again.
                Timer.Update(Seconds(0.7));
                // Starting again discards the 0.7 s, so only 0.9 + 0.1 = 1.0 s reaches the
                // interval and fires.
                timer.Start(1);
                Timer.Update(Seconds(0.9));
                Assert.Equal(1, fired);
                Timer.Update(Seconds(0.1));
                Assert.Equal(2, fired);

                timer.Stop();
                Timer.Update(Seconds(5));
                Assert.Equal(2, fired);
            });
        }

        [Fact]
        public void NodeMovesAndAnimatesAndAnEffectEndsWhenItsAnimationLoops()
        {
            fixture.Run(() =>
            {
                Game1.ResetGame();
                // ExplosionOne: 16 frames at 30 per second.
                EffectNode effect = new EffectNode(Config.ExplosionOne, new Vector2(100, 100));
                effect.Direction = new Vector2(1, 0);
                effect.Speed = 2;

                // One 0.1 s update moves the node by Speed along Direction, 2 pixels rather than 2
                // × 0.1, and advances the sprite 0.1 × 30 = 3 frames, which lie three frame widths
                // along the first row.
                Node.UpdateNodes(Seconds(0.1));
                Assert.Equal(new Vector2(102, 100), effect.Position);
                Assert.Equal(3, effect.Sprite.Frame);
                Assert.Equal(new Rectangle(3 * effect.Sprite.Width, 0, effect.Sprite.Width, effect.Sprite.Height), effect.Sprite.FrameBounds);
                Assert.False(effect.Dead);

                // The 0.55 s in all is 16.5 frames, past the 16th, so the animation loops and the
                // effect ends.
                Node.UpdateNodes(Seconds(0.45));
                Assert.True(effect.Dead);
            });
        }

        [Fact]
        public void SpriteStepsBackwardsWrapsAndHoldsWhenStopped()
        {
            fixture.Run(() =>
            {
                Sprite sprite = new Sprite(Config.ExplosionOne);
                int loops = 0;
                sprite.Loop += () => loops++;

                // 0.04 s at 30 per second is 1.2 frames, so exactly one step back. From frame 0
                // that wraps to 15 and counts as a loop.
                sprite.Direction = AnimationDirection.Reverse;
                sprite.Update(Seconds(0.04));
                Assert.Equal(15, sprite.Frame);
                Assert.Equal(1, loops);
                // Frame 15 sits at column 3, row 3, so the sheet holds four frames to a row.
                Assert.Equal(new Rectangle(3 * sprite.Width, 3 * sprite.Height, sprite.Width, sprite.Height), sprite.FrameBounds);

                sprite.Direction = AnimationDirection.Stop;
                sprite.Update(Seconds(1));
                Assert.Equal(15, sprite.Frame);
            });
        }

        [Fact]
        public void HitFlashesThenDeathExplodesOnce()
        {
            fixture.Run(() =>
            {
                Game1.ResetGame();
                CommonPirateShip ship = new CommonPirateShip(Config.CommonPirateSpriteSheet);
                ship.Position = new Vector2(600, 300);
                int health = ship.Health;

                // A hit that doesn't kill swaps in the sheet's damage texture. Running the timers
                // for DamageEffectTimeout puts texture 0 back.
                ship.TakeDamage(1);
                Assert.Equal(health - 1, ship.Health);
                Assert.Equal(1, ship.Sprite.TextureIndex);
                Assert.Same(Config.CommonPirateSpriteSheet.DamageTexture, ship.Sprite.Texture);
                Timer.Update(Seconds(Config.DamageEffectTimeout));
                Assert.Equal(0, ship.Sprite.TextureIndex);

                // The second lethal call lands on a ship that is already dead and must not add
                // another explosion, hence the Single check.
                ship.TakeDamage(health);
                ship.TakeDamage(health);
                Assert.True(ship.Dead);
                Assert.DoesNotContain(ship, Enemy.Enemies);
                EffectNode explosion = Assert.Single(Node.Nodes.OfType<EffectNode>());
                Assert.Equal(ship.Position, explosion.Position);
            });
        }

        [Fact]
        public void BulletHitsTheEnemyInItsCollisionList()
        {
            fixture.Run(() =>
            {
                Game1.ResetGame();
                CommonPirateShip ship = new CommonPirateShip(Config.CommonPirateSpriteSheet);
                ship.Position = new Vector2(600, 300);
                int health = ship.Health;

                ProjectileBullet.FireBullet(new Vector2(1, 0), new Vector2(600, 300));
                // The newly fired bullet is taken as the last projectile in the list. It starts on
                // the ship, so one 1/60 s frame is enough for the hit.
                Projectile bullet = Projectile.Projectiles.Last();
                Node.UpdateNodes(Seconds(1.0 / 60));

                Assert.Equal(health - Config.PlayerBulletDamage, ship.Health);
                Assert.True(bullet.Dead);
            });
        }

        [Fact]
        public void ShipRespawnsWhileLivesRemainThenThePlayerIsOut()
        {
            fixture.Run(() =>
            {
                Game1.ResetGame();
                Player player = Player.Players[1];
                player.LivesRemaining = 1;
                Player.SpawnShip(PlayerIndex.Two);
                PlayerShip first = player.Ship;
                Assert.True(player.isPlaying);

                // The respawn is driven by the timers: one second of Timer.Update brings a new
                // ship and spends the last life.
                first.TakeDamage(Config.ShipHealth);
                Assert.True(first.Dead);
                Assert.DoesNotContain(first, PlayerShip.PlayerShips);
                Timer.Update(Seconds(1));

                Assert.NotNull(player.Ship);
                Assert.NotSame(first, player.Ship);
                Assert.Equal(0, player.LivesRemaining);

                // With no lives left, the second loss leaves the player with no ship, not playing
                // and not active.
                player.Ship.TakeDamage(Config.ShipHealth);
                Timer.Update(Seconds(1));
                Assert.Null(player.Ship);
                Assert.False(player.isPlaying);
                Assert.False(player.isActive);
            });
        }
    }
}
