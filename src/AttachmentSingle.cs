/*
 * Provides an attachment that is switched on and off through its public isActive flag. While the
 * flag is set, it draws and fires auto bullets at the configured interval; while it is clear, it
 * neither draws nor fires.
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
    class AttachmentSingle : Attachment
    {
        #region Field Region

		public bool isActive;

        #endregion

        #region Constructor Region

        public AttachmentSingle(SpriteSheet spriteSheet)
            : base(spriteSheet)
        {
            Health = Config.SidearmHealth;
			ExplosionSpriteSheet = Config.ProjectileExplosion;
			Weapon = new WeaponAuto(this, Config.SingleAutoInterval);


        }

        #endregion

        #region Methods

		public override void Draw(SpriteBatch spriteBatch)
		{
			if (isActive)
			{
				base.Draw(spriteBatch);
			}
		}

		public override void Update(GameTime gameTime)
		{
			if (isActive)
			{
				// The fire delegate is rebuilt from isActive on every Update, so flipping the flag
				// takes effect on the next frame.
				FireAction = new FireAction(ProjectileBullet.FireBullet);
			}

			else
			{
				FireAction = null;
			}
			

			base.Update(gameTime);

		}

        #endregion

    }
}
