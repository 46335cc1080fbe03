#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace GalacticThunder
{
    /// <summary>
    /// Stage one: plays the LevelOne timeline over its own background and music.
    /// </summary>
    class LevelOneScreen : LevelScreen
    {
        private ParallaxingBackground spaceStation;

        /// <summary>
        /// This is the constructor for our Level 1 screen
        /// </summary>
        public LevelOneScreen()
        {
            level = new LevelOne();
            levelSongName = "Sound/msc_StageOne";
            levelBackgroundName = "Textures/Backgrounds/background_stageOne";
            spaceStation = new ParallaxingBackground();

            this.levelNumber = 1;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            // The station's hull scrolls behind the floor and ceiling sections.
            spaceStation.Initialize(content, "Textures/StageOne/background_spaceStation",
                ScreenManager.GraphicsDevice.Viewport.Width, Config.SpaceStationBackgroundSpeed, true);
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            if (IsActive)
            {
                spaceStation.Update();
            }
        }

        protected override void DrawBackground(SpriteBatch spriteBatch)
        {
            spaceStation.Draw(spriteBatch);
        }
    }
}
