/*
 * The stage two boss moves left until it reaches a stop point near the right screen edge, then
 * freezes itself together with backgrounds, structures, turrets and flame columns and begins a
 * charge-and-fire cycle. The fire timer plays a charge sound and effect, then the charge timer
 * fires the base burst and restarts the fire timer. On removal it clears the flame columns and,
 * unless the game is resetting, runs a chain of random explosions with controller rumble over a
 * dummy effect, ending in an extra large explosion, and after five seconds shows the stage clear
 * wording.
 */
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
    /// This is our Boss class for the second level. It is 
    /// a type of enemy so it inherits properties from enemy ship.
    /// </summary>
    class BossLevelTwo : EnemyShip
    {
        //Attributes for final movement into firing position
        Timer explosionTimer;
        /// <summary>
        /// Started by Remove with 5 seconds; its handler stops it and spawns the stage clear
        /// wording, so it acts once.
        /// </summary>
        Timer levelCompleteTriggerTimer;
        /// <summary>
        /// Runs between the charge effect and the real shot; fireTimer and this timer alternate,
        /// each restarted by the other's handler.
        /// </summary>
        Timer cannonChargeTimer;
        /// <summary>
        /// Number of random explosions spawned before the final large one; set to 15 in the
        /// constructor.
        /// </summary>
        int explosionLoopCount;
        /// <summary>
        /// Starts at 1, so with a loop count of 15 ticks one through fifteen spawn explosions and
        /// the sixteenth tick ends the chain.
        /// </summary>
        int explosionCurrentCount;
        /// <summary>
        /// Set once the boss reaches its stop point and never cleared in this class, so the freeze
        /// branch runs once unless the boss is dead.
        /// </summary>
        bool inPosition;
        /// <summary>
        /// Created in Remove alongside the explosion chain and removed when the chain ends.
        /// </summary>
        EffectNode dummy;


        //Controller rumble
        Timer rumbleTimer;
        /// <summary>
        /// Short rumble used for each random explosion; rumbleDuration is the longer rumble for the
        /// final blast.
        /// </summary>
        float rumbleBurstDuration;
        float rumbleDuration;

        //Define our base motor intensity values
        float leftMotorBaseIntensity;
        float rightMotorBaseIntensity;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="spriteSheet">SpriteSheet sprite</param> 
        public BossLevelTwo(SpriteSheet spriteSheet)
            : base(spriteSheet)
        {
            // Create our random object
            random = new Random();

            //boss attributes
            this.Health = Config.StageTwoBossHealth;
            ExplosionSpriteSheet = Config.ExplosionOne;

            //this enemy has a weapon
            FireAction = new FireAction(FireBullet);
            this.Weapon = new WeaponBurst(this, Config.StageTwoBossBurstFireInterval, Config.StageTwoBossBurstFireTotal);
            this.Weapon.Direction = new Vector2(-1f, 0);
            // Puts the muzzle 15 pixels inside the sprite's left edge; an origin X of 100 gives an
            // offset of -85.
            this.Weapon.Offset = new Vector2(-Sprite.Origin.X + 15, 0);
            // Created but not started here; Update starts it once the boss is in position.
            fireTimer = new Timer();
            fireTimer.Fire += new NotifyHandler(fireTimer_Fire);
            explosionTimer = new Timer();
            explosionTimer.Fire += new NotifyHandler(explosionTimer_Fire);
            explosionLoopCount = 15;
            explosionCurrentCount = 1;

            levelCompleteTriggerTimer = new Timer();
            levelCompleteTriggerTimer.Fire += new NotifyHandler(levelCompleteTriggerTimer_Fire);

            cannonChargeTimer = new Timer();
            cannonChargeTimer.Fire += new NotifyHandler(cannonChargeTimer_Fire);

            //controller rumble
            rumbleDuration = 0.5f;
            rumbleBurstDuration = 0.125f;
            rumbleTimer = new Timer();
            rumbleTimer.Fire += rumbleTimer_Fire;
            leftMotorBaseIntensity = 0.5f;
            rightMotorBaseIntensity = 0.5f;

        }

        /// <summary>
        /// Calls the base handler directly, bypassing this class's override, so the real burst
        /// fires after the charge; fireTimer is then restarted for the next charge.
        /// </summary>
        void cannonChargeTimer_Fire()
        {
            cannonChargeTimer.Stop();
            base.fireTimer_Fire();
            fireTimer.Start(Config.StageTwoBossFireTimerInterval);
        }

        void levelCompleteTriggerTimer_Fire()
        {
            levelCompleteTriggerTimer.Stop();
            StageClearWording clear = new StageClearWording(Config.StageClearSpriteSheet, 2);
            clear.Position = new Vector2(Config.ScreenWidth / 2, Config.ScreenHeight / 2);
            clear.Direction = new Vector2(0, 0);
            clear.Speed = 0;
        }

        /// <summary>
        /// This method overrides the default and is used instead
        /// </summary>
        protected override void fireTimer_Fire()
        {
            // Stopped first so it cannot tick again during the charge; when the boss is dead
            // neither timer is restarted and the cycle ends.
            fireTimer.Stop();

            // make sure we aren't dead before creating the bullet
            if (!Dead)
            {
                AudioManager.PlaySound(SoundName.BossThreeLaserCharge, 2f * Config.MasterVolumeMultiplier);
                // The charge effect appears 110 pixels left of and 5 pixels above the boss
                // position.
                new EffectNode(Config.StageTwoBossCannonChargeSheet, new Vector2(Position.X - 110, Position.Y - 5));
                cannonChargeTimer.Start(Config.StageTwoBossCannonChargeTime);
            }
        }


        public override void Update(GameTime gameTime)
        {
            // && binds tighter than ||, so this runs the first time the boss reaches X at or left
            // of screen width minus half its width minus 30, and on every update while Dead. With
            // a screen width of 1280 and a sprite width of 200 the stop point is 1150.
            if (this.Position.X <= Config.ScreenWidth - (Sprite.Width / 2 + 30) && !inPosition || Dead)
            {
                inPosition = true;
                this.Speed = 0;
                //Keep any other sprites, screen elements from moving by turning off their moving attribute
                foreach (LevelBackground lb in LevelBackground.LevelBackgrounds)
                {
                    lb.isMoving = false;
                }
                foreach (LevelStructure ls in LevelStructure.LevelStructures)
                {
                    ls.isMoving = false;
                }

                for (int n = EnemyTurret.EnemyTurrets.Count - 1; n >= 0; n--)
                {
                    EnemyTurret.EnemyTurrets[n].isMoving = false;
                }

                for (int n = EnemyFlameColumn.EnemyFlameColumns.Count - 1; n >= 0; n--)
                {
                    EnemyFlameColumn.EnemyFlameColumns[n].isMoving = false;
                }

                // The first charge begins one StageTwoBossFireTimerInterval after the boss stops.
                fireTimer.Start(Config.StageTwoBossFireTimerInterval);
            }

            base.Update(gameTime);

        }

        public override void Remove()
        {
            // Flame columns are first told to stop firing and have their timers stopped before any
            // of them is removed.
            foreach (EnemyFlameColumn flameColumn in EnemyFlameColumn.EnemyFlameColumns)
            {
                flameColumn.StopFire();
                flameColumn.fireTimer.Stop();
            }
            // Removal runs backward by index, which keeps the remaining indexes valid if Remove
            // takes entries out of the list.
            for (int n = EnemyFlameColumn.EnemyFlameColumns.Count - 1; n >= 0; n--)
            {
                EnemyFlameColumn.EnemyFlameColumns[n].Remove();
            }

            // Both of the boss's own timers stop so no charge or shot starts after removal.
            this.fireTimer.Stop();
            this.cannonChargeTimer.Stop();


            // When the game is resetting no explosions, dummy or stage clear timer are created.
            if (!Game1.GameResetting)
            {
                //spawn a series of explosions for large boss explosion effect
                AudioManager.PlaySound(SoundName.LargeExplosionOne, (float)random.NextDouble() * Config.MasterVolumeMultiplier * .5f, -.5f);
                // Offsets fall within half the boss width and height on each side; Random.Next
                // excludes its upper bound.
                new EffectNode(Config.ExplosionOne, new Vector2(
                    Position.X + random.Next(-Config.StageTwoBossWidth / 2, Config.StageTwoBossWidth / 2),
                    Position.Y + random.Next(-Config.StageTwoBossHeight / 2, Config.StageTwoBossHeight / 2)));

                // Start a firing timer
                explosionTimer.Start(.2f);

                this.dummy = new EffectNode(Config.StageTwoBossDummySheet, this.Position);
                levelCompleteTriggerTimer.Start(5);
            }

            base.Remove();
        }


        /// <summary>
        /// This is the fire timer for explosions
        /// </summary>
        void explosionTimer_Fire()
        {
            if (explosionCurrentCount <= explosionLoopCount)
            {
                // Checked on every tick because a reset can begin mid-chain; the counter still
                // advances, so the chain still reaches its closing branch.
                if (!Game1.GameResetting)
                {
                    AudioManager.PlaySound(SoundName.LargeExplosionOne, (float)random.NextDouble() * Config.MasterVolumeMultiplier * .5f, -.5f);

                    SpriteSheet explosion;
                    // Random.Next(1, 16) returns 1 to 15 inclusive, each picking one of fifteen
                    // explosion sheets.
                    int explosionID = random.Next(1, 16);
                    switch (explosionID)
                    {
                        default: explosion = Config.ExplosionFifteen; break;
                        case 1: explosion = Config.ExplosionOne; break;
                        case 2: explosion = Config.ExplosionTwo; break;
                        case 3: explosion = Config.ExplosionThree; break;
                        case 4: explosion = Config.ExplosionFour; break;
                        case 5: explosion = Config.ExplosionFive; break;
                        case 6: explosion = Config.ExplosionSix; break;
                        case 7: explosion = Config.ExplosionSeven; break;
                        case 8: explosion = Config.ExplosionEight; break;
                        case 9: explosion = Config.ExplosionNine; break;
                        case 10: explosion = Config.ExplosionTen; break;
                        case 11: explosion = Config.ExplosionEleven; break;
                        case 12: explosion = Config.ExplosionTwelve; break;
                        case 13: explosion = Config.ExplosionThirteen; break;
                        case 14: explosion = Config.ExplosionFourteen; break;
                        case 15: explosion = Config.ExplosionFifteen; break;
                    }

                    new EffectNode(explosion, new Vector2(
                        Position.X + random.Next(-Config.StageTwoBossWidth / 2, Config.StageTwoBossWidth / 2),
                        Position.Y + random.Next(-Config.StageTwoBossHeight / 2, Config.StageTwoBossHeight / 2)));

                    if (Config.RumbleOn)
                    {
                        for(int playerNumber = 0; playerNumber < Player.Players.Length; playerNumber++)
                        {
                            if (Player.Players[playerNumber].Ship != null)
                            {
                                // rumbleTimer is restarted for each player with a ship, and its
                                // single handler then stops vibration on all of them.
                                GamePad.SetVibration((PlayerIndex)playerNumber, leftMotorBaseIntensity, rightMotorBaseIntensity);
                                // Set this timer for our defined amount
                                rumbleTimer.Start(rumbleBurstDuration);
                            }
                        }
                    }
                }
                
                //Update explosion loop
                explosionCurrentCount++;
            }
            else
            {
                // Stopping the timer first makes this closing branch run once; dummy exists here
                // because Remove starts this timer only together with creating it.
                explosionTimer.Stop();
                this.dummy.Remove();
                if (!Game1.GameResetting)
                {
                    AudioManager.PlaySound(SoundName.LargeExplosionOne, .7f * Config.MasterVolumeMultiplier, -.5f);
                    new EffectNode(Config.ExtraLargeExplosion, new Vector2(Position.X, Position.Y));

                    if (Config.RumbleOn)
                    {
                        for (int playerNumber = 0; playerNumber < Player.Players.Length; playerNumber++)
                        {
                            if (Player.Players[playerNumber].Ship != null)
                            {
                                GamePad.SetVibration((PlayerIndex)playerNumber, leftMotorBaseIntensity, rightMotorBaseIntensity);
                                // Set this timer for our defined amount
                                rumbleTimer.Start(rumbleDuration);
                            }
                        }
                    }
                }

                
            }
        }


        protected override void FireBullet(Vector2 direction, Vector2 position)
        {
            // make sure we aren't dead before creating the bullet
            if (!Dead)
            {

                AudioManager.PlaySound(SoundName.ProjectileHit, .3f * Config.MasterVolumeMultiplier);

                // A zero correction, so bullets spawn exactly at the position passed in.
                Vector2 positionCorrection = new Vector2(0, 0);

                Projectile bullet = new ProjectilePirateCaptain(Config.StageTwoBossProjectileSheet);
                // The bullet collides only with player ships.
                bullet.CollisionList = PlayerShip.PlayerShips;

                // Set the position - we will add our defined offset
                bullet.Position = position + positionCorrection;

                // Set the direction that was specified in the call
                bullet.Direction = direction;

                // Set the speed
                bullet.Speed = Config.StageTwoBossBulletSpeed;

                // Set the damage
                bullet.Damage = Config.StageTwoBossBulletDamage;
                bullet.ExplosionSpriteSheet = Config.ProjectileExplosion;
            }
        }

        //turn off rumble
        void rumbleTimer_Fire()
        {
            // Stopping itself makes the rumble timer one-shot; vibration is then zeroed for every
            // player with a ship.
            rumbleTimer.Stop();

            for(int playerNumber = 0; playerNumber < Player.Players.Length; playerNumber++)
            {
                if (Player.Players[playerNumber].Ship != null)
                {
                    GamePad.SetVibration((PlayerIndex)playerNumber, 0, 0);
                }
            }
        }
    }
}
