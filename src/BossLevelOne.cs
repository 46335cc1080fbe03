/*
 * Runs the first stage boss: it picks one of two weapon modes at random, roams the right half of
 * the screen in random eight-way headings, and stages its own death as a timed chain of explosions
 * ending in a stage-clear banner. Several Timer handlers share the mode flags and the heading.
 * fireTimer halts the ship while the side guns burst, pauseForFiring gets it moving again once the
 * burst ends, and movementTimer now and then swaps modes or heading. Remove starts explosionTimer
 * and levelCompleteTriggerTimer, and explosionTimer drives rumbleTimer, which switches controller
 * vibration off again.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;

namespace GalacticThunder
{
    class BossLevelOne : EnemyShip
    {
        /// <summary>
        /// Weapon for cannon mode, parented to this ship. Exactly one of cannon.isActive and
        /// sideGunsActive is set at construction, and movementTimer_Fire swaps them.
        /// </summary>
        private AttachmentPirateCptCannon cannon;
        private Timer movementTimer;
        /// <summary>
        /// Started by fireTimer_Fire for the length of one side-gun burst. When it fires, the boss
        /// leaves its standstill with a fresh heading and speed.
        /// </summary>
        private Timer pauseForFiring;
        private Timer explosionTimer;
        /// <summary>
        /// The headings picked at random. The diagonals have length about 1.414 and are normalized
        /// after being copied into Direction.
        /// </summary>
        private Vector2 left = new Vector2(-1, 0);
        private Vector2 right = new Vector2(1, 0);
        private Vector2 up = new Vector2(0, -1);
        private Vector2 down = new Vector2(0, 1);
        private Vector2 upLeft = new Vector2(-1, -1);
        private Vector2 downLeft = new Vector2(-1, 1);
        private Vector2 upRight = new Vector2(1, -1);
        private Vector2 downRight = new Vector2(1, 1);
        private Timer levelCompleteTriggerTimer;
        /// <summary>
        /// With explosionCurrentCount starting at 1, the chain makes 15 small blasts before the
        /// final one.
        /// </summary>
        private int explosionLoopCount;
        private int explosionCurrentCount;
        private int chance;
        private float newSpeed;
		private bool sideGunsActive;
        private bool inPosition;
        /// <summary>
        /// Effect left at the boss's position for the whole explosion chain; it is removed at the
        /// final blast.
        /// </summary>
        private EffectNode dummy;

        #region Rumble

        private Timer rumbleTimer;
        /// <summary>
        /// Seconds of vibration per small explosion. rumbleDuration is the longer buzz for the
        /// final blast.
        /// </summary>
        private float rumbleBurstDuration;
        private float rumbleDuration;
        /// <summary>
        /// Both motors use the same intensity for every player.
        /// </summary>
        private float leftMotorBaseIntensity;
        private float rightMotorBaseIntensity;

        #endregion

        public BossLevelOne(SpriteSheet spriteSheet) : base(spriteSheet)
        {
            this.Health = Config.StageOneBossHealth;
            this.ExplosionSpriteSheet = Config.ExplosionOne;
            FireAction = new FireAction(FireBullet);
            Weapon = new WeaponBurst(this,Config.StageOneBossBurstFireInterval,
                Config.StageOneBossBurstFireTotal);
            Weapon.Direction = new Vector2(-1, 0);
            Weapon.Offset = new Vector2(-this.Sprite.Origin.X + 15, 0);

            random = new Random();
            fireTimer = new Timer();
            fireTimer.Fire += new NotifyHandler(fireTimer_Fire);
            fireTimer.Start(Config.StageOneBossFireTimerInterval);

            cannon = new AttachmentPirateCptCannon(Config.BlankSpriteSheet);
            cannon.Position = this.Position;
            cannon.SetParent(this);

            // Next(2) returns 0 or 1, so each mode starts with equal chance, and only the chosen
            // weapon is started.
            chance = random.Next(2);
            if (chance == 0)
            {
                sideGunsActive = true;
                Weapon.StartFire();
            }
            else
            {
                cannon.isActive = true;
                cannon.StartFire();
            }

            movementTimer = new Timer();
            movementTimer.Fire += new NotifyHandler(movementTimer_Fire);
            movementTimer.Start(Config.StageOneBossMovementTimerInterval);

            pauseForFiring = new Timer();
            pauseForFiring.Fire += new NotifyHandler(pauseForFiring_Fire);

            explosionTimer = new Timer();
            explosionTimer.Fire += new NotifyHandler(explosionTimer_Fire);
            explosionLoopCount = 15;
            explosionCurrentCount = 1;

            levelCompleteTriggerTimer = new Timer();
            levelCompleteTriggerTimer.Fire += new NotifyHandler(levelCompleteTriggerTimer_Fire);

            #region Rumble

            rumbleDuration = 0.5f;
            rumbleBurstDuration = 0.125f;
            rumbleTimer = new Timer();
            rumbleTimer.Fire += new NotifyHandler(rumbleTimer_Fire);
            leftMotorBaseIntensity = 0.5f;
            rightMotorBaseIntensity = 0.5f;

            #endregion
        }

        private void levelCompleteTriggerTimer_Fire()
        {
            // Stopping first makes this one-shot, so the banner is not created again on the next
            // interval.
            levelCompleteTriggerTimer.Stop();

            // Displaying Stage Complete
            StageClearWording stageClear = new StageClearWording(Config.StageClearSpriteSheet, 1);
            // Centred on screen with zero direction and speed, so the banner stays put.
            stageClear.Position = new Vector2(Config.ScreenWidth / 2, Config.ScreenHeight / 2);
            stageClear.Direction = new Vector2(0, 0);
            stageClear.Speed = 0;
        }

        private void pauseForFiring_Fire()
        {
            // Stopped straight away so this runs once per pause; fireTimer_Fire restarts it for
            // the next burst.
            pauseForFiring.Stop();
            // Next(8) yields 0..7, one case per heading, so the switch always assigns a direction.
            int rnd = random.Next(8);
            
            switch (rnd)
            {
                case 0:
                    this.Direction = left;
                    break;
                case 1:
                    this.Direction = right;
                    break;
                case 2:
                    this.Direction = up;
                    break;
                case 3:
                    this.Direction = down;
                    break;
                case 4:
                    this.Direction = upLeft;
                    break;
                case 5:
                    this.Direction = downLeft;
                    break;
                case 6:
                    this.Direction = upRight;
                    break;
                case 7:
                    this.Direction = downRight;
                    break;
            }

            // Scales diagonals to unit length, e.g. (1,-1) becomes about (0.707,-0.707), so
            // diagonal moves are no faster than straight ones. Straight headings are unchanged.
            this.Direction.Normalize();

            // The upper bound is excluded, giving a speed of 1, 2 or 3.
            newSpeed = random.Next(1, 4);
            this.Speed = newSpeed;
        }

        private void movementTimer_Fire()
        {
            // Coin flip to swap modes. A newly activated cannon starts shooting on the next
            // fireTimer tick, not here.
            chance = random.Next(2);
            if (chance == 0)
            {
                if (sideGunsActive)
                {
                    sideGunsActive = false;
                    cannon.isActive = true;
                }
                else if (cannon.isActive)
                {
                    cannon.isActive = false;
                    sideGunsActive = true;
                }
            }

            // One chance in three per tick to change course; otherwise the current heading and
            // speed carry on.
            chance = random.Next(3);
            if (chance == 0)
            {
                int rnd = random.Next(8);

                switch (rnd)
                {
                    case 0:
                        this.Direction = left;
                        break;
                    case 1:
                        this.Direction = right;
                        break;
                    case 2:
                        this.Direction = up;
                        break;
                    case 3:
                        this.Direction = down;
                        break;
                    case 4:
                        this.Direction = upLeft;
                        break;
                    case 5:
                        this.Direction = downLeft;
                        break;
                    case 6:
                        this.Direction = upRight;
                        break;
                    case 7:
                        this.Direction = downRight;
                        break;
                }

                this.Direction.Normalize();

                newSpeed = random.Next(1, 4);
                this.Speed = newSpeed;
            }
        }

        protected override void fireTimer_Fire()
        {
            if (!this.Dead)
            {
                // In side-gun mode the boss stands still for interval × total, the length of one
                // burst. For example, an interval of 0.2 with 5 shots gives a pause of 1.0.
                if (sideGunsActive)
                {
                    this.Direction = Vector2.Zero;
                    pauseForFiring.Start((Config.StageOneBossBurstFireInterval *
                        Config.StageOneBossBurstFireTotal));
                    base.fireTimer_Fire();
                }
                else if (cannon.isActive)
                {
                    // Cannon mode hands the shot to the attachment instead of this ship's own
                    // Weapon.
                    cannon.StartFire();
                }
            }
        }

        public override void Update(GameTime gameTime)
        {
            // Entry phase: the boss keeps its current heading until its X comes within half a
            // sprite width plus 30 of the right edge. It then turns upward, and because inPosition
            // is set this block never runs again.
            if (this.Position.X <= Config.ScreenWidth - (this.Sprite.Width / 2 + 30)
                && !inPosition)
            {
                this.Direction = up;
                inPosition = true;
            }

            // Horizontal bounce between the screen middle plus the sprite origin and the right
            // edge minus the origin, which keeps the boss in the right half. Only X is flipped, so
            // the vertical part of a diagonal survives.
            if (this.Position.X <= Config.ScreenWidth / 2 + this.Sprite.Origin.X)
            {
                this.Direction.X = 1;
            }
            else if (this.Position.X >= Config.ScreenWidth - this.Sprite.Origin.X)
            {
                this.Direction.X = -1;
            }

            // Vertical bounce 100 pixels inside the top and bottom edges. Assigning the whole
            // vector drops any X set just above, so in these bands the boss moves straight up or
            // down.
            if (this.Position.Y <= 100)
            {
                this.Direction = down;
            }
            else if (this.Position.Y >= Config.ScreenHeight - 100)
            {
                this.Direction = up;
            }

            // Runs after the heading fix-ups so the base movement uses the corrected Direction.
            base.Update(gameTime);
        }

        public override void Remove()
        {
            // Stopped so no handler changes heading after death. explosionTimer keeps reading
            // this.Position.
            movementTimer.Stop();
            pauseForFiring.Stop();

            // During a game reset the whole death sequence is skipped: no explosion timer, dummy
            // or stage-clear banner is created.
            if (!Game1.GameResetting)
            {
                // Volume is random, between 0 and half the master volume.
                AudioManager.PlaySound(SoundName.LargeExplosionOne, (float)random.NextDouble() *
                    Config.MasterVolumeMultiplier * .5f, -.5f, 0);
                // First blast lands at a random point inside the boss's configured width and
                // height box.
                new EffectNode(Config.ExplosionOne, new Vector2(this.Position.X + random.Next(-Config.StageOneBossWidth / 2, Config.StageOneBossWidth / 2),
                    this.Position.Y + random.Next(-Config.StageOneBossHeight / 2, Config.StageOneBossHeight / 2)));

                // Ticks every 0.2: 15 bursts plus the final blast on the 16th tick, about 3.2 in
                // all, well before the banner timer at 5.
                explosionTimer.Start(.2);

                dummy = new EffectNode(Config.StageOneBossDummySpriteSheet, this.Position);

                levelCompleteTriggerTimer.Start(5);
            }

            base.Remove();
        }

        private void explosionTimer_Fire()
        {
            // Counts 1..15 for the bursts; the tick after that takes the else branch.
            if (explosionCurrentCount <= explosionLoopCount)
            {
                if (!Game1.GameResetting)
                {
                    AudioManager.PlaySound(SoundName.LargeExplosionOne, (float)random.NextDouble() *
                        Config.MasterVolumeMultiplier * .5f, -.5f, 0);

                    SpriteSheet sheet;

                    // Next(1, 16) yields 1..15, one per case, so the default branch is not
                    // reached.
                    int rnd = random.Next(1, 16);

                    switch (rnd)
                    {
                        case 1:
                            sheet = Config.ExplosionOne;
                            break;
                        case 2:
                            sheet = Config.ExplosionTwo;
                            break;
                        case 3:
                            sheet = Config.ExplosionThree;
                            break;
                        case 4:
                            sheet = Config.ExplosionFour;
                            break;
                        case 5:
                            sheet = Config.ExplosionFive;
                            break;
                        case 6:
                            sheet = Config.ExplosionSix;
                            break;
                        case 7:
                            sheet = Config.ExplosionSeven;
                            break;
                        case 8:
                            sheet = Config.ExplosionEight;
                            break;
                        case 9:
                            sheet = Config.ExplosionNine;
                            break;
                        case 10:
                            sheet = Config.ExplosionTen;
                            break;
                        case 11:
                            sheet = Config.ExplosionEleven;
                            break;
                        case 12:
                            sheet = Config.ExplosionTwelve;
                            break;
                        case 13:
                            sheet = Config.ExplosionThirteen;
                            break;
                        case 14:
                            sheet = Config.ExplosionFourteen;
                            break;
                        case 15:
                            sheet = Config.ExplosionFifteen;
                            break;
                        default:
                            sheet = Config.ExplosionFifteen;
                            break;
                    }

                    new EffectNode(sheet, new Vector2(this.Position.X + random.Next(-Config.StageOneBossWidth / 2,
                        Config.StageOneBossWidth / 2), this.Position.Y + random.Next(
                        -Config.StageOneBossHeight / 2, Config.StageOneBossHeight / 2)));

                    // Each player with a ship gets a short buzz. The single rumbleTimer is
                    // restarted for each of them, so rumbleTimer_Fire stops all motors together.
                    if (Config.RumbleOn)
                    {
                        for (int i = 0; i < Player.Players.Length; i++)
                        {
                            if (Player.Players[i].Ship != null)
                            {
                                GamePad.SetVibration((PlayerIndex)i, leftMotorBaseIntensity,
                                    rightMotorBaseIntensity);

                                rumbleTimer.Start(rumbleBurstDuration);
                            }
                        }
                    }
                }

                // Incremented even during a game reset, so the chain still reaches its end.
                explosionCurrentCount++;
            }
            else
            {
                explosionTimer.Stop();

                // dummy is set here because explosionTimer is only started in the same branch of
                // Remove that creates it.
                dummy.Remove();

                if (!Game1.GameResetting)
                {
                    // Final blast plays at a fixed 0.7 × master volume and uses the larger effect
                    // at the centre.
                    AudioManager.PlaySound(SoundName.LargeExplosionOne, .7f * Config.MasterVolumeMultiplier, -.5f, 0);
                    new EffectNode(Config.ExtraLargeExplosion, this.Position);

                    // Rumble on final explosion.
                    if (Config.RumbleOn)
                    {
                        for (int i = 0; i < Player.Players.Length; i++)
                        {
                            if (Player.Players[i].Ship != null)
                            {
                                GamePad.SetVibration((PlayerIndex)i, leftMotorBaseIntensity,
                                    rightMotorBaseIntensity);

                                // Longer buzz for the final blast.
                                rumbleTimer.Start(rumbleDuration);
                            }
                        }
                    }
                }
            }
        }

        protected override void FireBullet(Vector2 direction, Vector2 position)
        {
            if (!this.Dead)
            {
				// Only side-gun mode produces bullets here; in cannon mode, calls from Weapon
				// create nothing.
				if (sideGunsActive)
				{
					// Two bullets per shot, offset (10, 20) and (10, 22) from the muzzle so they
					// sit 2 pixels apart, both travelling in the weapon's direction.
					Projectile projectile = new ProjectilePirateCaptain(Config.StageOneBossProjectileSheet);
					projectile.CollisionList = PlayerShip.PlayerShips;
					projectile.Position = new Vector2(position.X + 10, position.Y + 20);
					projectile.Direction = direction;
					projectile.Speed = Config.StageOneBossBulletSpeed;
					projectile.Damage = Config.StageOneBossBulletDamage;
					projectile.ExplosionSpriteSheet = Config.ProjectileExplosion;

					Projectile projectileTwo = new ProjectilePirateCaptain(Config.StageOneBossProjectileSheet);
					projectileTwo.CollisionList = PlayerShip.PlayerShips;
					projectileTwo.Position = new Vector2(position.X + 10, position.Y + 22);
					projectileTwo.Direction = direction;
					projectileTwo.Speed = Config.StageOneBossBulletSpeed;
					projectileTwo.Damage = Config.StageOneBossBulletDamage;
					projectileTwo.ExplosionSpriteSheet = Config.ProjectileExplosion;
				}
            }
        }

        #region Rumble

        private void rumbleTimer_Fire()
        {
            // Stopped first so vibration is cleared once. Players without a ship are skipped,
            // matching the loops that start the rumble.
            rumbleTimer.Stop();
            for (int i = 0; i < Player.Players.Length; i++)
            {
                if (Player.Players[i].Ship != null)
                {
                    GamePad.SetVibration((PlayerIndex)i, 0, 0);
                }
            }
        }

        #endregion
    }
}
