/*
 * Runs a player-controlled ship: the constructor adds it to a static list of live ships, builds
 * its weapon and shield attachments, and places it at the spawn point. Each Update sets a
 * red/white flicker at low health, counts down invincibility while blinking the ship, and keeps it
 * inside the screen. TakeDamage and Remove drive gamepad vibration, which a short timer switches
 * off; Remove also drops the ship from the list and starts a one-second timer that hands it to the
 * owning Player's RemoveShip. Player must be set before damage, removal or the timers fire, since
 * each uses Player.PlayerNumber.
 */
#region Using Statements

using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

#endregion

namespace GalacticThunder
{
    class PlayerShip : Ship
    {
        #region Attributes
        /// <summary>
        /// Blink rate in toggles per second while invincible; 15 gives a toggle every 1/15 s, about
        /// 0.067 s.
        /// </summary>
        private const float FLICKER_FREQUENCY = 15.0f;

        /// <summary>
        /// Shared by every instance: each ship joins in its constructor and leaves only through
        /// Remove.
        /// </summary>
        public static List<GameNode> PlayerShips = new List<GameNode>();


        /// <summary>
        /// Of the attachments built in the constructor, only SingleMainWeapon has isActive set
        /// there.
        /// </summary>
        public AttachmentSingle SingleMainWeapon;
        public AttachmentSidearm SingleTop;
        public AttachmentSidearm SingleBottom;

        public AttachmentWave WaveMainWeapon;

        public AttachmentMissile TopMissileAttachment;
        public AttachmentMissile BottomMissileAttachment;

        public AttachmentFlameThrower FlameThrower;

        public AttachmentBomb NovaBomb;

        public AttachmentPlayerShield Shield;

        /// <summary>
        /// CanFireBombs is set back to true only by BombDelayTimer_Fire; clearing it and starting
        /// BombDelayTimer are left to callers.
        /// </summary>
        public int BombCount;
        public float BombDelay;
        public bool CanFireBombs;
        public Timer BombDelayTimer;

        /// <summary>
        /// Recomputed on each Update from Health.
        /// </summary>
        private bool nearDeath;
        private Color healthyColor;
        private Color damagedColor;
        private Color currentColor;
        /// <summary>
        /// 25 toggles per second, so the damaged colour swaps every 0.04 s.
        /// </summary>
        private float nearDeathFlickerFrequency;

        public Player Player;

        private Timer rumbleDamageTimer;
        private float rumbleDamageDuration;
        private float leftMotorBaseIntensity;
        private float rightMotorBaseIntensity;

        /// <summary>
        /// Started by Remove; when it fires, the ship is handed to Player.RemoveShip.
        /// </summary>
        private Timer respawnTimer;

        private bool visible;
        private bool flicker;
        /// <summary>
        /// Game time in seconds of the next toggle, shared by the low-health colour flicker and the
        /// invincibility blink; whichever block runs pushes it forward.
        /// </summary>
        private double nextFlickerUpdate;

        /// <summary>
        /// Seconds of invincibility left; any value above zero makes IsInvincible true.
        /// </summary>
        private float invincibilityTime;
        #endregion

        #region Properties
        /// <summary>
        /// Write-only: setting true hides the ship at once so blinking starts hidden, and setting
        /// false shows it again.
        /// </summary>
        public bool Flicker
        {
            set
            {
                flicker = value;
                visible = !value;
            }
        }

        public bool IsInvincible
        {
            get
            {
                return invincibilityTime > 0.0f;
            }
        }
        #endregion

