/*
 * Drives the menus frame by frame through the fixture. Start rebuilds the screen stack Game1
 * begins with and swaps in a ScriptedInput kept in the input field. The body then presses keys
 * through Press and advances time with fixture.Tick. Results are read from the screen stack,
 * Config and MediaPlayer, and by reflection from the menus' private entries and the Game's private
 * exit flag. The last region needs no game: it builds ScriptedInput objects alone, calls Update
 * and checks how new presses, controlling players and the keyboard are read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Xunit;

namespace GalacticThunder.Tests
{
    /// <summary>
    /// The menus, run through the game's ScreenManager as Game1 sets it up, with a scripted
    /// InputState in place of the devices (no pad one, so the keyboard stands in for it); then
    /// the input rules of InputState itself.
    /// </summary>
    [Collection("Game")]
    public class ScreensTests
    {
        readonly GameFixture fixture;

        public ScreensTests(GameFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Set by Start and read by Press, so Press only works inside a Start body.
        /// </summary>
        ScriptedInput input;

        /// <summary>
        /// A reset game with the screens Game1's constructor adds (the splash only if asked), with
        /// the scripted input, run for a frame, or without the splash until the menu is fully on;
        /// the real input is put back after the body.
        /// </summary>
        void Start(bool withSplash, Action body)
        {
            fixture.Run(() =>
            {
                ScreenManager manager = fixture.ScreenManager;
                InputState realInput = manager.Input;
                input = new ScriptedInput();
                try
                {
                    // GetScreens hands back an array, so removing screens while walking it leaves
                    // the loop intact.
                    foreach (GameScreen screen in manager.GetScreens())
                    {
                        manager.RemoveScreen(screen);
                    }
                    Game1.ResetGame();
                    manager.Input = input;

                    // Added with no controlling player, so A or Enter from any pad drives the
                    // menus, as the input rules at the end show.
                    manager.AddScreen(new BackgroundScreen(), null);
                    manager.AddScreen(new MainMenuScreen(), null);
                    if (withSplash)
                    {
                        manager.AddScreen(new SplashScreen(), null);
                        fixture.Tick();
                    }
                    else
                    {
                        // The menu fades fully on.
                        fixture.Tick(0.5);
                    }

                    body();
                }
                finally
                {
                    // Config values a test changes are restored in that test's own finally, not
                    // here.
                    manager.Input = realInput;
                }
            });
        }

        /// <summary>
        /// Goes through fixture.Press with the scripted input that Start set.
        /// </summary>
        void Press(params Keys[] keys)
        {
            fixture.Press(input, keys);
        }

        GameScreen[] Screens
        {
            get { return fixture.ScreenManager.GetScreens(); }
        }

        /// <summary>
        /// MenuEntries isn't public, so it is read by reflection. Each entry's Text is the label
        /// shown, which carries the current setting.
        /// </summary>
        static string[] EntryTexts(MenuScreen screen)
        {
            PropertyInfo entries = typeof(MenuScreen).GetProperty("MenuEntries", BindingFlags.NonPublic | BindingFlags.Instance);
            return ((IList<MenuEntry>)entries.GetValue(screen)).Select(e => e.Text).ToArray();
        }

        #region Jobs

        [Fact]
        public void SplashGivesWayToTheMainMenuOverTheStarfieldAfterFiveSeconds()
        {
            Start(true, () =>
            {
                // At 4.9 s the splash, a full screen over the menu, still keeps the menu hidden.
                fixture.Tick(4.9);

                Assert.IsType<SplashScreen>(Screens.Last());
                Assert.Equal(ScreenState.Hidden, Screens.OfType<MainMenuScreen>().Single().ScreenState);

                // The splash then fades off for half a second.
                fixture.Tick(0.7);

                // 0.7 s more passes the 5 s mark and the half-second fade. That leaves just the
                // starfield and the menu, both active, with the menu song playing.
                Assert.Equal(2, Screens.Length);
                Assert.IsType<BackgroundScreen>(Screens[0]);
                Assert.IsType<MainMenuScreen>(Screens[1]);
                Assert.Equal(ScreenState.Active, Screens[0].ScreenState);
                Assert.Equal(ScreenState.Active, Screens[1].ScreenState);
                Assert.Same(Game1.MainMenuSong, AudioManager.activeSong);
                Assert.Equal(MediaState.Playing, MediaPlayer.State);
            });
        }

        [Fact]
        public void MenuSelectionWrapsAtBothEnds()
        {
            Start(false, () =>
            {
                // Play, Options, Help, Exit: up from Play wraps to Exit, down from Exit to Play,
                // and one more down is Options.
                Press(Keys.Up);
                Press(Keys.Down);
                Press(Keys.Down);
                Press(Keys.Enter);

                Assert.IsType<OptionsMenuScreen>(Screens.Last());
            });
        }

        [Fact]
        public void HelpPagesForwardAndBackAndLeavesAfterTheLastPage()
        {
            Start(false, () =>
            {
                // Two Downs from Play reach Help, the third entry.
                Press(Keys.Down);
                Press(Keys.Down);
                Press(Keys.Enter);
                HelpScreen help = Assert.IsType<HelpScreen>(Screens.Last());

                // Five pages: four presses of A reach the last, B goes back one, A returns to it.
                for (int i = 0; i < 4; i++)
                {
                    Press(Keys.Enter);
                }
                // Back goes to page four and Enter returns to five, where the help is not leaving
                // yet.
                Press(Keys.Back);
                Press(Keys.Enter);
                Assert.False(help.IsExiting);

                // One more Enter past the last page starts the exit, and its half-second fade then
                // uncovers the main menu.
                Press(Keys.Enter);
                Assert.True(help.IsExiting);

                fixture.Tick(0.5);
                Assert.IsType<MainMenuScreen>(Screens.Last());
            });
        }

        [Fact]
        public void BackOnTheFirstHelpPageLeaves()
        {
            Start(false, () =>
            {
                Press(Keys.Down);
                Press(Keys.Down);
                Press(Keys.Enter);
                HelpScreen help = Assert.IsType<HelpScreen>(Screens.Last());

                // On the first page there is no page to go back to, so a cancel leaves the help at
                // once.
                Press(Keys.Back);

                Assert.True(help.IsExiting);
            });
        }

        /// <summary>
        /// Opens the options from the main menu and moves down to the given entry.
        /// </summary>
        OptionsMenuScreen OpenOptions(int entry)
        {
            // One Down from Play selects Options, and each further Down moves one entry.
            Press(Keys.Down);
            Press(Keys.Enter);
            OptionsMenuScreen options = Assert.IsType<OptionsMenuScreen>(Screens.Last());
            for (int i = 0; i < entry; i++)
            {
                Press(Keys.Down);
            }
            return options;
        }

        [Fact]
        public void DifficultyCyclesHardEasyNormalAndScalesEnemyDamage()
        {
            Start(false, () =>
            {
                OptionsMenuScreen options = OpenOptions(0);

                // From Normal, each Enter goes to Hard, then Easy, then Normal again. The war ship
                // bullet damage follows as 10 × Difficulty: 20, 5, 10.
                Press(Keys.Enter);
                Assert.Equal(2f, Config.Difficulty);
                Assert.Equal(20, Config.CommonWarShipBulletDamage);
                Assert.Equal("Difficulty: Hard", EntryTexts(options)[0]);

                Press(Keys.Enter);
                Assert.Equal(.5f, Config.Difficulty);
                Assert.Equal(5, Config.CommonWarShipBulletDamage);
                Assert.Equal("Difficulty: Easy", EntryTexts(options)[0]);

                Press(Keys.Enter);
                Assert.Equal(1f, Config.Difficulty);
                Assert.Equal(10, Config.CommonWarShipBulletDamage);
                Assert.Equal("Difficulty: Normal", EntryTexts(options)[0]);
            });
        }

        [Fact]
        public void MusicOffStopsTheSongAndOnPlaysItAgain()
        {
            Start(false, () =>
            {
                OptionsMenuScreen options = OpenOptions(1);
                // Config is static and shared with later tests, so the setting goes back on in
                // finally even when an assert fails.
                try
                {
                    Press(Keys.Enter);
                    Assert.False(Config.MusicOn);
                    Assert.Equal(MediaState.Stopped, MediaPlayer.State);
                    Assert.Equal("Music: off", EntryTexts(options)[1]);

                    Press(Keys.Enter);
                    Assert.True(Config.MusicOn);
                    Assert.Equal(MediaState.Playing, MediaPlayer.State);
                    Assert.Equal("Music: on", EntryTexts(options)[1]);
                }
                finally
                {
                    Config.MusicOn = true;
                }
            });
        }

        [Fact]
        public void RumbleTogglesOffAndOn()
        {
            Start(false, () =>
            {
                OptionsMenuScreen options = OpenOptions(2);
                // Restored in finally for the same reason as the music.
                try
                {
                    Press(Keys.Enter);
                    Assert.False(Config.RumbleOn);
                    Assert.Equal("Rumble: off", EntryTexts(options)[2]);

                    Press(Keys.Enter);
                    Assert.True(Config.RumbleOn);
                    Assert.Equal("Rumble: on", EntryTexts(options)[2]);
                }
                finally
                {
                    Config.RumbleOn = true;
                }
            });
        }

        [Fact]
        public void HudPositionMovesWithTheArrowsUntilConfirmed()
        {
            Start(false, () =>
            {
                OptionsMenuScreen options = OpenOptions(3);
                Vector2 offset = Config.HUDOffset;
                try
                {
                    // Enter starts editing the HUD position, where Right adds 5 to the offset's X
                    // and Down adds 5 to its Y.
                    Press(Keys.Enter);
                    Press(Keys.Right);
                    Press(Keys.Down);
                    Assert.Equal(offset + new Vector2(5, 5), Config.HUDOffset);
                    Assert.Equal("HUD Position: " + (offset.X + 5) + ", " + (offset.Y + 5), EntryTexts(options)[3]);

                    // Confirmed: the arrows move the selection again.
                    Press(Keys.Enter);
                    Press(Keys.Up);
                    Assert.Equal(offset + new Vector2(5, 5), Config.HUDOffset);
                }
                finally
                {
                    Config.HUDOffset = offset;
                    Game1.ResetHUDPositions();
                }
            });
        }

        [Fact]
        public void ExitAsksCancelStaysAcceptExits()
        {
            Start(false, () =>
            {
                // The Game's private _shouldExit and _suppressDraw are reached by reflection to
                // see the exit request. Both are set back to false in finally, so later tests
                // don't find the shared game asked to exit.
                FieldInfo shouldExit = typeof(Game).GetField("_shouldExit", BindingFlags.NonPublic | BindingFlags.Instance);
                FieldInfo suppressDraw = typeof(Game).GetField("_suppressDraw", BindingFlags.NonPublic | BindingFlags.Instance);
                try
                {
                    // Up from Play wraps to Exit.
                    Press(Keys.Up);
                    Press(Keys.Enter);

                    // A popup: the menu below it stays on, without the input.
                    Assert.IsType<MessageBoxScreen>(Screens.Last());
                    Assert.Equal(ScreenState.Active, Screens.OfType<MainMenuScreen>().Single().ScreenState);

                    // Back cancels the popup. 0.2 s is its fade off, after which the menu is on
                    // top and no exit has been asked.
                    Press(Keys.Back);
                    fixture.Tick(0.2);
                    Assert.IsType<MainMenuScreen>(Screens.Last());
                    Assert.False((bool)shouldExit.GetValue(fixture.Game));

                    // Cancel on the main menu asks too.
                    Press(Keys.Escape);
                    Assert.IsType<MessageBoxScreen>(Screens.Last());

                    // Enter accepts, and the exit is asked.
                    Press(Keys.Enter);
                    Assert.True((bool)shouldExit.GetValue(fixture.Game));
                }
                finally
                {
                    shouldExit.SetValue(fixture.Game, false);
                    suppressDraw.SetValue(fixture.Game, false);
                }
            });
        }

        [Fact]
        public void MenuMusicStartsAgainOnReturnWhereItStopped()
        {
            Start(false, () =>
            {
                // As the pause menu's Quit does it: the menus load and then the reset stops the
                // music.
                LoadingScreen.Load(fixture.ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen());
                Game1.ResetGame();
                Assert.Equal(MediaState.Stopped, MediaPlayer.State);

                // A second of ticks lets the loading screen bring up the menus, and the menu song
                // starts again.
                fixture.Tick(1.0);

                Assert.IsType<MainMenuScreen>(Screens.Last());
                Assert.Same(Game1.MainMenuSong, AudioManager.activeSong);
                Assert.Equal(MediaState.Playing, MediaPlayer.State);
            });
        }

        #endregion

        #region Input rules

        [Fact]
        public void OnlyTheUpdateWhereTheButtonGoesDownIsANewPress()
        {
            // No fixture here: ScriptedInput stands alone, and each Update takes in the pads and
            // keys set before it.
            ScriptedInput state = new ScriptedInput();
            PlayerIndex playerIndex;

            state.Pads[1] = ScriptedInput.Pad(Buttons.A);
            state.Update();
            // The first Update with A down on Pads[1] is a new press for player two.
            Assert.True(state.IsNewButtonPress(Buttons.A, PlayerIndex.Two, out playerIndex));

            // Still held on the next Update, it no longer counts.
            state.Update();
            Assert.False(state.IsNewButtonPress(Buttons.A, PlayerIndex.Two, out playerIndex));

            // A release for one Update makes the next press new again.
            state.Pads[1] = ScriptedInput.Pad();
            state.Update();
            state.Pads[1] = ScriptedInput.Pad(Buttons.A);
            state.Update();
            Assert.True(state.IsNewButtonPress(Buttons.A, PlayerIndex.Two, out playerIndex));
        }

        [Fact]
        public void NoControllingPlayerTakesAnyPadAndSaysWhichOtherwiseOnlyThatPad()
        {
            ScriptedInput state = new ScriptedInput();
            PlayerIndex playerIndex;

            state.Pads[2] = ScriptedInput.Pad(Buttons.A);
            state.Update();

            // With no controlling player, A on pad three counts and playerIndex names Three. With
            // a controlling player, only that pad counts.
            Assert.True(state.IsMenuSelect(null, out playerIndex));
            Assert.Equal(PlayerIndex.Three, playerIndex);
            Assert.False(state.IsMenuSelect(PlayerIndex.Two, out playerIndex));
            Assert.True(state.IsMenuSelect(PlayerIndex.Three, out playerIndex));
        }

        [Fact]
        public void KeyboardStandsInOnlyForADisconnectedPadOne()
        {
            PlayerIndex playerIndex;

            // No state is given for pad one, so the keyboard stands in for it. Up gives DPadUp and
            // the left stick at Y = 1 (the stick's Y points up), and Space gives the right
            // trigger. Escape gives a new Start and a cancel, all for player one and never for pad
            // two.
            ScriptedInput noPad = new ScriptedInput();
            noPad.Keys = new[] { Keys.Up, Keys.Space, Keys.Escape, Keys.Back };
            noPad.Update();

            // CurrentGamePadStates[0] is pad one as the keyboard fills it in.
            GamePadState one = noPad.CurrentGamePadStates[0];
            Assert.True(one.IsButtonDown(Buttons.DPadUp));
            Assert.Equal(1, one.ThumbSticks.Left.Y);
            Assert.True(one.IsButtonDown(Buttons.RightTrigger));
            Assert.True(noPad.IsNewButtonPress(Buttons.Start, PlayerIndex.One, out playerIndex));
            Assert.True(noPad.IsMenuCancel(null, out playerIndex));
            Assert.Equal(PlayerIndex.One, playerIndex);
            Assert.False(noPad.IsNewButtonPress(Buttons.Start, PlayerIndex.Two, out playerIndex));

            ScriptedInput padOne = new ScriptedInput();
            // Once Pads[0] is given a state, even with nothing pressed, the keyboard no longer
            // stands in, so Enter is no select.
            padOne.Pads[0] = ScriptedInput.Pad();
            padOne.Keys = new[] { Keys.Enter };
            padOne.Update();

            Assert.False(padOne.IsMenuSelect(null, out playerIndex));
        }

        #endregion
    }
}
