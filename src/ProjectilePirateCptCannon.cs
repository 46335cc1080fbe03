/*
 * Cannon round for the stage-one boss, created by the static FireBullet, which plays the launch
 * sound and spawns one projectile.
 */
using Microsoft.Xna.Framework;

namespace GalacticThunder
{
    class ProjectilePirateCptCannon : Projectile
    {
        public ProjectilePirateCptCannon(SpriteSheet spriteSheet)
            : base(spriteSheet)
        {
            playCollisionSound = false;
        }

        public static void FireBullet(Vector2 direction, Vector2 position)
        {
            AudioManager.PlaySound(SoundName.BombLaunch, 1.0f * Config.MasterVolumeMultiplier, -0.8f, 0);
            ProjectilePirateCptCannon projectile = new ProjectilePirateCptCannon(Config.StageOneBossCannonSheet);
            // Spawns 170 pixels left of and 20 pixels below the given position and always flies
            // left. It can hit only the ships in PlayerShip.PlayerShips.
            projectile.Position = new Vector2(position.X - 170, position.Y + 20);
            projectile.Direction = new Vector2(-1, 0);
            projectile.ExplosionSpriteSheet = Config.ProjectileExplosion;
            projectile.CollisionList = PlayerShip.PlayerShips;
            projectile.Damage = Config.StageOneBossCannonDamage;
            projectile.Speed = Config.StageOneBossCannonSpeed;
        }
    }
}
