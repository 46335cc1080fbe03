using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalacticThunder
{
    /// <summary>
    /// A rock that drifts along its Direction while turning, breaks on any ship it hits and leaves
    /// cash when it goes.
    /// </summary>
    class Asteroid : Enemy
    {
        private PowerupCash500 cashPowerup;
        private float angle;

        public Asteroid(SpriteSheet spriteSheet) : base(spriteSheet)
        {
            Health = Config.AsteroidHealth;
            ExplosionSpriteSheet = Config.AsteroidExplosionSheet;
        }

        public override void Remove()
        {
            // Cash always drops, as from a comet; only the sound below depends on where the
            // asteroid is.
            cashPowerup = new PowerupCash500(Config.PowerupCash500Sheet);
            cashPowerup.Position = Position;
            cashPowerup.Direction = new Vector2(-1, 0);
            cashPowerup.Speed = Config.SpawnedPowerupSpeed + 2;

            Rectangle screenBounds = new Rectangle(0, 0, Config.ScreenWidth, Config.ScreenHeight);
            screenBounds.Inflate((int)Sprite.Origin.X, (int)Sprite.Origin.Y);
            if (screenBounds.Contains((int)Position.X, (int)Position.Y) && Game1.GameResetting == false)
            {
                AudioManager.PlaySound(SoundName.NormalExplosionTwo, 0.8f * Config.MasterVolumeMultiplier, -0.4f);
            }

            base.Remove();
        }

        /// <summary>
        /// Any non-invincible ship it hits takes AsteroidDamage, and the asteroid takes
        /// AsteroidHealth, its starting health, so it breaks.
        /// </summary>
        public override void Collide(GameNode node)
        {
            PlayerShip playerShipInstance = node as PlayerShip;
            if (playerShipInstance != null && playerShipInstance.IsInvincible)
            {
                return;
            }

            if ((node as AttachmentPlayerShield) != null && ((AttachmentPlayerShield)node).isInvincible)
            {
                return;
            }

            AudioManager.PlaySound(SoundName.ProjectileHit, 1.0f * Config.MasterVolumeMultiplier);
            node.TakeDamage(Config.AsteroidDamage);
            TakeDamage(Config.AsteroidHealth);
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            angle += Config.AsteroidRotationAmount;
            // Keeps the angle within one turn.
            angle %= MathHelper.TwoPi;
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(Sprite.Texture, Position, Sprite.FrameBounds, Color.White, angle, Sprite.Origin, 1.0f, SpriteEffects.None, 0.0f);
        }
    }
}
