/*
 * A shield attachment that joins the shared player-ship list so it can be hit like a ship. It has
 * no explosion or weapon, and it draws its sprite tinted by remaining health: green, then yellow,
 * then red.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;

namespace GalacticThunder
{
    class AttachmentPlayerShield : Attachment
    {
        // Bonus effect and only used while the ship (sheild) is active overrules the default display to show ship health depleation

        public bool isInvincible;
        Color color = Color.White;

        public AttachmentPlayerShield(SpriteSheet spriteSheet)
            :base(spriteSheet)
        {
            // Joining PlayerShip.PlayerShips puts the shield in the same collision list that enemy
            // projectiles target, and Remove takes it out again.
            PlayerShip.PlayerShips.Add(this);
            Health = Config.PlayerShieldHealth;
            ExplosionSpriteSheet = null;
            Weapon = null;
        }

        public override void Remove()
        {
            PlayerShip.PlayerShips.Remove(this);
            base.Remove();
        }

        public override void Update(GameTime gameTime)
        {
            // Health above 35 gives green, above 15 up to 35 gives yellow, and 15 or less gives
            // red; Draw applies the tint.
            if (Health > 35)
            {
                color = Color.Green;
            }

            else if (Health > 15)
            {
                color = Color.Yellow;
            }

            else
            {
                color = Color.Red;
            }
            base.Update(gameTime);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(Sprite.Texture, Position, Sprite.FrameBounds, color, 0, Sprite.Origin, 1, SpriteEffects.None, 0);
        }
    }
}
