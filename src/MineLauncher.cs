/*
 * Enemy that fires mines instead of bullets: on a timer, its weapon's fire action is replaced by
 * LaunchMine, aimed 50 degrees off straight up.
 */
using Microsoft.Xna.Framework;
using System;

namespace GalacticThunder
{
    class MineLauncher : EnemyShip
    {
        private float weaponRotationInDegrees;
        public MineLauncher(SpriteSheet spriteSheet) : base(spriteSheet)
        {
            Health = Config.MineLauncherHealth;
            ExplosionSpriteSheet = null;
            this.FireAction = LaunchMine;
            this.Weapon = new WeaponSingle(this);
            weaponRotationInDegrees = -50;
            // (0, -1) lies at -90 degrees; adding -50 gives -140 degrees, about (-0.766, -0.643),
            // which points up and to the left.
            this.Weapon.Direction = RotateVector(new Vector2(0, -1), MathHelper.ToRadians(weaponRotationInDegrees));

            fireTimer = new Timer();
            fireTimer.Fire += fireTimer_Fire;
            fireTimer.Start(Config.MineLauncherFireInterval);
        }

        /// <summary>
        /// Spawns a mine 5 pixels right of the weapon position, moving in the weapon's direction;
        /// nothing is launched once the launcher is dead.
        /// </summary>
        protected void LaunchMine(Vector2 direction, Vector2 position)
        {
            if (Dead)
            {
                return;
            }

            Vector2 offset = new Vector2(5, 0);
            Mine mine = new Mine(Config.MineSpriteSheet, true);
            mine.Position = position + offset;
            mine.Direction = direction;
            mine.Speed = Config.LaunchedMineSpeed;
        }

        private Vector2 RotateVector(Vector2 direction, float radians)
        {
            float angle = (float)Math.Atan2(direction.Y, direction.X);

            angle += radians;

            return new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle));
        }
    }
}
