/*
 * Acts as an invisible enemy part mounted on a parent. It joins Enemy.Enemies when built and
 * leaves it on removal, trades damage with the player ships and shields it touches, and takes its
 * parent down when its own health runs out. Draw is empty, so only the parent is seen.
 */
#region Using Statements
using System;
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
    class EnemyTurretBase : Attachment
    {
        #region Field Region
        
        #endregion

        #region Constructor Region

		public EnemyTurretBase(SpriteSheet spriteSheet)
			: base(spriteSheet)
        {
			this.Health = Config.TurretHealth;
			ExplosionSpriteSheet = Config.ProjectileExplosion;
			FireAction = null;
			CollisionList = PlayerShip.PlayerShips;
			Enemy.Enemies.Add(this);
        }
        
        #endregion

        #region Properties
        
        #endregion

        #region Methods

		public override void Remove()
		{
			Enemy.Enemies.Remove(this);
			base.Remove();
		}

		public override void Collide(GameNode node)
		{
			PlayerShip playerShip = node as PlayerShip;
			if (playerShip != null)
			{
				// Invincible ships and shields end the collision early, so neither side loses
				// health.
				if (playerShip.IsInvincible == true)
				{
					return;
				}
			}


			AttachmentPlayerShield playerShield = node as AttachmentPlayerShield;
			if (playerShield != null)
			{
				if (playerShield.isInvincible == true)
				{
					return;
				}
			}

			// Health is read first so each side takes the other's health from before the hit; e.g.
			// a turret with 10 touching a node with 30 deals 10 and takes 30.
			int beginningNodeHealth = node.Health;

			node.TakeDamage(Health);
			TakeDamage(beginningNodeHealth);
		}

        public override void Update(GameTime gameTime)
        {
			base.Update(gameTime);

			if (Health <= 0)
			{
				Parent.Perform(Action_Explode, EventArgs.Empty);
				Parent.Remove();
			}

        }

        public override void Draw(SpriteBatch spriteBatch)
        {

        }

		#endregion

    }

}
