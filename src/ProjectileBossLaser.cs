/*
 * A stationary boss laser beam. The static FireBullet places it relative to the given point with
 * the player ships as its collision list, and it removes itself after
 * Config.StageThreeBossLaserLifeSpan.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GalacticThunder
{
    class ProjectileBossLaser : Projectile
    {
        #region Fields

        Timer killTimer; // just used to kill the laser after X seconds

        #endregion

        public ProjectileBossLaser(SpriteSheet spriteSheet) : base(spriteSheet)
        {
            playCollisionSound = false;

            killTimer = new Timer();
            killTimer.Fire += new NotifyHandler(killTimer_Fire);
            killTimer.Start(Config.StageThreeBossLaserLifeSpan);
        }

        private void killTimer_Fire()
        {
            // Stopped before Remove so the removal runs once.
            killTimer.Stop();
            Remove();
        }

        public static void FireBullet(Vector2 direction, Vector2 position)
        {
            ProjectileBossLaser projectile = new ProjectileBossLaser(Config.StageThreeBossLaserSheet);
            // Placed 780 pixels left of and 5 above the firing point. The direction argument is
            // not used, and speed is zero, so the beam stays where it is placed.
            projectile.Position = new Vector2(position.X - 780, position.Y - 5);
            projectile.Direction = new Vector2(0, 0);
            projectile.ExplosionSpriteSheet = Config.ProjectileExplosion;
            projectile.CollisionList = PlayerShip.PlayerShips;
            projectile.Damage = Config.StageThreeBossLaserDamage;
            projectile.Speed = 0;
            projectile.Health = 10000;
        }
    }
}
