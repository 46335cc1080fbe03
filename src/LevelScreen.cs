#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace GalacticThunder
{
    /// <summary>
    /// Base of the level screens. While active it runs play (timers, nodes, the HUD) and reads
    /// every pad: steering, fire, nova bombs, pause and joining. When LevelComplete is set it
    /// loads the shop, or the ending after level six.
    /// </summary>
    class LevelScreen : GameScreen
    {
        #region Field Region

        protected ContentManager content;
        protected Song levelSong;
        protected Texture2D levelMainBackground;
        protected int levelNumber;

        /// <summary>
        /// Set by LevelSixScreen; nothing reads it.
        /// </summary>
        protected int levelLengthInSeconds;

        protected float pauseAlpha;

        /// <summary>
        /// The timeline, song and main background that a level screen sets in its constructor for
        /// LoadContent and Update here; LevelSixScreen loads and runs its own instead.
        /// </summary>
        protected Level level;
        protected string levelSongName;
        protected string levelBackgroundName;

        /// <summary>
        /// Set by the boss's StageClearWording once the banner is gone; Update clears it as it
        /// loads the next screen.
        /// </summary>
        public static bool LevelComplete;

        #endregion

        #region Constructor Region

        /// <summary>
        /// Every level's timeline starts from zero.
        /// </summary>
        public LevelScreen()
        {
            this.TransitionOnTime = TimeSpan.FromSeconds(1.5);
            this.TransitionOffTime = TimeSpan.FromSeconds(0.5);

            Level.SpawnTimer = 0;
        }

        #endregion

        #region Method Region

        /// <summary>
        /// The first player from the controlling one on who still has a ship takes the shop first;
        /// the shop hands control on only between players with ships.
        /// </summary>
        private PlayerIndex ShopPlayer()
        {
            int first = ControllingPlayer.HasValue ? (int)ControllingPlayer.Value : 0;
            for (int i = 0; i < Player.Players.Length; i++)
            {
                int playerNumber = (first + i) % Player.Players.Length;
                if (Player.Players[playerNumber].Ship != null)
                {
                    return (PlayerIndex)playerNumber;
                }
            }
            return (PlayerIndex)first;
        }

        private static void StopAllFire()
        {
            for (int i = 0; i < Player.Players.Length; i++)
            {
                if (Player.Players[i].Ship != null)
                {
                    Player.Players[i].Ship.Perform(RecursiveShipFire.Action_StopFire, EventArgs.Empty);
                }
            }
        }

        #endregion

        #region XNA Methods

        /// <summary>
        /// Loads the level's song and background, builds its timeline, spawns the controlling
        /// player's ship and starts the music, as LevelSixScreen does.
        /// </summary>
        public override void LoadContent()
        {
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            levelSong = content.Load<Song>(levelSongName);
            AudioManager.activeSong = levelSong;

            levelMainBackground = content.Load<Texture2D>(levelBackgroundName);

            // once the load has finished, we use ResetElapsedTime to tell the game's
            // timing mechanism that we have just finished a very long frame, and that
            // it should not try to catch up.
            ScreenManager.Game.ResetElapsedTime();

            level.BuildLevel();

            // Spawn a ship
            Player.SpawnShip(ControllingPlayer.Value);

            // Play the background music
            AudioManager.PlayMusic(levelSong, Config.MusicVolume);

            //try and force garbage collection to prevent memory overload
            GC.Collect();
        }

        public override void UnloadContent()
        {
            // Disposing the song while it still plays races MonoGame's streaming thread, which can
            // leave the next Song loaded unable to start; it is stopped first.
            MediaPlayer.Stop();
            levelSong.Dispose();
            levelMainBackground.Dispose();
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            if (LevelComplete)
            {
                LevelComplete = false;

                // Ships stop firing before play is left.
                StopAllFire();

                if (levelNumber < 6)
                {
                    PowerupPurchaseScreen.levelNum = levelNumber + 1;
                    LoadingScreen.Load(ScreenManager, false, ShopPlayer(), new PowerupPurchaseScreen());
                }
                else
                {
                    LoadingScreen.Load(ScreenManager, true, ControllingPlayer, new EndingScreen());
                }
            }

            // false is passed for coveredByOtherScreen, as LevelSixScreen passes it, so the level
            // stays drawn under the pause menu.
            base.Update(gameTime, otherScreenHasFocus, false);

            // Gradually fade in or out depending on whether we are covered by the pause screen.
            if (coveredByOtherScreen || otherScreenHasFocus)
                pauseAlpha = Math.Min(pauseAlpha + 1f / 32, 1);
            else
                pauseAlpha = Math.Max(pauseAlpha - 1f / 32, 0);

            if (IsActive)
            {
                HUD.isVisible = true;
                Node.UpdateNodes(gameTime);
                Timer.Update(gameTime);
                // Dead nodes are removed only after nodes and timers have updated this frame.
                Node.RemoveDead();

                if (level != null)
                {
                    Level.SpawnTimer += gameTime.ElapsedGameTime.TotalSeconds;
                    level.Update();
                }

                // With every player out of lives the run ends, as the pause menu's quit ends it.
                bool anyPlaying = false;
                for (int i = 0; i < Player.Players.Length; i++)
                {
                    if (Player.Players[i].isPlaying)
                    {
                        anyPlaying = true;
                    }
                }
                if (!anyPlaying)
                {
                    LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen());
                    Game1.ResetGame();
                }
            }
            else
            {
                // Paused or leaving: no pad keeps rumbling, and the HUD hides.
                for (int playerNumber = 0; playerNumber < Player.Players.Length; playerNumber++)
                {
                    if (Player.Players[playerNumber].Ship != null)
                    {
                        GamePad.SetVibration((PlayerIndex)playerNumber, 0, 0);
                    }
                }

                HUD.isVisible = false;
            }
        }

        /// <summary>
        /// Start on the controlling pad pauses; Start on a pad whose player has not joined joins
        /// them. Each player with a ship steers with the left stick or D-pad, fires with the right
        /// trigger and drops a nova bomb with B.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            PlayerIndex playerIndex;

            if (input.IsNewButtonPress(Buttons.Start, ControllingPlayer, out playerIndex))
            {
                // A trigger let go while paused is never seen here, so every ship stops firing.
                StopAllFire();
                ScreenManager.AddScreen(new PauseMenuScreen(), ControllingPlayer);
                return;
            }

            for (int i = 0; i < Player.Players.Length; i++)
            {
                Player player = Player.Players[i];

                // A player out of lives is no longer active and cannot join again.
                if (!player.isPlaying && player.isActive &&
                    input.IsNewButtonPress(Buttons.Start, (PlayerIndex)i, out playerIndex))
                {
                    Player.SpawnShip((PlayerIndex)i);
                }

                PlayerShip ship = player.Ship;
                if (ship == null)
                {
                    continue;
                }

                GamePadState gamePadState = input.CurrentGamePadStates[i];

                // Stick up is positive, screen up is negative.
                Vector2 direction = gamePadState.ThumbSticks.Left;
                direction.Y = -direction.Y;

                if (gamePadState.DPad.Left == ButtonState.Pressed)
                    direction.X = -1;
                else if (gamePadState.DPad.Right == ButtonState.Pressed)
                    direction.X = 1;
                if (gamePadState.DPad.Up == ButtonState.Pressed)
                    direction.Y = -1;
                else if (gamePadState.DPad.Down == ButtonState.Pressed)
                    direction.Y = 1;

                // Diagonals are no faster than straight moves.
                if (direction.Length() > 1)
                    direction.Normalize();

                ship.Direction = direction;

                if (input.IsNewButtonPress(Buttons.RightTrigger, (PlayerIndex)i, out playerIndex))
                {
                    // Every weapon attachment starts; only those switched on fire.
                    ship.Perform(RecursiveShipFire.Action_StartFire, EventArgs.Empty);
                }
                else if (gamePadState.IsButtonUp(Buttons.RightTrigger) &&
                         input.LastGamePadStates[i].IsButtonDown(Buttons.RightTrigger))
                {
                    ship.Perform(RecursiveShipFire.Action_StopFire, EventArgs.Empty);
                }

                if (input.IsNewButtonPress(Buttons.B, (PlayerIndex)i, out playerIndex) &&
                    ship.BombCount > 0 && ship.CanFireBombs)
                {
                    ship.NovaBomb.StartFire();
                    ship.BombCount--;
                    ship.CanFireBombs = false;
                    ship.BombDelayTimer.Start(ship.BombDelay);
                }
            }
        }

        /// <summary>
        /// Scrolling layers drawn over the main background; levels with layers override it.
        /// </summary>
        protected virtual void DrawBackground(SpriteBatch spriteBatch)
        {
        }

        /// <summary>
        /// Draws the main background, the level's layers, then the nodes in the order of
        /// LevelSixScreen: ships, the HUD and banners over everything else.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            ScreenManager.GraphicsDevice.Clear(ClearOptions.Target, Color.Black, 0, 0);

            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);

            spriteBatch.Draw(levelMainBackground, Vector2.Zero, Color.White);
            DrawBackground(spriteBatch);

            foreach (LevelBackground levelBackground in LevelBackground.LevelBackgrounds)
            {
                levelBackground.Draw(spriteBatch);
            }

            foreach (Node n in Node.Nodes)
            {
                if (n != null &&
                    !(n is HUD) &&
                    !(n is PlayerShip) &&
                    !(n is StageClearWording) &&
                    !(n is LevelBackground))
                {
                    n.Draw(spriteBatch);
                }
            }

            foreach (HUD h in HUD.HUDs)
            {
                if (h != null)
                    h.Draw(spriteBatch);
            }

            for (int n = PlayerShip.PlayerShips.Count - 1; n >= 0; n--)
            {
                PlayerShip.PlayerShips[n].Draw(spriteBatch);
            }

            foreach (StageClearWording scw in StageClearWording.StageClearWords)
            {
                scw.Draw(spriteBatch);
            }

            spriteBatch.End();

            // If the game is transitioning on or off, or paused, fade it out to black.
            if (TransitionPosition > 0 || pauseAlpha > 0)
            {
                float alpha = MathHelper.Lerp(1f - TransitionAlpha, 1f, pauseAlpha / 2);
                ScreenManager.FadeBackBufferToBlack(alpha);
            }
        }

        #endregion
    }
}
