/*
 * Draws a layered starfield across the whole viewport as the bottom screen under the menus, fading
 * on and off over half a second each way. The starfield is built once in LoadContent from Config
 * values, so LoadContent must run before the first Draw.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalacticThunder
{
    /// <summary>
    /// The scrolling starfield behind the menus. It stays drawn whatever covers it.
    /// </summary>
    class BackgroundScreen : GameScreen
    {
        #region Fields

        /// <summary>
        /// Null until LoadContent runs.
        /// </summary>
        MultilayerStarfield starfield;

        #endregion

        #region Initialization

        public BackgroundScreen()
        {
            TransitionOnTime = TimeSpan.FromSeconds(0.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
        }

        public override void LoadContent()
        {
            starfield = new MultilayerStarfield(ScreenManager.GraphicsDevice,
                Config.StarfieldResolutionX, Config.StarfieldResolutionY, Config.StarfieldDensity,
                Config.StarfieldSpeed, Config.StarfieldColor, Config.StarfieldLayerCount);
        }

        #endregion

        #region Update and Draw

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // False for covered, so the menus on top never hide the background.
            base.Update(gameTime, otherScreenHasFocus, false);
        }

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;

            spriteBatch.Begin();
            // The viewport size is read on every draw, so the starfield fills the screen at
            // whatever size it has now.
            starfield.Draw(spriteBatch, gameTime, viewport.Width, viewport.Height);
            spriteBatch.End();
        }

        #endregion
    }
}
