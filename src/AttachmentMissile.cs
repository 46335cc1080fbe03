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
    /// Missile launcher switched on by PowerupMissiles. While inactive it stays attached and is
    /// updated, but it is not drawn and does not fire.
    /// </summary>
    class AttachmentMissile : Attachment
    {
        public bool isActive;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="spriteSheet">Sprite Sheet</param>
        public AttachmentMissile(SpriteSheet spriteSheet)
            : base(spriteSheet)
        {
            // Player attributes
            this.Health = Config.SidearmHealth;
            this.ExplosionSpriteSheet = Config.ProjectileExplosion;

            // Fires a tracking missile at once, then every MissileFireInterval while fire is held.
            this.Weapon = new WeaponAuto(this, Config.MissileFireInterval);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // Uses the sidearm sheet, so it is drawn at the sidearm's 0.3 scale.
            if (isActive)
                spriteBatch.Draw(
                    this.Sprite.Texture,
                    this.Position,
                    this.Sprite.FrameBounds,
                    Color.White,
                    0,
                    this.Sprite.Origin,
                    .3f,
                    SpriteEffects.None,
                    0);
        }

        public override void Update(GameTime gameTime)
        {
            // A null action stops the launcher from spawning missiles while inactive.
            if (isActive)
            {
                FireAction = new FireAction(ProjectileMissile.FireMissile);
            }
            else
            {
                FireAction = null;
            }
            base.Update(gameTime);
        }
    }
}
