/*
 * A bomb attachment that uses the sidearm health value and the projectile explosion sheet, fires
 * through a single-shot weapon, and points its fire action at the nova bomb firing routine on
 * every update before running the base attachment update.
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
    class AttachmentBomb : Attachment
    {

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="spriteSheet">Sprite Sheet</param>
        public AttachmentBomb(SpriteSheet spriteSheet)
            : base(spriteSheet)
        {
            // Player attributes
            this.Health = Config.SidearmHealth;
            this.ExplosionSpriteSheet = Config.ProjectileExplosion;

            this.Weapon = new WeaponSingle(this);
        }

        public override void Update(GameTime gameTime)
        {
            //Define our FireAction for bombs
            FireAction = new FireAction(ProjectileNovaBombCore.FireBomb);
            // The fire action is rebuilt each frame before base.Update, so the base update always
            // sees the bomb routine.
            base.Update(gameTime);
        }
    }
}
