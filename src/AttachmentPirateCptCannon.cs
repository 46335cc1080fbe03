/*
 * Turns the pirate captain's cannon attachment's firing on and off with the public isActive flag.
 * While the flag is set, each frame gives FireAction the cannon's bullet routine before the base
 * Update runs.
 */
using Microsoft.Xna.Framework;

namespace GalacticThunder
{
    internal class AttachmentPirateCptCannon : Attachment
    {
        public bool isActive;

        public AttachmentPirateCptCannon(SpriteSheet spriteSheet) : base(spriteSheet)
        {
            Health = Config.SidearmHealth;
            ExplosionSpriteSheet = Config.ProjectileExplosion;
            Weapon = new WeaponBurst(this, Config.StageOneBossCannonFireInterval, Config.StageOneBossCannonFireTotal);
        }

        public override void Update(GameTime gameTime)
        {
            if (isActive)
            {
                FireAction = ProjectilePirateCptCannon.FireBullet;
            }
            else
            {
                // Clearing FireAction, rather than leaving the last value, is what keeps an
                // inactive cannon from firing.
                FireAction = null;
            }
            base.Update(gameTime);
        }
    }
}
