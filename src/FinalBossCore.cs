/*
 * Runs the final boss core, which enters from the right, halts along with the scrolling scenery,
 * and is steered from outside through three static flags. FinalBossReady reports that the core is
 * in place, ActivateWeapon asks it to start its fire timer, and CoreDamageable decides whether
 * hits count; the constructor clears all three. While it lives, a spawn timer sends escorts or a
 * flame column. On Remove it runs a timed explosion chain with rumble, a dummy core graphic and a
 * stage-clear banner.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace GalacticThunder
{
    class FinalBossCore : EnemyShip
    {
        #region Fields

        /// <summary>
        /// Static, so shared and readable by other classes; it is set on every Update once the core
        /// reaches its stop point, and cleared by the constructor or by Remove during a reset.
        /// </summary>
        public static bool FinalBossReady;
        private Timer explosionTimer;
        private Timer levelCompleteTriggerTimer;
        private Timer enemySpawnTimer;
        private int explosionLoopCount;
        private int explosionCurrentCount;
        private EffectNode dummy;

        // Rumble Timer
        private Timer rumbleTimer;
        private float rumbleBurstDuration;
        private float rumbleDuration;
        private float leftMotorBaseIntensity;
        private float rightMotorBaseIntensity;

        /// <summary>
        /// Set from outside; Update answers it by starting the fire timer and clearing it, so each
        /// set starts firing once. No other code shown here starts the fire timer.
        /// </summary>
        public static bool ActivateWeapon;
        /// <summary>
        /// While false, TakeDamage drops every hit without a sound.
        /// </summary>
        public static bool CoreDamageable;

        #endregion

        #region Constructor

        /// <summary>
        /// Creating a core resets the three static flags; the fire timer is hooked here but left
        /// stopped until ActivateWeapon is seen.
        /// </summary>
        public FinalBossCore(SpriteSheet spriteSheet) : base(spriteSheet)
        {
            FinalBossReady = false;
            ActivateWeapon = false;
            CoreDamageable = false;

            // create random for later use
            random = new Random();

            // set health
            Health = Config.FinalBossCoreHealth;

            // set explosion spritesheet
            ExplosionSpriteSheet = Config.ExplosionOne;

            // create fire aciton
            FireAction = new FireAction(FireBullet);

            // create weapon
            Weapon = new WeaponBurst(this, Config.FinalBossCoreWeaponBurstInterval, Config.FinalBossCoreWeaponBurstTotal);
            Weapon.Direction = new Vector2(-1f, 0f);
            Weapon.Offset = new Vector2(-Sprite.Origin.X, 0f);

            // create fireTimer, and hook into Fire event
            fireTimer = new Timer();
            fireTimer.Fire += new NotifyHandler(fireTimer_Fire);

            // create explosionTimer and hook into fire event
            explosionTimer = new Timer();
            explosionTimer.Fire += new NotifyHandler(explosionTimer_Fire);
            explosionLoopCount = 15;
            explosionCurrentCount = 1;
            levelCompleteTriggerTimer = new Timer();
            levelCompleteTriggerTimer.Fire += new NotifyHandler(levelCompleteTriggerTimer_Fire);

            // create rumble timer, hook into rumble event, and set rumble values
            rumbleDuration = 0.5f;
            rumbleBurstDuration = 0.125f;
            rumbleTimer = new Timer();
            rumbleTimer.Fire += new NotifyHandler(rumbleTimer_Fire);
            leftMotorBaseIntensity = 0.5f;
            rightMotorBaseIntensity = 0.5f;

            // create spawn enemy timer, hook into enemy spawn event, and start timer
            enemySpawnTimer = new Timer();
            enemySpawnTimer.Fire += new NotifyHandler(enemySpawnTimer_Fire);
            enemySpawnTimer.Start(Config.FinalBossEnemySpawnInterval);
        }

        /// <summary>
        /// Spawns one of three waves with equal odds: two elite ships or two sonic fighters 270
        /// above and below the vertical centre (Y 90 and 630 on a 720-high screen), or one flame
        /// column 50 above the bottom edge moving 0.5 faster than the foreground. All start just
        /// beyond the right edge, heading left, and are only constructed here.
        /// </summary>
        private void enemySpawnTimer_Fire()
        {
            // randomly spawn either elite ships, sonic fighters or a flame column
            Random rand = new Random();
            // Drawn from a new Random made on each call.
            int chance;
            chance = rand.Next(3);
            float verticalOfffSet = 270f;
            float projectionHeight = 50f;

            switch (chance)
            {
                case 0:
                    // spawn elite war ship - one on top one on bottom

                    // top one
                    EliteWarShip eWarShip1 = new EliteWarShip(Config.EliteWarShipSpriteSheet);
                    eWarShip1.Position = new Vector2(Config.ScreenWidth + eWarShip1.Sprite.Origin.X - 1f, Config.ScreenHeight / 2 - verticalOfffSet);
                    eWarShip1.Speed = Config.EliteWarShipSpeed;
                    eWarShip1.Direction = new Vector2(-1f, 0f);

                    // bottom one
                    EliteWarShip eWarShip2 = new EliteWarShip(Config.EliteWarShipSpriteSheet);
                    eWarShip2.Position = new Vector2(Config.ScreenWidth + eWarShip2.Sprite.Origin.X - 1f, Config.ScreenHeight / 2 + verticalOfffSet);
                    eWarShip2.Speed = Config.EliteWarShipSpeed;
                    eWarShip2.Direction = new Vector2(-1f, 0f);
                    break;
                case 1:
                    // spawn sonic fighters - one on top one on bottom

                    // top one
                    SonicFighter sFighter1 = new SonicFighter(Config.SonicFighterSpriteSheet);
                    sFighter1.Position = new Vector2(Config.ScreenWidth + sFighter1.Sprite.Origin.X - 1f, Config.ScreenHeight / 2 - verticalOfffSet);
                    sFighter1.Speed = Config.SonicFighterSpeed;
                    sFighter1.Direction = new Vector2(-1f, 0f);

                    // bottom one
                    SonicFighter sFighter2 = new SonicFighter(Config.SonicFighterSpriteSheet);
                    sFighter2.Position = new Vector2(Config.ScreenWidth + sFighter2.Sprite.Origin.X - 1f, Config.ScreenHeight / 2 + verticalOfffSet);
                    sFighter2.Speed = Config.SonicFighterSpeed;
                    sFighter2.Direction = new Vector2(-1f, 0f);
                    break;
                case 2:
                    EnemyFlameColumn flame = new EnemyFlameColumn(Config.StageSixFlameColumnSheet, true, false, true);
                    flame.Position = new Vector2(Config.ScreenWidth + flame.Sprite.Origin.X - 1f, Config.ScreenHeight - projectionHeight);
                    flame.Speed = Config.StageSixForegroundSpeed + 0.5f;
                    flame.Direction = new Vector2(-1f, 0f);
                    break;
            }
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// While CoreDamageable is false, hits are dropped entirely; when true, each hit plays a
        /// sound and passes the full amount to the base class.
        /// </summary>
        public override void TakeDamage(int amount)
        {
            if (CoreDamageable)
            {
                AudioManager.PlaySound(SoundName.MenuSelection, 0.8f * Config.MasterVolumeMultiplier);
                base.TakeDamage(amount);
            }
        }

        #endregion
        #region Update Methods

        /// <summary>
        /// Handles ActivateWeapon before moving, then stops the core once base.Update has carried
        /// it within its origin X of the right edge, in the same frame it crosses.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            if (ActivateWeapon)
            {
                fireTimer.Start(Config.FinalBossFireTimerInterval);
                ActivateWeapon = false;
            }

            // perofm base functionality
            base.Update(gameTime);

            // once beyond boundary

            if (Position.X <= Config.ScreenWidth - Sprite.Origin.X)
            {
                // Runs on every frame after arrival, not just the first, keeping the core and
                // every level background and structure at speed 0.
                FinalBossReady = true;
                Speed = 0f;
                foreach (LevelBackground levelBackground in LevelBackground.LevelBackgrounds)
                {
                    levelBackground.Speed = 0f;
                }
                foreach (LevelStructure structure in LevelStructure.LevelStructures)
                {
                    structure.Speed = 0f;
                }
            }
        }

        /// <summary>
        /// Stopped first so the banner, created with 6, is shown once, centred and still.
        /// </summary>
        private void levelCompleteTriggerTimer_Fire()
        {
            // stop timer from firing again
            levelCompleteTriggerTimer.Stop();

            // spawn stage clear wording
            StageClearWording clearWords = new StageClearWording(Config.StageClearSpriteSheet, 6);
            clearWords.Position = new Vector2(Config.ScreenWidth / 2, Config.ScreenHeight / 2);
            clearWords.Direction = new Vector2(0f, 0f);
            clearWords.Speed = 0f;
        }

        /// <summary>
        /// Stops spawning, then either clears FinalBossReady when the game is resetting or starts
        /// the death sequence: an explosion, the 0.2 explosion timer, the dummy core graphic and
        /// the 5 level-complete delay. base.Remove runs in both cases.
        /// </summary>
        public override void Remove()
        {
            // stop spawning further enemies
            enemySpawnTimer.Stop();

            if (Game1.GameResetting)
            {
                FinalBossReady = false;
            }

            // irrelevant if game is ending (also this would crash the game without being checked since some things are null)
            if(!Game1.GameResetting)
            { 
                // play splode sound
                AudioManager.PlaySound(SoundName.LargeExplosionOne, (float)random.NextDouble() * Config.MasterVolumeMultiplier * 0.5f, -0.5f);

                // create the initial waiting period explosion
                EffectNode effect = new EffectNode(Config.ExplosionOne, new Vector2(Position.X + random.Next(-256, 256), Position.Y + random.Next((-Config.ScreenHeight / 2), Config.ScreenHeight / 2)));

                // start the explosion timer to fire as fast as possible
                explosionTimer.Start(0.2d);

                // create the dummy graphic
                dummy = new EffectNode(Config.FinalBossCoreDummySpriteSheet, this.Position);

                // start the level complete trigger timer
                levelCompleteTriggerTimer.Start(5d);
            }

            // remove ship via ship's remove
            base.Remove();
        }

        /// <summary>
        /// With the count starting at 1, there are 15 ticks of explosions, each spread up to 256
        /// pixels either side and over a full screen height around the core; the 16th tick stops
        /// the timer, removes the dummy and plays the large blast. The count advances during a
        /// reset too, when nothing is shown.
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
                    // Next(1, 16) yields 1 to 15, so the default is never chosen.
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
                    EffectNode effect = new EffectNode(explosionToUse, new Vector2(Position.X + random.Next(-256, 256), Position.Y + random.Next((-Config.ScreenHeight / 2), Config.ScreenHeight / 2)));

                    // Pulses rumble on each pad whose player has a ship, restarting the shared
                    // rumble timer for the short burst.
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

                // remove dummy core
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
        /// Bound to FireAction; while alive, each call plays a sound and fires a plain projectile
        /// that collides only with player ships, starting 15 right of and 7 above the given
        /// position.
        /// </summary>
        protected override void FireBullet(Vector2 direction, Vector2 position)
        {
            if (!Dead)
            {
                // organize firing offset
                Vector2 bulletOffset = new Vector2(15f, -7f);

                // play firing sound
                AudioManager.PlaySound(SoundName.BossThreeLaserFire, 0.4f * Config.MasterVolumeMultiplier);

                // create and set projectile properties
                Projectile bullet = new Projectile(Config.FinalBossCoreProjectileSheet);
                bullet.CollisionList = PlayerShip.PlayerShips;
                bullet.Position = position + bulletOffset;
                bullet.Direction = direction;
                bullet.Speed = Config.FinalBossCoreWeaponSpeed;
                bullet.Damage = Config.FinalBossCoreWeaponDamage;
                bullet.ExplosionSpriteSheet = Config.ProjectileExplosion;
            }
        }

        /// <summary>
        /// Stops itself and zeroes both motors for each player with a ship, ending the burst
        /// started by the explosion handler.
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
