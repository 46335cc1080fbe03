/*
 * Runs a boss that alternates between a burst gun and a charged laser while roaming a box in the
 * right half of the screen, and spawns escort enemies on a repeating timer. The weapon-switch
 * timer flips mainGunsActive and laser.isActive; fireTimer_Fire starts the charge when the laser
 * is active; laserChargeTimer fires the beam; the switch timer then restores the guns and restarts
 * the paused timers. Remove begins a death sequence whose timers outlive the boss and end with the
 * level controller resuming normal spawning.
 */
namespace GalacticThunder
{
    #region Using Statements
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Input;
    using Microsoft.Xna.Framework.Media;
    using System;
    #endregion
    class StageSixBossTwo : EnemyShip
    {
        /// <summary>
        /// Child attachment that fires the boss laser; its isActive flag and mainGunsActive
        /// together are the phase state the timer handlers read.
        /// </summary>
        AttachmentBossLaser laser;
        Timer movementTimer;
        Timer weaponSwitchTimer;
        /// <summary>
        /// Started when charging begins, for charge time plus laser life, so it ends the stationary
        /// pause once the beam is done.
        /// </summary>
        Timer pauseForLaserFiring;
        Timer explosionTimer;
        Timer levelCompleteTriggerTimer;
        Timer laserChargeTimer;
        Timer enemySpawnTimer; 
        /// <summary>
        /// Death-sequence counter: explosionCurrentCount starts at 1 and rises on each
        /// explosionTimer tick until it passes explosionLoopCount.
        /// </summary>
        int explosionLoopCount;
        int explosionCurrentCount;
        int chance;
        float newSpeed;
        bool mainGunsActive;
        bool inPosition;
        /// <summary>
        /// Effect placed at the boss's position during the death sequence and removed when the last
        /// explosion fires.
        /// </summary>
        EffectNode dummy;
        Timer rumbleTimer;
        /// <summary>
        /// Rumble lengths for each small explosion and for the final one; the motor intensities
        /// apply to both.
        /// </summary>
        float rumbleBurstDuration;
        float rumbleDuration;
        float leftMotorBaseIntensity;
        float rightMotorBaseIntensity;

        // Movement Directional Vectors
        Vector2 left = new Vector2(-1f, 0f); // Left
        Vector2 right = new Vector2(1f, 0f);// Right
        Vector2 up = new Vector2(0f, -1f); // Up
        Vector2 down = new Vector2(0f, 1f); // Down
        /// <summary>
        /// The diagonals have length √2, about 1.41; Direction is normalized after one is picked,
        /// and because Vector2 is a struct these fields keep their raw values.
        /// </summary>
        Vector2 upLeft = new Vector2(-1f, -1f); // Diagonal Up Left
        Vector2 downLeft = new Vector2(-1f, 1f); // Diagonal Down Left
        Vector2 upRight = new Vector2(1f, -1f); // Diagonal Up Right
        Vector2 downRight = new Vector2(1f, 1f); // Diagonal Down Right

