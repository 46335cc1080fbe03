/*
 * A stage-six boss that alternates between two attack modes, burst-firing side guns and a cannon
 * attachment, while wandering at random inside the right half of the screen between floor and
 * ceiling. Separate timers drive firing, mode and direction changes, and a pause that holds the
 * boss still while a burst fires. When it is removed outside a game reset, it leaves a still
 * sprite and sets off a chain of explosions and gamepad rumbles. After a delay it resumes
 * scrolling and spawning, sends in a bomb drop and switches to the next music section.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace GalacticThunder
{
    class StageSixBossOne : EnemyShip
    {
        /// <summary>
        /// The cannon child attachment used in the second mode; its isActive flag and
        /// sideGunsActive mark which mode is current.
        /// </summary>
        private AttachmentPirateCptCannon cannon;
        /// <summary>
        /// The eight compass directions that are chosen from at random; diagonals are normalized
        /// after assignment.
        /// </summary>
        Vector2 left        = new Vector2(-1, 0);
        Vector2 right       = new Vector2(1, 0);
        Vector2 up          = new Vector2(0, -1);
        Vector2 down        = new Vector2(0, 1);
        Vector2 upLeft      = new Vector2(-1, -1);
        Vector2 downLeft    = new Vector2(-1, 1);
        Vector2 upRight     = new Vector2(1, -1);
        Vector2 downRight   = new Vector2(1, 1);
        Timer movementTimer;
        Timer pauseForFiring;
        Timer explosionTimer;
        Timer levelCompleteTriggerTimer;
        /// <summary>
        /// explosionCurrentCount starts at 1, and explosionTimer_Fire makes a burst while it is at
        /// most explosionLoopCount.
        /// </summary>
        int explosionLoopCount;
        int explosionCurrentCount;

        /// <summary>
        /// A shared scratch value reused by the constructor and movementTimer_Fire for random
        /// rolls.
        /// </summary>
        int chance;
        float newSpeed;
        bool sideGunsActive;
        /// <summary>
        /// Set once the boss has entered far enough to end its initial approach.
        /// </summary>
        bool inPosition;
        /// <summary>
        /// An effect sprite shown in the boss's place during the death explosions and removed at
        /// the end of the chain.
        /// </summary>
        EffectNode dummy;
        private Timer rumbleTimer;
        private float rumbleBurstDuration;
        private float rumbleDuration;
        private float leftMotorBaseIntensity;
        private float rightMotorBaseIntensity;

        public StageSixBossOne(SpriteSheet spriteSheet) : base(spriteSheet)
        {
            Health = Config.StageSixBossOneHealth;
            ExplosionSpriteSheet = Config.ExplosionOne;
            FireAction = FireBullet;

            // Create a WeaponBurst for this ship.
            Weapon = new WeaponBurst(this, Config.StageSixBossOneBurstFireInterval, Config.StageSixBossOneBurstFireTotal);

            // Bursts fire leftward from an offset 15 units short of Origin.X to the left of the
            // ship's position.
            Weapon.Direction = new Vector2(-1, 0);
            Weapon.Offset = new Vector2(-Sprite.Origin.X + 15, 0);
            random = new Random();
            fireTimer = new Timer();
            fireTimer.Fire += new NotifyHandler(fireTimer_Fire);
            fireTimer.Start(Config.StageSixBossOneFireTimerInterval);
            cannon = new AttachmentPirateCptCannon(Config.BlankSpriteSheet);
            cannon.Position = this.Position;
            cannon.SetParent(this);
            // A coin flip picks the opening mode: 0 starts the side-gun burst, and 1 activates and
            // fires the cannon, so exactly one mode is on afterward.
            chance = random.Next(2);

            if(chance == 0)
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
            movementTimer.Start(Config.StageSixBossOneMovementTimerInterval);

            pauseForFiring = new Timer();
            pauseForFiring.Fire += new NotifyHandler(pauseForFiring_Fire);

            explosionTimer = new Timer();
            explosionTimer.Fire += new NotifyHandler(explosionTimer_Fire);
            // There are 15 explosion bursts before the final blast; because the count starts at 1,
            // the 16th tick ends the chain.
            explosionLoopCount = 15;
            explosionCurrentCount = 1;

            levelCompleteTriggerTimer = new Timer();
            levelCompleteTriggerTimer.Fire += new NotifyHandler(levelCompleteTriggerTimer_Fire);
            // Rumble lengths: a long one for the final blast and a short one for each burst in the
            // chain.
            rumbleDuration = 0.5f;
            rumbleBurstDuration = 0.125f;
            rumbleTimer = new Timer();
            rumbleTimer.Fire += new NotifyHandler(rumbleTimer_Fire);
            leftMotorBaseIntensity = 0.5f;
            rightMotorBaseIntensity = 0.5f;

        }

        private void levelCompleteTriggerTimer_Fire()
        {
            // The timer is stopped first so the level-complete steps run once.
            levelCompleteTriggerTimer.Stop();

            // Sets every level structure back to the stage's foreground speed.
            foreach (LevelStructure structure in LevelStructure.LevelStructures)
            {
                structure.Speed = Config.StageSixForegroundSpeed;
                
            }
            
            // here we need to start the boss spawning part of the controller back up but with a neater delay that we can control
            LevelSixController.SpawningActive = true;
            LevelSixController.LevelSixBossActive = false;
            // Re-enables spawning on the level controller, clears its boss flag and restarts its
            // boss spawn timer at 90.
            LevelSixController.BossSpawnTimer.Start(90);
            BombDrop bomb = new BombDrop(Config.BombDropSpriteSheet);
            // The bomb starts Origin.X minus one past the right edge and moves left, at the same
            // height of 80 that BuildLevel uses for its bomb drop.
            bomb.Position = new Vector2(Config.ScreenWidth + bomb.Sprite.Origin.X - 1, 80);
            bomb.Speed = Config.BombDropMovementSpeed;
            bomb.Direction = new Vector2(-1,0);
            // The music switches to the second section of the level.
            AudioManager.activeSong = LevelSixScreen.SectionTwoMusic;
            AudioManager.PlayMusic(LevelSixScreen.SectionTwoMusic,Config.MusicVolume);
        }

        private void pauseForFiring_Fire()
        {
            // Runs when a side-gun burst has had time to finish, and ends the pause by picking a
            // new direction and speed.
            pauseForFiring.Stop();
            // Next(8) gives 0 to 7, one value per direction; a diagonal such as (-1, -1) becomes
            // about (-0.707, -0.707) after Normalize.
            int chance = random.Next(8);

            switch (chance)
            {
                case 0: Direction = left;
                    break;
                case 1: Direction = right;
                    break;
                case 2: Direction = up;
                    break;
                case 3: Direction = down;
                    break;
                case 4: Direction = upLeft;
                    break;
                case 5: Direction = downLeft;
                    break;
                case 6: Direction = upRight;
                    break;
                case 7: Direction = downRight;
                    break;
            }

            Direction.Normalize();

            // Next(1, 4) gives a speed of 1, 2 or 3.
            newSpeed = random.Next(1, 4);

            Speed = newSpeed;

        }

        private void movementTimer_Fire()
        {
            
            // On each tick, a 1 in 2 roll swaps the active mode, and the swap keeps exactly one
            // mode on.
            chance = random.Next(2);

            if(chance == 0)
            {
                if (sideGunsActive)
                {
                    sideGunsActive = false;
                    // The cannon is only flagged here; it fires on the next fireTimer_Fire.
                    cannon.isActive = true;
                }

                else if (cannon.isActive)
                {
                    cannon.isActive = false;
                    sideGunsActive = true;
                }

            }
            


            // Separately, a 1 in 3 roll picks a new random direction and a speed of 1 to 3, the
            // same way pauseForFiring_Fire does.
            chance = random.Next(3);

            if (chance == 0)
            {

                chance = random.Next(8);

                switch (chance)
                {
                    case 0: Direction = left;
                        break;
                    case 1: Direction = right;
                        break;
                    case 2: Direction = up;
                        break;
                    case 3: Direction = down;
                        break;
                    case 4: Direction = upLeft;
                        break;
                    case 5: Direction = downLeft;
                        break;
                    case 6: Direction = upRight;
                        break;
                    case 7: Direction = downRight;
                        break;
                }

                Direction.Normalize();

                newSpeed = random.Next(1, 4);

                Speed = newSpeed;
            }

        }

        protected override void fireTimer_Fire()
        {

            if (!Dead)
            {
                // In side-gun mode the boss halts for the length of the burst (interval times
                // total shots) until pauseForFiring_Fire sets it moving again, and then the base
                // handler runs.
                if (sideGunsActive)
                {
                    Direction = Vector2.Zero;
                    pauseForFiring.Start(Config.StageSixBossOneBurstFireInterval * Config.StageSixBossOneBurstFireTotal);

                    base.fireTimer_Fire();
                }
                else if (cannon.isActive)
                {
                    // In cannon mode only the cannon's own fire is started, and the boss keeps
                    // moving.
                    cannon.StartFire();
                }
            }
        }

        public override void Update(GameTime gameTime)
        {
            // set the direction toward the center of the screen if the boss enemy is not aready in position


            if (Position.X <= Config.ScreenWidth - (Sprite.Width / 2 + 30) && !inPosition)
            {
                // The first time the boss crosses 30 units plus half its width inside the right
                // edge, it turns upward; inPosition keeps this from repeating.
                Direction = up;
                inPosition = true;

            }

            // Between half-screen plus Origin.X and the right edge minus Origin.X, only the X
            // component is flipped, so a diagonal keeps its vertical part.
            if (Position.X <= Config.ScreenWidth / 2 + Sprite.Origin.X)
            {
                Direction.X = 1;
            }
            else if (Position.X >= Config.ScreenWidth - Sprite.Origin.X)
            {
                Direction.X = -1;
            }

            // The vertical checks run last and replace the whole direction, so reaching the
            // ceiling or floor band sends the boss straight down or up with no sideways motion.
            if(Position.Y <= Config.StageSixFloorAndCeilingHeight + Sprite.Origin.Y)
            {
                Direction = down;
            }
            else if (Position.Y >= Config.ScreenHeight - Config.StageSixFloorAndCeilingHeight - Sprite.Origin.Y)
            {
                Direction = up;
            }

            base.Update(gameTime);
        }

        public override void Remove()
        {
            movementTimer.Stop();
            pauseForFiring.Stop();

            // During a game reset the death effects and the level-complete timer are skipped; the
            // timers stop and the music halts either way.
            if (!Game1.GameResetting)
            {
                // The volume is random, from 0 up to half the master level.
                AudioManager.PlaySound(SoundName.LargeExplosionOne, (float) random.NextDouble() * Config.MasterVolumeMultiplier * 0.5f, -0.5f, 0);
                // Places one explosion at a random point within the boss's width and height,
                // centered on its position.
                new EffectNode(Config.ExplosionOne, new Vector2(Position.X + random.Next(-Config.StageSixBossOneWidth / 2, Config.StageSixBossOneWidth / 2), Position.Y + random.Next(-Config.StageSixBossOneHeight / 2, Config.StageSixBossOneHeight / 2)));
                // The chain then continues every 0.2 through explosionTimer_Fire, and the level
                // resumes when levelCompleteTriggerTimer fires at 5.
                explosionTimer.Start(0.2);
                dummy = new EffectNode(Config.StageSixBossOneDummySpriteSheet, Position);

                levelCompleteTriggerTimer.Start(5);
            }

            MediaPlayer.Stop();
            base.Remove();
        }

        private void explosionTimer_Fire()
        {
            SpriteSheet explosion;
            // Ticks 1 to 15 each make a burst, and the next tick ends the chain.
            if (explosionCurrentCount <= explosionLoopCount)
            {
                if (!Game1.GameResetting)
                {
                    AudioManager.PlaySound(SoundName.LargeExplosionOne, (float)random.NextDouble() * Config.MasterVolumeMultiplier * 0.5f, -0.5f, 0);
                    
                    
                    // Next(1, 16) gives 1 to 15, choosing one of fifteen explosion sheets.
                    int chance = random.Next(1, 16);

                    switch (chance)
                    {
                        case 1: explosion = Config.ExplosionOne;
                            break;
                        case 2: explosion = Config.ExplosionTwo;
                            break;
                        case 3: explosion = Config.ExplosionThree;
                            break;
                        case 4: explosion = Config.ExplosionFour;
                            break;
                        case 5: explosion = Config.ExplosionFive;
                            break;
                        case 6: explosion = Config.ExplosionSix;
                            break;
                        case 7: explosion = Config.ExplosionSeven;
                            break;
                        case 8: explosion = Config.ExplosionEight;
                            break;
                        case 9: explosion = Config.ExplosionNine;
                            break;
                        case 10: explosion = Config.ExplosionTen;
                            break;
                        case 11: explosion = Config.ExplosionEleven;
                            break;
                        case 12: explosion = Config.ExplosionTwelve;
                            break;
                        case 13: explosion = Config.ExplosionThirteen;
                            break;
                        case 14: explosion = Config.ExplosionFourteen;
                            break;
                        case 15: explosion = Config.ExplosionFifteen;
                            break;
                        default: explosion = Config.ExplosionFifteen;
                            break;

                    }

                    new EffectNode(explosion, new Vector2(Position.X + random.Next(-Config.StageSixBossOneWidth / 2, Config.StageSixBossOneWidth / 2), Position.Y + random.Next(-Config.StageSixBossOneHeight / 2, Config.StageSixBossOneHeight / 2)));
                    if (Config.RumbleOn)
                    {
                        for (int i = 0; i < Player.Players.Length; i++)
                        {
                            if (Player.Players[i].Ship != null)
                            {
                                GamePad.SetVibration((PlayerIndex)i, leftMotorBaseIntensity, rightMotorBaseIntensity);
                                // Each burst gets a short rumble; restarting the timer every time
                                // makes the pulse run from the latest burst.
                                rumbleTimer.Start(rumbleBurstDuration);
                            }
                        }
                    }


                }
                explosionCurrentCount += 1;
            }

            else
            {
                explosionTimer.Stop();
                // On the final tick the still sprite goes, and one extra-large explosion with a
                // longer rumble takes its place.
                dummy.Remove();
                if (!Game1.GameResetting)
                {
                    AudioManager.PlaySound(SoundName.LargeExplosionOne, 0.7f * Config.MasterVolumeMultiplier, -0.5f, 0);
                    new EffectNode(Config.ExtraLargeExplosion, Position);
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
            // Shots are made only while the boss is alive and in side-gun mode, so burst ticks
            // after a swap to the cannon fire nothing.
            if (!Dead && sideGunsActive)
            {
                AudioManager.PlaySound(SoundName.BulletFire, 0.1f * Config.MasterVolumeMultiplier, 0.5f, 0);
                // Each call fires two parallel projectiles, 2 units apart vertically, aimed at the
                // player-ship list, which also holds shields.
                Projectile projectile = new ProjectilePirateCaptain(Config.StageSixBossOneProjectileSheet);
                projectile.CollisionList = PlayerShip.PlayerShips;
                projectile.Position = new Vector2(position.X + 10, position.Y + 20);
                projectile.Direction = direction;
                projectile.Speed = Config.StageSixBossOneBulletSpeed;
                projectile.Damage = Config.StageSixBossOneBulletDamage;
                projectile.ExplosionSpriteSheet = Config.ProjectileExplosion;

                Projectile projectile2 = new ProjectilePirateCaptain(Config.StageSixBossOneProjectileSheet);
                projectile2.CollisionList = PlayerShip.PlayerShips;
                projectile2.Position = new Vector2(position.X + 10, position.Y + 22);
                projectile2.Direction = direction;
                projectile2.Speed = Config.StageSixBossOneBulletSpeed;
                projectile2.Damage = Config.StageSixBossOneBulletDamage;
                projectile2.ExplosionSpriteSheet = Config.ProjectileExplosion;
            }
        }

        private void rumbleTimer_Fire()
        {
            // Clears vibration for every player slot that has a ship, ending whichever rumble last
            // started the timer.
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
