/*
 * Plays an animation at a fixed position and removes the node the first time its sprite raises
 * Loop. The flamethrower variant also turns the sprite by a fixed step on every update and draws
 * it at that angle.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalacticThunder
{
    class EffectNode : Node
    {
        public EffectNode(SpriteSheet spriteSheet, Vector2 position) :base(spriteSheet)
        {
            Sprite.Loop += Sprite_Loop;
            Position = position;
        }

        void Sprite_Loop()
        {
            Remove();
        }
    }

    class FlameThrowerEffectNode : EffectNode
    {
        private float angle;

        public FlameThrowerEffectNode(SpriteSheet spriteSheet, Vector2 position)
            :base(spriteSheet, position)
        {

        }

        public override void Update(GameTime gameTime)
        {
            angle += Config.FlameRotationAmount;
            // The % keeps the angle's size below 2π, which draws the same rotation, so the float
            // never grows without bound.
            angle = angle % MathHelper.TwoPi;

            base.Update(gameTime);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            Sprite.Draw(spriteBatch, Position, angle);
        }
    }
}
