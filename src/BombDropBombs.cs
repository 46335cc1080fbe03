using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalacticThunder
{
    /// <summary>
    /// The bomb that BombDrop lets fall. It turns as it falls, bursts on the first player ship or
    /// structure it meets, and can be shot down: it joins Enemy.Enemies, which player fire hits.
    /// </summary>
    class BombDropBombs : Projectile
    {
        private float angle;

        public BombDropBombs(SpriteSheet spriteSheet) : base(spriteSheet)
        {
            Enemy.Enemies.Add(this);
            Health = Config.DroppedBombHealth;
            Damage = Config.DroppedBombDamage;
            CollisionList = PlayerShip.PlayerShips;
            ExplosionSpriteSheet = Config.LargeExplosion;
        }

        /// <summary>
        /// A structure only destroys the bomb; a ship takes DroppedBombDamage and the bomb bursts
        /// whatever the ship's health.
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

            if (!(node is LevelStructure))
            {
                node.TakeDamage(Damage);
            }
            TakeDamage(Health);
        }

        public override void Remove()
        {
            Rectangle screenBounds = new Rectangle(0, 0, Config.ScreenWidth, Config.ScreenHeight);
            screenBounds.Inflate((int)Sprite.Origin.X, (int)Sprite.Origin.Y);
            if (screenBounds.Contains((int)Position.X, (int)Position.Y) && !Game1.GameResetting)
            {
                AudioManager.PlaySound(SoundName.LargeExplosionOne, 0.5f * Config.MasterVolumeMultiplier, -0.5f, 0.0f);
            }

            Enemy.Enemies.Remove(this);
            base.Remove();
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            angle += Config.DroppedBombRotationAmount;
            angle %= MathHelper.TwoPi;
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(Sprite.Texture, Position, Sprite.FrameBounds, Color.White, angle, Sprite.Origin, 1.0f, SpriteEffects.None, 0.0f);
        }
    }
}
