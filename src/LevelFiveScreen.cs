#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace GalacticThunder
{
    /// <summary>
    /// Stage five: plays the LevelFive timeline over its own background and music.
    /// </summary>
    class LevelFiveScreen : LevelScreen
    {
        private ParallaxingBackground alienBaseEntrance;
        private ParallaxingBackground alienBase;

        /// <summary>
        /// This is the constructor for our Level 5 screen
        /// </summary>
        public LevelFiveScreen()
        {
            level = new LevelFive();
            levelSongName = "Sound/msc_StageFive";
            levelBackgroundName = "Textures/Backgrounds/background_stageFive";
            alienBaseEntrance = new ParallaxingBackground();
            alienBase = new ParallaxingBackground();

            this.levelNumber = 5;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            // The entrance scrolls past once; the base's wall follows it in from off screen and
            // then repeats.
            alienBaseEntrance.Initialize(content, "Textures/StageFive/background_alienBaseEntrance",
                ScreenManager.GraphicsDevice.Viewport.Width, Config.AlienBaseEntranceBackgroundSpeed, false);
            alienBase.Initialize(content, "Textures/StageFive/background_alienBase",
                ScreenManager.GraphicsDevice.Viewport.Width, Config.AlienBaseBackgroundSpeed, true,
                BackgroundStartingPosition.OffScreen);
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            if (IsActive)
            {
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