        #region Public methods
        public PlayerShip(SpriteSheet spriteSheet)
            : base(spriteSheet)
        {
            PlayerShips.Add(this);

            Speed = Config.BaseShipSpeed;
            Health = Config.ShipHealth;

            ExplosionSpriteSheet = Config.LargeExplosion;

            respawnTimer = new Timer();

            visible = true;
            nearDeath = false;
            healthyColor = Color.White;
            damagedColor = Color.Red;
            currentColor = healthyColor;
            nearDeathFlickerFrequency = 25f;
            rumbleDamageDuration = .25f;
            leftMotorBaseIntensity = 0.25f;
            rightMotorBaseIntensity = 0.25f;
            rumbleDamageTimer = new Timer();
            rumbleDamageTimer.Fire += new NotifyHandler(rumbleDamageTimer_Fire);



            // Attachment positions are built from the sprite origin, with top and bottom pairs
            // mirrored in Y.
            SingleMainWeapon = new AttachmentSingle(Config.BlankSpriteSheet);
            SingleMainWeapon.Position = new Vector2(Sprite.Origin.X + 15, (Sprite.Origin.Y - 10));
            SingleMainWeapon.SetParent(this);
            SingleMainWeapon.isActive = true;

            SingleTop = new AttachmentSidearm(Config.SidearmSpriteSheet);
            SingleTop.Position = new Vector2(Sprite.Origin.X - 50, (-Sprite.Origin.Y - 10));
            SingleTop.SetParent(this);

            SingleBottom = new AttachmentSidearm(Config.SidearmSpriteSheet);
            SingleBottom.Position = new Vector2(Sprite.Origin.X - 50, (Sprite.Origin.Y + 10));
            SingleBottom.SetParent(this);

            WaveMainWeapon = new AttachmentWave(Config.BlankSpriteSheet);
            WaveMainWeapon.Position = new Vector2(Sprite.Origin.X, (Sprite.Origin.Y - 10));
            WaveMainWeapon.SetParent(this);

            FlameThrower = new AttachmentFlameThrower(Config.BlankSpriteSheet);
            FlameThrower.Position = new Vector2(Sprite.Origin.X, (Sprite.Origin.Y - 10));
            FlameThrower.SetParent(this);

            TopMissileAttachment = new AttachmentMissile(Config.SidearmSpriteSheet);
            TopMissileAttachment.Position = new Vector2(Sprite.Origin.X - 100, (-Sprite.Origin.Y - 30));
            TopMissileAttachment.SetParent(this);

            BottomMissileAttachment = new AttachmentMissile(Config.SidearmSpriteSheet);
            BottomMissileAttachment.Position = new Vector2(Sprite.Origin.X - 100, (Sprite.Origin.Y + 30));
            BottomMissileAttachment.SetParent(this);

            NovaBomb = new AttachmentBomb(Config.BlankSpriteSheet);
            NovaBomb.Position = new Vector2(Sprite.Origin.X - 50, (Sprite.Origin.Y - 10));
            NovaBomb.SetParent(this);

            BombCount = Config.BombCount;
            BombDelay = 2f;
            CanFireBombs = true;
            BombDelayTimer = new Timer();
            BombDelayTimer.Fire += new NotifyHandler(BombDelayTimer_Fire);

            Shield = new AttachmentPlayerShield(Config.PlayerShieldSpriteSheet);
            // Uses Position as it stands before the spawn position is assigned below.
            Shield.Position = new Vector2(Position.X, Position.Y);
            Shield.SetParent(this);


            // Left edge, vertically centred, plus the configured offset; Update then clamps X to
            // at least Sprite.Origin.X.
            Position = (new Vector2(0, Config.ScreenHeight / 2)) + Config.ShipSpawnOffset;
        }




        private void BombDelayTimer_Fire()
        {
            BombDelayTimer.Stop();
            CanFireBombs = true;
        }

        public override void Remove()
        {
            // During a game reset the sound and rumble are skipped, but the ship is still removed.
            if (!Game1.GameResetting)
            {
                AudioManager.PlaySound(SoundName.LargeExplosionOne, 0.5f * Config.MasterVolumeMultiplier, -0.5f, 0.0f);

                if (Config.RumbleOn)
                {
                    GamePad.SetVibration((PlayerIndex)Player.PlayerNumber, 1.0f, 1.0f);
                    // Full-strength rumble for twice the damage duration, 0.5 s, until
                    // rumbleDamageTimer_Fire turns the motors off.
                    rumbleDamageTimer.Start(rumbleDamageDuration * 2f);
                }
            }
            PlayerShips.Remove(this);

            // One second after removal, respawnTimer_Fire passes this ship to its Player.
            respawnTimer.Fire += new NotifyHandler(respawnTimer_Fire);
            respawnTimer.Start(1);

            base.Remove();
        }


        private void respawnTimer_Fire()
        {
            respawnTimer.Stop();
            Player.RemoveShip(this);
        }

