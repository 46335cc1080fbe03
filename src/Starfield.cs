using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalacticThunder
{
    /// <summary>
    /// One layer of stars: a texture of the given resolution with stars scattered at the given
    /// density, scrolling left at the given speed and drawn stretched over the screen.
    /// </summary>
    internal class Starfield
    {
        #region Fields

        static Random random = new Random();

        private Texture2D texture;
        private float speed;

        /// <summary>
        /// How far the layer has scrolled, in texture pixels, kept between 0 and the texture width.
        /// </summary>
        private float offset;

        #endregion

        #region Initialization

        /// <summary>
        /// Density is the share of pixels that are stars: .001 on a 426 x 240 texture gives about
        /// 102 stars. Speed is in texture pixels per 60th of a second.
        /// </summary>
        public Starfield(GraphicsDevice graphicsDevice, int width, int height, float density, float speed, Color color)
        {
            this.speed = speed;

            Color[] pixels = new Color[width * height];
            int starCount = (int)(width * height * density);

            for (int i = 0; i < starCount; i++)
            {
                pixels[random.Next(pixels.Length)] = color;
            }

            texture = new Texture2D(graphicsDevice, width, height);
            texture.SetData(pixels);
        }

        #endregion

        #region Draw

        /// <summary>
        /// Scrolls and draws the layer over width x height; two copies side by side cover the gap
        /// as it wraps.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, GameTime gameTime, int width, int height)
        {
            offset += speed * (float)gameTime.ElapsedGameTime.TotalSeconds * 60;
            offset %= texture.Width;

            Vector2 scale = new Vector2((float)width / texture.Width, (float)height / texture.Height);
            Vector2 position = new Vector2(-offset * scale.X, 0);

            spriteBatch.Draw(texture, position, null, Color.White, 0, Vector2.Zero, scale, SpriteEffects.None, 0);
            spriteBatch.Draw(texture, position + new Vector2(width, 0), null, Color.White, 0, Vector2.Zero, scale, SpriteEffects.None, 0);
        }

        #endregion
    }
}