        public StageSixBossTwo(SpriteSheet spriteSheet) : base(spriteSheet)
        {
            this.Health = Config.StageThreeBossHealth;
            this.ExplosionSpriteSheet = Config.ExplosionOne;
            this.FireAction = new FireAction(FireBullet);

            this.Weapon = new WeaponBurst(this, Config.StageThreeBossBurstFireInterval, Config.StageThreeBossBurstFireTotal);
            this.Weapon.Direction = new Vector2(-1, 0);
            this.Weapon.Offset = new Vector2(-Sprite.Origin.X + 15, 0);

            random = new Random();

            fireTimer = new Timer();
            fireTimer.Fire += new NotifyHandler(fireTimer_Fire);
            fireTimer.Start(Config.StageThreeBossFireTimerInterval);

            // The laser is parented to the boss and starts inactive; it fires only after the first
            // weapon switch and a full charge.
            laser = new AttachmentBossLaser(Config.BlankSpriteSheet);
            laser.Position = this.Position;
            laser.SetParent(this);
            laser.FireAction = new FireAction(ProjectileBossLaser.FireBullet);

            laserChargeTimer = new Timer();
            laserChargeTimer.Fire +=new NotifyHandler(laserChargeTimer_Fire);

            laser.isActive = false;
            mainGunsActive = true;
            // The burst weapon is started here and again on each return from the laser phase, and
            // this class never stops it, so FireBullet's mainGunsActive check is what keeps gun
            // bullets from appearing while the laser is up.
            this.Weapon.StartFire();

            movementTimer = new Timer();
            movementTimer.Fire += new NotifyHandler(movementTimer_Fire);
            movementTimer.Start(Config.StageThreeBossMovementTimerInterval);

            weaponSwitchTimer = new Timer();
            weaponSwitchTimer.Fire += new NotifyHandler(weaponSwitchTimer_Fire);
            weaponSwitchTimer.Start(Config.StageThreeBossFireTimerInterval * 2);

            pauseForLaserFiring = new Timer();
            pauseForLaserFiring.Fire += new NotifyHandler(pauseForFiring_Fire);

            explosionTimer = new Timer();
            explosionTimer.Fire += new NotifyHandler(explosionTimer_Fire);
            // 15 ticks of random explosions come before the final blast; with the count starting
            // at 1, the 16th tick is the finale.
            explosionLoopCount = 15;
            explosionCurrentCount = 1;

            levelCompleteTriggerTimer = new Timer();
            levelCompleteTriggerTimer.Fire +=new NotifyHandler(levelCompleteTriggerTimer_Fire);

            enemySpawnTimer = new Timer();
            enemySpawnTimer.Fire += new NotifyHandler(enemySpawnTimer_Fire);
            // Its handler never stops it, so escorts keep arriving every 5 until Remove stops the
            // timer.
            enemySpawnTimer.Start(5);

            rumbleDuration = .5f;
            rumbleBurstDuration = .125f;
            rumbleTimer = new Timer();
            rumbleTimer.Fire += new NotifyHandler(rumbleTimer_Fire);

            leftMotorBaseIntensity = .5f;
            rightMotorBaseIntensity = .5f;
        }

        void enemySpawnTimer_Fire()
        {
            Random random = new Random();
            int spawnChance = random.Next(2);

            // Picks one of two escort types with even odds and places it just past the right edge,
            // 150 from the vertical middle on the half opposite the boss: with a screen height of
            // 720 and the boss at y 500, the escort appears at y 210.
            switch (spawnChance)
            {
                case 0:
                    if (this.Position.Y >= Config.ScreenHeight / 2)
                    {
                        CommonWarShip enemy = new CommonWarShip(Config.CommonWarShipSpriteSheet);
                        enemy.Position = new Vector2(Config.ScreenWidth + enemy.Sprite.Origin.X -1, Config.ScreenHeight / 2 - 150);
                        enemy.Speed = Config.CommonWarShipSpeed;
                        enemy.Direction = new Vector2(-1, 0);
                    }
                    else
                    {
                        CommonWarShip enemy = new CommonWarShip(Config.CommonWarShipSpriteSheet);
                        enemy.Position = new Vector2(Config.ScreenWidth + enemy.Sprite.Origin.X - 1, Config.ScreenHeight / 2 + 150);
                        enemy.Speed = Config.CommonWarShipSpeed;
                        enemy.Direction = new Vector2(-1, 0);
                    }
                    break;

                case 1:
                    if (this.Position.Y >= Config.ScreenHeight / 2)
                    {
                        EnemySphere enemy = new EnemySphere(Config.EnemySphereSpriteSheet);
                        enemy.Position = new Vector2(Config.ScreenWidth + enemy.Sprite.Origin.X - 1, Config.ScreenHeight / 2 - 150);
                        enemy.Speed = Config.EnemySphereSpeed;
                        enemy.Direction = new Vector2(-1, 0);
                    }
                    else
                    {
                        EnemySphere enemy = new EnemySphere(Config.EnemySphereSpriteSheet);
                        enemy.Position = new Vector2(Config.ScreenWidth + enemy.Sprite.Origin.X - 1, Config.ScreenHeight / 2 + 150);
                        enemy.Speed = Config.EnemySphereSpeed;
                        enemy.Direction = new Vector2(-1, 0);
                    }
                    break;


            }
        }

