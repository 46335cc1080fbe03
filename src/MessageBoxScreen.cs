/*
 * Shows a message with the accept and cancel keys appended, centred on a gradient panel over the
 * darkened screens below it. As a popup it leaves the screens beneath it drawn. On a select,
 * HandleInput raises Accepted with the index of the player who pressed, then closes the popup. A
 * cancel closes it with no event. Only ControllingPlayer's input counts, or any pad's when that is
 * null, as the input rules in ScreensTests check.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalacticThunder
{
    /// <summary>
    /// A popup over the screen below it asking to confirm: A accepts, B cancels, and either one
    /// closes it.
    /// </summary>
    class MessageBoxScreen : GameScreen
    {
        #region Fields

        string message;
        Texture2D gradientTexture;

        #endregion

        #region Events

        public event EventHandler<PlayerIndexEventArgs> Accepted;

        #endregion

        #region Initialization

        public MessageBoxScreen(string message)
        {
            const string usageText = "\nA button, Enter = ok" +
                                     "\nB button, Backspace = cancel";

            this.message = message + usageText;

            IsPopup = true;

            TransitionOnTime = TimeSpan.FromSeconds(0.2);
            TransitionOffTime = TimeSpan.FromSeconds(0.2);
        }

        /// <summary>
        /// The gradient is one of Game1's preloaded assets, so this only reads the cache.
        /// </summary>
        public override void LoadContent()
        {
            gradientTexture = ScreenManager.Game.Content.Load<Texture2D>("Textures/Misc/gradient");
        }

        #endregion

        #region Handle Input

        public override void HandleInput(InputState input)
        {
            PlayerIndex playerIndex;

            if (input.IsMenuSelect(ControllingPlayer, out playerIndex))
            {
                // With no subscriber, an accept only closes the popup, the same as a cancel.
                if (Accepted != null)
                    Accepted(this, new PlayerIndexEventArgs(playerIndex));

                ExitScreen();
            }
            else if (input.IsMenuCancel(ControllingPlayer, out playerIndex))
            {
                ExitScreen();
            }
        }

        #endregion

        #region Draw

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            // Darken the screens below.
            ScreenManager.FadeBackBufferToBlack(TransitionAlpha * 2 / 3);

            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
            Vector2 viewportSize = new Vector2(viewport.Width, viewport.Height);
            Vector2 textSize = font.MeasureString(message);
            // Centring, for example: a 400×100 message in a 1280×720 viewport starts at
            // ((1280−400)/2, (720−100)/2) = (440, 310).
            Vector2 textPosition = (viewportSize - textSize) / 2;

            // The gradient reaches a little past the text on every side.
            const int hPad = 32;
            const int vPad = 16;

            // The panel grows by hPad on the left and right and by vPad at the top and bottom, so
            // the example above gives a 464×132 panel at (408, 294).
            Rectangle backgroundRectangle = new Rectangle((int)textPosition.X - hPad,
                                                          (int)textPosition.Y - vPad,
                                                          (int)textSize.X + hPad * 2,
                                                          (int)textSize.Y + vPad * 2);

            // The gradient and the text both fade with the transition, as white scaled by
            // TransitionAlpha.
            Color color = Color.White * TransitionAlpha;

            spriteBatch.Begin();
            spriteBatch.Draw(gradientTexture, backgroundRectangle, color);
            spriteBatch.DrawString(font, message, textPosition, color);
            spriteBatch.End();
        }

        #endregion
    }
}
