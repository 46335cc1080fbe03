/*
 * Defines an enemy fighter that, on construction, sets its health, picks one of fifteen explosion
 * sheets at random and starts a leftward burst weapon and a fire timer. The weapon calls back into
 * FireBullet through the FireAction delegate, which builds a bullet aimed at the player ships
 * while the fighter is alive. When removed, the fighter sets up a 500 cash drop and one random
 * powerup at its position before handing over to the base removal.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalacticThunder
{
    /// <summary>
    /// random, fireTimer, powerupCash and spawnedPowerup are not declared here; they come from the
    /// base type, and this class fills them in.
    /// </summary>
    class SonicFighter : EnemyShip
    {
        public SonicFighter(SpriteSheet spriteSheet)
            :
            base(spriteSheet)
        {
            random = new Random();

            Health = Config.SonicFighterHealth;

            // Next(1, 16) yields 1 through 15 inclusive, one per case below, each with equal
            // chance. The default branch runs only if these bounds are changed.
            int explosion = random.Next(1, 16);

            switch (explosion)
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

            // FireBullet is bound as the fire callback before the burst weapon is constructed with
            // this ship as its owner.
            this.FireAction = new FireAction(FireBullet);

            this.Weapon = new WeaponBurst(this, Config.SonicFighterBurstFireInterval, Config.SonicFighterBurstFireTotal);

            this.Weapon.Direction = new Vector2(-1, 0);
            // Moves the firing point left by the sprite origin's X. For example, with the origin
            // at 20, shots start 20 units left of Position.
            this.Weapon.Offset = new Vector2(-Sprite.Origin.X, 0);
            this.Weapon.StartFire();

            fireTimer = new Timer();
            // The Fire event is wired to fireTimer_Fire before Start, so the first tick already
            // has a handler.
            fireTimer.Fire += new NotifyHandler(fireTimer_Fire);
            fireTimer.Start(Config.SonicFighterFireTimerInterval);
        }

        public override void Remove()
        {
            // The cash drop moves left 2 units faster than the random powerup; with a spawned
            // powerup speed of 3, it would travel at 5.
            powerupCash = new PowerupCash500(Config.PowerupCash500Sheet);
            powerupCash.Position = Position;
            powerupCash.Direction = new Vector2(-1, 0);
            powerupCash.Speed = Config.SpawnedPowerupSpeed + 2;

            Random random = new Random();

            // Next(5) returns 0 to 4, so each of the five powerups below has an equal chance.
            int rand = random.Next(5);

            switch (rand)
            {
                case 0:
                    {
                        spawnedPowerup = new PowerupFlameThrower(Config.FlameThrowerPowerupSheet);
                        break;
                    }
                case 1:
                    {
                        spawnedPowerup = new PowerupPlasma(Config.WavePowerupSheet);
                        break;
                    }
                case 2:
                    {
                        spawnedPowerup = new PowerupBombs(Config.BombPowerupSheet);
                        break;
                    }
                case 3:
                    {
                        spawnedPowerup = new PowerupHealth(Config.HealthSpriteSheet);
                        break;
                    }
                case 4:
                    {
                        spawnedPowerup = new PowerupShield(Config.ShieldPowerupSheet);
                        break;
                    }
            }

            if (spawnedPowerup != null)
            {
                spawnedPowerup.Position = Position;
                spawnedPowerup.Speed = Config.SpawnedPowerupSpeed;
                spawnedPowerup.Direction = new Vector2(-1, 0);
            }

            // Base removal runs last, after both drops have been placed at the ship's current
            // Position.
            base.Remove();
        }

        protected override void FireBullet(Vector2 direction, Vector2 position)
        {
            // A dead ship fires nothing, even if its weapon still calls back.
            if (!Dead)
            {
                // Shifts the bullet 8 units left and 3 down from the position the weapon passes
                // in.
                Vector2 offset = new Vector2(-8, 3);           

                Projectile projectile = new ProjectileBullet(Config.SonicFighterBulletSheet);
                // Only the player ships' list is given for collision checks.
                projectile.CollisionList = PlayerShip.PlayerShips;
                projectile.Position = position + offset;
                projectile.Direction = direction;
                projectile.Speed = Config.SonicFighterBulletSpeed;

                // Compares against this ship's own Speed so the bullet is never slower than its
                // shooter. For example, a bullet speed of 4 with a ship speed of 4 becomes 6.
                if (projectile.Speed <= Speed)
                {
                    projectile.Speed += 2;
                }

                projectile.Damage = Config.SonicFighterBulletDamage;
                projectile.ExplosionSpriteSheet = Config.ProjectileExplosion;
            }
        }
    }
}
