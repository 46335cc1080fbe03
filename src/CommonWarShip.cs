/*
 * Defines a regular enemy warship that fires wave bursts to the left and bobs vertically with a
 * random cosine drift. On removal it always drops a cash pickup and, one time in four, a random
 * weapon powerup. The constructor picks a random explosion sheet and starts both the weapon and
 * the fire timer, so the ship shoots from the moment it exists.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GalacticThunder
{
	class CommonWarShip : EnemyShip
	{
		public CommonWarShip(SpriteSheet spriteSheet) : base(spriteSheet)
		{
			random = new Random();
			this.Health = Config.CommonWarShipHealth;
			// Next(1, 16) gives 1..15, one case each, so the default branch is not reached.
			int rnd = random.Next(1,16);

			switch (rnd)
			{
				case 1:
					this.ExplosionSpriteSheet = Config.ExplosionOne;
					break;
				case 2:
					this.ExplosionSpriteSheet = Config.ExplosionTwo;
					break;
				case 3:
					this.ExplosionSpriteSheet = Config.ExplosionThree;
					break;
				case 4:
					this.ExplosionSpriteSheet = Config.ExplosionFour;
					break;
				case 5:
					this.ExplosionSpriteSheet = Config.ExplosionFive;
					break;
				case 6:
					this.ExplosionSpriteSheet = Config.ExplosionSix;
					break;
				case 7:
					this.ExplosionSpriteSheet = Config.ExplosionSeven;
					break;
				case 8:
					this.ExplosionSpriteSheet = Config.ExplosionEight;
					break;
				case 9:
					this.ExplosionSpriteSheet = Config.ExplosionNine;
					break;
				case 10:
					this.ExplosionSpriteSheet = Config.ExplosionTen;
					break;
				case 11:
					this.ExplosionSpriteSheet = Config.ExplosionEleven;
					break;
				case 12:
					this.ExplosionSpriteSheet = Config.ExplosionTwelve;
					break;
				case 13:
					this.ExplosionSpriteSheet = Config.ExplosionThirteen;
					break;
				case 14:
					this.ExplosionSpriteSheet = Config.ExplosionFourteen;
					break;
				case 15:
					this.ExplosionSpriteSheet = Config.ExplosionFifteen;
					break;
				default:
					this.ExplosionSpriteSheet = Config.ExplosionOne;
					break;
			}

			FireAction = new FireAction(FireBullet);
			Weapon = new WeaponBurstWave(this,Config.CommonWarShipWaveFireInterval,
				Config.CommonWarShipWaveFireTotal,Config.CommonWarShipWaveFireSpread);
			Weapon.Direction = new Vector2(-1, 0);
			Weapon.Offset = new Vector2(-this.Sprite.Origin.X, 0);
			Weapon.StartFire();
			
			fireTimer = new Timer();
			fireTimer.Fire += new NotifyHandler(fireTimer_Fire);
			fireTimer.Start(Config.CommonWarShipFireTimerInterval);

			// frequency in [0, 2) and amplitude in [0, 0.25) are drawn per ship, so each ship bobs
			// differently.
			frequency = (float)random.NextDouble() * 2;
			amplitude = (float)random.NextDouble() / 4;
		}

		public override void Update(GameTime gameTime)
		{
			base.Update(gameTime);

			// Add some sine wave movement.
			Vector2 offset = Vector2.Zero;
			// Added every frame after base movement, so it acts as a per-frame nudge rather than
			// an absolute height. With an amplitude of 0.2 the ship shifts at most 0.2 pixels per
			// frame, up and down in turn as the cosine changes sign.
			offset.Y = (float)Math.Cos(gameTime.TotalGameTime.TotalSeconds * frequency) * amplitude;
			this.Position += offset;
		}

		public override void Remove()
		{
			// The cash pickup is created on every removal and moves left 2 faster than the other
			// spawned powerups.
			powerupCash = new PowerupCash500(Config.PowerupCash500Sheet);
			powerupCash.Position = this.Position;
			powerupCash.Direction = new Vector2(-1, 0);
			powerupCash.Speed = Config.SpawnedPowerupSpeed + 2;

			Random random = new Random();
			// Next(4) returns 0..3, so 0 is the 25% case; Next(3) then picks among the three types
			// evenly.
			int powerupChance = random.Next(4);

			// 25% chance to spawn a powerup
			if (powerupChance == 0)
			{
				int typeToSpawn = random.Next(3);

				switch (typeToSpawn)
				{
					case 0:
						spawnedPowerup = new PowerupFlameThrower(Config.FlameThrowerPowerupSheet);
						break;
					case 1:
						spawnedPowerup = new PowerupPlasma(Config.WavePowerupSheet);
						break;
					case 2:
						spawnedPowerup = new PowerupBombs(Config.BombPowerupSheet);
						break;
				}

				if (spawnedPowerup != null)
				{
					spawnedPowerup.Position = this.Position;
					spawnedPowerup.Speed = Config.SpawnedPowerupSpeed;
					spawnedPowerup.Direction = new Vector2(-1, 0);
				}
			}

			base.Remove();
		}

		protected override void FireBullet(Vector2 direction, Vector2 position)
		{
			if (!this.Dead)
			{
				// Shifts each bullet 8 pixels left and 3 down from the point Weapon passes in.
				Vector2 offset = new Vector2(-8, 3);

				Projectile projectile = new ProjectileBullet(Config.CommonWarShipBulletSheet);
				projectile.CollisionList = PlayerShip.PlayerShips;
				projectile.Position = position + offset;
				projectile.Direction = direction;

				projectile.Speed = Config.CommonWarShipBulletSpeed;
				// When the configured bullet speed does not exceed the ship's speed, 2 is added.
				// For example, a bullet speed of 3 with a ship speed of 4 gives 5.
				if (projectile.Speed <= this.Speed) { projectile.Speed += 2; }
				projectile.Damage = Config.CommonWarShipBulletDamage;
				projectile.ExplosionSpriteSheet = Config.ProjectileExplosion;
			}
		}
	}
}
