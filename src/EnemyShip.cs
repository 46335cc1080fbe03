/*
 * Base for enemy ships that fire. It keeps a static EnemyShips registry and holds the fire timer,
 * powerup slots, wave parameters and Random that subclasses fill in. On removal it stops the
 * timer, plays one of four explosion sounds if the ship dies near the visible screen outside a
 * reset, and unregisters the ship. A subclass must create fireTimer before Remove can run.
 */
using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GalacticThunder
{
    class EnemyShip : Enemy
    {
         public Timer fireTimer;
         public static List<EnemyShip> EnemyShips = new List<EnemyShip>();
         protected Powerup spawnedPowerup;
         protected Powerup powerupCash;

        protected float amplitude;
        protected float frequency;
         protected Random random;



        public EnemyShip(SpriteSheet spriteSheet) : base(spriteSheet)
        {
            EnemyShips.Add (this);
            random = new Random();
        }

        protected virtual void fireTimer_Fire()
        {
            // The timer can still fire after death, so a dead ship never restarts its weapon.
            if (Dead) { return; }
            Weapon.StartFire();
        }

        public override void Remove()
        {
            //logic to play a sound upon death
            
            fireTimer.Stop();
            // Growing the screen by the sprite origin means ships culled well off screen, or
            // removed during a reset, stay silent.
            Rectangle screenBounds = new Rectangle(0, 0, Config.ScreenWidth, Config.ScreenHeight);
            screenBounds.Inflate((int)Sprite.Origin.X, (int)Sprite.Origin.Y);
           if (screenBounds.Contains((int)Position.X, (int)Position.Y) && Game1.GameResetting == false)
           {
                // Next(4) returns 0 to 3, one per explosion sound, so the default case is not
                // reached.
                int explodeSound = random.Next(4);
                SoundName eShipDie;

                switch (explodeSound)
                {
                    case 0: eShipDie = SoundName.NormalExplosionOne;
                        break;
                    case 1: eShipDie = SoundName.NormalExplosionTwo;
                        break;
                    case 2: eShipDie = SoundName.NormalExplosionThree;
                        break;
                    case 3: eShipDie = SoundName.NormalExplosionFour;
                        break;
                    default: eShipDie = SoundName.NormalExplosionOne;
                        break;
                }
            
                    AudioManager.PlaySound(eShipDie, 0.9f * Config.MasterVolumeMultiplier, -0.4f);
            }
            
            //cleanup
            EnemyShips.Remove(this);
            // The base chain then removes the ship from Enemies, stops and drops its weapon in
            // Ship.Remove, and flags it and its children dead.
            base.Remove();
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
        }

        /// <summary>
        /// This does nothing here, and subclasses override it to spawn their bullets.
        /// </summary>
        protected virtual void FireBullet(Vector2 direction, Vector2 position)
        {
        }
    }
}
