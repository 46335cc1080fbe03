/*
 * Drives whole levels frame by frame through the fixture. Play clears the screen stack, resets the
 * game, swaps in a ScriptedInput and starts a level. The body then sets keys or pads and calls
 * fixture.Tick to advance time. The asserts read the game's static state (players, node and
 * projectile lists, Level.SpawnTimer, HUD.isVisible, MediaPlayer) and the screen stack through
 * Screens. One test steps a ParallaxingBackground on its own and reads its private positions by
 * reflection.
 */
using System;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Xunit;

namespace GalacticThunder.Tests
{
    /// <summary>
    /// The level screens, run through the game's ScreenManager with a scripted InputState in
    /// place of the devices: the keyboard as it stands in for pad one, and pads two to four.
    /// </summary>
    [Collection("Game")]
    public class LevelsTests
    {
        readonly GameFixture fixture;

        public LevelsTests(GameFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// A fresh game with no screens but the given level, controlled by player one, run for one
        /// frame with the scripted input; the real input is put back after the body.
        /// </summary>
        void Play(LevelScreen level, Action<ScriptedInput> body)
        {
            fixture.Run(() =>
            {
                ScreenManager manager = fixture.ScreenManager;
                InputState realInput = manager.Input;
                ScriptedInput input = new ScriptedInput();
                try
                {
                    // GetScreens hands back an array, so removing screens while walking it doesn't
                    // change what the loop visits.
                    foreach (GameScreen screen in manager.GetScreens())
                    {
                        manager.RemoveScreen(screen);
                    }
                    Game1.ResetGame();
                    // LevelComplete is static and would otherwise carry over from another test. It
                    // is cleared again in finally for the same reason.
                    LevelScreen.LevelComplete = false;
                    manager.Input = input;

                    manager.AddScreen(level, PlayerIndex.One);
                    // Every test body starts one frame into the level.
                    fixture.Tick();

                    body(input);
                }
                finally
                {
                    manager.Input = realInput;
                    LevelScreen.LevelComplete = false;
                }
            });
        }

        /// <summary>
        /// Read afresh on each use, so it shows the screens as they stand after the latest tick.
        /// </summary>
        GameScreen[] Screens
        {
            get { return fixture.ScreenManager.GetScreens(); }
        }

        [Fact]
        public void LevelSpawnsItsTimelineOnTimeAndTheShip()
        {
            Play(new LevelOneScreen(), input =>
            {
                Assert.NotNull(Player.Players[0].Ship);
                Assert.Contains(Player.Players[0].Ship, PlayerShip.PlayerShips);
                // Slot 0: the first floor and ceiling sections; the first pirate comes at 2 s.
                Assert.Equal(2, Node.Nodes.OfType<LevelStructure>().Count());
                Assert.Empty(Node.Nodes.OfType<CommonPirateShip>());

                // 2.1 s passes the 2 s mark of the first pirate.
                fixture.Tick(2.1);

                Assert.Single(Node.Nodes.OfType<CommonPirateShip>());
                Assert.True(HUD.isVisible);
            });
        }

        [Fact]
        public void LosingTheLastShipWithNoLivesLeftEndsTheRunAtTheMainMenu()
        {
            Play(new LevelOneScreen(), input =>
            {
                // With no lives left the run ends. The level is still there 0.9 s after the loss
                // and gone by 2.9 s, with the main menu up and lives back at 3.
                Player.Players[0].LivesRemaining = 0;
                Player.Players[0].Ship.TakeDamage(Config.ShipHealth);
                fixture.Tick(0.9);
                Assert.Contains(Screens, screen => screen is LevelOneScreen);

                fixture.Tick(2);
                Assert.DoesNotContain(Screens, screen => screen is LevelScreen);
                Assert.Contains(Screens, screen => screen is MainMenuScreen);
                Assert.Equal(3, Player.Players[0].LivesRemaining);
            });
        }

        [Fact]
        public void LevelCompleteOpensTheShopWhereScoreBuysBombsThenReadyStartsTheNextLevelWithTheSameShip()
        {
            Play(new LevelTwoScreen(), input =>
            {
                PlayerShip ship = Player.Players[0].Ship;

                // Raising the flag by hand stands in for finishing level two. Within a second the
                // level hands over to the shop for level 3 and clears the flag.
                LevelScreen.LevelComplete = true;
                fixture.Tick(1.0);

                Assert.False(LevelScreen.LevelComplete);
                Assert.Equal(3, PowerupPurchaseScreen.levelNum);
                Assert.IsType<PowerupPurchaseScreen>(Screens.Last());
                Assert.DoesNotContain(Screens, s => s is LevelScreen);

                // Add Bombs, the third entry: bought once, then refused for want of score.
                int bombs = ship.BombCount;
                // 10500 covers one purchase: it costs 10000 and gives two bombs. The 500 left is
                // too little for the second Enter.
                Player.Players[0].Score = 10500;
                fixture.Press(input, Keys.Down);
                fixture.Press(input, Keys.Down);
                fixture.Press(input, Keys.Enter);
                Assert.Equal(500, Player.Players[0].Score);
                Assert.Equal(bombs + 2, ship.BombCount);
                fixture.Press(input, Keys.Enter);
                Assert.Equal(500, Player.Players[0].Score);
                Assert.Equal(bombs + 2, ship.BombCount);

                // Up wraps to Ready, the last entry.
                fixture.Press(input, Keys.Up);
                // From the third entry, the first two Ups reach the top and the third wraps.
                fixture.Press(input, Keys.Up);
                fixture.Press(input, Keys.Up);
                fixture.Press(input, Keys.Enter);
                // A second after Ready, level three is on top and the same ship object carries on
                // as the only player ship.
                fixture.Tick(1.0);

                Assert.IsType<LevelThreeScreen>(Screens.Last());
                Assert.Same(ship, Player.Players[0].Ship);
                Assert.Equal(new[] { ship }, PlayerShip.PlayerShips.OfType<PlayerShip>());
            });
        }

        [Fact]
        public void LevelSixCompleteLoadsTheEnding()
        {
            Play(new LevelSixScreen(), input =>
            {
                LevelScreen.LevelComplete = true;
                fixture.Tick(1.0);

                Assert.IsType<EndingScreen>(Screens.Last());
                Assert.DoesNotContain(Screens, s => s is LevelScreen);
            });
        }

        /// <summary>
        /// Level six's tiling wire layers, at a speed that doesn't divide the texture's width:
        /// the two copies stay one width apart over many wraps, either way, so no gap opens.
        /// </summary>
        [Fact]
        public void TilingBackgroundCopiesStayOneWidthApartOverManyWraps()
        {
            fixture.Run(() =>
            {
                FieldInfo positionsField = typeof(ParallaxingBackground).GetField("positions", BindingFlags.NonPublic | BindingFlags.Instance);
                foreach (float speed in new float[] { -Config.StageSixForegroundSpeed, Config.StageSixForegroundSpeed })
                {
                    // A fresh background for each direction of travel.
                    ParallaxingBackground background = new ParallaxingBackground();
                    background.Initialize(fixture.Game.Content, "Textures/StageSix/background_parallaxingWiresTop",
                        Config.ScreenWidth, speed, true);
                    Vector2[] positions = (Vector2[])positionsField.GetValue(background);
                    // The starting gap between the two copies is taken as the width.
                    float width = positions[1].X - positions[0].X;
                    // Each Update is one step with no frame time. After every step the gap must
                    // equal the starting width within 0.05, whichever way the copies move.
                    for (int i = 0; i < 5000; i++)
                    {
                        background.Update();
                        Assert.Equal(width, Math.Abs(positions[1].X - positions[0].X), 0.05);
                    }
                }
            });
        }

        [Fact]
        public void KeysSteerTheShipAndTheTriggerFiresUntilReleased()
        {
            Play(new LevelOneScreen(), input =>
            {
                PlayerShip ship = Player.Players[0].Ship;
                Vector2 start = ship.Position;

                // Right and Up steer, with Up lowering the screen Y, and Space is the trigger.
                // Half a second of holding them must move the ship and fire.
                input.Keys = new[] { Keys.Right, Keys.Up, Keys.Space };
                fixture.Tick(0.5);

                Assert.True(ship.Position.X > start.X);
                Assert.True(ship.Position.Y < start.Y);
                Assert.NotEmpty(Projectile.Projectiles.OfType<ProjectileBullet>());

                // Let go: the ship stops and no more bullets come.
                input.Keys = new Keys[0];
                // One frame is let pass after the release before the position is taken, so the
                // frame that takes in the release isn't counted.
                fixture.Tick();
                Vector2 stopped = ship.Position;
                int fired = Projectile.Projectiles.OfType<ProjectileBullet>().Count();
                fixture.Tick(0.5);

                Assert.Equal(stopped, ship.Position);
                // At most as many bullets as before: older ones may have left the list, but no new
                // one may have been added.
                Assert.True(Projectile.Projectiles.OfType<ProjectileBullet>().Count() <= fired);
            });
        }

        [Fact]
        public void StartOnAnotherPadJoinsThatPlayerOnce()
        {
            Play(new LevelOneScreen(), input =>
            {
                // Pads[1] is player two's pad. Start on it joins that player into the running
                // level without pausing it.
                input.Pads[1] = ScriptedInput.Pad(Buttons.Start);
                fixture.Tick();

                PlayerShip joined = Player.Players[1].Ship;
                Assert.NotNull(joined);
                Assert.True(Player.Players[1].isPlaying);
                Assert.IsAssignableFrom<LevelScreen>(Screens.Last());

                // A second Start on a joined, non-controlling pad neither respawns nor pauses.
                input.Pads[1] = ScriptedInput.Pad();
                // The release frame is needed because only the update where Start goes down counts
                // as a new press.
                fixture.Tick();
                input.Pads[1] = ScriptedInput.Pad(Buttons.Start);
                fixture.Tick();

                Assert.Same(joined, Player.Players[1].Ship);
                Assert.IsAssignableFrom<LevelScreen>(Screens.Last());
            });
        }

        [Fact]
        public void APlayerOutOfLivesCannotJoin()
        {
            Play(new LevelOneScreen(), input =>
            {
                // isActive false stands for a player out of lives, so Start on pad three must not
                // spawn a ship.
                Player.Players[2].isActive = false;

                input.Pads[2] = ScriptedInput.Pad(Buttons.Start);
                fixture.Tick();

                Assert.Null(Player.Players[2].Ship);
            });
        }

        [Fact]
        public void NovaBombSpendsOneAndWaitsTheDelay()
        {
            Play(new LevelOneScreen(), input =>
            {
                PlayerShip ship = Player.Players[0].Ship;
                int bombs = ship.BombCount;

                // Back fires a nova bomb, taking one from the count and adding one core
                // projectile.
                input.Keys = new[] { Keys.Back };
                fixture.Tick();

                Assert.Equal(bombs - 1, ship.BombCount);
                Assert.Single(Projectile.Projectiles.OfType<ProjectileNovaBombCore>());

                // Pressed again within the delay: nothing.
                input.Keys = new Keys[0];
                // Released for a frame so the next Back is a new press. The delay is still
                // running, so nothing fires.
                fixture.Tick();
                input.Keys = new[] { Keys.Back };
                fixture.Tick();

                Assert.Equal(bombs - 1, ship.BombCount);

                input.Keys = new Keys[0];
                // Waiting the ship's own BombDelay lets the next press fire.
                fixture.Tick(ship.BombDelay);
                input.Keys = new[] { Keys.Back };
                fixture.Tick();

                Assert.Equal(bombs - 2, ship.BombCount);
            });
        }

        [Fact]
        public void NoBombWithoutBombsLeft()
        {
            Play(new LevelOneScreen(), input =>
            {
                PlayerShip ship = Player.Players[0].Ship;
                // With no bombs, Back must fire nothing and must not start the delay, which
                // CanFireBombs staying true shows.
                ship.BombCount = 0;

                input.Keys = new[] { Keys.Back };
                fixture.Tick();

                Assert.Equal(0, ship.BombCount);
                Assert.True(ship.CanFireBombs);
                Assert.Empty(Projectile.Projectiles.OfType<ProjectileNovaBombCore>());
            });
        }

        [Fact]
        public void StartPausesPlayAndResumeGoesOn()
        {
            Play(new LevelOneScreen(), input =>
            {
                PlayerShip ship = Player.Players[0].Ship;

                // Firing and steering when the pause comes.
                input.Keys = new[] { Keys.Space, Keys.Right };
                fixture.Tick();
                // Escape is added while the other keys are still held. On the keyboard it reads as
                // Start on pad one, the controlling player, so it pauses.
                input.Keys = new[] { Keys.Space, Keys.Right, Keys.Escape };
                fixture.Tick();

                Assert.IsType<PauseMenuScreen>(Screens.Last());

                // Snapshots taken once paused: a second of pause must leave the spawn timer, ship
                // position and bullet count unchanged, hide the HUD and pause the music.
                double spawnTime = Level.SpawnTimer;
                Vector2 position = ship.Position;
                int bullets = Projectile.Projectiles.OfType<ProjectileBullet>().Count();
                input.Keys = new Keys[0];
                fixture.Tick(1.0);

                Assert.Equal(spawnTime, Level.SpawnTimer);
                Assert.Equal(position, ship.Position);
                Assert.Equal(bullets, Projectile.Projectiles.OfType<ProjectileBullet>().Count());
                Assert.False(HUD.isVisible);
                Assert.Equal(MediaState.Paused, MediaPlayer.State);

                // Resume is the first entry.
                input.Keys = new[] { Keys.Enter };
                fixture.Tick();
                input.Keys = new Keys[0];
                // A second after resuming, the level is back on top with its spawn timer
                // advancing, the HUD shown and the music playing.
                fixture.Tick(1.0);

                Assert.IsType<LevelOneScreen>(Screens.Last());
                Assert.True(Level.SpawnTimer > spawnTime);
                Assert.True(HUD.isVisible);
                Assert.Equal(MediaState.Playing, MediaPlayer.State);
                // The trigger was let go while paused: the ship no longer fires.
                Assert.DoesNotContain(Projectile.Projectiles.OfType<ProjectileBullet>(),
                    b => b.Direction.X > 0 && b.Position.X < ship.Position.X + 100);
            });
        }
    }
}
