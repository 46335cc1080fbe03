/*
 * Defines an enemy that fires a burst-wave weapon, drifts up and down, and drops loot when
 * removed. The constructor picks random explosion art and wobble values and starts the fire timer,
 * with FireAction pointing at FireBullet. Update adds a cosine step after the base movement, and
 * Remove always leaves a cash pickup and sometimes a powerup before the base removal.
 */
using System;

using Microsoft.Xna.Framework;

namespace GalacticThunder
{
    class EliteWarShip : EnemyShip
    {
        #region Constructor

        public EliteWarShip(SpriteSheet spriteSheet) : base(spriteSheet)
        {
            // create random for later use
            random = new Random();

            // set health
            Health = Config.EliteWarShipHealth;

            // set explosion spritesheet
            int chance = random.Next(1, 16);
            // Next(1, 16) gives 1 to 15, one case per explosion sheet, so the default branch is
            // never reached.
            switch (chance)
            {
                case 1:
                    ExplosionSpriteSheet = Config.ExplosionOne;
                    break;
                case 2:
                    ExplosionSpriteSheet = Config.ExplosionTwo;
                    break;
                case 3:
                    ExplosionSpriteSheet = Config.ExplosionThree;
                    break;
                case 4:
                    ExplosionSpriteSheet = Config.ExplosionFour;
                    break;
                case 5:
                    ExplosionSpriteSheet = Config.ExplosionFive;
                    break;
                case 6:
                    ExplosionSpriteSheet = Config.ExplosionSix;
                    break;
                case 7:
                    ExplosionSpriteSheet = Config.ExplosionSeven;
                    break;
                case 8:
                    ExplosionSpriteSheet = Config.ExplosionEight;
                    break;
                case 9:
                    ExplosionSpriteSheet = Config.ExplosionNine;
                    break;
                case 10:
                    ExplosionSpriteSheet = Config.ExplosionTen;
                    break;
                case 11:
                    ExplosionSpriteSheet = Config.ExplosionEleven;
                    break;
                case 12:
                    ExplosionSpriteSheet = Config.ExplosionTwelve;
                    break;
                case 13:
                    ExplosionSpriteSheet = Config.ExplosionThirteen;
                    break;
                case 14:
                    ExplosionSpriteSheet = Config.ExplosionFourteen;
                    break;
                case 15:
                    ExplosionSpriteSheet = Config.ExplosionFifteen;
                    break;
                default:
                    ExplosionSpriteSheet = Config.ExplosionOne;
                    break;
            }

            // create fire action
            FireAction = new FireAction(FireBullet);

            // create weapon
            Weapon = new WeaponBurstWave(this, Config.EliteWarShipWaveFireInterval, Config.EliteWarShipWaveFireTotal, Config.EliteWarShipWaveFireSpread);
            Weapon.Direction = new Vector2(-1f, 0f);
            Weapon.Offset = new Vector2(-Sprite.Origin.X, 0f);

            // create fireTimer, and hook into Fire event
            fireTimer = new Timer();
            fireTimer.Fire += new NotifyHandler(fireTimer_Fire);

            // start firetimer
            fireTimer.Start(Config.EliteWarShipFireTimerInterval);

            // movement variables
            frequency = (float)random.NextDouble() * 2f;
            // frequency falls in [0, 2) and amplitude in [0, 0.25), so each ship wobbles with its
            // own rate and size.
            amplitude = (float)random.NextDouble() / 4f;
        }

        #endregion
        #region Update Methods

        public override void Update(GameTime gameTime)
        {
            // perform parent functionality
            base.Update(gameTime);

            // sinusodial movement
            Vector2 moveVector = Vector2.Zero;
            // The cosine sets the step added each call, not the position, so Y traces a wave. With
            // frequency 1 and amplitude 0.2 the ship moves 0.2 down at 0 s, barely at 1.57 s and
            // 0.2 up at 3.14 s. The phase comes from total game time, not the ship's age, and a
            // frequency near 0 gives an almost steady downward drift.
            moveVector.Y = (float)Math.Cos(gameTime.TotalGameTime.TotalSeconds * frequency) * amplitude;
            Position = Position + moveVector;
        }

        /// <summary>
        /// Always drops a 500-cash pickup moving left 2 faster than spawned powerups; then, with
        /// 1-in-2 odds, also one of five powerups with equal odds, both at the ship's position.
        /// base.Remove runs last.
        /// </summary>
        public override void Remove()
        {
            // create powerup cash
            powerupCash = new PowerupCash500(Config.PowerupCash500Sheet);
            powerupCash.Position = Position;
            powerupCash.Direction = new Vector2(-1f, 0f);
            powerupCash.Speed = Config.SpawnedPowerupSpeed + 2f;

            // determine powerup
            Random random = new Random();
            // Uses a local Random, which hides the inherited random field.
            int chance = random.Next(2);
            switch (chance)
            {
                case 0:
                    int powerupToSpawn = random.Next(5);
                    switch (powerupToSpawn)
                    {
                        case 0:
                            spawnedPowerup = new PowerupFlameThrower(Config.FlameThrowerPowerupSheet);
                            break;
                        case 1:
                            spawnedPowerup = new PowerupPlasma(Config.WavePowerupSheet);
                            break;
                        case 2:
                            spawnedPowerup = new PowerupBombs(Config.BombPowerupSheet);
                            break;
                        case 3:
                            spawnedPowerup = new PowerupShield(Config.ShieldPowerupSheet);
                            break;
                        case 4:
                            spawnedPowerup = new PowerupHealth(Config.HealthSpriteSheet);
                            break;
                    }

                    // set remaining powerup properties
                    if (spawnedPowerup != null)
                    {
                        spawnedPowerup.Position = Position;
                        spawnedPowerup.Speed = Config.SpawnedPowerupSpeed;
                        spawnedPowerup.Direction = new Vector2(-1f, 0f);
                    }

                    break;
                case 1:
                    break;
            }

            // remove ship via ship's remove
            base.Remove();
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Bound to FireAction; while the ship is alive, it spawns a shot that collides only with
        /// player ships, shifted 8 left and 3 down so the bullet sprite is centred on the muzzle.
        /// </summary>
        protected override void FireBullet(Vector2 direction, Vector2 position)
        {
            if (!Dead)
            {
                // assign bullet offset that consider bullet width/height so that bullet is properly centered
                Vector2 bulletOffset = new Vector2(-8f, 3f);

                // create and set projectile properties
                Projectile bullet = new ProjectileBullet(Config.EliteWarShipBulletSheet);
                bullet.CollisionList = PlayerShip.PlayerShips;
                bullet.Position = position + bulletOffset;
                bullet.Direction = direction;
                bullet.Speed = Config.EliteWarShipBulletSpeed;
                // If the ship moves at least as fast as the configured bullet, 2 is added; a
                // bullet of 4 from a ship at 5 becomes 6 and so pulls ahead.
                if (bullet.Speed <= this.Speed)
                {
                    bullet.Speed = bullet.Speed + 2f;
                }
                bullet.Damage = Config.EliteWarShipBulletDamage;
                bullet.ExplosionSpriteSheet = Config.ProjectileExplosion;
            }
        }

        #endregion
    }
}
