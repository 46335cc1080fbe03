/*
 * Boss laser projectile that adds itself to the shared projectile list and switches to its
 * configured speed once its animation reaches frame 12.
 */
using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Graphics;

namespace GalacticThunder
{
    class ProjectileBossFiveLaser : Projectile
    {
        public ProjectileBossFiveLaser(SpriteSheet spriteSheet)
            : base(spriteSheet)
        {
            Health = 1;
            Projectile.Projectiles.Add(this);
        }

        /// <summary>
        /// Hits are ignored for an invincible player ship or an invincible player shield; any other
        /// node takes Damage. This override does nothing else on a hit.
        /// </summary>
        public override void Collide(GameNode node)
        {
            PlayerShip player = node as PlayerShip;
            if (player != null)
            {
                if (player.IsInvincible == true)
                {
                    return;
                }
            }
            AttachmentPlayerShield shield = node as AttachmentPlayerShield;
            if (shield != null)
            {
                if (shield.isInvincible == true)
                {
                    return;
                }
            }
            node.TakeDamage(Damage);
        }

        public override void Update(GameTime gameTime)
        {
            if (this.Sprite.Frame >= 12)
            {
                Speed = Config.StageFiveBossLaserSpeed;
            }
            base.Update(gameTime);
        }
    }
}
