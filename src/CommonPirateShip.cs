/*
 * Defines an enemy ship that, when built, picks a random explosion sheet, starts a leftward burst
 * weapon and a fire timer, and picks random sway settings. Each Update lets the base class move
 * the ship first and then adds a small vertical nudge driven by a cosine of total game time.
 * FireAction is pointed at FireBullet, which spawns a bullet that collides with the player ships,
 * but only while the ship is not Dead. Remove always drops a cash pickup at the ship's position
 * and, one time in three, also a missile or sidearm pickup, before handing over to the base
 * removal.
 */
using System;
using Microsoft.Xna.Framework;

namespace GalacticThunder
{
    class CommonPirateShip : EnemyShip
    {
        public CommonPirateShip(SpriteSheet spriteSheet)
            : base(spriteSheet)
        {
            // Each ship gets its own Random, and Next(1, 16) below returns 1 through 15, so each
            // of the fifteen explosion sheets can be chosen.
            random = new Random();
            Health = Config.CommonPirateHealth;

            switch (random.Next(1, 16))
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

            // The weapon built next receives this ship; FireBullet ignores any call made once Dead
            // is set.
            this.FireAction = new FireAction(FireBullet);

            this.Weapon = new WeaponBurst(this, 
                Config.CommonPirateBurstFireInterval,
                Config.CommonPirateBurstFireTotal);

            this.Weapon.Direction = new Vector2(-1, 0);
            // Puts the muzzle 15 units in from the sprite's left edge, measured from its origin:
            // an Origin.X of 40 gives an X offset of -25.
            this.Weapon.Offset = new Vector2(-this.Sprite.Origin.X + 15, 0);
            this.Weapon.StartFire();

            this.fireTimer = new Timer();
            // The handler is attached before Start, so the timer has a subscriber from its first
            // tick.
            this.fireTimer.Fire += new NotifyHandler(fireTimer_Fire);
            this.fireTimer.Start(Config.CommonPirateFireTimerInterval);

            // frequency falls in [0, 2) and amplitude in [0, 0.25); Update uses both for the
            // vertical sway.
            frequency = (float)random.NextDouble() * 2.0f;
            amplitude = (float)random.NextDouble() / 4.0f;
        }

        public override void Remove()
        {
            // The cash drop is created on every removal, placed on the ship and sent left 2 faster
            // than Config.SpawnedPowerupSpeed.
            powerupCash = new PowerupCash100(Config.PowerupCash100Sheet);
            powerupCash.Position = this.Position;
            powerupCash.Direction = new Vector2(-1, 0);
            powerupCash.Speed = Config.SpawnedPowerupSpeed + 2;
            
            Random rng = new Random();
            // Next(3) returns 0, 1 or 2, so the branch below runs one time in three, and Next(2)
            // then splits it evenly between missiles and sidearm.
            int randomPowerupChance = rng.Next(3);
            int randomPowerupSpawned;
            
            
            if (randomPowerupChance == 0)//33% chance to spawn a powerup when killed
            {
                randomPowerupSpawned = rng.Next(2);
                
                switch(randomPowerupSpawned){
                    case 0://missile powerup
                        spawnedPowerup =new PowerupMissiles(Config.MissilePowerupSheet);
                        break;
                    case 1://sidearm powerup
                        spawnedPowerup = new PowerupSidearm(Config.SidearmPowerupSheet);
                        break;
                }
        
                // Skipped when neither case assigned spawnedPowerup and the field still holds
                // null.
                if (spawnedPowerup != null)
                {
                    spawnedPowerup.Position = this.Position;
                    spawnedPowerup.Speed = Config.SpawnedPowerupSpeed;
                    spawnedPowerup.Direction = new Vector2(-1,0);
                }
            }

            // Base removal runs last, after both drops have copied the ship's Position.
            base.Remove();
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            Vector2 p = Vector2.Zero;
            // The term is added to Position every frame rather than set, so each frame shifts the
            // ship by at most amplitude: with amplitude 0.2 and frequency 1 it moves +0.2 at t = 0
            // and -0.2 near t = 3.14 seconds.
            p.Y = (float)Math.Cos(gameTime.TotalGameTime.TotalSeconds * frequency) * amplitude;
            Position += p;
        }

        protected override void FireBullet(Vector2 direction, Vector2 position)
        {
            if (!Dead)
            {
                // The bullet starts 5 left of and 12 below the position passed in, and collides
                // only with what PlayerShip.PlayerShips holds.
                Vector2 offset = new Vector2(-5.0f, 12.0f);
                Projectile projectile = new ProjectileBullet(Config.CommonPirateBulletSheet);
                projectile.CollisionList = PlayerShip.PlayerShips;
                projectile.Position = position + offset;
                projectile.Direction = direction;
                projectile.Speed = Config.CommonPirateBulletSpeed;
                projectile.Damage = Config.CommonPirateBulletDamage;
                projectile.ExplosionSpriteSheet = Config.ProjectileExplosion;
            }
        }
    }
}
