/*
 * A plasma wave attachment that is drawn and given a fire action only while isActive is true. It
 * fires through an auto-burst weapon wrapping a wave burst built from the wave interval, shot
 * count and spread config values.
 */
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
    class AttachmentWave : Attachment
    {
        public bool isActive;
        public bool isAvailable;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="spriteSheet">Sprite Sheet</param>
        public AttachmentWave(SpriteSheet spriteSheet)
            : base(spriteSheet)
        {
            // Player attributes
            this.Health = Config.SidearmHealth;
            this.ExplosionSpriteSheet = Config.ProjectileExplosion;

            WeaponBurst burst = new WeaponBurstWave(this, Config.WaveFireInterval, Config.WaveFireTotal, Config.WaveFireSpread);
            // The auto-burst value is the fire interval multiplied by the shot count; for example
            // an interval of 0.1 with 5 shots gives 0.5.
            this.Weapon = new WeaponAutoBurst(this, Config.WaveFireInterval * Config.WaveFireTotal, burst);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            if (isActive)
                base.Draw(spriteBatch);
        }

        public override void Update(GameTime gameTime)
        {
            // Rebuilt every active frame; when inactive the fire action is cleared to null so no
            // plasma routine is attached.
            if (isActive)
            {
                FireAction = new FireAction(ProjectilePlasma.FirePlasmaBullet);
            }
            else
            {
                FireAction = null;
            }
            base.Update(gameTime);
        }
    }
}