        void weaponSwitchTimer_Fire()
        {
            // Stopped on every tick; only laserChargeTimer_Fire and the return to guns below
            // restart it, so each switch happens once per phase.
            weaponSwitchTimer.Stop();
            // Guns to laser only flips the flags; the charge itself starts on the next fireTimer
            // tick, which sees the active laser.
            if (mainGunsActive == true)
            {
                mainGunsActive = false;
                laser.isActive = true;
            }
            else
            {
                // Laser to guns turns the beam off and restarts the gun and the fire, movement and
                // switch timers that the laser phase had stopped.
                if (laser.isActive == true)
                {
                    laser.isActive = false;
                    laser.StopFire();
                    mainGunsActive = true;

                    if (this.Weapon != null) 
                        this.Weapon.StartFire();

                    fireTimer.Start(Config.StageThreeBossFireTimerInterval);
                    movementTimer.Start(Config.StageThreeBossMovementTimerInterval);
                    weaponSwitchTimer.Start(Config.StageThreeBossFireTimerInterval * 2);
                }
            }
        }

        void levelCompleteTriggerTimer_Fire()
        {
            // Started in Remove, so this runs after the boss is gone: it sets every structure to
            // the stage six foreground speed, hands spawning back to LevelSixController, starts
            // its next boss timer at 60, sends in a bomb drop and switches to the section three
            // music.
            levelCompleteTriggerTimer.Stop();

            foreach (LevelStructure levelStructure in LevelStructure.LevelStructures)
            {
                levelStructure.Speed = Config.StageSixForegroundSpeed;
            }

            LevelSixController.SpawningActive = true;
            LevelSixController.LevelSixBossActive = false;
            LevelSixController.BossSpawnTimer.Start(60);

            BombDrop bombDrop = new BombDrop(Config.BombDropSpriteSheet);
            bombDrop.Position = new Vector2(Config.ScreenWidth + bombDrop.Sprite.Origin.X - 1, 80);
            bombDrop.Speed = Config.BombDropMovementSpeed;
            bombDrop.Direction = new Vector2(-1, 0);

            AudioManager.activeSong = LevelSixScreen.SectionThreeMusic;
            AudioManager.PlayMusic(LevelSixScreen.SectionThreeMusic, Config.MusicVolume);
        }

        void pauseForFiring_Fire()
        {
            pauseForLaserFiring.Stop();

            // Ends the laser pause by heading straight up or down with even odds; the movement
            // timer stays stopped until the switch timer restores the guns.
            chance = random.Next(2);
            if (chance == 0)
                Direction = this.up;

            else
                Direction = this.down;

            // Random.Next excludes its upper bound and the bounds are cast to int first, so with a
            // movement speed of 4 the new speed is 2, 3 or 4.
            newSpeed = random.Next((int)(Config.StageThreeBossMovementSpeed - 2), (int)(Config.StageThreeBossMovementSpeed + 1));

            Speed = newSpeed;
        }

