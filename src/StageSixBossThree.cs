/*
 * Runs a boss ship almost entirely from timers. fireTimer starts laser bursts, movementTimer
 * sometimes picks a new direction, enemySpawnTimer sends an escort in on the half of the screen
 * away from the boss, and weaponSwitchTimer hands firing to a child missile launcher and back.
 * Each burst halts the ship through pauseForWeaponFiring, whose handler then sets a random new
 * speed and, after a missile burst, restarts the switch back to lasers. Update keeps the boss in a
 * box on the right of the screen. Removal stops the behaviour timers and, unless the game is
 * resetting, plays a chain of explosions on explosionTimer and later returns control to the level
 * through levelCompleteTriggerTimer.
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
	class StageSixBossThree : EnemyShip
    {
        #region Field Region

		BossFiveMainActiveWeapon activeMainWeapon;
		AttachmentBossMissile missileLauncher;

		Timer movementTimer;
		Timer weaponSwitchTimer; //Timer used to switch from main weapon to missiles and vice versa.
		Timer enemySpawnTimer;

		Timer pauseForWeaponFiring; //Timer used to freeze ship for a certain amount of time while firing is going on.
		Timer explosionTimer;
		Timer levelCompleteTriggerTimer;

		/// <summary>
		/// The count starts at 1 against a limit of 15, so explosionTimer_Fire spawns 15 random
		/// explosions before the final large one on the sixteenth tick.
		/// </summary>
		int explosionLoopCount;
		int explosionCurrentCount;
		int chance;
		float newSpeed;

		bool mainGunsActive;
		bool missilesFiring; //Set while the freeze is for a missile burst, not a laser burst.

		/// <summary>
		/// Vector2 is a struct, so normalizing Direction after assigning one of these leaves the
		/// field itself unchanged.
		/// </summary>
		Vector2 left = new Vector2(-1, 0);
        Vector2 right = new Vector2(1, 0);
		Vector2 up = new Vector2(0, -1);
		Vector2 down = new Vector2(0, 1);
		Vector2 upLeft = new Vector2(-1, -1);
		Vector2 downLeft = new Vector2(-1, 1);
		Vector2 upRight = new Vector2(1, -1);
		Vector2 downRight = new Vector2(1, 1);

		/// <summary>
		/// Counts laser bursts since the last missile burst; at 3 or more, the next
		/// weaponSwitchTimer tick arms the missiles while the main guns are active.
		/// </summary>
		int laserFireCount;
		/// <summary>
		/// Holds the effect shown at the boss's position during the death sequence; it is removed
		/// when the final explosion plays.
		/// </summary>
		EffectNode dummy;
		
		Timer rumbleTimer;
		float rumbleBurstDuration;
		/// <summary>
		/// rumbleBurstDuration covers each small death explosion and rumbleDuration the final one.
		/// </summary>
		float rumbleDuration;
		float leftMotorBaseIntensity;
		float rightMotorBaseIntensity;

        #endregion

        #region Constructor Region

        public StageSixBossThree(SpriteSheet spriteSheet)
			: base(spriteSheet)
        {
			activeMainWeapon = BossFiveMainActiveWeapon.Top;
			this.Health = Config.StageFiveBossHealth;
			ExplosionSpriteSheet = Config.ExplosionOne;
			this.FireAction = new FireAction(this.FireBullet);
			this.Weapon = new WeaponBurst(this, Config.StageFiveBossLaserBurstFireInterval, Config.StageFiveBossLaserBurstFireTotal);
			this.Weapon.Direction = new Vector2(-1, 0);
            this.Weapon.Offset = new Vector2(-(Sprite.Origin.X) + 15, 0);

			random = new Random();

			fireTimer = new Timer();
			fireTimer.Fire += new NotifyHandler(this.fireTimer_Fire);

			missileLauncher = new AttachmentBossMissile(Config.BlankSpriteSheet);
			missileLauncher.Position = Position;
			missileLauncher.SetParent(this);
			missileLauncher.FireAction = new FireAction(ProjectileBossFiveMissile.FireMissile);
			// The launcher stays idle until weaponSwitchTimer arms it.
			missileLauncher.isActive = false;

			mainGunsActive = true;

			movementTimer = new Timer();
			movementTimer.Fire += new NotifyHandler(this.movementTimer_Fire);

            weaponSwitchTimer = new Timer();
			weaponSwitchTimer.Fire += new NotifyHandler(this.weaponSwitchTimer_Fire);

			pauseForWeaponFiring = new Timer();
			pauseForWeaponFiring.Fire += new NotifyHandler(this.pauseForFiring_Fire);

			explosionTimer = new Timer();
			explosionTimer.Fire += new NotifyHandler(this.explosionTimer_Fire);
			explosionLoopCount = 15;
			explosionCurrentCount = 1;

			levelCompleteTriggerTimer = new Timer();
			levelCompleteTriggerTimer.Fire += new NotifyHandler(this.levelCompleteTriggerTimer_Fire);

			enemySpawnTimer = new Timer();
			enemySpawnTimer.Fire += new NotifyHandler(this.enemySpawnTimer_Fire);

			rumbleDuration = 0.5f;
			rumbleBurstDuration = 0.125f;
			rumbleTimer = new Timer();
			rumbleTimer.Fire += new NotifyHandler(this.rumbleTimer_Fire);
			leftMotorBaseIntensity = 0.50f;
			rightMotorBaseIntensity = 0.50f;

			// Timers here repeat until stopped, which is why the one-shot handlers call Stop
			// first. The switch check starts at twice the fire interval, so it first runs after
			// two fire intervals have passed.
			fireTimer.Start(Config.StageFiveBossFireTimerInterval);
			movementTimer.Start(Config.StageFiveBossMovementTimerInterval);
			enemySpawnTimer.Start(Config.StageFiveEnemySpawnTimer);
			weaponSwitchTimer.Start(Config.StageFiveBossFireTimerInterval * 2);
		}

		#endregion

		#region Private Methods

		private void enemySpawnTimer_Fire()
		{
			// Escorts enter just past the right edge, 210 units from the vertical center on the
			// half away from the boss; e.g. with the boss in the lower half they appear at
			// ScreenHeight / 2 - 210.
			Random random = new Random();
			int chance = random.Next(2);


			switch (chance)
			{
				case 0:
				{
					if (Position.Y >= Config.ScreenHeight / 2)
					{
						EliteWarShip escort = new EliteWarShip(Config.EliteWarShipSpriteSheet);
						escort.Position = new Vector2(Config.ScreenWidth + escort.Sprite.Origin.X - 1,
							(Config.ScreenHeight / 2) - 210);
						escort.Speed = Config.EliteWarShipSpeed;
						escort.Direction = new Vector2(-1, 0);

					}
					else
					{
						EliteWarShip escort = new EliteWarShip(Config.EliteWarShipSpriteSheet);
						escort.Position = new Vector2(Config.ScreenWidth + escort.Sprite.Origin.X - 1,
							(Config.ScreenHeight / 2) + 210);
						escort.Speed = Config.EliteWarShipSpeed;
						escort.Direction = new Vector2(-1, 0);
					}
					
					break;
				}

				case 1:
				{
					if (Position.Y >= Config.ScreenHeight / 2)
					{
						SonicFighter escort = new SonicFighter(Config.SonicFighterSpriteSheet);
						escort.Position = new Vector2(Config.ScreenWidth + escort.Sprite.Origin.X - 1,
							(Config.ScreenHeight / 2) - 210);
						escort.Speed = Config.SonicFighterSpeed;
						escort.Direction = new Vector2(-1, 0);

					}
					else
					{
						SonicFighter escort = new SonicFighter(Config.SonicFighterSpriteSheet);
						escort.Position = new Vector2(Config.ScreenWidth + escort.Sprite.Origin.X - 1,
							(Config.ScreenHeight / 2) + 210);
						escort.Speed = Config.SonicFighterSpeed;
						escort.Direction = new Vector2(-1, 0);
	
					}
					break;
				}
			}
		}

		private void weaponSwitchTimer_Fire()
		{
			int chance = random.Next(2);

			// If missiles are armed, lasers are restored and both the fire and switch timers
			// restart. Otherwise, while lasers are active, a coin toss or three laser bursts arm
			// the missiles; on any other tick nothing changes.
			if (missileLauncher.isActive)
			{
				missileLauncher.isActive = false;
				missileLauncher.StopFire();

				mainGunsActive = true;
				fireTimer.Start(Config.StageFiveBossFireTimerInterval);
				weaponSwitchTimer.Start(Config.StageFiveBossFireTimerInterval * 2);

			}
			
			else if ( (chance == 0 && mainGunsActive == true) || (laserFireCount >= 3 && mainGunsActive == true) )
			{
                // Stopping here keeps the check from running during the missile burst;
                // pauseForFiring_Fire restarts it with zero delay once the burst ends.
                weaponSwitchTimer.Stop();
				mainGunsActive = false;
				// With mainGunsActive cleared, the next fireTimer tick takes the missile path in
				// fireTimer_Fire.
				missileLauncher.isActive = true;
			}
		}

		private void movementTimer_Fire()
		{
			// Half the ticks keep the current direction; the rest pick one of eight directions
			// evenly, so each has a 1 in 16 chance per tick.
			chance = random.Next(2);

			if (chance == 0)
			{
				chance = random.Next(8);

				switch (chance)
				{
					case 0:
					{
						Direction = left;
						break;
					}
                    case 1:
					{
						Direction = right;
						break;
					}

					case 2:
					{
						Direction = up;
						break;
					}

					case 3:
					{
						Direction = down;
						break;
					}

					case 4:
					{
						Direction = upLeft;
						break;
					}

					case 5:
					{
						Direction = downLeft;
						break;
					}

					case 6:
					{
						Direction = upRight;
						break;
					}

					case 7:
					{
						Direction = downRight;
						break;
					}
				}

				// Normalizing gives diagonals unit length, e.g. (-1, -1) becomes about (-0.707,
				// -0.707), so they are no faster than straight moves.
				Direction.Normalize();
			}
		}

		#endregion

		#region Event Handling

		protected override void fireTimer_Fire()
		{
			if (!Dead)
			{
				if (mainGunsActive)
				{
					laserFireCount++;
					Speed = 0;
					// Each laser burst freezes the ship for its full length, interval times shot
					// count; e.g. 0.1 and 5 give 0.5.
					pauseForWeaponFiring.Start(Config.StageFiveBossLaserBurstFireInterval * Config.StageFiveBossLaserBurstFireTotal);
					base.fireTimer_Fire();
				}
                else if (missileLauncher.isActive)
				{
					// fireTimer is stopped so no laser burst can start while missiles fly;
					// weaponSwitchTimer_Fire restarts it when lasers come back.
					fireTimer.Stop();
					Speed = 0;
					pauseForWeaponFiring.Start(Config.StageFiveBossMissileBurstFireInterval * Config.StageFiveBossMissileBurstTotal);
					missilesFiring = true;
					missileLauncher.StartFire();
					// Resetting the count means the three-burst rule starts over after each
					// missile burst.
					laserFireCount = 0;
				}
			}
		}

		private void pauseForFiring_Fire()
		{
			pauseForWeaponFiring.Stop();
			// The new speed is uniform below the configured maximum and raised to at least 1, so
			// the boss always moves again after a pause; a maximum below 1 always gives 1.
			newSpeed = (float)random.NextDouble() * Config.StageFiveBossMaxMovementSpeed;
			if (newSpeed < 1)
			{
                newSpeed = 1;
            }
			Speed = newSpeed;

			if (missilesFiring)
			{
				// A zero-delay start makes the switch back to lasers happen on the next timer
				// check after the missile burst. A laser burst that was still running when the
				// missiles were chosen ends here without switching back.
				missilesFiring = false;
				weaponSwitchTimer.Start(0);
			}
		}

		private void levelCompleteTriggerTimer_Fire()
		{
			// Stops itself so the hand-back to the level runs once: structures scroll again,
			// spawning resumes, the boss flag clears, the next boss spawn timer starts with 30 and
			// the boss music plays.
			levelCompleteTriggerTimer.Stop();

			foreach (LevelStructure structure in LevelStructure.LevelStructures)
			{
				structure.Speed = Config.StageSixForegroundSpeed;
			}

			LevelSixController.SpawningActive = true;
			LevelSixController.LevelSixBossActive = false;
			LevelSixController.BossSpawnTimer.Start(30);
			AudioManager.activeSong = LevelSixScreen.BossMusic;
			AudioManager.PlayMusic(LevelSixScreen.BossMusic, Config.MusicVolume);

		}
		
		public override void Update(GameTime gameTime)
		{
            // Each axis is flipped at its limit. This keeps the boss between ScreenWidth / 2 +
            // Origin.X + 150 and the right edge less Origin.X, and 200 plus Origin.Y away from top
            // and bottom; e.g. width 1280 and Origin.X 100 give a left limit of 890.
            if (Position.X <= Config.ScreenWidth / 2 + Sprite.Origin.X + 150)
			{
				Direction.X = 1;
			}

			else if (Position.X >= Config.ScreenWidth - Sprite.Origin.X)
			{
				Direction.X = -1;
			}

			if (Position.Y <= Sprite.Origin.Y + 200)
			{
				Direction.Y = 1;
			}

			else if (Position.Y > Config.ScreenHeight - Sprite.Origin.Y - 200)
			{
				Direction.Y = -1;
			}

			// Forcing one component to ±1 leaves a longer vector, so it is normalized again; e.g.
			// (1, -0.707) becomes about (0.816, -0.577).
			Direction.Normalize();

			base.Update(gameTime);

        }

		public override void Remove()
		{
			// The behaviour timers stop first; explosionTimer and levelCompleteTriggerTimer start
			// only after that, so the death sequence runs on its own.
			movementTimer.Stop();
			weaponSwitchTimer.Stop();
			pauseForWeaponFiring.Stop();
			enemySpawnTimer.Stop();

			if (!Game1.GameResetting)
			{
				AudioManager.PlaySound(SoundName.LargeExplosionOne, (float)random.NextDouble() * Config.MasterVolumeMultiplier * 0.5f, -0.5f, 0.0f);

				// The first death explosion lands at a random point within the configured width
				// and height around the boss.
				new EffectNode(Config.ExplosionOne, new Vector2((Position.X + random.Next(-(Config.StageFiveBossWidth / 2), (Config.StageFiveBossWidth / 2))),
													(Position.Y + random.Next(-(Config.StageFiveBossHeight / 2), (Config.StageFiveBossHeight / 2)))));

				explosionTimer.Start(0.2);

				dummy = new EffectNode(Config.StageFiveBossDummySpriteSheet, Position);

				levelCompleteTriggerTimer.Start(5);

			}
			// Music stops even on reset; levelCompleteTriggerTimer_Fire starts the boss music
			// again when the sequence finishes.
			MediaPlayer.Stop();
			base.Remove();

		}

		private void explosionTimer_Fire()
		{
			if (explosionCurrentCount <= explosionLoopCount)
			{
				if (!Game1.GameResetting)
				{
					AudioManager.PlaySound(SoundName.LargeExplosionOne, (float)random.NextDouble() * Config.MasterVolumeMultiplier * 0.5f, -0.5f, 0.0f);

					// Next(1, 16) returns 1 to 15, each naming one of the fifteen explosion
					// sheets, so the default is not reached.
					int chance = random.Next(1, 16);
					SpriteSheet explosion;

					switch (chance)
					{
						case 1:
						{
							explosion = Config.ExplosionOne;
							break;
						}

						case 2:
						{
							explosion = Config.ExplosionTwo;
							break;
						}

						case 3:
						{
							explosion = Config.ExplosionThree;
							break;
						}

						case 4:
						{
							explosion = Config.ExplosionFour;
							break;
						}

						case 5:
						{
							explosion = Config.ExplosionFive;
							break;
						}

						case 6:
						{
							explosion = Config.ExplosionSix;
							break;
						}

						case 7:
						{
							explosion = Config.ExplosionSeven;
							break;
						}

						case 8:
						{
							explosion = Config.ExplosionEight;
							break;
						}

						case 9:
						{
							explosion = Config.ExplosionNine;
							break;
						}

						case 10:
						{
							explosion = Config.ExplosionTen;
							break;
						}

						case 11:
						{
							explosion = Config.ExplosionEleven;
							break;
						}

						case 12:
						{
							explosion = Config.ExplosionTwelve;
							break;
						}

						case 13:
						{
							explosion = Config.ExplosionThirteen;
							break;
						}

						case 14:
						{
							explosion = Config.ExplosionFourteen;
							break;
						}

						case 15:
						{
							explosion = Config.ExplosionFifteen;
							break;
						}

						default:
						{
							explosion = Config.ExplosionFifteen;
							break;
						}

					}

                    // The upper bound of Next is exclusive, so offsets fall from minus half the
                    // width up to one less than half the width.
                    new EffectNode(explosion, new Vector2((Position.X + random.Next(-(Config.StageFiveBossWidth / 2), (Config.StageFiveBossWidth / 2))),
															(Position.Y + random.Next(-(Config.StageFiveBossHeight / 2), (Config.StageFiveBossHeight / 2)))));

					if (Config.RumbleOn == true)
					{
						for (int playerIndex = 0; playerIndex < Player.Players.Length; playerIndex++)
						{
							if (Player.Players[playerIndex].Ship != null)
							{
								GamePad.SetVibration((PlayerIndex)playerIndex, leftMotorBaseIntensity, rightMotorBaseIntensity);
								// The timer restarts for each player with a ship, each time with
								// the same short burst duration.
								rumbleTimer.Start(rumbleBurstDuration);
							}
						}
					}

				}

                explosionCurrentCount++;
			}

			else
			{
				explosionTimer.Stop();
				// dummy is set whenever this runs, since Remove starts explosionTimer only on the
				// branch that creates it.
				dummy.Remove();

				if (!Game1.GameResetting)
				{
					AudioManager.PlaySound(SoundName.LargeExplosionOne, 0.7f * Config.MasterVolumeMultiplier, -0.5f, 0.0f);

					new EffectNode(Config.ExtraLargeExplosion, Position);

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
			}

		}

		#endregion

		#region Fire Method

		protected override void FireBullet(Vector2 direction, Vector2 position)
		{
			if (!Dead)
			{
				if (mainGunsActive)
				{
					Vector2 positionOffset = Vector2.Zero;

					if (activeMainWeapon == BossFiveMainActiveWeapon.Top)
					{
						// The top cannon fires 100 left and 58 up from the weapon position, and
						// the bottom one 100 left and 53 down; the muzzle flash sits 20 left at
						// the same height.
						positionOffset = new Vector2(-100, -58);
					}

					else
					{
						positionOffset = new Vector2(-100, 53);
					}

					AudioManager.PlaySound(SoundName.BossThreeLaserFire, 0.3f * Config.MasterVolumeMultiplier, 0.0f, 0.0f);

					ProjectileBossFiveLaser laser = new ProjectileBossFiveLaser(Config.StageFiveBossLaserSpriteSheet);
					laser.CollisionList = PlayerShip.PlayerShips;
					laser.Position = position + positionOffset;
					laser.Direction = direction;
					laser.Speed = 0;
					laser.Damage = Config.StageFiveBossLaserDamage;
					laser.ExplosionSpriteSheet = null;

					Vector2 muzzleOffset;

					if (activeMainWeapon == BossFiveMainActiveWeapon.Top)
					{
						muzzleOffset = new Vector2(-20, -58);
					}

					else
					{
						muzzleOffset = new Vector2(-20, 53);
					}

					new EffectNode(
						Config.StageFiveBossMuzzleFlashSheet, position + muzzleOffset);

					int chance = random.Next(2);

					// After each shot a coin toss may swap cannons, so the same cannon can fire
					// several shots in a row.
					if (chance == 0)
					{
						if (activeMainWeapon == BossFiveMainActiveWeapon.Top)
						{
							activeMainWeapon = BossFiveMainActiveWeapon.Bottom;
						}

						else
						{
							activeMainWeapon = BossFiveMainActiveWeapon.Top;
						}
					}
				}
			}			
		}

		#endregion

		#region Public Methods

		

		#endregion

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

	}
}
