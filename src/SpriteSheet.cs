using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace GalacticThunder
{
    /// <summary>
    /// A texture cut into equal frames, read left to right and top to bottom. Config builds every
    /// sheet before any content loads, so each registers itself in Sheets and LoadContent loads them
    /// all at once.
    /// </summary>
    class SpriteSheet
    {
        #region Fields

        static List<SpriteSheet> Sheets = new List<SpriteSheet>();

        string texturePath;
        SpriteSheetMode mode;

        public Texture2D Texture;
        public Texture2D DamageTexture;
        public int Columns;
        public int Rows;
        public int FrameCount;
        public double FramesPerSecond;

        #endregion

        #region Constructors

        public SpriteSheet(string texturePath, int columns, int rows, double framesPerSecond)
            : this(texturePath, columns, rows, framesPerSecond, columns * rows, SpriteSheetMode.Normal)
        {
        }

        public SpriteSheet(string texturePath, int columns, int rows, double framesPerSecond, SpriteSheetMode mode)
            : this(texturePath, columns, rows, framesPerSecond, columns * rows, mode)
        {
        }

        /// <summary>
        /// frameCount is for sheets whose last row is not full.
        /// </summary>
        public SpriteSheet(string texturePath, int columns, int rows, double framesPerSecond, int frameCount, SpriteSheetMode mode)
        {
            this.texturePath = texturePath;
            this.mode = mode;
            Columns = columns;
            Rows = rows;
            FramesPerSecond = framesPerSecond;
            FrameCount = frameCount;
            Sheets.Add(this);
        }

        #endregion

        #region Properties

        public int FrameWidth { get { return Texture.Width / Columns; } }

        public int FrameHeight { get { return Texture.Height / Rows; } }

        #endregion

        #region Load

        /// <summary>
        /// Loads the texture of every sheet. A Normal sheet also gets a damage texture: the same
        /// shape, every visible pixel turned white.
        /// </summary>
        public static void LoadContent(ContentManager content, GraphicsDevice graphicsDevice)
        {
            foreach (SpriteSheet sheet in Sheets)
            {
                sheet.Texture = content.Load<Texture2D>(sheet.texturePath);

                if (sheet.mode == SpriteSheetMode.Normal)
                {
                    Color[] pixels = new Color[sheet.Texture.Width * sheet.Texture.Height];
                    sheet.Texture.GetData(pixels);
                    for (int i = 0; i < pixels.Length; i++)
                    {
                        pixels[i] = new Color(pixels[i].A, pixels[i].A, pixels[i].A, pixels[i].A);
                    }
                    sheet.DamageTexture = new Texture2D(graphicsDevice, sheet.Texture.Width, sheet.Texture.Height);
                    sheet.DamageTexture.SetData(pixels);
                }
            }
        }

        #endregion
    }
}
