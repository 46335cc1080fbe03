/*
 * Runs a gun turret that fires bursts of bullets at player ships along a fixed diagonal. The
 * constructor picks a random explosion sheet, then aims a WeaponBurst from the weapon angle and
 * starts it. A separate fire-rate timer later replaces that weapon with a new burst whose rate and
 * shot count are picked at random. FireBullet is installed as FireAction; it spawns each bullet at
 * the weapon position plus an offset chosen by the inverted and onRails flags. Instances stay in
 * EnemyTurrets until Remove.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Graphics;

namespace GalacticThunder
{
    class EnemyTurret : EnemyShip
    {
        public static List<EnemyTurret> EnemyTurrets = new List<EnemyTurret>();

        /// <summary>
        /// Ticks periodically to swap in a new burst weapon with a random rate pattern.
        /// </summary>
        Timer fireRateTimer;
        int turretFireTotal;
        double turretFireInterval;
        bool inverted;
        bool onRails;
        /// <summary>
        /// Angle added to a leftward direction: 29 for a normal turret, and 29 - 68 = -39 when
        /// inverted.
        /// </summary>
        float weaponRotationInDegrees = 29;
        /// <summary>
        /// When false, Update forces Speed to 0 each frame; setting it back to true does not
        /// restore the earlier speed here.
        /// </summary>
        public bool isMoving;

        public EnemyTurret(SpriteSheet spriteSheet, bool inverted, bool onRails)
            : base(spriteSheet)
        {
            EnemyTurrets.Add(this);
            random = new Random();

            Health = Config.TurretHealth;
            // Next(1, 16) returns 1 through 15, one value for each explosion sheet.
            switch (random.Next(1, 16))
            {
                case 1:
                    {
                        ExplosionSpriteSheet = Config.ExplosionOne;
                        break;
                    }
                case 2:
                    {
                        ExplosionSpriteSheet = Config.ExplosionTwo;
                        break;
                    }
                case 3:
                    {
                        ExplosionSpriteSheet = Config.ExplosionThree;
                        break;
                    }
                case 4:
                    {
                        ExplosionSpriteSheet = Config.ExplosionFour;
                        break;
                    }
                case 5:
                    {
                        ExplosionSpriteSheet = Config.ExplosionFive;
                        break;
                    }
                case 6:
                    {
                        ExplosionSpriteSheet = Config.ExplosionSix;
                        break;
                    }
                case 7:
                    {
                        ExplosionSpriteSheet = Config.ExplosionSeven;
                        break;
                    }
                case 8:
                    {
                        ExplosionSpriteSheet = Config.ExplosionEight;
                        break;
                    }
                case 9:
                    {
                        ExplosionSpriteSheet = Config.ExplosionNine;
                        break;
                    }
                case 10:
                    {
                        ExplosionSpriteSheet = Config.ExplosionTen;
                        break;
                    }
                case 11:
                    {
                        ExplosionSpriteSheet = Config.ExplosionEleven;
                        break;
                    }
                case 12:
                    {
                        ExplosionSpriteSheet = Config.ExplosionTwelve;
                        break;
                    }
                case 13:
                    {
                        ExplosionSpriteSheet = Config.ExplosionThirteen;
                        break;
                    }
                case 14:
                    {
                        ExplosionSpriteSheet = Config.ExplosionFourteen;
                        break;
                    }
                case 15:
                    {
                        ExplosionSpriteSheet = Config.ExplosionFifteen;
                        break;
                    }
                default:
                    {
                        ExplosionSpriteSheet = Config.ExplosionOne;
                        break;
                    }
            }

            FireAction = FireBullet;
            Weapon = new WeaponBurst(this, Config.TurretFireInterval, Config.TurretFireTotal);
            turretFireTotal = Config.TurretFireTotal;
            turretFireInterval = Config.TurretFireInterval;
            this.inverted = inverted;
            this.onRails = onRails;
            isMoving = true;
            if (this.inverted == true)
            {
                weaponRotationInDegrees -= 68;
            }
            // RotateVector turns (-1, 0) by the angle. 180° + 29° = 209° gives about (-0.87,
            // -0.48), left and up on screen. Inverted, 180° - 39° = 141° gives about (-0.78,
            // 0.63), left and down.
            Weapon.Direction = RotateVector(new Vector2(-1, 0), MathHelper.ToRadians(weaponRotationInDegrees));
            Weapon.Offset = new Vector2(-Sprite.Origin.X, 0);
            Weapon.StartFire();

            fireTimer = new Timer();
            fireTimer.Fire += new NotifyHandler(fireTimer_Fire);
            fireTimer.Start(Config.TurretFireTimerInterval);

            //Turret fire rate timer
            fireRateTimer = new Timer();
            fireRateTimer.Fire += new NotifyHandler(fireRateTimer_Fire);
            // This timer is separate from fireTimer; each tick rebuilds the weapon in
            // fireRateTimer_Fire.
            fireRateTimer.Start(Config.TurretFireRateTimerInterval);
        }

        void fireRateTimer_Fire()
        {
            // Next(2) returns 0 or 1. Case 0 gives 5 shots 0.2 apart and case 1 gives 3 shots 0.1
            // apart, passed as the burst interval and count.
            Random fireRateRandom = new Random();
            switch (fireRateRandom.Next(2))
            {
                case 0:
                    {
                        turretFireInterval = 0.2;
                        turretFireTotal = 5;
                        break;
                    }
                case 1:
                    {
                        turretFireInterval = 0.1;
                        turretFireTotal = 3;
                        break;
                    }
            }
            // The new weapon gets the same direction and offset that the constructor set, and
            // starts firing at once.
            Weapon = new WeaponBurst(this, turretFireInterval, turretFireTotal);
            Weapon.Direction = RotateVector(new Vector2(-1, 0), MathHelper.ToRadians(weaponRotationInDegrees));
            Weapon.Offset = new Vector2(-Sprite.Origin.X, 0);
            Weapon.StartFire();
        }

        public override void Update(GameTime gameTime)
        {
            if (isMoving == false)
            {
                // Set before base.Update, so the base update runs with zero speed.
                Speed = 0;
            }
            base.Update(gameTime);
        }

        protected override void FireBullet(Vector2 direction, Vector2 position)
        {
            if (Dead == true)
            {
                return;
            }

            // Inverted takes priority over onRails. For example, position (400, 300) becomes (404,
            // 370) when inverted, (405, 220) on rails and (395, 230) otherwise.
            Vector2 weaponOffset = Vector2.Zero;
            if (inverted == true)
            {
                weaponOffset = new Vector2(4, 70);
            }
            else if (onRails == true)
            {
                weaponOffset = new Vector2(5, -80);
            }
            else
            {
                weaponOffset = new Vector2(-5, -70);
            }

            // A sound plays for every bullet fired.
            AudioManager.PlaySound(SoundName.ProjectileHit, 0.25f * Config.MasterVolumeMultiplier, 0, 0);

            Projectile projectile = new ProjectileBullet(Config.TurretBulletSheet);
            // Bullets check collisions only against the shared list of player ships.
            projectile.CollisionList = PlayerShip.PlayerShips;
            projectile.Position = position + weaponOffset;
            projectile.Direction = direction;
            projectile.Speed = Config.TurretBulletSpeed;
            projectile.Damage = Config.TurretBulletDamage;
            projectile.ExplosionSpriteSheet = Config.ProjectileExplosion;
        }

        private Vector2 RotateVector(Vector2 direction, float radians)
        {
            // Only the angle of direction is used, so the result has length 1 whatever the input
            // length.
            float angle = (float)Math.Atan2(direction.Y, direction.X);
            angle += radians;
            return new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle));
        }
        
        public override void Remove()
        {
            // Stops the fire-rate timer and leaves the turret list before the base removal runs.
            fireRateTimer.Stop();
            EnemyTurrets.Remove(this);
            base.Remove();
        }
    }
}
