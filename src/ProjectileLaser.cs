using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalacticThunder
{
    /// <summary>
    /// The sidearms' laser shot.
    /// </summary>
    class ProjectileLaser : Projectile
    {
        /// <summary>
        /// Flips on each shot, so only every second laser plays the fire sound.
        /// </summary>
        private static bool laserFireSoundToggle;

        public ProjectileLaser(SpriteSheet spriteSheet)
            : base(spriteSheet)
        {
            playCollisionSound = true;
        }

        /// <summary>
        /// Has the (direction, position) shape of the fire callbacks that weapons invoke.
        /// </summary>
        public static void FireLaser(Vector2 direction, Vector2 position)
        {
            laserFireSoundToggle = !laserFireSoundToggle;
            if (laserFireSoundToggle)
                AudioManager.PlaySound(SoundName.BulletFire, 0.05f * Config.MasterVolumeMultiplier, 0.5f, 0.0f);

            ProjectileLaser laser = new ProjectileLaser(Config.SidearmLaserSpriteSheet);
            laser.Position = position;
            laser.Direction = direction;
            laser.ExplosionSpriteSheet = Config.ProjectileExplosion;
            // Lasers hit only enemies.
            laser.CollisionList = Enemy.Enemies;
            laser.Damage = Config.LaserDamage;
            laser.Speed = Config.LaserSpeed;
        }
    }
}
