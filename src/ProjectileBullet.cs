/*
 * Spawns player bullets: FireBullet plays the firing sound and creates one bullet at the given
 * position and direction, which collides against the shared enemy list with configured damage and
 * speed. Bullets play a sound when they collide.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalacticThunder
{
    class ProjectileBullet : Projectile
    {
        public ProjectileBullet(SpriteSheet spriteSheet)
            : base(spriteSheet)
        {
            playCollisionSound = true;
        }

        public static void FireBullet(Vector2 direction, Vector2 position)
        {
            AudioManager.PlaySound(SoundName.BulletFire, 0.2f * Config.MasterVolumeMultiplier, -0.5f, 0.0f);
					
            ProjectileBullet bullet = new ProjectileBullet(Config.PlayerBulletSheet);
            bullet.Position = position;
            bullet.Direction = direction;
            bullet.ExplosionSpriteSheet = Config.ProjectileExplosion;
            bullet.CollisionList = Enemy.Enemies;
            bullet.Damage = Config.PlayerBulletDamage;
            bullet.Speed = Config.PlayerBulletSpeed;
        }
    }
}
