/*
 * Declares a Ship subtype that adds no state or behaviour of its own and only passes its sprite
 * sheet to the Ship constructor.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace GalacticThunder
{
    class Attachment : Ship
    {
        #region Constructor

        public Attachment(SpriteSheet spriteSheet) : base(spriteSheet)
        {
        }

        #endregion
    }
}
