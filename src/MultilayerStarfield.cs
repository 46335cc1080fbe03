/*
 * Builds a parallax starfield from layered Starfield instances. Each layer is slower and dimmer
 * than the one before it, and the layers are drawn from back to front.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalacticThunder
{
    internal class MultilayerStarfield
    {
        private Starfield[] starfields;
        private float backgroundFade = 0.5f;

        public MultilayerStarfield(GraphicsDevice graphicsDevice, int width, int height, 
            float density, float speed, Color color, int layerCount)
        {
            starfields = new Starfield[layerCount];

            for (int i = 0; i < layerCount; i++)
            {
                starfields[i] = new Starfield(graphicsDevice, width, height, density, speed, color);
                // Each layer gets half the speed and colour of the previous one. With speed 100,
                // colour (200,200,200) and 3 layers, the layers are 100/200, 50/100 and 25/50.
                speed *= backgroundFade;
                // The byte cast truncates, so 255 becomes 127. Alpha is not passed, so every layer
                // is built from RGB only.
                color = new Color((byte) (color.R*backgroundFade),
                                  (byte) (color.G*backgroundFade),
                                  (byte) (color.B*backgroundFade));
            }
        }

        public void Draw(SpriteBatch spriteBatch, GameTime gameTime, int width, int height)
        {
            // Runs from the last (dimmest) layer to the first, so the brightest, fastest layer is
            // drawn on top. With layerCount 0 nothing is drawn.
            for (int i = starfields.Length - 1; i >= 0; i--)
            {
                starfields[i].Draw(spriteBatch, gameTime, width, height);
            }
        }
    }
}
