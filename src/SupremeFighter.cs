using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace GalacticThunder
{
    class SupremeFighter : EnemyShip
    {
        #region Internal Types
        enum ScreenHalf
        {
            TopHalf,
            BottomHalf
        }

        enum MovementPhase
        {
            PhaseOne,
            PhaseTwo,
            PhaseThree
        }

        #endregion

        #region Field Region
        /// <summary>
        /// Recorded on the first update: which half of the screen the ship entered in, used to
        /// choose which way the diagonal leg goes.
        /// </summary>
        ScreenHalf screenHalf;
        MovementPhase movementPhase;
        bool firstUpdate;
        Timer explosionTimer;
        int explosionLoopCount;
        /// <summary>
        /// Starts at 1 and goes up once per explosion firing; explosionTimer_Fire compares it with
        /// explosionLoopCount (15).
        /// </summary>
        int explosionCurrentCount;
        /// <summary>
        /// Sprite left where the ship died, kept until the final large explosion removes it.
        /// </summary>
        EffectNode dummy;
        Timer initialFiringDelay;
        Timer rumbleTimer;
        /// <summary>
        /// Vibration lengths in seconds: 0.125 for each small explosion and 0.5 for the final one.
        /// </summary>
        float rumbleBurstDuration;
        float rumbleDuration;
        float leftMotorBaseIntensity;
        float rightMotorBaseIntensity;

        bool zigZagMovement;

        #endregion

        #region Constructor Region

        public SupremeFighter(SpriteSheet spriteSheet,bool zigZagMovement)
            : base(spriteSheet)
        {
            this.zigZagMovement = zigZagMovement;
            random = new Random();
            Health = Config.SupremeFighterHealth;
            ExplosionSpriteSheet = Config.ExplosionFifteen;
            FireAction = FireBullet;
            Weapon = new WeaponBurst(this, Config.SupremeFighterGunFireInterval, Config.SupremeFighterGunBurstTotal);
            Weapon.Direction = new Vector2(-1, 0);
            // Shots leave from the sprite's left edge, one origin-width left of the position.
            Weapon.Offset = new Vector2(-Sprite.Origin.X, 0f);

            fireTimer = new Timer();
            fireTimer.Fire += new NotifyHandler(fireTimer_Fire);
            fireTimer.Start(Config.SupremeFighterFireTimerInterval);

            movementPhase = MovementPhase.PhaseOne;
            firstUpdate = true;

            explosionTimer = new Timer();
            explosionTimer.Fire += new NotifyHandler(explosionTimer_Fire);
            explosionLoopCount = 15;
            explosionCurrentCount = 1;

            initialFiringDelay = new Timer();
            initialFiringDelay.Fire += new NotifyHandler(initialFiringDelay_Fire);
            // Firing starts 0.5 s after construction, through initialFiringDelay_Fire.
            initialFiringDelay.Start(0.5);

            rumbleDuration = 0.5f;
            rumbleBurstDuration = 0.125f;

            rumbleTimer = new Timer();
            rumbleTimer.Fire += new NotifyHandler(rumbleTimer_Fire);
            leftMotorBaseIntensity = 0.5f;
            rightMotorBaseIntensity = 0.5f;
        }

        void initialFiringDelay_Fire()
        {
            initialFiringDelay.Stop();
            // A ship destroyed before the delay ran out never starts its weapon.
            if (!Dead)
            {
                Weapon.StartFire();
            }
        }
        #endregion

        #region Method Region

        public override void Remove()
        {
            // Stopped first so the delayed weapon start cannot fire after the ship is gone.
            initialFiringDelay.Stop();

            if (!Game1.GameResetting)
            {
        
                Rectangle screen = new Rectangle(0, 0, Config.ScreenWidth, Config.ScreenHeight);
                // Grows the screen rectangle by the sprite origin on each side. For example, an
                // origin of (60, 40) lets a ship whose centre is up to 60 pixels past the left or
                // right edge, or 40 past the top or bottom, still get the death explosions.
                screen.Inflate((int)Sprite.Origin.X, (int)Sprite.Origin.Y);
                if (screen.Contains((int)Position.X, (int)Position.Y))
                {
                    // Volume is random between 0 and half the master volume.
                    AudioManager.PlaySound(SoundName.LargeExplosionOne, (float)random.NextDouble() * Config.MasterVolumeMultiplier * 0.5f, -0.5f);
                    new EffectNode(Config.ExplosionOne,
                        new Vector2(Position.X + random.Next(-100, 101), Position.Y + random.Next(-50, 51)));

                    // Starts the explosion chain: explosionTimer_Fire then runs every 0.2 s until
                    // it stops itself.
                    explosionTimer.Start(0.2);
                    dummy = new EffectNode(Config.SupremeFighterDummySpriteSheet, Position);
                }
            }
            // The cash pickup is spawned on every removal, also when the ship leaves off-screen,
            // and moves left 2 faster than a normal spawned powerup.
            powerupCash = new PowerupCash500(Config.PowerupCash500Sheet);
            powerupCash.Position = Position;
            powerupCash.Direction = new Vector2(-1, 0);
            powerupCash.Speed = Config.SpawnedPowerupSpeed + 2;

            Random powerupRandom = new Random();
            // Next(7) returns 0 to 6, so each of the seven cases below is picked with equal
            // chance.
            int chance = powerupRandom.Next(7);
            switch (chance)
            {
                case 0:
                    spawnedPowerup = new PowerupFlameThrower(Config.FlameThrowerPowerupSheet);
                    break;
                case 1:
                    spawnedPowerup = new PowerupPlasma(Config.WavePowerupSheet);
                    break;
                case 2:
                    spawnedPowerup = new PowerupBombs(Config.BombPowerupSheet);
                    break;
                case 3:
                    spawnedPowerup = new PowerupMissiles(Config.MissilePowerupSheet);
                    break;
                case 4:
                    spawnedPowerup = new PowerupSidearm(Config.SidearmPowerupSheet);
                    break;
                case 5:
                    spawnedPowerup = new PowerupHealth(Config.HealthSpriteSheet);
                    break;
                case 6:
                    spawnedPowerup = new PowerupShield(Config.ShieldPowerupSheet);
                    break;
            }
            if (spawnedPowerup != null)
            {
                spawnedPowerup.Position = Position;
                spawnedPowerup.Speed = Config.SpawnedPowerupSpeed;
                spawnedPowerup.Direction = new Vector2(-1f, 0);
            }

            

            base.Remove();
        }

        #endregion

        #region XNA Method

        /// <summary>
        /// Allows the game component to update itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        public override void Update(GameTime gameTime)
        {
            if (zigZagMovement)
            {
                if (firstUpdate)
                {
                    // Y grows downward, so a ship that enters at or above the middle line counts
                    // as top half.
                    if (Position.Y <= Config.ScreenHeight /2)
                    {
                        screenHalf = ScreenHalf.TopHalf;
                    }
                    else
                    {
                        screenHalf = ScreenHalf.BottomHalf;
                    }
                    firstUpdate = false;
                }
                if (movementPhase == MovementPhase.PhaseOne)
                {
                    // Phase one keeps the ship's current heading until it passes the middle of the
                    // screen from the right.
                    if (Position.X < Config.ScreenWidth / 2)
                    {
                        if (screenHalf == ScreenHalf.TopHalf)
                        {
                            // A top-half ship turns down and to the right, a bottom-half ship up
                            // and to the right, so both head back across the middle.
                            Direction = new Vector2(1, 1);
                        }
                        else if (screenHalf == ScreenHalf.BottomHalf)
                        {
                            Direction = new Vector2(1, -1);
                        }
                        Direction.Normalize();
                        movementPhase = MovementPhase.PhaseTwo;
                    }
                }
                else if (movementPhase == MovementPhase.PhaseTwo)
                {
                    // Phase two ends when the ship comes within 100 pixels of the right edge, the
                    // bottom or the top.
                    if (Position.X > Config.ScreenWidth - 100 || Position.Y > Config.ScreenHeight - 100 || Position.Y < 100)
                    {
                        Direction = new Vector2(-1, 0);
                        // The final leg is a straight run left at 1.5 times the speed; for
                        // example, speed 4 becomes 6.
                        Speed *= 1.5f;
                        movementPhase = MovementPhase.PhaseThree;
                    }
                }
            }

            base.Update(gameTime);
        }
        #endregion

        void explosionTimer_Fire()
        {
            SpriteSheet explosionSheet;
            
            // With the count starting at 1 and a limit of 15, fifteen firings each add one small
            // explosion; the sixteenth firing takes the else branch.
            if (explosionCurrentCount <= explosionLoopCount)
            {
                if (!Game1.GameResetting)
                {
                    AudioManager.PlaySound(SoundName.LargeExplosionOne, (float)random.NextDouble() * Config.MasterVolumeMultiplier * 0.5f, -0.5f);
                    // Next(1, 16) returns 1 to 15, one value for each explosion sheet below.
                    int explosionChoice = random.Next(1,16);
                    switch (explosionChoice)
                    {
                        case 1:
                            explosionSheet = Config.ExplosionOne;
                            break;
                        case 2:
                            explosionSheet = Config.ExplosionTwo;
                            break;
                        case 3:
                            explosionSheet = Config.ExplosionThree;
                            break;
                        case 4:
                            explosionSheet = Config.ExplosionFour;
                            break;
                        case 5:
                            explosionSheet = Config.ExplosionFive;
                            break;
                        case 6:
                            explosionSheet = Config.ExplosionSix;
                            break;
                        case 7:
                            explosionSheet = Config.ExplosionSeven;
                            break;
                        case 8:
                            explosionSheet = Config.ExplosionEight;
                            break;
                        case 9:
                            explosionSheet = Config.ExplosionNine;
                            break;
                        case 10:
                            explosionSheet = Config.ExplosionTen;
                            break;
                        case 11:
                            explosionSheet = Config.ExplosionEleven;
                            break;
                        case 12:
                            explosionSheet = Config.ExplosionTwelve;
                            break;
                        case 13:
                            explosionSheet = Config.ExplosionThirteen;
                            break;
                        case 14:
                            explosionSheet = Config.ExplosionFourteen;
                            break;
                        case 15:
                            explosionSheet = Config.ExplosionFifteen;
                            break;
                        default:
                            explosionSheet = Config.ExplosionFifteen;
                            break;



                    }
                    new EffectNode(explosionSheet,
                        new Vector2(Position.X + random.Next(-100, 101), Position.Y + random.Next(-50, 51)));
                    if (Config.RumbleOn)
                    {
                        for (int i = 0; i < Player.Players.Length; i++)
                        {
                            if (Player.Players[i].Ship != null)
                            {
                                // The cast treats each index of Player.Players as that player's
                                // controller index, so only controllers whose player has a ship
                                // vibrate.
                                GamePad.SetVibration((PlayerIndex)i, leftMotorBaseIntensity, rightMotorBaseIntensity);
                                // Restarted on each small explosion, so rumbleTimer_Fire ends the
                                // vibration 0.125 s after the latest burst.
                                rumbleTimer.Start(rumbleBurstDuration);
                            }
                        }
                    }
                }
                    // The count still goes up while the game resets, so the chain still reaches
                    // its end without showing effects.
                    explosionCurrentCount++;
            }
            else
            {
                explosionTimer.Stop();
                dummy.Remove();

                if (!Game1.GameResetting)
                {
                    AudioManager.PlaySound(SoundName.LargeExplosionOne, 0.7f * Config.MasterVolumeMultiplier, -0.5f);
                    new EffectNode(Config.LargeExplosion, Position);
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
                // The two missiles leave 35 pixels ahead of the fire point, one 45 pixels below it
                // and one 44 pixels above it.
                Vector2 missileLowerOffset = new Vector2(35f, 45f);
                Vector2 missileUpperOffset = new Vector2(35f, -44f);

                AudioManager.PlaySound(SoundName.BombLaunch, 1f * Config.MasterVolumeMultiplier, -0.5f);
                ProjectileMissile missileLower = new ProjectileMissile(Config.MissileSpriteSheet, false);
                missileLower.CollisionList = PlayerShip.PlayerShips;
                missileLower.Position = position + missileLowerOffset;
                missileLower.Direction = direction;
                missileLower.Speed = Config.SupremeFighterBulletSpeed;
                // Keeps each missile faster than the ship that fires it. For example, with a
                // missile speed of 3 and a ship speed of 4, the missile gets 5.
                if (missileLower.Speed <= Speed)
                {
                    missileLower.Speed += 2f;
                }
                missileLower.Damage = Config.SupremeFighterBulletDamage;
                missileLower.ExplosionSpriteSheet = Config.ProjectileExplosion;

                ProjectileMissile missileUpper = new ProjectileMissile(Config.MissileSpriteSheet, false);
                missileUpper.CollisionList = PlayerShip.PlayerShips;
                missileUpper.Position = position + missileUpperOffset;
                missileUpper.Direction = direction;
                missileUpper.Speed = Config.SupremeFighterBulletSpeed;
                if (missileUpper.Speed <= Speed)
                {
                    missileUpper.Speed += 2f;
                }
                missileUpper.Damage = Config.SupremeFighterBulletDamage;
                missileUpper.ExplosionSpriteSheet = Config.ProjectileExplosion;
            }
        }

        void rumbleTimer_Fire()
        {
            // Stops after one firing, and only controllers of players with a ship are reset to no
            // vibration.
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
