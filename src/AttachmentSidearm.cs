/*
 * A laser sidearm that is drawn and armed only while its public isActive flag is set. Its weapon
 * is an auto-burst wrapper around a burst weapon built from the laser interval and burst count
 * config values. Each Update either points the fire action at the laser routine or clears it to
 * null, then runs the base update.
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
    class AttachmentSidearm : Attachment
    {
        /// <summary>
        /// Set from outside this class; while false the sidearm is neither drawn nor given a fire
        /// action.
        /// </summary>
        public bool isActive;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="spriteSheet">Sprite Sheet</param>
        public AttachmentSidearm(SpriteSheet spriteSheet)
            : base(spriteSheet)
        {
            // Player attributes
            this.Health = Config.SidearmHealth;
            this.ExplosionSpriteSheet = Config.ProjectileExplosion;

            //Give lasers an autofire weapon
            WeaponBurst burst = new WeaponBurst(this, Config.LaserAutoInterval, Config.LaserBurstTotal);
            this.Weapon = new WeaponAutoBurst(this, 1d, burst);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // Draws with its own call instead of base.Draw, at a fixed 0.3 scale around the sprite
            // origin with no rotation or tint.
            if(isActive)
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
            if(isActive)
            {            
                //Define our FireAction for lasers
                FireAction = new FireAction(ProjectileLaser.FireLaser);
            }
            else
            {
                // A null fire action leaves the weapon with no firing routine while the sidearm is
                // inactive.
                FireAction = null;
            }
            base.Update(gameTime);
        }
    }
}
