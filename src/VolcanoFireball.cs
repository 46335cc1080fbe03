/*
 * Volcano projectile that damages what it hits and is destroyed by the hit, including hits on
 * level structures, which it checks for itself each frame. When it is removed near the screen, it
 * plays explosion sounds and a short controller rumble. It also destroys itself once BossLevelFour
 * sets KillVolcano.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace GalacticThunder
{
    class VolcanoFireball : Enemy
    {
        private Timer rumbleTimer;
        private float rumbleDuration;
        private float leftMotorBaseIntensity;
        private float rightMotorBaseIntensity;
        private Random random;

        public VolcanoFireball(SpriteSheet spriteSheet)
            : base(spriteSheet)
        {
            Health = Config.VolcanoFireballHealth;
            ExplosionSpriteSheet = Config.LargeExplosion;

            rumbleDuration = 0.2f;
            rumbleTimer = new Timer();
            rumbleTimer.Fire += rumbleTimer_Fire;
            leftMotorBaseIntensity = 0.3f;
            rightMotorBaseIntensity = 0.3f;

            random = new Random();
        }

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

        public override void  Remove()
        {
 	        // The screen rectangle grown by the sprite's origin on each side. A fireball partly
 	        // off screen still explodes with sound and rumble, while one farther out is removed
 	        // silently.
 	        Rectangle viewport = new Rectangle(0, 0, Config.ScreenWidth, Config.ScreenHeight);
            viewport.Inflate((int)this.Sprite.Origin.X, (int)this.Sprite.Origin.Y);

            if (viewport.Contains((int)Position.X, (int)Position.Y) && !Game1.GameResetting)
            {
                AudioManager.PlaySound(SoundName.LargeExplosionOne, 0.4f * Config.MasterVolumeMultiplier, -1, 0);
                // Next(4) gives 0 to 3, one value per explosion sound, so the default is not
                // reached.
                int explode = random.Next(4);
                SoundName sound;
                switch (explode)
                {
                    case 0:
                        sound = SoundName.NormalExplosionOne;
                        break;
                    case 1:
                        sound = SoundName.NormalExplosionTwo;
                        break;
                    case 2:
                        sound = SoundName.NormalExplosionThree;
                        break;
                    case 3:
                        sound = SoundName.NormalExplosionFour;
                        break;
                    default:
                        sound = SoundName.NormalExplosionOne;
                        break;
                }
                AudioManager.PlaySound(sound, 1.0f * Config.MasterVolumeMultiplier, 0, 0);

                // Every player who has a ship rumbles at 0.3 for 0.2 seconds; restarting the
                // shared timer for each player makes them all stop together.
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
            base.Remove();
        }

        /// <summary>
        /// Hits on an invincible player ship or shield affect neither side. A level structure takes
        /// no damage and only destroys the fireball. Anything else takes VolcanoFireballDamage, and
        /// the fireball takes its full starting health in damage.
        /// </summary>
        public override void Collide(GameNode node)
        {
            PlayerShip playerShip = node as PlayerShip;
            if (playerShip != null && playerShip.IsInvincible)
            {
                return;
            }
            AttachmentPlayerShield playerShield = node as AttachmentPlayerShield;
            if (playerShield != null && playerShield.isInvincible)
            {
                return;
            }
            if (node is LevelStructure)
            {
                TakeDamage(Config.VolcanoFireballHealth);
                return;
            }
            node.TakeDamage(Config.VolcanoFireballDamage);
            TakeDamage(Config.VolcanoFireballHealth);
        }

        public override void Update(GameTime gameTime)
        {
            // TakeDamage(Health) drains all remaining health.
            if (BossLevelFour.KillVolcano)
            {
                TakeDamage(Health);
            }

            if (LevelStructure.LevelStructures != null)
            {
                // Checks every level structure itself, from the last index down, before the base
                // update runs.
                for (int i = LevelStructure.LevelStructures.Count - 1; i >= 0; i--)
                {
                    if (Node.CheckCollision(this, LevelStructure.LevelStructures[i]))
                    {
                        Collide(LevelStructure.LevelStructures[i]);
                    }
                }
            } 
   
            base.Update(gameTime);
        }
    }
}
