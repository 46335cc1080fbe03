using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalacticThunder
{
    class ProjectileFlame : Projectile
    {
        /// <summary>
        /// The effect is a child node, so Move and Remove carry over to it.
        /// </summary>
        FlameThrowerEffectNode flameEffect;
        public ProjectileFlame(SpriteSheet spriteSheet)
            : base(spriteSheet)
        {
            playCollisionSound = false;
         
            flameEffect = new FlameThrowerEffectNode(Config.FlameSheet, Position);
            
            flameEffect.SetParent(this);
        }



        /// <summary>
        /// Skips Projectile.Update, so there are no structure checks. Instead it moves itself and
        /// pixel-tests every node in CollisionList each frame, until a hit spends it.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            RemoveOffScreen();
            Move(Direction * Speed);
            Sprite.Update(gameTime);

            //Do collision
            if (CollisionList != null)
            {
                for (int i = CollisionList.Count - 1; i >= 0 && !Dead; --i)
                {
                    if (i < CollisionList.Count && Node.CheckCollision(this, CollisionList[i]))
                    {
                        
                        Collide(CollisionList[i]);
                    }
                }
            }
        }


    }
}
