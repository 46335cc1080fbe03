#region Using Statements
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace GalacticThunder
{
    /// <summary>
    /// This is our general enemy class for basic, 
    /// non-boss enemies. More advanced enemies will
    /// have their own classes.
    /// </summary>
    class DefenseTower : EnemyShip
    {
        private GameNode target;

        //Controller rumble
        Timer rumbleTimer;
        float rumbleDuration;

        //Define our base motor intensity values
        float leftMotorBaseIntensity;
        float rightMotorBaseIntensity;


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="spriteSheet">SpriteSheet sprite</param> 
        public DefenseTower(SpriteSheet spriteSheet)
            : base(spriteSheet)
        {
            // Create our random object
            random = new Random();

            Health = Config.DefenseTowerHealth;

            ExplosionSpriteSheet = Config.LargeExplosion;

            //this enemy has a weapon
            FireAction = new FireAction(FireBullet);
            this.Weapon = new WeaponSingle(this);
            this.Weapon.Direction = new Vector2(-1f, 0);
            // Moves the muzzle from the tower's origin to the sprite's top-left corner, for
            // example (-32, -32) for a 64x64 sprite with a centred origin.
            this.Weapon.Offset = new Vector2(-Sprite.Origin.X, -Sprite.Origin.Y);
            fireTimer = new Timer();
            fireTimer.Fire += new NotifyHandler(fireTimer_Fire);
            fireTimer.Start(Config.DefenseTowerFireInterval);

            rumbleDuration = 0.5f;
            rumbleTimer = new Timer();
            rumbleTimer.Fire += rumbleTimer_Fire;
            leftMotorBaseIntensity = 0.5f;
            rightMotorBaseIntensity = 0.5f;
        }



        /// <summary>
        /// This method overrides the default and is used instead
        /// </summary>
        /// <param name="direction">Vector2: Direction of the bullet</param>
        /// <param name="position">Vector2 Position where the bullet will spawn</param>
        protected override void FireBullet(Vector2 direction, Vector2 position)
        {
            // make sure we aren't dead before creating the bullet
            if (!Dead)
            {

                // Shifts the bullet 37 pixels right of the muzzle point given by Weapon.Offset.
                // Weapon.Offset is set to the top-left corner of the sprite.
                Vector2 correctionOffset = new Vector2(37, 0);


                AudioManager.PlaySound(SoundName.BossThreeLaserFire, .4f * Config.MasterVolumeMultiplier);

                Projectile bullet = new ProjectileBullet(Config.DefenseTowerProjectileSheet);
                bullet.CollisionList = PlayerShip.PlayerShips;

                // Set the position - we will add our defined offset
                bullet.Position = position + correctionOffset;

                // Set the direction that was specified in the call
                bullet.Direction = direction;

                // Set the speed
                bullet.Speed = Config.DefenseTowerProjectileSpeed;

                // Set the damage
                bullet.Damage = Config.DefenseTowerProjectileDamage;

                // Custom explosion size
                bullet.ExplosionSpriteSheet = Config.ProjectileExplosion;
            }
        }

        protected override void fireTimer_Fire()
        {
            if(Dead)
            {
                return;
            }

            // A new random player ship is picked on every volley, so with two players the tower
            // switches between them. The list can be empty between lives, and the next line guards
            // against that.
            target = GameNode.PickRandomNode(PlayerShip.PlayerShips);

            if(target == null)
            {
                return;
            }

            // Aims at the chosen ship from the weapon's muzzle, not the tower's centre. If the
            // target sits exactly on the muzzle the difference is zero and normalizing gives NaN
            // components.
            this.Weapon.Direction = Vector2.Normalize(target.Position - Weapon.Position);

            // Have to keep cannons from aiming upwards
            if(this.Weapon.Direction.Y >= 0)
            {
                // With Y at or above zero the shot is flattened to horizontal at full speed, toward
                // the target's side; a target straight below gets the tower's first direction, left.
                this.Weapon.Direction = new Vector2(this.Weapon.Direction.X > 0 ? 1 : -1, 0);
            }

            this.Weapon.StartFire();
        }


        public override void Remove()
        {
            // Check to see if its within the bounds of the screen
            Rectangle screenBounds = new Rectangle(
                0,	// X position	
                0, // Y position
                Config.ScreenWidth, // width of the screen
                Config.ScreenHeight); // height of the screen

            // Inflate
            screenBounds.Inflate((int)Sprite.Origin.X, (int)Sprite.Origin.Y);

            // Are we inside the bounds of the screen?
            if (screenBounds.Contains((int)Position.X, (int)Position.Y) &&
                !Game1.GameResetting)
            {
                AudioManager.PlaySound(SoundName.LargeExplosionOne, .5f * Config.MasterVolumeMultiplier, -.5f);
                //Rumble the controller

                if (Config.RumbleOn)
                {
                    for(int playerIndex = 0; playerIndex < Player.Players.Length; playerIndex++)
                    {
                        if (Player.Players[playerIndex].Ship != null)
                        {
                            // Both motors run at 0.5 for every controller that has a ship. The
                            // rumble timer restarts each time, so one timer stops them all.
                            GamePad.SetVibration((PlayerIndex)playerIndex, leftMotorBaseIntensity, rightMotorBaseIntensity);
                            // Set this timer for our defined amount
                            rumbleTimer.Start(rumbleDuration);
                        }
                    }
                }
            }

            // Runs after the effects so the sound and rumble still play when the tower is taken
            // out of the game.
            base.Remove();
        }

        //turn off rumble
        void rumbleTimer_Fire()
        {
            // Stopped first so the timer fires only once per rumble.
            rumbleTimer.Stop();

            for (int playerIndex = 0; playerIndex < Player.Players.Length; playerIndex++)
            {
                if (Player.Players[playerIndex].Ship != null)
                {
                    // Only controllers with a ship are cleared. A player who lost their ship
                    // during the rumble keeps vibrating until something else clears their pad.
                    GamePad.SetVibration((PlayerIndex)playerIndex, 0, 0);
                }
            }
        }


    }
}
