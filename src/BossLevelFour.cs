/*
 * Runs the stage-four boss as a body with four attached parts (core, left arm, right arm and gun),
 * and takes all its damage through the core: each frame Update compares the core's health with the
 * last value it saw and subtracts any drop from the boss's own health. A set of timers drives the
 * fight. They pick a random weapon and its speed, pick a random heading, spawn escorts and stop
 * the ground scroll once. Meanwhile Update keeps the boss bouncing inside the right half of the
 * screen, above the ground. When health reaches zero, Remove stops those timers and raises the
 * static KillVolcano flag that VolcanoFireball reads. It then starts a chain of timed explosions,
 * followed by the stage-clear banner.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using System;
using System.Collections.Generic;

namespace GalacticThunder
{
    class BossLevelFour : EnemyShip
    {
        /// <summary>
        /// Seconds after construction before groundMovementTimer_Fire halts the ground scroll.
        /// </summary>
        private const double GROUND_MOVEMENT_TIMER_DURATION = 4.0;
        /// <summary>
        /// Static list the boss adds itself to when it is constructed; it is replaced with an empty
        /// list once the final explosion has played.
        /// </summary>
        public static List<GameNode> BossFourSections = new List<GameNode>();

        private Timer groundMovementTimer;

        private BossFourLeftArm leftArm;
        private BossFourRightArm rightArm;
        private BossFourCore core;
        private BossFourGun gun;
        /// <summary>
        /// Offsets from the boss's position at which each part is placed when it is created.
        /// </summary>
        private Vector2 coreOffset;
        private Vector2 leftArmOffset;
        private Vector2 rightArmOffset;
        private Vector2 gunOffset;

        /// <summary>
        /// Core health as seen on the last hit; Update compares it with the current core health to
        /// detect new hits.
        /// </summary>
        private int previousCoreHealth;

        private Timer explosionTimer;
        private Timer levelCompleteTriggerTimer;

        /// <summary>
        /// explosionTimer_Fire spawns one explosion per tick while explosionCurrentCount is at most
        /// explosionLoopCount. Starting at 1 with a limit of 15, that gives 15 small explosions
        /// before the final one.
        /// </summary>
        private int explosionLoopCount;
        private int explosionCurrentCount;

        private Timer rumbleTimer;
        /// <summary>
        /// Vibration lengths in seconds: a short burst for each small explosion and a longer one
        /// for the final explosion.
        /// </summary>
        private float rumbleBurstDuration, rumbleDuration;
        private float leftMotorBaseIntensity;
        private float rightMotorBaseIntensity;

        /// <summary>
        /// Which part fireTimer_Fire asks to shoot; only changeWeapon_Fire changes it after
        /// construction.
        /// </summary>
        private ActiveWeapon activeWeapon;
        private Timer changeWeapon;
        private Timer changeMovementPattern;

        /// <summary>
        /// Set when the boss is removed; while it is true, every VolcanoFireball destroys itself in
        /// its Update.
        /// </summary>
        public static bool KillVolcano = false;

        /// <summary>
        /// The eight headings changeMovementPattern_Fire picks from. The diagonals have length √2
        /// here; they are copied into Direction and normalized only there.
        /// </summary>
        Vector2 left = new Vector2(-1, 0);
        Vector2 right = new Vector2(1, 0);
        Vector2 up = new Vector2(0, -1);
        Vector2 down = new Vector2(0, 1);
        Vector2 upLeft = new Vector2(-1, -1);
        Vector2 downLeft = new Vector2(-1, 1);
        Vector2 upRight = new Vector2(1, -1);
        Vector2 downRight = new Vector2(1, 1);

        private Timer enemySpawnTimer;

        public BossLevelFour(SpriteSheet spriteSheet)
            : base(spriteSheet)
        {
            // This timer only triggers fireTimer_Fire; which part actually shoots depends on
            // activeWeapon.
            fireTimer = new Timer();
            fireTimer.Fire += fireTimer_Fire;
            fireTimer.Start(Config.StageFourBossFireTimerInterval);

            BossFourSections.Add(this);
            coreOffset = new Vector2(-27, -83);
            leftArmOffset = new Vector2(-32, -53);
            rightArmOffset = new Vector2(-37, -58);
            gunOffset = new Vector2(-70, -85);

            // Each part is placed at the boss's current position plus its offset, then parented to
            // the boss.
            core = new BossFourCore(Config.StageFourBossCoreSheet);
            core.Position = this.Position + coreOffset;
            core.SetParent(this);
            // Read right after the core is created, so the first Update sees no drop.
            previousCoreHealth = core.Health;

            leftArm = new BossFourLeftArm(Config.StageFourBossLeftArmSheet);
            leftArm.Position = this.Position + leftArmOffset;
            leftArm.SetParent(this);

            rightArm = new BossFourRightArm(Config.StageFourBossRightArmSheet);
            rightArm.Position = this.Position + rightArmOffset;
            rightArm.SetParent(this);

            gun = new BossFourGun(Config.StageFourBossGunSheet);
            gun.Position = this.Position + gunOffset;
            gun.SetParent(this);

            ExplosionSpriteSheet = Config.ExplosionOne;
            Health = Config.StageFourBossHealth;
            random = new Random();

            explosionTimer = new Timer();
            explosionTimer.Fire += explosionTimer_Fire;
            explosionLoopCount = 15;
            explosionCurrentCount = 1;

            levelCompleteTriggerTimer = new Timer();
            levelCompleteTriggerTimer.Fire += levelCompleteTriggerTimer_Fire;

            rumbleDuration = 0.5f;
            rumbleBurstDuration = 0.125f;
            rumbleTimer = new Timer();
            rumbleTimer.Fire += rumbleTimer_Fire;
            leftMotorBaseIntensity = 0.5f;
            rightMotorBaseIntensity = 0.5f;
            // frequency and amplitude drive the vertical cosine bob that Update adds after
            // movement.
            frequency = 10.0f;
            amplitude = 0.2f;

            // The fight opens with the cannon until changeWeapon_Fire first fires.
            activeWeapon = ActiveWeapon.Cannon;
            changeMovementPattern = new Timer();
            changeMovementPattern.Fire += changeMovementPattern_Fire;
            changeMovementPattern.Start(Config.StageFourBossMovementChangeInterval);
            changeWeapon = new Timer();
            changeWeapon.Fire += changeWeapon_Fire;
            changeWeapon.Start(Config.StageFourBossWeaponChangeInterval);

            // One-shot: its handler stops it the first time it fires, 4 seconds in.
            groundMovementTimer = new Timer();
            groundMovementTimer.Fire += groundMovementTimer_Fire;
            groundMovementTimer.Start(GROUND_MOVEMENT_TIMER_DURATION);

            VolcanoEmitter.VolcanoEmitterMovementStopped = true;

            enemySpawnTimer = new Timer();
            enemySpawnTimer.Fire += enemySpawnTimer_Fire;
            // Escorts keep spawning every 5 seconds until Remove stops this timer.
            enemySpawnTimer.Start(5.0);
        }

        /// <summary>
        /// Spawns one randomly chosen escort at the right edge, flying left at its configured
        /// speed, on the half of the screen opposite the boss. With the boss at or above the
        /// middle, the escort enters 100 pixels below the middle; otherwise it enters 200 pixels
        /// above it.
        /// </summary>
        private void enemySpawnTimer_Fire()
        {
            float height;

            if (Position.Y <= Config.ScreenHeight / 2)
            {
                height = Config.ScreenHeight / 2 + 100;
            }
            else
            {
                height = Config.ScreenHeight / 2 - 200;
            }

            // random.Next(3) yields 0, 1 or 2, one value per escort type, so the default case is
            // not reached.
            int escortType = random.Next(3);

            switch (escortType)
            {
                case 0:
                    SonicFighter sonicFighter = new SonicFighter(Config.SonicFighterSpriteSheet);
                    sonicFighter.Position = new Vector2(Config.ScreenWidth + sonicFighter.Sprite.Origin.X - 1, height);
                    sonicFighter.Speed = Config.SonicFighterSpeed;
                    sonicFighter.Direction = new Vector2(-1, 0);
                    break;
                case 1:
                    EliteWarShip ewShip = new EliteWarShip(Config.EliteWarShipSpriteSheet);
                    ewShip.Position = new Vector2(Config.ScreenWidth + ewShip.Sprite.Origin.X - 1, height);
                    ewShip.Speed = Config.EliteWarShipSpeed;
                    ewShip.Direction = new Vector2(-1, 0);
                    break;
                case 2:
                    ElitePirateShip epShip = new ElitePirateShip(Config.ElitePirateSpriteSheet);
                    epShip.Position = new Vector2(Config.ScreenWidth + epShip.Sprite.Origin.X - 1, height);
                    epShip.Speed = Config.ElitePirateShipSpeed;
                    epShip.Direction = new Vector2(-1, 0);
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Halts every level structure by zeroing its speed; stopping the timer first makes this
        /// run only once.
        /// </summary>
        private void groundMovementTimer_Fire()
        {
            groundMovementTimer.Stop();

            foreach (LevelStructure ls in LevelStructure.LevelStructures)
            {
                ls.Speed = 0;
            }
        }

        /// <summary>
        /// Each tick asks the part behind the active weapon to fire. The arm weapons fire only when
        /// their arm reports it is in firing position, so a tick that comes while an arm is still
        /// moving is skipped. A dead boss fires nothing.
        /// </summary>
        protected override void fireTimer_Fire()
        {
            if (Dead)
            {
                return;
            }
            switch (activeWeapon)
            {
                case ActiveWeapon.Cannon:
                    gun.StartFire();
                    break;
                case ActiveWeapon.Flame:
                    if (rightArm.InFiringPosition)
                    {
                        rightArm.StartFire();
                    }
                    break;
                case ActiveWeapon.Missile:
                    if (leftArm.InFiringPosition)
                    {
                        leftArm.StartFire();
                    }
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Picks one of three weapons at random, stops and deactivates the parts not in use, and
        /// sets the boss's speed for that weapon. The cannon uses 1.5 times base speed, flame uses
        /// base speed and missiles use twice base speed; with a base of 100 the boss moves at 150,
        /// 100 or 200.
        /// </summary>
        private void changeWeapon_Fire()
        {
            int weaponType = random.Next(3);

            switch (weaponType)
            {
                case 0:
                    activeWeapon = ActiveWeapon.Cannon;
                    // Unused arms are both stopped and made inactive, while the gun is only told
                    // to stop.
                    rightArm.StopFire();
                    rightArm.IsActive = false;
                    leftArm.StopFire();
                    leftArm.IsActive = false;
                    this.Speed = Config.StageFourBossBaseSpeed * 1.5f;
                    break;
                case 1:
                    activeWeapon = ActiveWeapon.Flame;
                    gun.StopFire();
                    leftArm.StopFire();
                    leftArm.IsActive = false;
                    rightArm.IsActive = true;
                    this.Speed = Config.StageFourBossBaseSpeed;
                    break;
                case 2:
                    activeWeapon = ActiveWeapon.Missile;
                    gun.StopFire();
                    rightArm.StopFire();
                    rightArm.IsActive = false;
                    leftArm.IsActive = true;
                    this.Speed = Config.StageFourBossBaseSpeed * 2;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Replaces the heading with one of eight compass directions chosen at random and leaves
        /// speed unchanged; Update may still flip components at the screen bounds.
        /// </summary>
        private void changeMovementPattern_Fire()
        {
            int directions = random.Next(8);

            switch (directions)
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
                default: break;
            }
            // Normalizing gives diagonals the same speed as straight moves: (-1, -1) becomes about
            // (-0.707, -0.707).
            Direction.Normalize();
        }

        /// <summary>
        /// Shows the stage-clear banner at the screen center, standing still; stopping the timer
        /// first makes the banner appear only once.
        /// </summary>
        private void levelCompleteTriggerTimer_Fire()
        {
            levelCompleteTriggerTimer.Stop();

            StageClearWording stageClear = new StageClearWording(Config.StageClearSpriteSheet, 4);
            stageClear.Position = new Vector2(Config.ScreenWidth / 2, Config.ScreenHeight / 2);
            stageClear.Direction = new Vector2(0, 0);
            stageClear.Speed = 0;
        }

        /// <summary>
        /// Called by Update when health reaches zero. While Game1.GameResetting is set, only the
        /// timers are stopped. Otherwise it plays one explosion, starts further explosions every
        /// 0.2 seconds and schedules the stage-clear banner for 5 seconds later, all before the
        /// base removal.
        /// </summary>
        public override void Remove()
        {
            enemySpawnTimer.Stop();
            // Ends all volcano fireballs: each one destroys itself on its next Update.
            KillVolcano = true;
            changeWeapon.Stop();
            changeMovementPattern.Stop();
            enemySpawnTimer.Stop();
            fireTimer.Stop();

            if (!Game1.GameResetting)
            {
                // Volume is random, between 0 and half the master volume.
                AudioManager.PlaySound(SoundName.LargeExplosionOne, (float)random.NextDouble() * Config.MasterVolumeMultiplier * 0.5f, -0.5f, 0);
                // The blast lands at a random point over the body. X runs from 30 pixels in from
                // the left edge to just short of the right edge, and Y covers the full height. For
                // example, a width of 200 gives X offsets from -70 to 99.
                new EffectNode(Config.ExplosionOne, new Vector2(Position.X + random.Next(-(Config.StageFourBossWidth / 2 - 30), Config.StageFourBossWidth / 2),
                                                                Position.Y + random.Next(-Config.StageFourBossHeight / 2, Config.StageFourBossHeight / 2)));
                // Fifteen ticks at 0.2 seconds give about 3 seconds of small explosions, with the
                // final blast on the next tick and the banner at 5 seconds.
                explosionTimer.Start(0.2);
                levelCompleteTriggerTimer.Start(5.0);
            }
            base.Remove();
        }

        private void explosionTimer_Fire()
        {
            // Counts from 1 through explosionLoopCount, one small explosion per tick; the tick
            // after that plays the final explosion and stops the timer.
            if (explosionCurrentCount <= explosionLoopCount)
            {
                if (!Game1.GameResetting)
                {
                    AudioManager.PlaySound(SoundName.LargeExplosionOne, (float)random.NextDouble() * Config.MasterVolumeMultiplier * 0.5f, -0.5f, 0);
                    // Next(1, 16) yields 1 to 15, matching the fifteen cases, so the default
                    // branch is not reached.
                    int explode = random.Next(1, 16);
                    SpriteSheet spriteSheet;

                    switch (explode)
                    {
                        case 1:
                            spriteSheet = Config.ExplosionOne;
                            break;
                        case 2:
                            spriteSheet = Config.ExplosionTwo;
                            break;
                        case 3:
                            spriteSheet = Config.ExplosionThree;
                            break;
                        case 4:
                            spriteSheet = Config.ExplosionFour;
                            break;
                        case 5:
                            spriteSheet = Config.ExplosionFive;
                            break;
                        case 6:
                            spriteSheet = Config.ExplosionSix;
                            break;
                        case 7:
                            spriteSheet = Config.ExplosionSeven;
                            break;
                        case 8:
                            spriteSheet = Config.ExplosionEight;
                            break;
                        case 9:
                            spriteSheet = Config.ExplosionNine;
                            break;
                        case 10:
                            spriteSheet = Config.ExplosionTen;
                            break;
                        case 11:
                            spriteSheet = Config.ExplosionEleven;
                            break;
                        case 12:
                            spriteSheet = Config.ExplosionTwelve;
                            break;
                        case 13:
                            spriteSheet = Config.ExplosionThirteen;
                            break;
                        case 14:
                            spriteSheet = Config.ExplosionFourteen;
                            break;
                        case 15:
                            spriteSheet = Config.ExplosionFifteen;
                            break;
                        default: spriteSheet = Config.ExplosionFifteen; break;
                    }
                    new EffectNode(spriteSheet, new Vector2(Position.X + random.Next(-(Config.StageFourBossWidth / 2 - 30), Config.StageFourBossWidth / 2),
                                                                Position.Y + random.Next(-Config.StageFourBossHeight / 2, Config.StageFourBossHeight / 2)));
                    // Each player who has a ship vibrates at half strength on both motors. The
                    // shared rumbleTimer is restarted for each player, so all of them stop
                    // together one burst after the last start.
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
                // The count advances even while resetting, so the sequence still ends on the same
                // tick.
                explosionCurrentCount++;
            }
            else
            {
                // Replacing the static list drops the references it held to the boss sections.
                BossFourSections = new List<GameNode>();
                explosionTimer.Stop();

                if (!Game1.GameResetting)
                {
                    AudioManager.PlaySound(SoundName.LargeExplosionOne, 0.7f * Config.MasterVolumeMultiplier, -0.5f, 0);
                    // The final explosion is drawn at the boss's center rather than at a random
                    // point.
                    new EffectNode(Config.ExtraLargeExplosion, this.Position);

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

        /// <summary>
        /// Does nothing, so direct hits on the body are ignored; the boss loses health only through
        /// the core check in Update.
        /// </summary>
        public override void TakeDamage(int amount)
        {

        }

        public override void Update(GameTime gameTime)
        {
            // A drop in core health is applied to the boss. With Health 500, previousCoreHealth
            // 100 and core.Health 80, Health becomes 500 - 100 + 80 = 480.
            if (core.Health < previousCoreHealth)
            {
                Health = Health - previousCoreHealth + core.Health;
                AudioManager.PlaySound(SoundName.MenuSelection, 1.0f * Config.MasterVolumeMultiplier, -0.5f, 0);
                if (Health <= 0)
                {
                    // Raises the explode action before Remove, which stops the timers and begins
                    // the explosion sequence.
                    Perform(Action_Explode, new EventArgs());
                    Remove();
                }
                else
                {
                    // Shows the second texture as the hit effect, timed by hitTimer.
                    Sprite.TextureIndex = 1;
                    hitTimer.Start(Config.DamageEffectTimeout);
                }
                previousCoreHealth = core.Health;
            }

            // Keeps the boss in the right half of the screen and above the ground sections. Each
            // bound is measured from the sprite's origin, and reaching one turns that axis of
            // Direction back inward.
            if (Position.X <= Config.ScreenWidth / 2 + Sprite.Origin.X)
            {
                Direction.X = 1;
            }
            else if (Position.X >= Config.ScreenWidth - Sprite.Origin.X)
            {
                Direction.X = -1;
            }
            if (Position.Y <= Sprite.Origin.Y)
            {
                Direction.Y = 1;
            }
            else if (Position.Y > Config.ScreenHeight - Sprite.Origin.Y - Config.StageFourGroundSectionsHeight)
            {
                Direction.Y = -1;
            }
            // Renormalizing keeps speed steady when a bound turns a straight heading into a
            // diagonal: (1, 0) with Y forced to 1 becomes about (0.707, 0.707).
            Direction.Normalize();
            
            base.Update(gameTime);

            Vector2 BossMove = Vector2.Zero;
            // After the base movement, adds a cosine bob of up to 0.2 pixels per frame vertically,
            // cycling at 10 radians per second of game time.
            BossMove.Y = (float)Math.Cos(gameTime.TotalGameTime.TotalSeconds * frequency) * amplitude;

            this.Position += BossMove;
        }

        /// <summary>
        /// Ends the rumble by zeroing both motors for each player who has a ship, and stops itself
        /// so it acts once per start.
        /// </summary>
        private void rumbleTimer_Fire()
        {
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
