/*
 * Drives enemies and bosses through the running game. Each test resets the game, brings in its
 * subject through a level timeline or by constructing it, then advances whole frames through the
 * shared fixture and asserts on the static lists the game keeps, such as Node.Nodes, Enemy.Enemies
 * and Projectile.Projectiles. Spawn and RunTimeline go through BuildLevel, SpawnTimer and Update,
 * so an enemy arrives as a level would bring it, and SpawnShip places a player ship where a test
 * needs it. Time is counted at 60 frames a second. Every body runs inside fixture.Run, and the
 * "Game" collection keeps these tests from running alongside others in that collection that share
 * the static state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Xunit;

namespace GalacticThunder.Tests
{
    /// <summary>
    /// Enemies and bosses, created by the level timelines and bosses that call them and driven
    /// frame by frame as a level drives them: Timer.Update, Node.UpdateNodes, Node.RemoveDead.
    /// </summary>
    [Collection("Game")]
    public class EnemiesTests
    {
        /// <summary>
        /// Shared host of the running game, supplied by xUnit to every test in the collection; all
        /// stepping goes through it.
        /// </summary>
        readonly GameFixture fixture;

        public EnemiesTests(GameFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// A timeline whose entries all come at time 0 at mid-height, spawned through
        /// Level.SpawnItem as a level's timeline spawns them.
        /// </summary>
        class TimelineLevel : Level
        {
            readonly float speed;
            /// <summary>
            /// Entries are added in the order given, which the flame column test relies on to put
            /// the boss after its columns in Enemy.Enemies.
            /// </summary>
            readonly ItemType[] types;

            public TimelineLevel(float speed, params ItemType[] types)
            {
                this.speed = speed;
                this.types = types;
            }

            public override void BuildLevel()
            {
                foreach (ItemType type in types)
                {
                    AddItem(type, ViewCenter, speed);
                }
            }
        }

        void Step(int frames = 1)
        {
            fixture.Step(frames);
        }

        void StepSeconds(double seconds)
        {
            // Rounds up so that at least the asked time passes: 0.5 s is exactly 30 frames, while
            // 0.02 s is 1.2 and becomes 2 frames.
            Step((int)Math.Ceiling(seconds * 60));
        }

        /// <summary>
        /// A fresh game; the level's timeline runs up to the given time.
        /// </summary>
        static void RunTimeline(Level level, double time)
        {
            level.BuildLevel();
            // Setting the spawn clock before the single Update lets that Update bring in every
            // timeline entry due by then, so the level one test at 89 gets everything scheduled up
            // to 89 seconds at once.
            Level.SpawnTimer = time;
            level.Update();
        }

        static T Spawn<T>(ItemType type, float speed)
        {
            // The reset empties the node lists first, so Single finds the one new T and throws if
            // the entry produced none or several.
            Game1.ResetGame();
            RunTimeline(new TimelineLevel(speed, type), 0);
            return Node.Nodes.OfType<T>().Single();
        }

        static PlayerShip SpawnShip(Vector2 position)
        {
            Player.SpawnShip(PlayerIndex.One);
            PlayerShip ship = Player.Players[0].Ship;
            // Setting the position after spawning overrides wherever the ship was placed on spawn.
            ship.Position = position;
            return ship;
        }

        [Fact]
        public void LevelOneSendsAsteroidsAndSpheresThatDieToPlayerFire()
        {
            fixture.Run(() =>
            {
                Game1.ResetGame();
                PlayerShip ship = SpawnShip(new Vector2(200, Config.ScreenHeight / 2));
                // Stray enemy fire must not end the ship before it has shot.
                ship.MakeInvincible(60);

                RunTimeline(new LevelOne(), 89);
                // Last picks the most recently scheduled asteroid and sphere, which the next two
                // asserts expect to be still past the right edge of the screen.
                Asteroid asteroid = Enemy.Enemies.OfType<Asteroid>().Last();
                EnemySphere sphere = Enemy.Enemies.OfType<EnemySphere>().Last();
                Assert.True(asteroid.Position.X > Config.ScreenWidth);
                Assert.True(sphere.Position.X > Config.ScreenWidth);

                // Fire is never stopped, so the same stream of shots serves both targets in turn.
                ship.Perform(RecursiveShipFire.Action_StartFire, EventArgs.Empty);
                foreach (Enemy target in new Enemy[] { asteroid, sphere })
                {
                    // Speed 0 holds each target 300 px to the right of the ship, the way player
                    // shots go by default, and the ship gets up to 600 frames (10 s) to destroy
                    // it.
                    target.Position = ship.Position + new Vector2(300, 0);
                    target.Speed = 0;
                    for (int i = 0; i < 600 && !target.Dead; i++)
                    {
                        Step();
                    }
                    Assert.True(target.Dead);
                }
            });
        }

        [Fact]
        public void SphereFiresAtThePlayer()
        {
            fixture.Run(() =>
            {
                EnemySphere sphere = Spawn<EnemySphere>(ItemType.EnemySphere, 0);
                // With speed 0 the sphere stays where it is put, above and to the right of the
                // ship, so a correct aim is diagonal rather than straight left.
                sphere.Position = new Vector2(1000, 200);
                PlayerShip ship = SpawnShip(new Vector2(200, 600));

                StepSeconds(Config.EnemySphereFireTimerInterval + 0.1);

                ProjectileBullet bullet = Projectile.Projectiles.OfType<ProjectileBullet>().Single();
                Vector2 towardShip = Vector2.Normalize(ship.Position - bullet.Position);
                // A dot product above 0.99 between unit vectors means the bullet heads within
                // about 8 degrees of the line to the ship.
                Assert.True(Vector2.Dot(bullet.Direction, towardShip) > 0.99f);
            });
        }

        [Fact]
        public void BombDropDropsBombsThatBurstOnPlayers()
        {
            fixture.Run(() =>
            {
                BombDrop bombDrop = Spawn<BombDrop>(ItemType.StageSix_BombDrop, 0);
                bombDrop.Position = new Vector2(Config.ScreenWidth / 2, 80);

                // The bay opens after BombDropTimerInterval and drops every BombDropFireInterval.
                for (int i = 0; i < 15 * 60 && !Projectile.Projectiles.OfType<BombDropBombs>().Any(); i++)
                {
                    Step();
                }
                // Single also checks that only one bomb exists at the first frame any appears; the
                // loop above allows up to 900 frames (15 s) for it.
                BombDropBombs bomb = Projectile.Projectiles.OfType<BombDropBombs>().Single();
                float dropHeight = bomb.Position.Y;
                Step();
                // Y grows downward on screen, so a larger Y one frame later means the bomb is
                // falling.
                Assert.True(bomb.Position.Y > dropHeight);

                // The ship is spawned 60 px below the bomb, in its path, and has up to 30 frames
                // to be hit.
                PlayerShip ship = SpawnShip(bomb.Position + new Vector2(0, 60));
                // Hull and shield health are summed, so the check holds whichever of them takes
                // the bomb's damage.
                int health = ship.Health + ship.Shield.Health;
                for (int i = 0; i < 30 && !bomb.Dead; i++)
                {
                    Step();
                }

                Assert.True(bomb.Dead);
                Assert.Equal(health - Config.DroppedBombDamage, ship.Health + ship.Shield.Health);
            });
        }

        [Fact]
        public void BossThreeFiresItsLaserAfterSwitchingFromItsGuns()
        {
            fixture.Run(() =>
            {
                Spawn<BossLevelThree>(ItemType.StageThreeBoss, 0);

                int frames = 0;
                // frames is declared outside the loop so it still holds the number of frames that
                // passed before the first laser appeared.
                for (; frames < 20 * 60 && !Projectile.Projectiles.OfType<ProjectileBossLaser>().Any(); frames++)
                {
                    Step();
                }

                // The guns come first; the switch comes at twice the fire interval, and the next
                // fire tick starts the charge.
                Assert.Single(Projectile.Projectiles.OfType<ProjectileBossLaser>());
                // frames / 60.0 is the time in seconds; with an interval of 2 s and a charge of 1
                // s the laser must come later than 5 s, after frame 300.
                Assert.True(frames / 60.0 > Config.StageThreeBossFireTimerInterval * 2 + Config.StageThreeBossLaserChargeTime);
            });
        }

        [Fact]
        public void BossFourLeftArmFiresOnlyOnceUnfolded()
        {
            fixture.Run(() =>
            {
                Spawn<BossLevelFour>(ItemType.StageFourBoss, 0);
                BossFourLeftArm arm = BossLevelFour.BossFourSections.OfType<BossFourLeftArm>().Single();

                // Forcing the arm active lets StartFire be called before it has unfolded, which
                // must launch nothing; its missiles are looked for in EnemyShip.EnemyShips.
                arm.IsActive = true;
                arm.StartFire();
                Assert.Empty(EnemyShip.EnemyShips.OfType<ProjectileBossFourMissile>());

                for (int i = 0; i < 120 && !arm.InFiringPosition; i++)
                {
                    Step();
                }
                Assert.True(arm.InFiringPosition);
                // Frame 6 is the sprite frame the arm is expected to rest on once unfolded.
                Assert.Equal(6, arm.Sprite.Frame);
                arm.StartFire();
                Assert.Single(EnemyShip.EnemyShips.OfType<ProjectileBossFourMissile>());

                arm.IsActive = false;
                // One frame after the arm is made inactive it must already be out of firing
                // position.
                Step();
                Assert.False(arm.InFiringPosition);
            });
        }

        [Fact]
        public void BulletLevelWithBossFourCoreHurtsTheBoss()
        {
            fixture.Run(() =>
            {
                BossLevelFour boss = Spawn<BossLevelFour>(ItemType.StageFourBoss, 0);
                BossFourCore core = Node.Nodes.OfType<BossFourCore>().Single();
                int health = boss.Health;

                // A player-direction bullet starting 200 px left of the core; the damage is
                // expected on the boss's Health, exactly one bullet's worth.
                ProjectileBullet.FireBullet(new Vector2(1, 0), new Vector2(core.Position.X - 200, core.Position.Y));
                StepSeconds(0.5);

                Assert.Equal(health - Config.PlayerBulletDamage, boss.Health);
            });
        }

        /// <summary>
        /// Boss four's removal puts out the volcano and its arrival holds it still; a volcano in a
        /// later run's level four erupts and drifts again.
        /// </summary>
        [Fact]
        public void VolcanoOfALaterRunStaysAndMovesAfterBossFourIsGone()
        {
            fixture.Run(() =>
            {
                Spawn<BossLevelFour>(ItemType.StageFourBoss, 0);
                // Spawn resets the game first, which removes the boss as quitting its fight does.
                VolcanoEmitter volcano = Spawn<VolcanoEmitter>(ItemType.StageFour_VolcanoEmitter, 0.05f);
                Vector2 start = volcano.Position;
                Step(60);

                Assert.False(volcano.Dead);
                Assert.True(volcano.Position.X < start.X);
            });
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void BossTwoKilledByFlameOrNovaShardsTakesItsFlameColumnsAndPlayGoesOn(bool novaBomb)
        {
            fixture.Run(() =>
            {
                // The boss comes after its columns in Enemy.Enemies, so its Remove empties the
                // list below the index the killing projectile is walking.
                Game1.ResetGame();
                RunTimeline(new TimelineLevel(0, ItemType.EnemyFlameColumn, ItemType.EnemyFlameColumn, ItemType.StageTwoBoss), 0);
                BossLevelTwo boss = Enemy.Enemies.OfType<BossLevelTwo>().Single();
                // Health 1 lets the first hit that lands kill the boss.
                boss.Health = 1;
                foreach (EnemyFlameColumn column in EnemyFlameColumn.EnemyFlameColumns)
                {
                    // The columns are moved to the top of the right edge, away from mid-height
                    // where the ship fires.
                    column.Position = new Vector2(Config.ScreenWidth, 0);
                }

                PlayerShip ship = SpawnShip(new Vector2(100, Config.ScreenHeight / 2));
                ship.MakeInvincible(60);
                // The powerup is placed on the ship itself, and the Step that follows lets the
                // ship meet it.
                new PowerupFlameThrower(Config.FlameThrowerPowerupSheet).Position = ship.Position;
                Step();
                if (novaBomb)
                {
                    // Above the bomb's path, so only its shards reach the boss; the first ring is
                    // taken away as it bursts, so the second ring brings the boss down.
                    boss.Position = new Vector2(Config.ScreenWidth / 2, boss.Sprite.Origin.Y + 1);
                    ship.NovaBomb.StartFire();
                    // Waits up to 120 frames for the bomb's core projectile to be gone.
                    for (int i = 0; i < 120 && Projectile.Projectiles.OfType<ProjectileNovaBombCore>().Any(); i++)
                    {
                        Step();
                    }
                    // Shards are exactly of type Projectile, so the exact type check leaves out
                    // every subclass; ToList copies the matches so Remove does not change the list
                    // being walked.
                    foreach (Projectile shard in Projectile.Projectiles.Where(p => p.GetType() == typeof(Projectile)).ToList())
                    {
                        shard.Remove();
                    }
                }
                else
                {
                    boss.Position = new Vector2(Config.ScreenWidth / 2, Config.ScreenHeight / 2);
                    ship.FlameThrower.StartFire();
                }
                for (int i = 0; i < 180 && !boss.Dead; i++)
                {
                    Step();
                }

                Assert.True(boss.Dead);
                // An empty list shows that both columns went with the boss.
                Assert.Empty(Enemy.Enemies);
                // The stage clear wording is expected about 5 s after the boss dies, as the boss
                // five test measures between 4.9 and 5.1 s.
                StepSeconds(5.1);
                Assert.Single(StageClearWording.StageClearWords);
            });
        }

        /// <summary>
        /// Tosses that always come up zero: a boss given it switches to missiles at every chance.
        /// </summary>
        class ZeroRandom : Random
        {
            /// <summary>
            /// Only this overload returns 0; Next() and Next(min, max) are still random.
            /// </summary>
            public override int Next(int maxValue)
            {
                return 0;
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void BossFiveAndLevelSixsThirdBossFireLaserBurstsThenMissileBursts(bool levelSix)
        {
            fixture.Run(() =>
            {
                EnemyShip boss;
                if (levelSix)
                {
                    // As LevelSixController brings in its third boss.
                    Game1.ResetGame();
                    boss = new StageSixBossThree(Config.StageFiveBossSpriteSheet);
                    // The boss's left edge starts one pixel inside the right edge of the screen,
                    // and it moves left at its top speed.
                    boss.Position = new Vector2(Config.ScreenWidth + boss.Sprite.Origin.X - 1, Config.ScreenHeight / 2);
                    boss.Speed = Config.StageFiveBossMaxMovementSpeed;
                    boss.Direction = new Vector2(-1, 0);
                }
                else
                {
                    boss = Spawn<BossLevelFive>(ItemType.StageFiveBoss, Config.StageFiveBossEntranceMovementSpeed);
                }
                // Replaces the private instance field "random" declared on EnemyShip; if that
                // field is renamed GetField returns null and SetValue throws.
                typeof(EnemyShip).GetField("random", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(boss, new ZeroRandom());

                StepSeconds(Config.StageFiveBossFireTimerInterval + 0.1);
                Assert.NotEmpty(Projectile.Projectiles.OfType<ProjectileBossFiveLaser>());
                // The first fire tick must bring lasers and no missiles, even though every toss
                // now comes up zero.
                Assert.Empty(Projectile.Projectiles.OfType<ProjectileBossFiveMissile>());

                // Missiles start a burst at a fire tick; a gap of a second or more between
                // launches parts two bursts.
                HashSet<ProjectileBossFiveMissile> launched = new HashSet<ProjectileBossFiveMissile>();
                List<double> burstStarts = new List<double>();
                double lastLaunch = -1;
                // Up to 2400 frames (40 s), and i / 60.0 is the time in seconds; launches at 10.0,
                // 10.2 and 10.4 s make one burst, and a launch at 20.0 s starts a second.
                for (int i = 0; i < 60 * 40 && burstStarts.Count < 2; i++)
                {
                    Step();
                    foreach (ProjectileBossFiveMissile missile in Projectile.Projectiles.OfType<ProjectileBossFiveMissile>())
                    {
                        if (launched.Add(missile))
                        {
                            if (burstStarts.Count == 0 || i / 60.0 - lastLaunch >= 1)
                            {
                                burstStarts.Add(i / 60.0);
                            }
                            lastLaunch = i / 60.0;
                        }
                    }
                }

                // After the missiles, two laser bursts, a switch that comes while the second still
                // holds the boss, and the missiles again at the next fire tick.
                Assert.Equal(2, burstStarts.Count);
                // The gap between the two burst starts may be at most one whole missile burst,
                // three fire intervals and half a second of slack.
                Assert.InRange(burstStarts[1] - burstStarts[0], 0,
                    Config.StageFiveBossMissileBurstFireInterval * Config.StageFiveBossMissileBurstTotal +
                    Config.StageFiveBossFireTimerInterval * 3 + 0.5);
            });
        }

        /// <summary>
        /// The warning ends while the base's animation is mid-run: the gate still drops, and the
        /// animation stops when it comes back round to the first frame.
        /// </summary>
        [Fact]
        public void GateTrapBaseDropsItsGateAfterTheWarningAndStopsAnimatingAtTheFirstFrame()
        {
            fixture.Run(() =>
            {
                GateTrapBase gateBase = Spawn<GateTrapBase>(ItemType.StageFive_GateTrapBase, 0);
                StepSeconds(Config.GateTrapCooldownDuration + 0.05);
                // Once the cooldown has passed, the base is animating forward.
                Assert.Equal(AnimationDirection.Forward, gateBase.Sprite.Direction);

                for (int i = 0; i < 60 * Config.GateTrapWarningDuration + 10 && !Node.Nodes.OfType<GateTrap>().Any(); i++)
                {
                    // Forcing frame 1 every step makes sure the warning ends while the animation
                    // is away from its first frame.
                    gateBase.Sprite.Frame = 1;
                    Step();
                }
                Assert.Single(Node.Nodes.OfType<GateTrap>());

                // Waits at least one frame of the base's sheet, the time Sprite.Update needs to
                // step once.
                StepSeconds(1.0 / Config.GateTrapBaseSpriteSheet.FramesPerSecond);
                Assert.Equal(AnimationDirection.Stop, gateBase.Sprite.Direction);
                Assert.Equal(0, gateBase.Sprite.Frame);
            });
        }

        [Fact]
        public void BeatingBossFiveShowsStageClearThenCompletesTheLevel()
        {
            fixture.Run(() =>
            {
                // The flag is static, so it is cleared here and again at the end so that no other
                // test sees a stale value.
                LevelScreen.LevelComplete = false;
                BossLevelFive boss = Spawn<BossLevelFive>(ItemType.StageFiveBoss, Config.StageFiveBossEntranceMovementSpeed);

                // Damage equal to the remaining health kills the boss at once.
                boss.TakeDamage(boss.Health);
                StepSeconds(4.9);
                Assert.Empty(StageClearWording.StageClearWords);
                StepSeconds(0.2);
                StageClearWording stageClear = StageClearWording.StageClearWords.Single();
                Assert.False(LevelScreen.LevelComplete);

                // Up to 600 frames for the wording to finish, and the level must count as complete
                // only after it has gone.
                for (int i = 0; i < 600 && !stageClear.Dead; i++)
                {
                    Step();
                }
                Assert.True(stageClear.Dead);
                Assert.True(LevelScreen.LevelComplete);
                LevelScreen.LevelComplete = false;
            });
        }

        [Fact]
        public void GlassOrbStopsWithTheCoreAndShattersWhenItsGeneratorsFallAndTheNextLevelSixHasNoCoreReady()
        {
            fixture.Run(() =>
            {
                // As LevelSix schedules them: the orb, then the core, at one height and speed.
                Game1.ResetGame();
                // Orb and core come in at the same time and at the foreground's scroll speed.
                RunTimeline(new TimelineLevel(Config.StageSixForegroundSpeed,
                    ItemType.StageSix_FinalBossGlassOrb, ItemType.StageSix_FinalBossCore), 0);
                FinalBossGlassOrb orb = EnemyShip.EnemyShips.OfType<FinalBossGlassOrb>().Single();
                FinalBossCore core = EnemyShip.EnemyShips.OfType<FinalBossCore>().Single();

                // Waits up to 600 frames (10 s) for the core to report itself ready.
                for (int i = 0; i < 600 && !FinalBossCore.FinalBossReady; i++)
                {
                    Step();
                }
                // Ten more frames with no change of position show that the orb has stopped along
                // with the core.
                Vector2 stop = orb.Position;
                Step(10);
                Assert.Equal(stop, orb.Position);
                Assert.Equal(0, core.Speed);
                Assert.False(FinalBossCore.CoreDamageable);

                // Shots on the glass do nothing.
                orb.TakeDamage(Config.FinalBossCoreHealth);
                Assert.False(orb.Dead);

                var generators = Enemy.Enemies.OfType<FinalBossGenerator>().ToList();
                // Exactly two generators are expected, and the orb must survive the first one's
                // loss.
                Assert.Equal(2, generators.Count);
                generators[0].TakeDamage(Config.FinalBossGeneratorHealth);
                Step();
                Assert.False(orb.Dead);

                generators[1].TakeDamage(Config.FinalBossGeneratorHealth);
                Step();
                Assert.True(orb.Dead);
                Assert.True(FinalBossCore.CoreDamageable);

                // A later run's level six, whose wall scrolls only while no core is ready.
                core.TakeDamage(Config.FinalBossCoreHealth);
                Step();
                Assert.True(core.Dead);
                Game1.ResetGame();
                RunTimeline(new LevelSix(), 0);
                // Building and updating a fresh LevelSix must leave FinalBossReady false even
                // though the last run ended with it set.
                Assert.False(FinalBossCore.FinalBossReady);
            });
        }
    }
}
