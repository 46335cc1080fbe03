/*
 * Exercises weapons, pickups and projectiles through the shared game fixture. Each test runs its
 * body inside fixture.Run and resets the global game state first. It then builds a ship, steps
 * whole frames and checks the static collections Projectile.Projectiles, Node.Nodes and
 * Player.Players. The usual order is reset, spawn, one Step so the attachments get their fire
 * actions, then StartFire, then more Steps; firing before that first Step would find no fire
 * actions.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Xunit;

namespace GalacticThunder.Tests
{
    /// <summary>
    /// Weapons, powerups, the player's attachments and projectiles, driven frame by frame as a
    /// level drives them: Timer.Update, Node.UpdateNodes, Node.RemoveDead.
    /// </summary>
    [Collection("Game")]
    public class WeaponsTests
    {
        /// <summary>
        /// One fixture is shared by every test in the "Game" collection, and xUnit does not run
        /// tests in the same collection in parallel. That matters because each test resets and
        /// reads static game state.
        /// </summary>
        readonly GameFixture fixture;

        public WeaponsTests(GameFixture fixture)
        {
            this.fixture = fixture;
        }

        void Step(int frames = 1)
        {
            fixture.Step(frames);
        }

        /// <summary>
        /// A fresh game with player one's ship, updated once so its attachments hold their fire
        /// actions.
        /// </summary>
        PlayerShip NewShip()
        {
            // The exact projectile counts in the tests assume this reset leaves nothing from
            // earlier tests in the shared collections.
            Game1.ResetGame();
            Player.SpawnShip(PlayerIndex.One);
            Step();
            // Slot 0 holds player one, the player spawned just above.
            return Player.Players[0].Ship;
        }

        /// <summary>
        /// What the level's fire button does.
        /// </summary>
        static void StartFire(PlayerShip ship)
        {
            // Fire is started on every attachment whether or not it is switched on. The tests rely
            // on inactive attachments producing nothing, so only the active weapon's projectiles
            // are counted.
            ship.SingleMainWeapon.StartFire();
            ship.WaveMainWeapon.StartFire();
            ship.FlameThrower.StartFire();
            ship.SingleTop.StartFire();
            ship.SingleBottom.StartFire();
            ship.TopMissileAttachment.StartFire();
            ship.BottomMissileAttachment.StartFire();
        }

        /// <summary>
        /// Puts the pickup on the ship and lets it update once.
        /// </summary>
        void PickUp(PlayerShip ship, Powerup powerup)
        {
            // Putting the pickup at the ship's position is the whole overlap setup. Asserting both
            // Dead and its absence from Node.Nodes shows that pickup and removal finish within the
            // same single Step.
            powerup.Position = ship.Position;
            Step();
            Assert.True(powerup.Dead);
            Assert.DoesNotContain(powerup, Node.Nodes);
        }

        static int Count<T>()
        {
            // OfType matches on the runtime type, so each projectile class is counted on its own.
            return Projectile.Projectiles.OfType<T>().Count();
        }

        [Fact]
        public void SingleWeaponFiresBulletsToTheRight()
        {
            fixture.Run(() =>
            {
                PlayerShip ship = NewShip();

                StartFire(ship);
                Step(30);

                Assert.True(Count<ProjectileBullet>() > 1);
                // The direction check uses exact equality, so every bullet must carry exactly the
                // unit vector (1, 0), not a near value.
                Assert.All(Projectile.Projectiles.OfType<ProjectileBullet>(), b => Assert.Equal(new Vector2(1, 0), b.Direction));
                // The attachments that are switched off fire nothing.
                Assert.Equal(Count<ProjectileBullet>(), Projectile.Projectiles.Count);
            });
        }

        [Fact]
        public void HealthPickupAddsHealthPastFull()
        {
            fixture.Run(() =>
            {
                PlayerShip ship = NewShip();

                PickUp(ship, new PowerupHealth(Config.HealthSpriteSheet));

                // The expected value is full health plus the pickup value, so health is not capped
                // at Config.ShipHealth.
                Assert.Equal(Config.ShipHealth + Config.HealthPowerupValue, ship.Health);
            });
        }

        [Fact]
        public void CashPickupAddsScoreAndDoesNoDamage()
        {
            fixture.Run(() =>
            {
                PlayerShip ship = NewShip();

                PickUp(ship, new PowerupCash100(Config.PowerupCash100Sheet));

                // The reset leaves the score at zero, so one cash pickup gives exactly 100, and
                // the health check shows the pickup counts as no hit.
                Assert.Equal(100, ship.Player.Score);
                Assert.Equal(Config.ShipHealth, ship.Health);
            });
        }

        [Fact]
        public void ShieldPickupReplacesTheShield()
        {
            fixture.Run(() =>
            {
                PlayerShip ship = NewShip();
                AttachmentPlayerShield oldShield = ship.Shield;
                // Lowering the old shield to 1 makes the check below tell a brand-new full shield
                // apart from the old one. The old shield being Dead shows it was replaced rather
                // than refilled.
                oldShield.Health = 1;

                PickUp(ship, new PowerupShield(Config.ShieldPowerupSheet));

                Assert.True(oldShield.Dead);
                Assert.Equal(Config.PlayerShieldHealth, ship.Shield.Health);
            });
        }

        [Fact]
        public void BombsPickupAddsTwoBombs()
        {
            fixture.Run(() =>
            {
                PlayerShip ship = NewShip();

                PickUp(ship, new PowerupBombs(Config.BombPowerupSheet));

                // Exactly two bombs are added on top of the starting Config.BombCount.
                Assert.Equal(Config.BombCount + 2, ship.BombCount);
            });
        }

        [Fact]
        public void PlasmaPickupMakesTheWaveWeaponFireAFan()
        {
            fixture.Run(() =>
            {
                PlayerShip ship = NewShip();

                PickUp(ship, new PowerupPlasma(Config.WavePowerupSheet));
                StartFire(ship);
                Step(12);

                // Zero bullets shows the plasma weapon fires in place of the single weapon, not
                // beside it. In screen coordinates a negative Y points up, so the fan has one
                // straight shot, one above it and one below it.
                Assert.Equal(0, Count<ProjectileBullet>());
                var directions = Projectile.Projectiles.OfType<ProjectilePlasma>().Select(p => p.Direction).ToList();
                Assert.Contains(new Vector2(1, 0), directions);
                Assert.Contains(directions, d => d.Y < 0);
                Assert.Contains(directions, d => d.Y > 0);
            });
        }

        [Fact]
        public void FlameThrowerPickupMakesItTheMainWeapon()
        {
            fixture.Run(() =>
            {
                PlayerShip ship = NewShip();

                PickUp(ship, new PowerupFlameThrower(Config.FlameThrowerPowerupSheet));
                StartFire(ship);
                Step(6);

                // The pickup makes the flame thrower available and switches the single main weapon
                // off, so only flames come out.
                Assert.True(ship.FlameThrower.isAvailable);
                Assert.False(ship.SingleMainWeapon.isActive);
                Assert.True(Count<ProjectileFlame>() > 1);
                Assert.Equal(0, Count<ProjectileBullet>());
            });
        }

        [Fact]
        public void SidearmPickupFiresLasersFromBothSidearms()
        {
            fixture.Run(() =>
            {
                PlayerShip ship = NewShip();

                PickUp(ship, new PowerupSidearm(Config.SidearmPowerupSheet));
                StartFire(ship);
                Step(6);

                // Lasers are grouped by exact Y. Each sidearm's shots must stay at one height, and
                // the two sidearms must sit at different heights.
                var heights = Projectile.Projectiles.OfType<ProjectileLaser>().Select(l => l.Position.Y).Distinct();
                Assert.Equal(2, heights.Count());
            });
        }

        [Fact]
        public void MissilesPickupFiresAMissileFromEachLauncher()
        {
            fixture.Run(() =>
            {
                PlayerShip ship = NewShip();

                PickUp(ship, new PowerupMissiles(Config.MissilePowerupSheet));
                StartFire(ship);
                // A single Step leaves no time for a refire, so the count is one missile from each
                // of the two launchers.
                Step();

                Assert.Equal(2, Count<ProjectileMissile>());
            });
        }

        [Fact]
        public void NovaBombBurstsIntoShardsThatDamageEnemies()
        {
            fixture.Run(() =>
            {
                PlayerShip ship = NewShip();
                // Far above the bomb's path, so only the shards can reach it.
                Enemy enemy = new Enemy(Config.CommonPirateSpriteSheet);
                enemy.Health = 1000;
                // Horizontally the enemy sits just right of screen centre. Vertically it sits one
                // pixel below its sprite origin, so it is just on screen at the top.
                enemy.Position = new Vector2(Config.ScreenWidth / 2 + 5, enemy.Sprite.Origin.Y + 1);

                // StartFire spawns the core at once, before any Step.
                ship.NovaBomb.StartFire();
                Assert.Equal(1, Count<ProjectileNovaBombCore>());
                Step(90);

                Assert.Equal(0, Count<ProjectileNovaBombCore>());
                Assert.True(Count<ProjectileBombSecondShards>() > 0);
                Assert.True(enemy.Health < 1000);
            });
        }

        [Fact]
        public void BurstFiresBurstTotalShotsThenStops()
        {
            fixture.Run(() =>
            {
                Game1.ResetGame();
                int shots = 0;
                Ship ship = new Ship(Config.BlankSpriteSheet);
                ship.FireAction = (direction, position) => shots++;
                // The first shot happens inside StartFire, so shots is 1 right away. The rest of
                // the burst, up to the total of 3, comes over the following frames.
                WeaponBurst weapon = new WeaponBurst(ship, 0.1, 3);

                weapon.StartFire();
                Assert.Equal(1, shots);
                Step(60);

                Assert.Equal(3, shots);

                // A burst still running when its ship is removed ends there.
                weapon.StartFire();
                // The restarted burst fires its first shot at once, bringing the count to 4.
                // Removing the ship afterwards stops the remaining shots, so 60 more frames add
                // nothing.
                ship.Remove();
                Step(60);
                Assert.Equal(4, shots);
            });
        }

        [Fact]
        public void SingleWeaponFiresOncePerStart()
        {
            fixture.Run(() =>
            {
                Game1.ResetGame();
                int shots = 0;
                Ship ship = new Ship(Config.BlankSpriteSheet);
                ship.FireAction = (direction, position) => shots++;
                WeaponSingle weapon = new WeaponSingle(ship);

                weapon.StartFire();
                // Sixty frames add no shots; the single weapon fires only when StartFire is
                // called, and it fires at that moment.
                Step(60);
                Assert.Equal(1, shots);

                weapon.StartFire();
                Assert.Equal(2, shots);
            });
        }

        [Fact]
        public void PickupTouchingTwoShipsIsAppliedOnce()
        {
            fixture.Run(() =>
            {
                PlayerShip ship = NewShip();
                Player.SpawnShip(PlayerIndex.Two);
                PlayerShip other = Player.Players[1].Ship;
                // Both ships share one spot, so the pickup touches both. A sum of 100 rather than
                // 200 shows it is applied once, whichever ship receives it.
                other.Position = ship.Position;

                PickUp(ship, new PowerupCash100(Config.PowerupCash100Sheet));

                Assert.Equal(100, ship.Player.Score + other.Player.Score);
            });
        }

        [Fact]
        public void FlameThrowerPickupWhenAvailableOnlyScores()
        {
            fixture.Run(() =>
            {
                PlayerShip ship = NewShip();
                // These lines copy the state after an earlier flame thrower pickup plus a switch
                // to the wave weapon. A second pickup then only adds 1000 points and leaves the
                // active weapon as it was.
                ship.FlameThrower.isAvailable = true;
                ship.SingleMainWeapon.isActive = false;
                ship.WaveMainWeapon.isActive = true;

                PickUp(ship, new PowerupFlameThrower(Config.FlameThrowerPowerupSheet));

                Assert.Equal(1000, ship.Player.Score);
                Assert.True(ship.WaveMainWeapon.isActive);
                Assert.False(ship.FlameThrower.isActive);
            });
        }
    }
}
