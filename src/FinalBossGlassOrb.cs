using System;
using Microsoft.Xna.Framework;

namespace GalacticThunder
{
    /// <summary>
    /// The glass orb around the final boss's core. It arrives with the core, stops when the core
    /// does (FinalBossCore.FinalBossReady), and carries two generators on its front face. Shots
    /// cannot break the glass; once both generators are destroyed the orb shatters, and the core
    /// becomes damageable and starts firing.
    /// </summary>
    class FinalBossGlassOrb : EnemyShip
    {
        #region Fields

        private FinalBossGenerator topGenerator;
        private FinalBossGenerator bottomGenerator;
        private bool inPosition;

        #endregion

        #region Constructor

        public FinalBossGlassOrb(SpriteSheet spriteSheet)
            : base(spriteSheet)
        {
            // The glass stops shots and ships as the core does, but TakeDamage ignores them.
            Health = Config.FinalBossCoreHealth;
            ExplosionSpriteSheet = Config.ExtraLargeExplosion;

            // The orb itself has no weapon; EnemyShip.Remove stops this timer.
            fireTimer = new Timer();

            topGenerator = new FinalBossGenerator(Config.FinalBossGeneratorCover);
            topGenerator.Position = Position + new Vector2(-Sprite.Origin.X, -Sprite.Origin.Y / 2);
            topGenerator.SetParent(this);

            bottomGenerator = new FinalBossGenerator(Config.FinalBossGeneratorCover);
            bottomGenerator.Position = Position + new Vector2(-Sprite.Origin.X, Sprite.Origin.Y / 2);
            bottomGenerator.SetParent(this);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Left empty: only the generators can be destroyed.
        /// </summary>
        public override void TakeDamage(int amount)
        {

        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            // Checked after moving, as the core checks, so both stop on the same frame.
            if (FinalBossCore.FinalBossReady && !inPosition)
            {
                inPosition = true;
                Speed = 0f;
                topGenerator.FireTimer.Start(Config.GeneratorFireTimerInterval);
                bottomGenerator.FireTimer.Start(Config.GeneratorFireTimerInterval);
            }

            if (inPosition)
            {
                if (topGenerator.Dead && bottomGenerator.Dead && !Dead)
                {
                    // With the generators gone the glass shatters and the core is exposed.
                    FinalBossCore.CoreDamageable = true;
                    FinalBossCore.ActivateWeapon = true;
                    Action_Explode(this, EventArgs.Empty);
                    Remove();
                }
            }
        }

        #endregion
    }
}
