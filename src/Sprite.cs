using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalacticThunder
{
    /// <summary>
    /// One animated view of a sprite sheet: the current frame, which way it steps, and which of the
    /// sheet's textures it shows.
    /// </summary>
    class Sprite
    {
        #region Fields

        SpriteSheet spriteSheet;
        double frameTime;

        /// <summary>
        /// 0 shows the sheet's texture, 1 its damage texture.
        /// </summary>
        public int TextureIndex;
        public int Frame;
        public AnimationDirection Direction = AnimationDirection.Forward;

        /// <summary>
        /// Raised each time the animation wraps from one end to the other.
        /// </summary>
        public event NotifyHandler Loop;

        #endregion

        public Sprite(SpriteSheet spriteSheet)
        {
            this.spriteSheet = spriteSheet;
        }

        #region Properties

        public Texture2D Texture
        {
            get
            {
                if (TextureIndex == 1 && spriteSheet.DamageTexture != null)
                {
                    return spriteSheet.DamageTexture;
                }
                return spriteSheet.Texture;
            }
        }

        public int Width { get { return spriteSheet.FrameWidth; } }

        public int Height { get { return spriteSheet.FrameHeight; } }

        public Vector2 Origin { get { return new Vector2(Width / 2, Height / 2); } }

        public Rectangle FrameBounds
        {
            get { return new Rectangle((Frame % spriteSheet.Columns) * Width, (Frame / spriteSheet.Columns) * Height, Width, Height); }
        }

        #endregion

        #region Update and Draw

        /// <summary>
        /// Steps one frame each 1 / FramesPerSecond seconds. A rate of 0 or Stop holds the frame.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            if (spriteSheet.FramesPerSecond <= 0 || Direction == AnimationDirection.Stop)
            {
                return;
            }

            frameTime += gameTime.ElapsedGameTime.TotalSeconds;
            double frameLength = 1.0 / spriteSheet.FramesPerSecond;

            while (frameTime >= frameLength && Direction != AnimationDirection.Stop)
            {
                frameTime -= frameLength;
                Step();
            }
        }

        void Step()
        {
            if (Direction == AnimationDirection.Forward)
            {
                Frame++;
                if (Frame >= spriteSheet.FrameCount)
                {
                    Frame = 0;
                    if (Loop != null)
                        Loop();
                }
            }
            else
            {
                Frame--;
                if (Frame < 0)
                {
                    Frame = spriteSheet.FrameCount - 1;
                    if (Loop != null)
                        Loop();
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch, Vector2 position, float rotation)
        {
            spriteBatch.Draw(Texture, position, FrameBounds, Color.White, rotation, Origin, 1.0f, SpriteEffects.None, 0.0f);
        }

        #endregion
    }
}
