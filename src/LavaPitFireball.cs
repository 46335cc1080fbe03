/*
 * An enemy fireball that launches along its Direction, starts falling under a scaled gravity term
 * once it is more than 100 units from where it started, and spins as it flies. Each Update checks
 * it against its CollisionList and against every level structure. A hit on a structure destroys it
 * with a random explosion sound and a short gamepad rumble, while a hit on anything else also
 * damages that node. Invincible player ships and invincible shields are passed through untouched,
 * and a timer switches the rumble back off.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GalacticThunder
{
    class LavaPitFireball : Enemy
    {
        const float GRAVITY = 9.8f;
        const float SCALER = 0.0784f;
        /// <summary>
        /// Stays set until the first Update, which records startingPosition.
        /// </summary>
        bool firstUpdate;
        bool gravityInEffect;
        /// <summary>
        /// The origin for the 100-unit distance test that switches gravity on.
        /// </summary>
        Vector2 startingPosition;
        /// <summary>
        /// Time accumulated since gravity took effect; it grows the fall term every frame.
        /// </summary>
        float seconds;
        float angle;
        private Random random;
        private Timer rumbleTimer;
        private float rumbleDuration;
        private float leftMotorBaseIntensity;
        private float rightMotorBaseIntensity;

        public LavaPitFireball(SpriteSheet spriteSheet)
            : base(spriteSheet)
        {
            random = new Random();

            Health = Config.FireballHealth;
            // Next(1, 16) yields 1 through 15, one value per explosion sheet below.
            int chance = random.Next(1, 16);

            switch (chance)
            {
                case 1:     ExplosionSpriteSheet = Config.ExplosionOne;
                    break;
                case 2:     ExplosionSpriteSheet = Config.ExplosionTwo;
                    break;
                case 3:     ExplosionSpriteSheet = Config.ExplosionThree;
                    break;
                case 4:     ExplosionSpriteSheet = Config.ExplosionFour;
                    break;
                case 5:     ExplosionSpriteSheet = Config.ExplosionFive;
                    break;
                case 6:     ExplosionSpriteSheet = Config.ExplosionSix;
                    break;
                case 7:     ExplosionSpriteSheet = Config.ExplosionSeven;
                    break;
                case 8:     ExplosionSpriteSheet = Config.ExplosionEight;
                    break;
                case 9:     ExplosionSpriteSheet = Config.ExplosionNine;
                    break;
                case 10:     ExplosionSpriteSheet = Config.ExplosionTen;
                    break;
                case 11:     ExplosionSpriteSheet = Config.ExplosionEleven;
                    break;
                case 12:     ExplosionSpriteSheet = Config.ExplosionTwelve;
                    break;
                case 13:     ExplosionSpriteSheet = Config.ExplosionThirteen;
                    break;
                case 14:     ExplosionSpriteSheet = Config.ExplosionFourteen;
                    break;
                case 15:     ExplosionSpriteSheet = Config.ExplosionFifteen;
                    break;
                default: ExplosionSpriteSheet = Config.ExplosionOne;
                    break;
            }

            firstUpdate = true;
            // Length and strength of the rumble started when the fireball hits a structure;
            // rumbleTimer_Fire stops it.
            rumbleDuration = .25f;
            rumbleTimer = new Timer();
            rumbleTimer.Fire += new NotifyHandler(rumbleTimer_Fire);
            leftMotorBaseIntensity = .5f;
            rightMotorBaseIntensity = .5f;
        }

        public override void Collide(GameNode node)
        {
            PlayerShip ship = node as PlayerShip;

            // Invincible ships and invincible shields are ignored, so the fireball takes no damage
            // and stays alive.
            if (ship != null && ship.IsInvincible)
            {
                return;
            }
            else
            {
                AttachmentPlayerShield attachment = node as AttachmentPlayerShield;

                if (attachment != null && attachment.isInvincible)
                {
                    return;
                }
                else
                {
                    // Hitting terrain plays a low large explosion plus one of four normal
                    // explosions, picked by Next(4), which gives 0 to 3.
                    if(node is LevelStructure)
                    {
                        AudioManager.PlaySound(SoundName.LargeExplosionOne, 0.4f * Config.MasterVolumeMultiplier, -0.5f, 0);
                        int chance = random.Next(4);

                        switch (chance)
                        {
                            case 0: AudioManager.PlaySound(SoundName.NormalExplosionOne, 1.0f * Config.MasterVolumeMultiplier, 0.0f, 0);
                                break;
                            case 1: AudioManager.PlaySound(SoundName.NormalExplosionTwo, 1.0f * Config.MasterVolumeMultiplier, 0.0f, 0);
                                break;
                            case 2: AudioManager.PlaySound(SoundName.NormalExplosionThree, 1.0f * Config.MasterVolumeMultiplier, 0.0f, 0);
                                break;
                            case 3: AudioManager.PlaySound(SoundName.NormalExplosionFour, 1.0f * Config.MasterVolumeMultiplier, 0.0f, 0);
                                break;
                            default: AudioManager.PlaySound(SoundName.NormalExplosionOne, 1.0f * Config.MasterVolumeMultiplier, 0.0f, 0);
                                break;
                        }

                        // The fireball damages itself by its full starting health, so the
                        // structure hit ends it; the structure itself takes no damage.
                        TakeDamage(Config.FireballHealth);
                        if (Config.RumbleOn)
                        {
                            // Rumbles every player slot that has a ship; the same timer is
                            // restarted for each, so one timer stops them all.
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

                    else
                    {
                        AudioManager.PlaySound(SoundName.LargeExplosionOne, 0.4f * Config.MasterVolumeMultiplier, -0.5f, 0);
                        AudioManager.PlaySound(SoundName.NormalExplosionOne, 1.0f * Config.MasterVolumeMultiplier, 0.0f, 0);
                        // Any other colliding node takes FireballDamage, and the fireball destroys
                        // itself the same way.
                        node.TakeDamage(Config.FireballDamage);
                        TakeDamage(Config.FireballHealth);
                    }

                }
            }
        }

        public override void Update(GameTime gameTime)
        {
            // The start point is taken here rather than in the constructor, so it reflects the
            // Position assigned after construction.
            if (firstUpdate)
            {
                startingPosition = Position;
                firstUpdate = false;

            }
            RemoveOffScreen();


            if (CollisionList != null)
            {
                // Iterating from the end keeps the index valid if a collision removes entries from
                // the list.
                for (int i = CollisionList.Count - 1; i >= 0; i--)
                {
                    if (Node.CheckCollision(this, CollisionList[i]))
                    {
                        Collide(CollisionList[i]);
                    }
                }
            }

            // Structures are checked separately, whether or not CollisionList holds them.
            if(LevelStructure.LevelStructures != null)
            {
                for (int i = LevelStructure.LevelStructures.Count - 1; i >= 0; i--)
                {
                    if (Node.CheckCollision(this, LevelStructure.LevelStructures[i]))
                    {
                        Collide(LevelStructure.LevelStructures[i]);
                    }
                }
            } 
            

            Move(Direction * Speed);
            // Makes the fire ball shoot out and then fall back down ext.
            if ((Position - startingPosition).Length() > 100)
            {
                // Once set, gravity stays on for the rest of the fireball's life.
                gravityInEffect = true;
            }

            if(gravityInEffect)
            {
                // Milliseconds is the millisecond part of the frame time, so a 16 ms frame adds
                // 0.016.
                seconds += (float)gameTime.ElapsedGameTime.Milliseconds / 1000;
                // Each frame, Y moves by Speed*t minus 4.9*t*t*SCALER, where 4.9 is half of
                // GRAVITY. For Speed 3 at t = 0.5 that is 1.5 - 0.096, about 1.40 downward, and
                // the term keeps changing as t grows.
                Position = Position + new Vector2(0, Speed * seconds - 4.9f * seconds * seconds * SCALER);
            }

            // Keeps Direction at unit length, so Direction * Speed has length Speed on the next
            // frame.
            Direction.Normalize();

            // Bonus rotation effect
            angle += Config.FireballRotationAmount;
            // Wrapping keeps the angle within one full turn, so it never grows without bound.
            angle %= MathHelper.TwoPi;

            Sprite.Update(gameTime);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // The accumulated angle rotates the sprite about its origin; Update only changes the
            // angle, and Draw applies it.
            spriteBatch.Draw(Sprite.Texture, Position, Sprite.FrameBounds, Color.White, angle, Sprite.Origin, 1.0f, SpriteEffects.None, 0);

        }

        private void rumbleTimer_Fire()
        {
            // Stopping first makes the rumble a one-shot pulse; vibration is cleared only for
            // player slots that currently have a ship.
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
