/*
 * Builds a projectile that spins: each update lowers its angle by 0.02 radians, wrapped with % 2π,
 * and Draw renders the current frame rotated by that angle about the sprite origin.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalacticThunder
{
    class ProjectilePirateCaptain : Projectile
    {
        private float angle;

        public ProjectilePirateCaptain(SpriteSheet spriteSheet) : base(spriteSheet)
        {
            playCollisionSound = true;
        }

        public override void Update(GameTime gameTime)
        {
            angle += -0.02f;
            angle = angle % MathHelper.TwoPi;

            base.Update(gameTime);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(Sprite.Texture, Position, Sprite.FrameBounds, Color.White, angle, Sprite.Origin, 1.0f, SpriteEffects.None, 0f);
        }
    }
}
