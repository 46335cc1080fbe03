#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace GalacticThunder
{
    /// <summary>
    /// Main weapon that sprays flames in a narrow fan. isAvailable is set once it has been picked
    /// up or bought; isActive while it is the main weapon in use. While inactive it is not drawn
    /// and does not fire.
    /// </summary>
    class AttachmentFlameThrower : Attachment
    {
        public bool isActive;
        public bool isAvailable;

        /// <summary>
        /// Flips on each flame, so only every second flame plays the sound.
        /// </summary>
        private static bool flameSoundToggle;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="spriteSheet">Sprite Sheet</param>
        public AttachmentFlameThrower(SpriteSheet spriteSheet)
            : base(spriteSheet)
        {
            // Player attributes
            this.Health = Config.SidearmHealth;
            this.ExplosionSpriteSheet = Config.ProjectileExplosion;

            WeaponBurst burst = new WeaponBurstWave(this, Config.FlameThrowerInterval, Config.FlameThrowerBurstTotal, Config.FlameThrowerWaveSpread);
            // The auto interval equals one full burst length, 2 × .05 s = 0.1 s, so bursts follow
            // each other without a gap, as in AttachmentWave.
            this.Weapon = new WeaponAutoBurst(this, Config.FlameThrowerInterval * Config.FlameThrowerBurstTotal, burst);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            if (isActive)
                base.Draw(spriteBatch);
        }

        public override void Update(GameTime gameTime)
        {
            if (isActive)
            {
                FireAction = new FireAction(FireFlame);
            }
            else
            {
                // A null action stops the flame thrower from spawning flames while inactive.
                FireAction = null;
            }
            base.Update(gameTime);
        }

        /// <summary>
        /// One flame toward the enemies; it leaves no explosion when it hits.
        /// </summary>
        void FireFlame(Vector2 direction, Vector2 position)
        {
            flameSoundToggle = !flameSoundToggle;
            if (flameSoundToggle)
                AudioManager.PlaySound(SoundName.FlameThrower, 0.2f * Config.MasterVolumeMultiplier);

            ProjectileFlame flame = new ProjectileFlame(Config.FlameThrowerSheet);
            // Player flames hit only enemies.
            flame.CollisionList = Enemy.Enemies;
            flame.Position = position;
            flame.Direction = direction;
            flame.Speed = Config.FlameThrowerSpeed;
            flame.Damage = Config.FlameThrowerDamage;
            flame.ExplosionSpriteSheet = null;
        }
    }
}
