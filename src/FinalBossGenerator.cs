/*
 * Builds a destructible boss part that fires lasers in bursts and shakes the controllers when it
 * is destroyed. Each tick of the public FireTimer starts a burst from the weapon, and every shot
 * of that burst passes through FireBullet. FireBullet flips the public CanFire flag and spawns a
 * laser only when the flag was set and a coin toss succeeds. Nothing in this class starts
 * FireTimer. On removal it stops FireTimer and leaves Enemy.Enemies; unless the game is resetting,
 * it also plays explosion sounds and a short rumble that rumbleTimer_Fire switches off.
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
    class FinalBossGenerator : Attachment
    {
        #region Field Region
		public Timer FireTimer;
		Random random;
		public bool CanFire;
		
		Timer rumbleTimer;
		float rumbleBurstDuration;
		float leftMotorBaseIntensity;
		float rightMotorBaseIntensity;

        #endregion

        #region Constructor Region

		public FinalBossGenerator(SpriteSheet spriteSheet)
			: base(spriteSheet)
        {
			random = new Random();
			Enemy.Enemies.Add(this);
			Health = Config.FinalBossGeneratorHealth;
			CollisionList = PlayerShip.PlayerShips;
			ExplosionSpriteSheet = Config.LargeExplosion;

			FireTimer = new Timer();
			FireTimer.Fire += new NotifyHandler(this.fireTimer_Fire);

			Weapon = new WeaponBurst(this, Config.GeneratorWeaponBurstInterval, Config.GeneratorWeaponBurstTotal);
			Weapon.Direction = new Vector2(-1, 0);
			// The offset moves the muzzle to the sprite's left edge, matching the leftward fire
			// direction.
			Weapon.Offset = new Vector2(-(Sprite.Origin.X), 0);

			FireAction = new FireAction(FireBullet);

			rumbleBurstDuration = 0.25f;
			rumbleTimer = new Timer();
			rumbleTimer.Fire += new NotifyHandler(this.rumbleTimer_Fire);
			leftMotorBaseIntensity = 0.50f;
			rightMotorBaseIntensity = 0.50f;

        }

        #endregion

        #region Properties
        
        #endregion

        #region Methods

		/// <summary>
		/// Stops itself first so the rumble ends once, then zeroes vibration for every player that
		/// has a ship.
		/// </summary>
		private void rumbleTimer_Fire()
		{
			rumbleTimer.Stop();

			for (int playerIndex = 0; playerIndex < Player.Players.Length; playerIndex++)
			{
				if (Player.Players[playerIndex].Ship != null)
				{
					GamePad.SetVibration((PlayerIndex)playerIndex, 0.0f, 0.0f);
				}
			}
		}

		private void fireTimer_Fire()
		{
			Weapon.StartFire();
		}

		private void FireBullet(Vector2 direction, Vector2 position)
		{
			if (!Dead)
			{
				Vector2 positionOffset = new Vector2(-65, 0);
				int chance = random.Next(2);

				// CanFire alternates on every call, so only every other shot is eligible and each
				// of those fires half the time; starting from false, calls two and four of a burst
				// may fire.
				if (chance == 0 && CanFire)
				{
					AudioManager.PlaySound(SoundName.BossThreeLaserFire, 0.3f * Config.MasterVolumeMultiplier, 0.0f, 0.0f);

					ProjectileBossFiveLaser laser = new ProjectileBossFiveLaser(Config.StageFiveBossLaserSpriteSheet);
					laser.CollisionList = PlayerShip.PlayerShips;
					laser.Position = position + positionOffset;
					laser.Direction = direction;
					laser.Speed = 0;
					laser.Damage = Config.GeneratorWeaponDamage;
					laser.ExplosionSpriteSheet = null;
				}

				// The flag flips even when no laser was made, which keeps the alternation tied to
				// the call count.
				CanFire = !CanFire;
			}
		}

		public override void Remove()
		{
			FireTimer.Stop();

			Enemy.Enemies.Remove(this);
			if (!Game1.GameResetting)
			{

				AudioManager.PlaySound(SoundName.LargeExplosionOne, 0.6f * Config.MasterVolumeMultiplier, -0.50f, 0.0f);

				// Next(4) returns 0 to 3, so each case is picked a quarter of the time and the
				// default is not reached.
				int chance = random.Next(4);

				SoundName explosionSound;

				switch (chance)
				{
					case 0:
					{
						explosionSound = SoundName.NormalExplosionOne;
						break;
					}

					case 1:
					{
						explosionSound = SoundName.NormalExplosionTwo;
						break;
					}

					case 2:
					{
						explosionSound = SoundName.NormalExplosionThree;
						break;
					}

					case 3:
					{
						explosionSound = SoundName.NormalExplosionFour;
						break;
					}

					default:
					{
						explosionSound = SoundName.NormalExplosionOne;
						break;
					}
				}

				AudioManager.PlaySound(explosionSound, 1.0f * Config.MasterVolumeMultiplier, 0.0f, 0.0f);

				if (Config.RumbleOn == true)
				{
					for (int playerIndex = 0; playerIndex < Player.Players.Length; playerIndex++)
					{
						if (Player.Players[playerIndex].Ship != null)
						{
							GamePad.SetVibration((PlayerIndex)playerIndex, leftMotorBaseIntensity, rightMotorBaseIntensity);
							// The timer restarts for each player with a ship, always with the same
							// duration, so a single tick clears every pad.
							rumbleTimer.Start(rumbleBurstDuration);
						}
					}
				}
			}

			base.Remove();
		}

		public override void TakeDamage(int amount)
		{
			// Every hit plays a low-pitched menu sound before the damage is applied.
			AudioManager.PlaySound(SoundName.MenuSelection, 1.0f * Config.MasterVolumeMultiplier, -0.5f, 0.0f);
			base.TakeDamage(amount);

		}

		#endregion
    }
}
