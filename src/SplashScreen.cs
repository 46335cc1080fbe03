/*
 * Shows a full-screen splash image for five seconds, fading in and out over half a second each,
 * then exits. The exit comes from its own Timer, so Update must advance Timer for the screen ever
 * to close.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GalacticThunder
{
    class SplashScreen : GameScreen
    {
        #region Fields

        /// <summary>
        /// Created on the first LoadContent and owned by this screen; UnloadContent releases
        /// everything loaded through it.
        /// </summary>
        ContentManager content;
        Texture2D backgroundTexture;
        Timer splashDuration;

        #endregion

        public SplashScreen()
        {
            TransitionOnTime = TimeSpan.FromSeconds(0.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);

            splashDuration = new Timer();
            splashDuration.Fire += new NotifyHandler(splashDuration_Fire);
            splashDuration.Start(5);
        }

        private void splashDuration_Fire()
        {
            // Stopped first so ExitScreen is requested only once.
            splashDuration.Stop();
            this.ExitScreen();
        }

        #region Load / Unload

        public override void LoadContent()
        {
            if (content == null)
            {
                content = new ContentManager(ScreenManager.Game.Services, "Content");
            }

            backgroundTexture = content.Load<Texture2D>("Textures/Backgrounds/background_splashScreen");
        }

        public override void UnloadContent()
        {
            content.Unload();
        }

        #endregion

        #region Update

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // The static Timer.Update is what lets splashDuration fire. coveredByOtherScreen is
            // passed as false, so the base update treats this screen as uncovered.
            Timer.Update(gameTime);
            base.Update(gameTime, otherScreenHasFocus, false);
        }

        #endregion

        #region Draw

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
            Rectangle fullScreenRect = new Rectangle(0, 0, viewport.Width, viewport.Height);

            spriteBatch.Begin();

            // All three channels take TransitionAlpha, so the image fades from and to black as the
            // transition runs.
            spriteBatch.Draw(backgroundTexture, fullScreenRect, new Color(TransitionAlpha, TransitionAlpha, TransitionAlpha));

            spriteBatch.End();
        }

        #endregion
    }
}
