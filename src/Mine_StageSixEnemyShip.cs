/*
 * Runs a spinning mine that, when built with affectedByGravity, moves along Direction and starts
 * to fall once it is 250 units from where it first updated. Update checks each level structure for
 * overlap itself and passes hits to Collide, which destroys the mine with a full-health hit. On
 * removal the mine creates a 500-cash powerup at its position. Only when it dies near the screen
 * while the game is not resetting does it play explosion sounds and a rumble that rumbleTimer_Fire
 * later stops.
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
    class Mine : Enemy
    {
        #region Field Region

		/// <summary>
		/// Both constants feed the fall formula in Update, where they combine into an acceleration
		/// term of 0.5 * 9.8 * 0.0784 ≈ 0.384.
		/// </summary>
		const float GRAVITY = 9.8f;
		const float SCALER = 0.0784f;

		private PowerupCash500 cashPowerup;
		private float angle;
		private bool affectedByGravity;

		Timer rumbleTimer;
		float rumbleDuration;
		float leftMotorBaseIntensity;
		float rightMotorBaseIntensity;

		#endregion

		#region Private Variables

		bool firstUpdate;
		bool gravityInEffect;
		Vector2 startingPosition;
		float seconds;

		#endregion

		#region Constructor Region

        public Mine(SpriteSheet spriteSheet, bool affectedByGravity) : base(spriteSheet)
		{
			this.Health = Config.MineHealth;
			ExplosionSpriteSheet = Config.LargeExplosion;

			rumbleDuration = 0.5f;
			rumbleTimer = new Timer();
			rumbleTimer.Fire += new NotifyHandler(this.rumbleTimer_Fire);
			leftMotorBaseIntensity = 0.50f;
			rightMotorBaseIntensity = 0.50f;

			this.affectedByGravity = affectedByGravity;

			firstUpdate = true;

        }

		#endregion

		#region Public Properties



		#endregion

		#region Public Methods

		public override void Remove()
		{
			cashPowerup = new PowerupCash500(Config.PowerupCash500Sheet);
			cashPowerup.Position = Position;
			cashPowerup.Direction = new Vector2(-1, 0);
			cashPowerup.Speed = Config.SpawnedPowerupSpeed + 2; //the +2 is to make sure you can't move past the powerup.

			// Inflate grows every side by the sprite origin, so a mine just off screen still
			// counts; e.g. an 800 by 600 screen with origin 16 becomes a box from -16 to 816 by
			// -16 to 616.
			Rectangle screenBoxForCollision = new Rectangle(0, 0, Config.ScreenWidth, Config.ScreenHeight);
			screenBoxForCollision.Inflate(((int)Sprite.Origin.X), ((int)Sprite.Origin.Y));
			if (screenBoxForCollision.Contains((int)Position.X, (int)Position.Y)
				&& !Game1.GameResetting)
			{
				AudioManager.PlaySound(SoundName.LargeExplosionOne, 0.6f * Config.MasterVolumeMultiplier, -0.50f, 0.0f);
				AudioManager.PlaySound(SoundName.NormalExplosionOne, 1.0f * Config.MasterVolumeMultiplier, 0.0f, 0.0f);

				if (Config.RumbleOn == true)
				{
					for (int playerIndex = 0; playerIndex < Player.Players.Length; playerIndex++)
					{
						if (Player.Players[playerIndex].Ship != null)
						{
							GamePad.SetVibration((PlayerIndex)playerIndex, leftMotorBaseIntensity, rightMotorBaseIntensity);
							rumbleTimer.Start(rumbleDuration);
						}
					}
				}
			}
			
			base.Remove();
		}

		public override void Collide(GameNode node)
		{
			PlayerShip playerShip = node as PlayerShip;
			if (playerShip != null)
			{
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
			
			// A structure hit costs the mine its whole configured health and never damages the
			// structure.
			if (node is LevelStructure)
			{
				TakeDamage(Config.MineHealth);

				if (Config.RumbleOn == true)
				{
					for (int playerIndex = 0; playerIndex < Player.Players.Length; playerIndex++)
					{
						if (Player.Players[playerIndex].Ship != null)
						{
							GamePad.SetVibration((PlayerIndex)playerIndex, leftMotorBaseIntensity, rightMotorBaseIntensity);
							rumbleTimer.Start(rumbleDuration);
						}
					}
				}

				return;
			}

			// Any other node takes MineDamage, then the mine destroys itself with a full-health
			// hit.
			node.TakeDamage(Config.MineDamage);
			this.TakeDamage(Config.MineHealth);
		}

		public override void Update(GameTime gameTime)
		{
			if (LevelStructure.LevelStructures != null)
			{
				// Walking backwards keeps the remaining indices valid if the structure list
				// shrinks during the loop.
				for (int structureIndex = LevelStructure.LevelStructures.Count - 1;
					structureIndex >= 0;
					structureIndex--)
				{
					if (Node.CheckCollision(this, LevelStructure.LevelStructures[structureIndex]))
					{
						Collide(LevelStructure.LevelStructures[structureIndex]);
					}
				}
			}
			
			if (affectedByGravity)
			{
				if (firstUpdate == true)
				{
					// The first gravity update records the point the 250-unit trigger is measured
					// from.
					startingPosition = this.Position;
					firstUpdate = false;
				}

				this.Move(Direction * Speed);

				if ((Position - startingPosition).Length() >= 250f)
				{
					// gravityInEffect is never cleared, so the fall goes on even if the mine comes
					// back within 250 units.
					gravityInEffect = true;
				}

				if (gravityInEffect)
				{
					// Milliseconds is only the millisecond part of the elapsed TimeSpan, so a
					// frame of a second or more adds just its remainder.
					seconds += gameTime.ElapsedGameTime.Milliseconds / 1000f;

					// The term uses total seconds since the fall began and is added every frame;
					// e.g. Speed 2 at one second adds 2 - 0.384 ≈ 1.62 to Y.
					Position += new Vector2(0, Speed * seconds - 0.5f * GRAVITY * seconds * seconds * SCALER);//d = vt - 0.5gt^2
				}

				// Move above uses Direction before this runs, so a non-unit Direction set from
				// outside only scales the first step.
				this.Direction.Normalize();
	        }

			base.Update(gameTime);
			// The angle grows a fixed amount per Update rather than per elapsed time, and wraps at
			// two pi to stay bounded.
			angle += Config.MineRotationAmount;
            angle %= MathHelper.TwoPi;
        }
        
        public override void Draw(SpriteBatch spriteBatch)
        {
            // Drawing with the stored angle around the sprite origin makes the mine spin in place.
            spriteBatch.Draw(Sprite.Texture, Position, Sprite.FrameBounds, Color.White, angle, Sprite.Origin, 1.0f, SpriteEffects.None, 0.0f);
        }
        
        #endregion

        #region Event Handling

        private void rumbleTimer_Fire()
		{
			// Stops itself first, then zeroes vibration for each player with a ship.
			rumbleTimer.Stop();

			for (int playerIndex = 0; playerIndex < Player.Players.Length; playerIndex++)
			{
				if (Player.Players[playerIndex].Ship != null)
				{
					GamePad.SetVibration((PlayerIndex)playerIndex, 0.0f, 0.0f);
				}
			}
		}
		
		#endregion
	}
    
}
