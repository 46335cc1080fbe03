/*
 * Elite pirate enemy that picks one of fifteen explosion sheets at random and fires leftward
 * bursts at player ships on a repeating timer. While moving, it bobs vertically on a cosine wave.
 * On removal it always leaves a cash powerup, and with even odds it also leaves one of three other
 * powerups.
 */
using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;

namespace GalacticThunder
{
    class ElitePirateShip : EnemyShip
    {
        public ElitePirateShip(SpriteSheet spriteSheet)
            : base(spriteSheet)
        {
            // This replaces the Random created by the EnemyShip constructor. The later rolls for
            // explosion sheet, wave shape and death sound all use it.
            random = new Random();
            Health = Config.ElitePirateHealth;
           
            // Next(1, 16) returns 1 through 15, and each value has its own case, so the default
            // branch is never taken with this range.
            int randomExplode = random.Next(1, 16);

            switch(randomExplode)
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

            // FireAction is bound to this class's FireBullet override, the method below that
            // actually creates the bullets.
            FireAction = new FireAction(FireBullet);
            Weapon = new WeaponBurst (this, Config.ElitePirateBurstFireInterval, Config.ElitePirateBurstFireTotal);
            Weapon.Direction = new Vector2(-1, 0);
            // The muzzle sits 15 px inside the sprite's left edge. For example, an origin x of 40
            // gives an offset of -25.
            Weapon.Offset = new Vector2(-Sprite.Origin.X + 15, 0);
            // The first burst starts at spawn. After that, the timer below restarts the weapon
            // through EnemyShip.fireTimer_Fire every interval, and that handler does nothing once
            // the ship is dead.
            Weapon.StartFire();

            fireTimer = new Timer();
            fireTimer.Fire += new NotifyHandler(fireTimer_Fire);
            // fireTimer must be set here, because EnemyShip.Remove stops it unconditionally.
            fireTimer.Start(Config.ElitePirateFireTimerInterval);

            //sine wave setup
            frequency = (float)random.NextDouble() * 2f;
            // Frequency falls in [0, 2) and amplitude in [0, 0.25) pixels per frame, so each
            // ship's wobble differs.
            amplitude = (float)random.NextDouble() / 4f;
        }



        public override void Remove()
        {
            //generate a random spawned powerup
            //50% chance to roll a powerup (or nothing)
            powerupCash = new PowerupCash500(Config.PowerupCash500Sheet);
            // The cash powerup is always created, and it starts where the ship died, moving left.
            powerupCash.Position = Position;
            powerupCash.Direction = new Vector2(-1, 0);
            powerupCash.Speed = Config.SpawnedPowerupSpeed + 2;

            // A separate Random is made here rather than reusing the field.
            Random powerupRandom = new Random();
            // Next(2) yields 0 or 1, and only 0 grants the extra powerup. Next(3) then chooses
            // missiles, sidearm or health with equal weight.
            int powerupChance = powerupRandom.Next(2);
            if (powerupChance == 0)
            {
                int spawnedPowerupChance = powerupRandom.Next(3);
                switch (spawnedPowerupChance)
                {
                    case 0:
                        spawnedPowerup = new PowerupMissiles(Config.MissilePowerupSheet);
                        break;
                    case 1:
                        spawnedPowerup = new PowerupSidearm(Config.SidearmPowerupSheet);
                        break;
                    case 2:
                        spawnedPowerup = new PowerupHealth(Config.HealthSpriteSheet);
                        break;
                }

                // Every value from Next(3) matches a case, so this check only matters if the
                // switch ever leaves spawnedPowerup unset.
                if (spawnedPowerup != null)
                {
                    spawnedPowerup.Position = Position;
                    // The extra powerup moves 2 slower than the cash powerup, so the two drift
                    // apart after spawning together.
                    spawnedPowerup.Speed = Config.SpawnedPowerupSpeed;
                    spawnedPowerup.Direction = new Vector2(-1, 0);
                }
            }
            // base.Remove runs last, so EnemyShip stops the fire timer and plays the death sound
            // after the drops exist.
            base.Remove();
        }
        public override void Update(GameTime gameTime)
        {
            // The base update runs first: it culls the ship off screen and applies Direction times
            // Speed. The wobble is then added on top.
            base.Update(gameTime);

            Vector2 directionChange = Vector2.Zero;
            // The per-frame offset is cos(t·f)·a, so the accumulated drift traces a sine-like
            // path. For example, with a = 0.2 and f = 1, at t = 0 the ship moves 0.2 px down that
            // frame.
            directionChange.Y = (float)Math.Cos(gameTime.TotalGameTime.TotalSeconds * frequency) * amplitude;
            // Position's setter goes through Move, so any child nodes bob along with the ship.
            Position += directionChange;
        }

        protected override void FireBullet(Vector2 direction, Vector2 position)
        {
            // The weapon or timer can still call this after the ship dies, so dead ships spawn
            // nothing.
            if (!Dead)
            {
                // Bullets appear 5 px left of and 12 px below the point the weapon passes in.
                Vector2 offset = new Vector2(-5, 12);
                Projectile bullet = new ProjectileBullet(Config.ElitePirateBulletSheet);
                // These bullets only test against player ships. No reference is kept here, because
                // the Node and Projectile constructors register the bullet in their static lists.
                bullet.CollisionList = PlayerShip.PlayerShips;
                bullet.Position = position + offset;
                bullet.Direction = direction;
                bullet.Speed = Config.ElitePirateBulletSpeed;
                bullet.Damage = Config.ElitePirateBulletDamage;
                bullet.ExplosionSpriteSheet = Config.ProjectileExplosion;
            }
        }

    }
}
