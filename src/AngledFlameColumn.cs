/*
 * Spawns no enemies of its own; it is an enemy emplacement that sprays flame bursts along one of
 * four diagonals. The constructor turns the facing into an aim angle, rotates the straight-up
 * vector (0, -1) by it and gives the result to a WeaponBurst, while a timer drives the firing.
 * Each shot comes back through FireBullet, which spawns a ProjectileFlame that targets the player
 * ships, shifted by an offset chosen from the same facing.
 */
namespace GalacticThunder
{
    #region Using Statements
    using Microsoft.Xna.Framework;
    using System;
    #endregion
    class AngledFlameColumn : EnemyShip
    {
        private float weaponRotationInDegrees;
        private FacingDirection facingDirection;
        /// <summary>
        /// Static, so one flag is shared by every AngledFlameColumn: the flame sound plays on every
        /// other shot across all columns together, not per column.
        /// </summary>
        private static bool angledColumnSoundToggle = false;
        public AngledFlameColumn(SpriteSheet spriteSheet, FacingDirection facingDirection)
            : base(spriteSheet)
        {
            this.Health = Config.AngledFlameColumnHealth;
            this.ExplosionSpriteSheet = Config.ExplosionEight;
            this.FireAction = new FireAction(this.FireBullet);

            this.Weapon = new WeaponBurst(this, Config.FlameColumnFireInterval,Config.FlameColumnBurstTotal);

            fireTimer = new Timer();
            fireTimer.Fire += new NotifyHandler(fireTimer_Fire);
            fireTimer.Start(Config.AngledFlameColumnFireTimerInterval);

            this.facingDirection = facingDirection;
            // Angles are degrees added to the heading of (0, -1), which is -90 degrees; with y
            // growing downward, -45 gives about (-0.71, -0.71), up and left, and 30 gives (0.5,
            // -0.87), up and right. A facing outside these four cases leaves the angle at 0, so
            // the weapon aims straight up.
            switch (this.facingDirection)
            {
                case FacingDirection.UpLeft:
                    weaponRotationInDegrees = -45;
                    break;

                case FacingDirection.UpRight:
                    weaponRotationInDegrees = 30; 
                    break;

                case FacingDirection.DownLeft:
                    weaponRotationInDegrees = -135;
                    break;

                case FacingDirection.DownRight:
                    weaponRotationInDegrees = 150;
                    break;
            }  

            this.Weapon.Direction = RotateVector(new Vector2(0, -1), MathHelper.ToRadians(weaponRotationInDegrees));
        }
        
        protected override void FireBullet(Vector2 direction, Vector2 position)
        {
            if (!Dead)
            {
                angledColumnSoundToggle = !angledColumnSoundToggle;
                if (angledColumnSoundToggle == true)
                {
                    AudioManager.PlaySound(SoundName.FlameThrower, 0.2f, 0f, 0f);
                }

                Vector2 offset = Vector2.Zero;
                // The offset is added to the position the weapon passes in: right-facing columns
                // shift 15 left and 10 up or down, and left-facing ones shift 20 left.
                switch (facingDirection)
                {
                    case FacingDirection.UpRight:
                        offset = new Vector2(-15, -10);
                        break;

                    case FacingDirection.DownRight:
                        offset = new Vector2(-15, 10);
                        break;

                    case FacingDirection.UpLeft:
                    case FacingDirection.DownLeft:
                        offset = new Vector2(-20, 0);
                        break;

                    default:
                        offset = Vector2.Zero;
                        break;
                }


                
                    ProjectileFlame bullet = new ProjectileFlame(Config.FlameSheet);
                    bullet.CollisionList = PlayerShip.PlayerShips;
                    bullet.Position = position + offset;
                    bullet.Direction = direction;
                    bullet.Speed = Config.FlameThrowerSpeed;
                    bullet.Damage = Config.AngledFlameDamage;
                    bullet.ExplosionSpriteSheet = null;

            
            }
        }

        /// <summary>
        /// The result is built from the cosine and sine of the summed angle, so it is always a unit
        /// vector whatever the input's length; only the input's heading matters.
        /// </summary>
        private Vector2 RotateVector(Vector2 direction, float radians)
        {
            float angle = (float)Math.Atan2(direction.Y, direction.X); // find current angle 
            angle += radians; // add the rotation

            return new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle));
            // reinit the vector
        }
    }
}