        public override void Update(GameTime gameTime)
        {
            // Health of 15 or less counts as near death.
            if (Health <= 15)
            {
                nearDeath = true;
            }
            else
            {
                nearDeath = false;
            }


            if (nearDeath && !IsInvincible)
            {
                // Swaps between white and red at most once per 1/25 s.
                if (gameTime.TotalGameTime.TotalSeconds > nextFlickerUpdate)
                {
                    if (currentColor == healthyColor)
                    {
                        currentColor = damagedColor;
                    }
                    else
                    {
                        currentColor = healthyColor;
                    }

                    nextFlickerUpdate =
                        gameTime.TotalGameTime.TotalSeconds +
                        (1 / nearDeathFlickerFrequency);
                }
            }
            else
            {
                // Healthy or invincible ships always draw untinted.
                currentColor = healthyColor;
            }


            if (IsInvincible)
            {
                // Counts down by frame time; in the frame it reaches zero, the blink and the
                // shield's invincible flag are cleared.
                invincibilityTime -= (float)gameTime.ElapsedGameTime.TotalSeconds;

                Shield.isInvincible = true;

                if (!IsInvincible)
                {
                    // Also sets visible back to true, so the ship never stays hidden after
                    // blinking.
                    Flicker = false;

                    Shield.isInvincible = false;
                }
            }

            if (flicker)
            {
                if (gameTime.TotalGameTime.TotalSeconds > nextFlickerUpdate)
                {
                    visible = !visible;

                    nextFlickerUpdate =
                        gameTime.TotalGameTime.TotalSeconds +
                        (1.0 / FLICKER_FREQUENCY);
                }
            }

            // Clamping after the base update bounds any position change made there.
            base.Update(gameTime);


            // Keeps Position at least Sprite.Origin from each edge; with a screen width of 1280
            // and Origin.X of 32, X stays within 32..1248.
            if (Position.X < Sprite.Origin.X)
            {
                Position = new Vector2(Sprite.Origin.X, Position.Y);
            }
            else if (Position.X > Config.ScreenWidth - Sprite.Origin.X)
            {
                Position = new Vector2(Config.ScreenWidth - Sprite.Origin.X, Position.Y);
            }
            if (Position.Y < Sprite.Origin.Y)
            {
                Position = new Vector2(Position.X, Sprite.Origin.Y);
            }
            else if (Position.Y > Config.ScreenHeight - Sprite.Origin.Y)
            {
                Position = new Vector2(Position.X, Config.ScreenHeight - Sprite.Origin.Y);
            }
        }


        public override void Draw(SpriteBatch spriteBatch)
        {
            // Hidden frames draw nothing, which produces the blink.
            if (visible)
            {
                // Tinted by currentColor and drawn about the sprite origin with no rotation, scale
                // 1 and depth 0.
                spriteBatch.Draw
                (
                    Sprite.Texture,
                    Position,
                    Sprite.FrameBounds,
                    currentColor,
                    0.0f,
                    Sprite.Origin,
                    1.0f,
                    SpriteEffects.None,
                    0.0f
                );
            }
        }

        /// <summary>
        /// Update counts this time down and ends the blink when it runs out.
        /// </summary>
        public void MakeInvincible(float invincibilityTime)
        {
            this.invincibilityTime = invincibilityTime;
            Flicker = true;
        }

        public override void TakeDamage(int amount)
        {


            if (Config.RumbleOn && !Game1.GameResetting)
            {
                // amount / 5 is integer division before scaling: 4 gives 0, raised to 0.25; 12
                // gives 2, so 0.5; 25 gives 5, so 1.25, capped at 1.0.
                float leftMotorIntensity = (amount / 5) * leftMotorBaseIntensity;
                if (leftMotorIntensity < leftMotorBaseIntensity)
                {
                    leftMotorIntensity = leftMotorBaseIntensity;
                }
                else if (leftMotorIntensity > 1.0f)
                {
                    leftMotorIntensity = 1.0f;
                }

                float rightMotorIntensity = (amount / 5) * rightMotorBaseIntensity;
                if (rightMotorIntensity < rightMotorBaseIntensity)
                {
                    rightMotorIntensity = rightMotorBaseIntensity;
                }
                else if (rightMotorIntensity > 1.0f)
                {
                    rightMotorIntensity = 1.0f;
                }
                GamePad.SetVibration((PlayerIndex)Player.PlayerNumber, leftMotorIntensity, rightMotorIntensity);
                // Motors run for 0.25 s before rumbleDamageTimer_Fire stops them.
                rumbleDamageTimer.Start(rumbleDamageDuration);
            }

            // Damage is applied whether or not rumble ran.
            base.TakeDamage(amount);
        }

        private void rumbleDamageTimer_Fire()
        {
            rumbleDamageTimer.Stop();
            // Turns both motors off, ending rumble from damage or destruction.
            GamePad.SetVibration((PlayerIndex)Player.PlayerNumber, 0, 0);
        }

        #endregion
    }
}
