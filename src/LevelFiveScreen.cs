#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;
#endregion

namespace GalacticThunder
{
    /// <summary>
    /// Stage five: plays the LevelFive timeline over its own background and music.
    /// </summary>
    class LevelFiveScreen : LevelScreen
    {
        private LevelFive levelFive;

        private ParallaxingBackground alienBaseEntrance;
        private ParallaxingBackground alienBase;

        /// <summary>
        /// This is the constructor for our Level 5 screen
        /// </summary>
        public LevelFiveScreen()
        {
            this.TransitionOnTime = TimeSpan.FromSeconds(1.5);
            this.TransitionOffTime = TimeSpan.FromSeconds(0.5);

            levelFive = new LevelFive();
            alienBaseEntrance = new ParallaxingBackground();
            alienBase = new ParallaxingBackground();

            this.levelNumber = 5;
        }

        /// <summary>
        /// Load our graphics content for our Level Screen
        /// </summary>
        public override void LoadContent()
        {
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            levelSong = content.Load<Song>("Sound/msc_StageFive");
            AudioManager.activeSong = levelSong;

            //define and load background
            levelMainBackground = content.Load<Texture2D>("Textures/Backgrounds/background_stageFive");
            // The entrance scrolls past once; the base's wall follows it in from off screen and
            // then repeats.
            alienBaseEntrance.Initialize(content, "Textures/StageFive/background_alienBaseEntrance",
                ScreenManager.GraphicsDevice.Viewport.Width, Config.AlienBaseEntranceBackgroundSpeed, false);
            alienBase.Initialize(content, "Textures/StageFive/background_alienBase",
                ScreenManager.GraphicsDevice.Viewport.Width, Config.AlienBaseBackgroundSpeed, true,
                BackgroundStartingPosition.OffScreen);

            // once the load has finished, we use ResetElapsedTime to tell the game's
            // timing mechanism that we have just finished a very long frame, and that
            // it should not try to catch up.
            ScreenManager.Game.ResetElapsedTime();

            levelFive.BuildLevel();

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
            base.Update(gameTime, otherScreenHasFocus, false);

            if (IsActive)
            {
                Level.SpawnTimer += gameTime.ElapsedGameTime.TotalSeconds;

                // Update our Level class
                levelFive.Update();

                alienBaseEntrance.Update();
                alienBase.Update();
            }
        }

        protected override void DrawBackground(SpriteBatch spriteBatch)
        {
            alienBaseEntrance.Draw(spriteBatch);
            alienBase.Draw(spriteBatch);
        }
    }
}