        void movementTimer_Fire()
        {
            // Each tick changes course only half the time; otherwise the current direction and
            // speed carry on.
            chance = random.Next(2);
            if (chance == 0)
            {
                chance = random.Next(8);
                switch (chance)
                {
                    case 0:
                        Direction = this.left;
                        break;

                    case 1:
                        Direction = this.right;
                        break;

                    case 2:
                        Direction = this.up;
                        break;

                    case 3:
                        Direction = this.down;
                        break;

                    case 4:
                        Direction = this.upLeft;
                        break;

                    case 5:
                        Direction = this.downLeft;
                        break;

                    case 6:
                        Direction = this.upRight;
                        break;

                    case 7:
                        Direction = this.downRight;
                        break;
                }
                // Normalizing gives diagonals the same speed as straight moves: (1, -1) becomes
                // about (0.71, -0.71).
                Direction.Normalize();

                newSpeed = random.Next((int)(Config.StageThreeBossMovementSpeed - 2), (int)(Config.StageThreeBossMovementSpeed + 1));

                Speed = newSpeed;
            }
        }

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
                    // Starting the laser: movement and firing stop, the pause begins, and the
                    // charge timer fires the beam once the charge time has passed, with a charge
                    // effect drawn 140 left and 5 up of the boss. Stopping fireTimer keeps the
                    // charge from starting twice in one phase.
                    if (laser.isActive == true)
                    {
                        fireTimer.Stop();
                        movementTimer.Stop();
                        Speed = 0;
                        pauseForLaserFiring.Start(Config.StageThreeBossLaserLifeSpan + Config.StageThreeBossLaserChargeTime);
                        AudioManager.PlaySound(SoundName.BossThreeLaserCharge, 1f * Config.MasterVolumeMultiplier, .5f, 0);
                        laserChargeTimer.Start(Config.StageThreeBossLaserChargeTime);

                        EffectNode laserCharge = new EffectNode(Config.StageThreeBossLaserChargeSheet, new Vector2 (this.Position.X - 140, this.Position.Y - 5));
                    }
                }
            }
        }

        void laserChargeTimer_Fire()
        {
            laserChargeTimer.Stop();
            AudioManager.PlaySound(SoundName.BossThreeLaserFire, 1f * Config.MasterVolumeMultiplier, -1f, 0);
            laser.StartFire();
            // The switch timer now runs for the laser's life, so it and the pause timer both end
            // about charge time plus laser life after charging began.
            weaponSwitchTimer.Start(Config.StageThreeBossLaserLifeSpan);
        }
        public override void Update(GameTime gameTime)
        {

            // Make sure boss is ready to go
            if (this.Position.X <= Config.ScreenWidth - (this.Sprite.Width/2 + 30) && !inPosition)
            {
                Direction = up;
                inPosition = true;
            }
            
            

            // Keeps the boss in a box by forcing only the sign of each component, so a heading
            // that meets an edge turns diagonal before Normalize rescales it: up (0, -1) at the
            // left bound becomes (1, -1), then about (0.71, -0.71).
            if (this.Position.X <= Config.ScreenWidth / 2 + Sprite.Origin.X + 150)
            {
                Direction.X = 1;
            }
            else if (this.Position.X >= Config.ScreenWidth - Sprite.Origin.X)
            {
                Direction.X = -1;
            }

            if (this.Position.Y <= Sprite.Origin.Y + 150)
            {
                Direction.Y = 1;
            }
            else if (this.Position.Y > Config.ScreenHeight - Sprite.Origin.Y - 150)
            {
                Direction.Y = -1;
            }
            Direction.Normalize();
            base.Update(gameTime);
        }

        public override void Remove()
        {
            // Stops the combat timers but not explosionTimer, levelCompleteTriggerTimer or
            // rumbleTimer, since the death sequence is started below and runs after removal.
            movementTimer.Stop();
            weaponSwitchTimer.Stop();
            pauseForLaserFiring.Stop();
            laserChargeTimer.Stop();
            enemySpawnTimer.Stop();
            // During a game reset no part of the death sequence starts; the music is stopped
            // either way.
            if (!Game1.GameResetting)
            {
                // Volume is random between 0 and half the master multiplier; the explosion lands
                // anywhere in the boss's width-by-height box.
                AudioManager.PlaySound(SoundName.LargeExplosionOne, (float)random.NextDouble() * Config.MasterVolumeMultiplier * .5f, -.5f, 0);
                EffectNode expl = new EffectNode(Config.ExplosionOne, new Vector2(this.Position.X + random.Next(-Config.StageThreeBossWidth / 2, Config.StageThreeBossWidth / 2), this.Position.Y + random.Next(-Config.StageThreeBossHeight / 2, Config.StageThreeBossHeight / 2)));
                explosionTimer.Start(.2);

                // dummy is assigned only here, on the same path that starts explosionTimer, so it
                // is set whenever explosionTimer_Fire reaches its final branch.
                dummy = new EffectNode(Config.StageThreeBossDummySpriteSheet, new Vector2(this.Position.X, this.Position.Y)); 

                // With explosions every .2, the finale comes on the 16th tick, about 3.2 after
                // removal, ahead of this trigger at 5.
                levelCompleteTriggerTimer.Start(5);  



            }

            MediaPlayer.Stop();
            base.Remove();
        }

        void explosionTimer_Fire()
        {
            // Ticks 1 to 15 each add one random explosion and a short rumble; a reset partway
            // through still advances the count but shows nothing.
            if (explosionCurrentCount <= explosionLoopCount)
            {
                if (!Game1.GameResetting)
                {
                    AudioManager.PlaySound(SoundName.LargeExplosionOne, (float)random.NextDouble() * Config.MasterVolumeMultiplier * .5f, -.5f, 0);
                    SpriteSheet explosion;
                    // Random.Next(1, 16) returns 1 to 15, one per explosion sheet; the default
                    // case is never reached but gives explosion a value on every path, which C#
                    // requires before it is used.
                    int currentExplosion = random.Next(1, 16);
                    switch (currentExplosion)
                    {
                        case 1:
                            explosion = Config.ExplosionOne;
                            break;
                        case 2:
                            explosion = Config.ExplosionTwo;
                            break;
                        case 3:
                            explosion = Config.ExplosionThree;
                            break;
                        case 4:
                            explosion = Config.ExplosionFour;
                            break;
                        case 5:
                            explosion = Config.ExplosionFive;
                            break;
                        case 6:
                            explosion = Config.ExplosionSix;
                            break;
                        case 7:
                            explosion = Config.ExplosionSeven;
                            break;
                        case 8:
                            explosion = Config.ExplosionEight;
                            break;
                        case 9:
                            explosion = Config.ExplosionNine;
                            break;
                        case 10:
                            explosion = Config.ExplosionTen;
                            break;
                        case 11:
                            explosion = Config.ExplosionEleven;
                            break;
                        case 12:
                            explosion = Config.ExplosionTwelve;
                            break;
                        case 13:
                            explosion = Config.ExplosionThirteen;
                            break;
                        case 14:
                            explosion = Config.ExplosionFourteen;
                            break;
                        case 15:
                            explosion = Config.ExplosionFifteen;
                            break;
                        default:
                            explosion = Config.ExplosionFifteen;
                            break;
                    }
                    EffectNode expl = new EffectNode(explosion, new Vector2(this.Position.X + random.Next(-Config.StageThreeBossWidth / 2, Config.StageThreeBossWidth / 2), this.Position.Y + random.Next(-Config.StageThreeBossHeight / 2, Config.StageThreeBossHeight / 2)));

                    if (Config.RumbleOn)
                    {
                        // Every player with a ship vibrates, and each one restarts the same
                        // rumbleTimer for the burst length; its handler then turns all of them off
                        // at once.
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
                // Finale on the tick after the 15th: stops the timer, removes the dummy effect
                // and, unless resetting, plays an extra-large explosion with the longer rumble.
                explosionTimer.Stop();
                dummy.Remove();

                if (!Game1.GameResetting)
                {
                    AudioManager.PlaySound(SoundName.LargeExplosionOne, .7f * Config.MasterVolumeMultiplier, -.5f, 0);
                    EffectNode expl = new EffectNode(Config.ExtraLargeExplosion, this.Position);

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

       

        protected override void FireBullet(Vector2 direction, Vector2 position)
        {
            if (!Dead)
            {
                // Only the main-gun phase spawns bullets; calls made while the laser phase is on
                // do nothing.
                if (mainGunsActive == true)
                {
                    AudioManager.PlaySound(SoundName.ProjectileHit, .3f * Config.MasterVolumeMultiplier, .5f, 0);
                    Projectile bullet = new ProjectilePirateCaptain(Config.CommonWarShipBulletSheet);
                    bullet.CollisionList = PlayerShip.PlayerShips;
                    // Bullets start 25 right and 25 below the position the weapon passes in, and
                    // they target the player ships.
                    bullet.Position = new Vector2(position.X + 25, position.Y + 25);
                    bullet.Direction = direction;
                    bullet.Speed = Config.StageThreeBossBulletSpeed;
                    bullet.Damage = Config.StageThreeBossBulletDamage;
                    bullet.ExplosionSpriteSheet = Config.ProjectileExplosion;
                }
            }
        }

        void rumbleTimer_Fire()
        {
            // Turns off vibration for every player with a ship, ending both the short bursts and
            // the final long rumble.
            rumbleTimer.Stop();
            for (int i = 0; i < Player.Players.Length; i++)
            {
                if (Player.Players[i].Ship != null)
                {
                    GamePad.SetVibration((PlayerIndex)i, 0, 0);
                }
            }
        }
    }
}
