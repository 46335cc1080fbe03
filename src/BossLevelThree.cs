/*
 * Drives the stage-three boss through timers that hand control to each other. A movement timer
 * picks random headings, and a fire timer runs the burst weapon. A weapon-switch timer alternates
 * that burst phase with a laser phase, in which the boss stops, charges and fires an attached
 * laser. Update keeps the boss inside a box on the right half of the screen by flipping direction
 * components at its edges, while a spawn timer adds pairs of escorts. On Remove the boss stops its
 * behaviour timers and runs a timed chain of explosions with controller rumble, then a stage-clear
 * banner.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace GalacticThunder
{
    class BossLevelThree : EnemyShip
    {
        #region Fields

        /// <summary>
        /// Child laser whose isActive flag, together with mainGunsActive, marks the current phase;
        /// it is parented to the boss in the constructor and fires only between
        /// laserChargeTimer_Fire and the next weaponSwitchTimer_Fire.
        /// </summary>
        private AttachmentBossLaser laser;
        /// <summary>
        /// Rerolls heading and speed; it is stopped while the laser charges and fires so the boss
        /// stays still, and restarted when the burst phase resumes.
        /// </summary>
        private Timer movementTimer;
        /// <summary>
        /// Ends each phase: in the burst phase it runs for twice the fire interval, in the laser
        /// phase for the laser life span, started only once charging is over.
        /// </summary>
        private Timer weaponSwitchTimer;
        /// <summary>
        /// Started at the beginning of the laser phase for charge time plus laser life span, then
        /// gives the halted boss a vertical heading and a speed again.
        /// </summary>
        private Timer pauseForLaserFiring;
        private Timer explosionTimer;
        private Timer levelCompleteTriggerTimer;
        private Timer laserChargeTimer;
        private Timer enemySpawnTimer;
        /// <summary>
        /// explosionCurrentCount starts at 1 and the explosion handler runs while it is at most
        /// explosionLoopCount, so a loop count of 15 gives 15 small explosions and the 16th tick
        /// ends the sequence.
        /// </summary>
        private int explosionLoopCount;
        private int explosionCurrentCount;
        /// <summary>
        /// Used by the movement and pause handlers for their random picks; enemySpawnTimer_Fire and
        /// explosionTimer_Fire declare their own local of the same name, which hides this field.
        /// </summary>
        private int chance;
        private float newSpeed;
        /// <summary>
        /// True in the burst phase; fireTimer_Fire and FireBullet read it to choose between
        /// shooting bullets and starting the laser charge.
        /// </summary>
        private bool mainGunsActive;
        /// <summary>
        /// Set the first time Update finds the boss far enough onto the screen, so the turn to an
        /// upward heading happens once.
        /// </summary>
        private bool inPosition;
        /// <summary>
        /// Effect node shown at the boss position after Remove; it is created in Remove and removed
        /// when the explosion sequence finishes.
        /// </summary>
        private EffectNode dummy;

        // Rumble Timer
        private Timer rumbleTimer;
        /// <summary>
        /// A short burst follows each small explosion and a longer one the final blast; both motors
        /// use the same 0.5 intensity.
        /// </summary>
        private float rumbleBurstDuration;
        private float rumbleDuration;
        private float leftMotorBaseIntensity;
        private float rightMotorBaseIntensity;

        /// <summary>
        /// Unit-axis and diagonal headings for the movement picks, with positive Y pointing down
        /// the screen. Vector2 is a struct, so assigning one to Direction copies it and normalizing
        /// Direction never alters these fields.
        /// </summary>
        private Vector2 left = new Vector2(-1f, 0f);
        private Vector2 right = new Vector2(1f, 0f);
        private Vector2 up = new Vector2(0f, -1f);
        private Vector2 down = new Vector2(0f, 1f);
        private Vector2 upLeft = new Vector2(-1f, -1f);
        private Vector2 downLeft = new Vector2(-1f, 1f);
        private Vector2 upRight = new Vector2(1f, -1f);
        private Vector2 downRight = new Vector2(1f, 1f);

        #endregion

        #region Constructor

        /// <summary>
        /// Hooks every timer to its handler before any can fire; the fire, movement, weapon-switch
        /// and spawn timers start here, while the pause, charge, explosion, level-complete and
        /// rumble timers are started only by other handlers.
        /// </summary>
        public BossLevelThree(SpriteSheet spriteSheet) : base(spriteSheet)
        {
            // set health
            Health = Config.StageThreeBossHealth;

            // set explosion spritesheet
            ExplosionSpriteSheet = Config.ExplosionOne;

            // create fire aciton
            FireAction = new FireAction(FireBullet);

            // create weapon
            Weapon = new WeaponBurst(this, Config.StageThreeBossBurstFireInterval, Config.StageThreeBossBurstFireTotal);
            Weapon.Direction = new Vector2(-1f, 0f);
            // Shifts the muzzle left from the ship position by the sprite origin's X, less 15.
            Weapon.Offset = new Vector2(-Sprite.Origin.X + 15f, 0f);

            // create random for later use
            random = new Random();

            // create fireTimer, and hook into Fire event
            fireTimer = new Timer();
            fireTimer.Fire += new NotifyHandler(fireTimer_Fire);

            // start main weapons fire timer
            fireTimer.Start(Config.StageThreeBossFireTimerInterval);

            // create attachment boss laser
            laser = new AttachmentBossLaser(Config.BlankSpriteSheet);
            // The laser starts at the boss position and is parented to it; its shots come from
            // ProjectileBossLaser.FireBullet, not from this class's FireBullet.
            laser.Position = Position;
            laser.SetParent(this);
            laser.FireAction = new FireAction(ProjectileBossLaser.FireBullet);

            // create laserChargeTimer and hook into fire event
            laserChargeTimer = new Timer();
            laserChargeTimer.Fire += new NotifyHandler(laserChargeTimer_Fire);

            // set initial state to main guns active
            laser.isActive = false;
            mainGunsActive = true;

            // Starts the burst weapon at once, so the boss opens in the burst phase.
            Weapon.StartFire();

            // create movement timer, hook into Fire event, and start it
            movementTimer = new Timer();
            movementTimer.Fire += new NotifyHandler(movementTimer_Fire);
            movementTimer.Start(Config.StageThreeBossMovementTimerInterval);

            // create weapon switch timer, hook into fire event, and start it at twice the fire interval
            weaponSwitchTimer = new Timer();
            weaponSwitchTimer.Fire += new NotifyHandler(weaponSwitchTimer_Fire);
            // Two fire intervals set the length of the first burst phase.
            weaponSwitchTimer.Start(Config.StageThreeBossFireTimerInterval * 2d);

            // create pause timer, and hook into fire event
            pauseForLaserFiring = new Timer();
            pauseForLaserFiring.Fire += new NotifyHandler(pauseForFiring_Fire);

            // create explosionTimer and hook into fire event
            explosionTimer = new Timer();
            explosionTimer.Fire += new NotifyHandler(explosionTimer_Fire);
            explosionLoopCount = 15;
            explosionCurrentCount = 1;
            levelCompleteTriggerTimer = new Timer();
            levelCompleteTriggerTimer.Fire += new NotifyHandler(levelCompleteTriggerTimer_Fire);

            // set various timers tied to spawning enemy ships
            enemySpawnTimer = new Timer();
            enemySpawnTimer.Fire += new NotifyHandler(enemySpawnTimer_Fire);
            // The first escort pair appears when this timer first fires, after 5; the handler
            // never stops it, unlike the handlers meant to run once.
            enemySpawnTimer.Start(5d);

            // create rumble timer, hook into rumble event, and set rumble values
            rumbleDuration = 0.5f;
            rumbleBurstDuration = 0.125f;
            rumbleTimer = new Timer();
            rumbleTimer.Fire += new NotifyHandler(rumbleTimer_Fire);
            leftMotorBaseIntensity = 0.5f;
            rightMotorBaseIntensity = 0.5f;
        }

        /// <summary>
        /// Spawns a pair of escorts of one random type, each just past the right edge and heading
        /// left, 250 pixels above and below the vertical centre; on a 720-pixel-high screen that is
        /// Y 110 and 610. The ships are only constructed and configured here, never stored.
        /// </summary>
        private void enemySpawnTimer_Fire()
        {
            // randomly spawn either Common Pirate or Sphere
            Random rand = new Random();
            // This local chance, drawn from a new Random made per call, hides the field of the
            // same name.
            int chance;
            chance = rand.Next(2);

            switch (chance)
            {
                case 0:
                    // spawn 2 common pirates - one for each weak area (top and bottom)

                    // for top area
                    CommonWarShip warShip1 = new CommonWarShip(Config.CommonWarShipSpriteSheet);
                    // Screen width plus the sprite origin's X, less 1, starts the ship just beyond
                    // the right edge.
                    warShip1.Position = new Vector2(Config.ScreenWidth + warShip1.Sprite.Origin.X - 1f, Config.ScreenHeight / 2 - 250);
                    warShip1.Speed = Config.CommonWarShipSpeed;
                    warShip1.Direction = new Vector2(-1f, 0f);

                    // for bottom area
                    CommonWarShip warShip2 = new CommonWarShip(Config.CommonWarShipSpriteSheet);
                    warShip2.Position = new Vector2(Config.ScreenWidth + warShip2.Sprite.Origin.X - 1f, Config.ScreenHeight / 2 + 250);
                    warShip2.Speed = Config.CommonWarShipSpeed;
                    warShip2.Direction = new Vector2(-1f, 0f);
                    break;
                case 1:
                    // spawn 2 enemy spheres - one for each weak area

                    // for top area
                    EnemySphere sphere1 = new EnemySphere(Config.EnemySphereSpriteSheet);
                    sphere1.Position = new Vector2(Config.ScreenWidth + sphere1.Sprite.Origin.X - 1f, Config.ScreenHeight / 2 - 250);
                    sphere1.Speed = Config.EnemySphereSpeed;
                    sphere1.Direction = new Vector2(-1f, 0f);

                    // for bottom area
                    EnemySphere sphere2 = new EnemySphere(Config.EnemySphereSpriteSheet);
                    sphere2.Position = new Vector2(Config.ScreenWidth + sphere2.Sprite.Origin.X - 1f, Config.ScreenHeight / 2 + 250);
                    sphere2.Speed = Config.EnemySphereSpeed;
                    sphere2.Direction = new Vector2(-1f, 0f);
                    break;
            }
        }

        /// <summary>
        /// From the burst phase it only flags the laser phase; the stop, charge and fire happen on
        /// the next fire tick. From the laser phase it turns the laser off and restarts the burst
        /// weapon together with the fire, movement and switch timers that were stopped for the
        /// laser. With neither flag set it does nothing, leaving its own timer stopped.
        /// </summary>
        private void weaponSwitchTimer_Fire()
        {
            // Stopped first so each phase restarts it with its own length.
            weaponSwitchTimer.Stop();

            if (mainGunsActive)
            {
                mainGunsActive = false;
                laser.isActive = true;
            }
            else
            {
                if (laser.isActive)
                {
                    laser.isActive = false;
                    laser.StopFire();
                    mainGunsActive = true;
                    if(Weapon != null)
                        Weapon.StartFire();
                    fireTimer.Start(Config.StageThreeBossFireTimerInterval);
                    movementTimer.Start(Config.StageThreeBossMovementTimerInterval);
                    weaponSwitchTimer.Start(Config.StageThreeBossFireTimerInterval * 2d);
                }
            }
        }

        /// <summary>
        /// Runs once, after the delay of 5 set in Remove, and shows the banner at the screen centre
        /// without motion.
        /// </summary>
        private void levelCompleteTriggerTimer_Fire()
        {
            // stop timer from firing again
            levelCompleteTriggerTimer.Stop();

            // spawn stage clear wording
            StageClearWording clearWords = new StageClearWording(Config.StageClearSpriteSheet, 3);
            clearWords.Position = new Vector2(Config.ScreenWidth / 2, Config.ScreenHeight / 2);
            clearWords.Direction = new Vector2(0f, 0f);
            clearWords.Speed = 0f;
        }

        /// <summary>
        /// Ends the laser pause: the boss, held at speed 0 since the laser phase began, gets a
        /// straight up or down heading and a new speed; the movement timer restarts only later, in
        /// weaponSwitchTimer_Fire.
        /// </summary>
        private void pauseForFiring_Fire()
        {
            pauseForLaserFiring.Stop();

            chance = random.Next(2);
            if (chance == 0)
            {
                Direction = up;
            }
            else
            {
                Direction = down;
            }
            // Random.Next excludes its upper bound and the casts drop fractions first, so a
            // configured speed of 5 gives Next(3, 6), picking 3, 4 or 5.
            newSpeed = random.Next((int)(Config.StageThreeBossMovementSpeed - 2f), (int)(Config.StageThreeBossMovementSpeed + 1f));
            Speed = newSpeed;
        }

        /// <summary>
        /// Each tick has a 1-in-2 chance to keep the current heading and speed; otherwise one of
        /// eight headings is picked with equal odds.
        /// </summary>
        private void movementTimer_Fire()
        {
            chance = random.Next(2);
            if (chance == 0)
            {
                chance = random.Next(8);
                switch (chance)
                {
                    case 0:
                        Direction = left;
                        break;
                    case 1:
                        Direction = right;
                        break;
                    case 2:
                        Direction = up;
                        break;
                    case 3:
                        Direction = down;
                        break;
                    case 4:
                        Direction = upLeft;
                        break;
                    case 5:
                        Direction = downLeft;
                        break;
                    case 6:
                        Direction = upRight;
                        break;
                    case 7:
                        Direction = downRight;
                        break;
                }

                // Normalizing brings diagonals to unit length, e.g. (-1, -1) becomes about
                // (-0.707, -0.707), so all eight headings move at the same speed.
                Direction.Normalize();
                newSpeed = random.Next((int)(Config.StageThreeBossMovementSpeed - 2f), (int)(Config.StageThreeBossMovementSpeed + 1f));
                Speed = newSpeed;
            }
        }

        /// <summary>
        /// While alive, each tick either lets the base class handle the burst phase or, in the
        /// laser phase, starts the charge: firing and movement stop, the boss halts, and the pause
        /// and charge timers start together. A dead boss does nothing here.
        /// </summary>
        protected override void fireTimer_Fire()
        {
            if (!Dead)
            {
                if (mainGunsActive)
                {
                    base.fireTimer_Fire();
                }
                else
                {
                    if (laser.isActive)
                    {
                        fireTimer.Stop();
                        movementTimer.Stop();
                        Speed = 0f;
                        // The pause covers charge plus life span, so it ends about when the laser
                        // phase's switch timer does, since that one starts after the charge.
                        pauseForLaserFiring.Start(Config.StageThreeBossLaserLifeSpan + Config.StageThreeBossLaserChargeTime);

                        AudioManager.PlaySound(SoundName.BossThreeLaserCharge, 1f * Config.MasterVolumeMultiplier , 0.5f);
                        laserChargeTimer.Start(Config.StageThreeBossLaserChargeTime);
                        // Charge effect is placed 140 pixels left of and 5 above the boss position
                        // and is not kept.
                        EffectNode effect = new EffectNode(Config.StageThreeBossLaserChargeSheet, new Vector2(Position.X - 140f, Position.Y - 5f));
                    }
                }
            }
        }

        /// <summary>
        /// Fires when charging ends: it plays the fire sound, starts the laser and starts the
        /// switch timer for the laser's life span, which closes the laser phase.
        /// </summary>
        private void laserChargeTimer_Fire()
        {
            laserChargeTimer.Stop();
            AudioManager.PlaySound(SoundName.BossThreeLaserFire, 1f * Config.MasterVolumeMultiplier);
            laser.StartFire();
            weaponSwitchTimer.Start(Config.StageThreeBossLaserLifeSpan);
        }

        #endregion
        #region Update Methods

        /// <summary>
        /// Keeps the boss in a box. X runs from half the screen width plus origin X plus 150 up to
        /// screen width minus origin X, and Y from origin Y plus 150 to screen height minus origin
        /// Y minus 150. Reaching a side points that component back inward and the vector is
        /// renormalized, so (1, -1) after a bounce becomes about (0.707, -0.707). The checks come
        /// before base.Update, so the new heading is already set when it runs.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            // once beyond boundary
            if (Position.X <= Config.ScreenWidth - (Sprite.Width / 2 + 30) && !inPosition)
            {
                // Runs once, the first time the boss is within half its width plus 30 of the right
                // edge, and turns its entry heading straight up.
                Direction = up;
                inPosition = true;
            }

            // check x or y boundary
            if (Position.X <= (Config.ScreenWidth / 2 + Sprite.Origin.X + 150f))
            {
                Direction.X = 1f;
            }
            else if (Position.X >= Config.ScreenWidth - Sprite.Origin.X)
            {
                Direction.X = -1f;
            }
            if (Position.Y <= Sprite.Origin.Y + 150f)
            {
                Direction.Y = 1f;
            }
            else if (Position.Y > Config.ScreenHeight - Sprite.Origin.Y - 150f)
            {
                Direction.Y = -1f;
            }
            Direction.Normalize();

            // perofm base functionality
            base.Update(gameTime);
        }

        /// <summary>
        /// Stops the behaviour timers so no phase change, laser or spawn follows death. Unless the
        /// game is resetting, it starts the death sequence: one explosion, the 0.2 explosion timer,
        /// the dummy graphic and the 5 level-complete delay. Sixteen ticks at 0.2 put the final
        /// blast about 3.2 after Remove, before the banner. base.Remove runs in both cases.
        /// </summary>
        public override void Remove()
        {
            // stop all projectiles from firing further
            movementTimer.Stop();
            weaponSwitchTimer.Stop();
            pauseForLaserFiring.Stop();
            laserChargeTimer.Stop();
            enemySpawnTimer.Stop();

            // irrelevant if game is ending (also this would crash the game without being checked since some things are null)
            if (!Game1.GameResetting)
            {
                // play splode sound
                AudioManager.PlaySound(SoundName.LargeExplosionOne, (float)random.NextDouble() * Config.MasterVolumeMultiplier * 0.5f, -0.5f);

                // create explosion
                EffectNode effect = new EffectNode(Config.ExplosionOne, new Vector2(Position.X + random.Next(-Config.StageThreeBossWidth / 2, Config.StageThreeBossWidth / 2), Position.Y + random.Next((-Config.StageThreeBossHeight / 2), Config.StageThreeBossHeight / 2)));

                // start the explosion timer to fire as fast as possible
                explosionTimer.Start(0.2d);

                // create the dummy graphic
                dummy = new EffectNode(Config.StageThreeBossDummySpriteSheet, Position);

                // start the level complete trigger timer
                levelCompleteTriggerTimer.Start(5d);
            }

            // remove ship via ship's remove
            base.Remove();
        }

        /// <summary>
        /// Each tick up to explosionLoopCount plays a sound, places one of 15 explosion sheets at a
        /// random point within the boss's width and height, and pulses rumble; the count advances
        /// even during a reset, when nothing is shown. The next tick stops the timer, removes the
        /// dummy graphic and plays the large final blast.
        /// </summary>
        private void explosionTimer_Fire()
        {
            if (explosionCurrentCount <= explosionLoopCount)
            {
                if (!Game1.GameResetting)
                {
                    // play splode sound
                    AudioManager.PlaySound(SoundName.LargeExplosionOne, (float)random.NextDouble() * Config.MasterVolumeMultiplier * 0.5f, -0.5f);

                    // determine what explosion to use randomly
                    SpriteSheet explosionToUse;
                    // Next(1, 16) yields 1 to 15, so each case can occur and the default is never
                    // chosen.
                    int chance = random.Next(1, 16);
                    switch (chance)
                    {
                        case 1:
                            explosionToUse = Config.ExplosionOne;
                            break;
                        case 2:
                            explosionToUse = Config.ExplosionTwo;
                            break;
                        case 3:
                            explosionToUse = Config.ExplosionThree;
                            break;
                        case 4:
                            explosionToUse = Config.ExplosionFour;
                            break;
                        case 5:
                            explosionToUse = Config.ExplosionFive;
                            break;
                        case 6:
                            explosionToUse = Config.ExplosionSix;
                            break;
                        case 7:
                            explosionToUse = Config.ExplosionSeven;
                            break;
                        case 8:
                            explosionToUse = Config.ExplosionEight;
                            break;
                        case 9:
                            explosionToUse = Config.ExplosionNine;
                            break;
                        case 10:
                            explosionToUse = Config.ExplosionTen;
                            break;
                        case 11:
                            explosionToUse = Config.ExplosionEleven;
                            break;
                        case 12:
                            explosionToUse = Config.ExplosionTwelve;
                            break;
                        case 13:
                            explosionToUse = Config.ExplosionThirteen;
                            break;
                        case 14:
                            explosionToUse = Config.ExplosionFourteen;
                            break;
                        case 15:
                            explosionToUse = Config.ExplosionFifteen;
                            break;
                        default:
                            explosionToUse = Config.ExplosionFifteen;
                            break;
                    }

                    // create explosion
                    EffectNode effect = new EffectNode(explosionToUse, new Vector2(Position.X + random.Next(-Config.StageThreeBossWidth / 2, Config.StageThreeBossWidth / 2), Position.Y + random.Next((-Config.StageThreeBossHeight / 2), Config.StageThreeBossHeight / 2)));
                    // Rumble goes only to player slots that have a ship, with the array index used
                    // as the PlayerIndex; the one shared rumble timer is restarted for each such
                    // player.
                    if (Config.RumbleOn)
                    {
                        for (int i = 0; i < Player.Players.Length; i++)
                        {
                            if (Player.Players[i].Ship != null)
                            {
                                GamePad.SetVibration((PlayerIndex)i, leftMotorBaseIntensity, rightMotorBaseIntensity);
                                rumbleTimer.Start(rumbleBurstDuration);
                            }
                        }
                    }
                }
                explosionCurrentCount++;
            }
            else
            {
                // stop explosion timer
                explosionTimer.Stop();

                // remove dummy graphic
                dummy.Remove();

                // play ultra crazy splode sound
                if (!Game1.GameResetting)
                {
                    AudioManager.PlaySound(SoundName.LargeExplosionOne, Config.MasterVolumeMultiplier * 0.7f, -0.5f);
                    EffectNode effect = new EffectNode(Config.ExtraLargeExplosion, Position);
                    if (Config.RumbleOn)
                    {
                        for (int i = 0; i < Player.Players.Length; i++)
                        {
                            if (Player.Players[i].Ship != null)
                            {
                                GamePad.SetVibration((PlayerIndex)i, leftMotorBaseIntensity, rightMotorBaseIntensity);
                                rumbleTimer.Start(rumbleDuration);
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #region Private Methods

        /// <summary>
        /// Bound to FireAction in the constructor; it spawns a shot only while alive and in the
        /// burst phase, so calls during the laser phase create nothing. The shot collides only with
        /// player ships and starts 25 pixels right of and below the given position.
        /// </summary>
        protected override void FireBullet(Vector2 direction, Vector2 position)
        {
            if (!Dead && mainGunsActive)
            {
                // play firing sound
                AudioManager.PlaySound(SoundName.ProjectileHit, 0.3f * Config.MasterVolumeMultiplier, 0.5f);

                // create and set projectile properties
                Projectile bullet = new ProjectilePirateCaptain(Config.CommonWarShipBulletSheet);
                bullet.CollisionList = PlayerShip.PlayerShips;
                bullet.Position = new Vector2(position.X + 25f, position.Y + 25f);
                bullet.Direction = direction;
                bullet.Speed = Config.StageThreeBossBulletSpeed;
                bullet.Damage = Config.StageThreeBossBulletDamage;
                bullet.ExplosionSpriteSheet = Config.ProjectileExplosion;
            }
        }

        /// <summary>
        /// Stops itself, then zeroes both motors on each pad whose player has a ship, ending the
        /// burst begun by the explosion handler.
        /// </summary>
        private void rumbleTimer_Fire()
        {
            rumbleTimer.Stop();
            for (int i = 0; i < Player.Players.Length; i++)
            {
                if (Player.Players[i].Ship != null)
                {
                    GamePad.SetVibration((PlayerIndex)i, 0f, 0f);
                }
            }
        }

        #endregion Private Methods
    }
}
