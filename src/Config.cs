/*
 * Holds the game's tuning numbers and its shared SpriteSheet instances as public static fields of
 * one static class, which the rest of the game reads directly. Every sheet is built once while the
 * class's static fields are initialized, and a few timer and resolution values are computed then
 * from fields declared above them, so declaration order matters. Difficulty takes two steps:
 * SetDifficultyMultiplier stores a multiplier, then ResetDifficulty rewrites the enemy and hazard
 * damage fields from hard-coded base values scaled by it. ChangeHudOffset moves the HUD offset
 * within fixed bounds and then has Game1 reposition the HUD.
 */
using Microsoft.Xna.Framework;


namespace GalacticThunder
{
	/// <summary>
	/// Static, so there is one shared copy of each value. A runtime change made through options,
	/// difficulty or the HUD offset is seen by every reader on its next read, and it stays until
	/// the value is set again or the process ends.
	/// </summary>
	static class Config
	{
		// A series of constants that get loaded at the start and then are only changed by options or difficulty

		public static void SetDifficultyMultiplier(DifficultyMultiplier difficulty)
		{
			// Only the Difficulty field is set here. The damage fields keep their old values until
			// ResetDifficulty runs, so a caller must call this first and ResetDifficulty second
			// for a new setting to take effect.
			switch (difficulty)
			{
				case DifficultyMultiplier.Easy:
					{
						// Halving combines with the truncating int casts in ResetDifficulty, so
						// odd base damages round down: 5 becomes 2 and 25 becomes 12.
						Config.Difficulty = .5f;
						break;
					}
				case DifficultyMultiplier.Normal:
					{
						Config.Difficulty = 1f;
						break;
					}
				case DifficultyMultiplier.Hard:
					{
						Config.Difficulty = 2f;
						// Doubling needs no truncation because every base value is an integer, so
						// Hard gives exactly twice the base: 25 becomes 50 and 50 becomes 100.
						break;
					}
				default:
					{
						// Reached for any enum value without its own case, including integers cast
						// to DifficultyMultiplier outside the named members. Such values get the
						// same multiplier as Normal.
						Config.Difficulty = 1f;
						break;
					}
			}
		}

		/// <summary>
		/// Each damage field is first restored to a fixed base value and only then multiplied.
		/// Repeated calls with the same Difficulty therefore give the same result instead of
		/// compounding: without the restore, two calls on Hard would turn 10 into 40. The base
		/// values repeat the field initializers further down, so a new starting damage must be
		/// written in both places, or the first call here overwrites the initializer. Only the
		/// damage fields listed here are scaled. Player weapon damages, every health value and
		/// every speed stay the same on any difficulty.
		/// </summary>
		public static void ResetDifficulty()
		{
			// reset damages back to 1 times

			CommonPirateBulletDamage = 5;
			CommonWarShipBulletDamage = 10;
			AsteroidDamage = 25;
			CometDamage = 10;
			FireballDamage = 10;
			MineDamage = 50;
			EnemySphereBulletDamage = 5;
			TurretBulletDamage = 5;
			DefenseTowerProjectileDamage = 10;
			SupremeFighterBulletDamage = 10;
			SonicFighterBulletDamage = 2;
			SixWheelTankBulletDamage = 5;
			EliteWarShipBulletDamage = 10;
			ElitePirateBulletDamage = 5;
			StageOneBossBulletDamage = 2;
			StageOneBossCannonDamage = 5;
			StageTwoBossBulletDamage = 15;
			StageThreeBossBulletDamage = 2;
			StageThreeBossLaserDamage = 5;
			StageFourBossCannonDamage = 10;
			StageFourBossFlameDamage = 10; 
			StageFourBossMissileDamage = 10; 
			StageFiveBossMissileDamage = 10;
			StageFiveBossLaserDamage = 2;
			VolcanoFireballDamage = 10;
			AngledFlameDamage = 5;
			DroppedBombDamage = 25;
			StageSixBossOneBulletDamage = 2;
			StageSixBossOneCannonDamage = 5;
			FinalBossCoreWeaponDamage = 20;
			GeneratorWeaponDamage = 1;

			// adjust the damages accordingly

			CommonPirateBulletDamage = (int)(CommonPirateBulletDamage * Difficulty);
			// Each product is cast to int, which truncates toward zero. On Easy, AsteroidDamage 25
			// * .5 = 12.5 becomes 12 and SonicFighterBulletDamage 2 * .5 = 1 stays 1. On Hard each
			// value is doubled, so MineDamage 50 becomes 100.
			CommonWarShipBulletDamage = (int)(CommonWarShipBulletDamage * Difficulty);
			AsteroidDamage = (int)(AsteroidDamage * Difficulty);
			CometDamage = (int)(CometDamage * Difficulty);
			FireballDamage = (int)(FireballDamage * Difficulty);
			MineDamage = (int)(MineDamage * Difficulty);
			EnemySphereBulletDamage = (int)(EnemySphereBulletDamage * Difficulty);
			TurretBulletDamage = (int)(TurretBulletDamage * Difficulty);
			DefenseTowerProjectileDamage = (int)(DefenseTowerProjectileDamage * Difficulty);
			SupremeFighterBulletDamage = (int)(SupremeFighterBulletDamage * Difficulty);
			SonicFighterBulletDamage = (int)(SonicFighterBulletDamage * Difficulty);
			SixWheelTankBulletDamage = (int)(SixWheelTankBulletDamage * Difficulty);
			EliteWarShipBulletDamage = (int)(EliteWarShipBulletDamage * Difficulty);
			ElitePirateBulletDamage = (int)(ElitePirateBulletDamage * Difficulty);
			StageOneBossBulletDamage = (int)(StageOneBossBulletDamage * Difficulty);
			StageOneBossCannonDamage = (int)(StageOneBossCannonDamage * Difficulty);
			StageTwoBossBulletDamage = (int)(StageTwoBossBulletDamage * Difficulty);
			StageThreeBossBulletDamage = (int)(StageThreeBossBulletDamage * Difficulty);
			StageThreeBossLaserDamage = (int)(StageThreeBossLaserDamage * Difficulty);
			StageFourBossCannonDamage = (int)(StageFourBossCannonDamage * Difficulty);
			StageFourBossFlameDamage = (int)(StageFourBossFlameDamage * Difficulty);
			StageFourBossMissileDamage = (int)(StageFourBossMissileDamage * Difficulty);
			StageFiveBossMissileDamage = (int)(StageFiveBossMissileDamage * Difficulty);
			StageFiveBossLaserDamage = (int)(StageFiveBossLaserDamage * Difficulty);
			VolcanoFireballDamage = (int)(VolcanoFireballDamage * Difficulty);
			AngledFlameDamage = (int)(AngledFlameDamage * Difficulty);
			DroppedBombDamage = (int)(DroppedBombDamage * Difficulty);
			StageSixBossOneBulletDamage = (int)(StageSixBossOneBulletDamage * Difficulty);
			StageSixBossOneCannonDamage = (int)(StageSixBossOneCannonDamage * Difficulty);
			FinalBossCoreWeaponDamage = (int)(FinalBossCoreWeaponDamage * Difficulty);
			// With Difficulty at .5 this gives (int)(1 * .5) = (int)0.5 = 0, so on Easy this field
			// holds 0.
			GeneratorWeaponDamage = (int)(GeneratorWeaponDamage * Difficulty);
		}

		/// <summary>
		/// Moves the HUD by (x, y) relative to its current offset, not to an absolute position,
		/// then clamps each axis on its own into the range 0 to 75. Example: starting from (30,
		/// 25), a call with (-40, 60) first gives (-10, 85), and the clamps turn that into (0, 75).
		/// </summary>
		public static void ChangeHudOffset(float x, float y)
		{
			Vector2 changeVector = new Vector2(x, y);
			// HUDOffset is a static field of struct type, not a property. The += and the component
			// assignments below therefore change the stored value in place rather than a copy.
			HUDOffset += changeVector;
			if (HUDOffset.X < 0)
			{
				// The lower and upper checks are separate ifs for each axis. Because 0 is below
				// 75, at most one of the two can change a given axis in one call.
				HUDOffset.X = 0;
			}

			if (HUDOffset.Y < 0)
			{
				HUDOffset.Y = 0;
			}

			if (HUDOffset.X > 75)
			{
				HUDOffset.X = 75;
			}

			if (HUDOffset.Y > 75)
			{
				HUDOffset.Y = 75;
			}

			// Runs only after both axes are clamped, so the HUD is rebuilt from the final bounded
			// offset. It also runs when the clamps left the offset where it was.
			Game1.ResetHUDPositions();
		}

		public static void Initialize()
		{

		}

		#region Options Menu Settings

		// Check state of music
		public static bool RumbleOn = true;
		/// <summary>
		/// Both flags start as true. They are plain public fields with no change notification, so a
		/// toggle takes effect wherever they are next read.
		/// </summary>
		public static bool MusicOn = true;


		#endregion

		#region Difficulty Settings
		/// <summary>
		/// Starts at 1, the same value the Normal case sets. Until a difficulty call happens, the
		/// damage initializers below therefore already equal their Normal-scaled values.
		/// </summary>
		public static float Difficulty = 1f;
		#endregion

		#region Screen Dimensions
		/// <summary>
		/// StarfieldResolutionX and StarfieldResolutionY are derived from these two fields during
		/// static initialization. Changing the screen size at runtime does not update those derived
		/// values.
		/// </summary>
		public static int ScreenWidth = 1280;

		public static int ScreenHeight = 720;

		/// <summary>
		/// Built during static initialization, like every SpriteSheet field here. Each field holds
		/// its own instance, even where several fields name the same texture path with the same
		/// arguments.
		/// </summary>
		public static SpriteSheet BlankSpriteSheet = new SpriteSheet("Textures/Misc/BlankSpriteSheet", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);
		#endregion

		#region Stage Clear Wording
		public static SpriteSheet StageClearSpriteSheet = new SpriteSheet("Textures/Misc/StageClearWording", 2, 4, 30.0, SpriteSheetMode.NoDamageTexture);
		#endregion

		#region Enemy Avoidance
		public static float EnemyAvoidanceRadius = 300;
		public static float EnemyAvoidanceWeight = .3f;
		#endregion

		#region Volume Modifiers
		public static float MasterVolumeMultiplier = .4f;
		public static float MusicVolume = .8f;
		#endregion

		#region HUD
		/// <summary>
		/// The starting offset (30, 25) already lies inside the 0 to 75 range that ChangeHudOffset
		/// enforces. A starting value outside that range would only be clamped on the first call to
		/// ChangeHudOffset.
		/// </summary>
		public static Vector2 HUDOffset = new Vector2(30, 25);
		#endregion

		#region Misc Background Images
		public static SpriteSheet CongratulationsSpriteSheet = new SpriteSheet("Textures/Backgrounds/background_congratulations", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet EnemyDefeatedSpriteSheet = new SpriteSheet("Textures/Backgrounds/background_youDefeatedEnemy", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet ThanksSpriteSheet = new SpriteSheet("Textures/Backgrounds/background_thanksForPlaying", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet ExplodingPlanetSpriteSheet = new SpriteSheet("Textures/Effects/effect_explodingPlanet", 8, 4, 20.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet PlanetSingleFrameSpriteSheet = new SpriteSheet("Textures/Effects/effect_planetSingleFrame", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet PlayerShipEndingSpriteSheet = new SpriteSheet("Textures/Misc/PlayerShip_Ending", 2, 2, 30.0, SpriteSheetMode.NoDamageTexture);
		#endregion

		#region HUD Sprite Sheets
		/// <summary>
		/// Holds four separate sheets in a fixed order, so any index used with this array must be 0
		/// to 3. ShipSpriteSheets also has exactly four entries.
		/// </summary>
		public static SpriteSheet[] HUDSpriteSheets = { new SpriteSheet("Textures/Misc/HUD_Player1", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture),
															new SpriteSheet("Textures/Misc/HUD_Player2", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture),
															new SpriteSheet("Textures/Misc/HUD_Player3", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture),
															new SpriteSheet("Textures/Misc/HUD_Player4", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture)};
		#endregion

		#region Damage Effects
		public static double DamageEffectTimeout = 0.02;
		public static SpriteSheet ProjectileExplosion = new SpriteSheet("Textures/Effects/explosion_projectileHit", 3, 5, 60.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet ShardExplosion = new SpriteSheet("Textures/Effects/explosion_shardExplosion", 3, 5, 60, SpriteSheetMode.NoDamageTexture);
		#endregion

		#region Destroy Explosions
		/// <summary>
		/// The fifteen numbered explosion sheets, like the extra large and large ones after them,
		/// pass the same arguments (4, 4, 30.0, NoDamageTexture). They differ only in texture path.
		/// </summary>
		public static SpriteSheet ExplosionOne = new SpriteSheet("Textures/Effects/effects_explosionOne", 4, 4, 30.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet ExplosionTwo = new SpriteSheet("Textures/Effects/effects_explosionTwo", 4, 4, 30.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet ExplosionThree = new SpriteSheet("Textures/Effects/effects_explosionThree", 4, 4, 30.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet ExplosionFour = new SpriteSheet("Textures/Effects/effects_explosionFour", 4, 4, 30.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet ExplosionFive = new SpriteSheet("Textures/Effects/effects_explosionFive", 4, 4, 30.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet ExplosionSix = new SpriteSheet("Textures/Effects/effects_explosionSix", 4, 4, 30.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet ExplosionSeven = new SpriteSheet("Textures/Effects/effects_explosionSeven", 4, 4, 30.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet ExplosionEight = new SpriteSheet("Textures/Effects/effects_explosionEight", 4, 4, 30.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet ExplosionNine = new SpriteSheet("Textures/Effects/effects_explosionNine", 4, 4, 30.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet ExplosionTen = new SpriteSheet("Textures/Effects/effects_explosionTen", 4, 4, 30.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet ExplosionEleven = new SpriteSheet("Textures/Effects/effects_explosionEleven", 4, 4, 30.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet ExplosionTwelve = new SpriteSheet("Textures/Effects/effects_explosionTwelve", 4, 4, 30.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet ExplosionThirteen = new SpriteSheet("Textures/Effects/effects_explosionThirteen", 4, 4, 30.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet ExplosionFourteen = new SpriteSheet("Textures/Effects/effects_explosionFourteen", 4, 4, 30.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet ExplosionFifteen = new SpriteSheet("Textures/Effects/effects_explosionFifteen", 4, 4, 30.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet ExtraLargeExplosion = new SpriteSheet("Textures/Effects/effects_extraLargeExplosion", 4, 4, 30.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet LargeExplosion = new SpriteSheet("Textures/Effects/effects_largeExplosion", 4, 4, 30.0, SpriteSheetMode.NoDamageTexture);
		#endregion

		#region Ship Settings
		/// <summary>
		/// Unlike most sheets in this file, the player ship sheets use the constructor overload
		/// with no SpriteSheetMode argument, while their projectile and attachment sheets pass
		/// NoDamageTexture explicitly.
		/// </summary>
		public static SpriteSheet[] ShipSpriteSheets = { new SpriteSheet("Textures/Misc/PlayerShip_1", 2, 2, 30.0), new SpriteSheet("Textures/Misc/PlayerShip_2", 2, 2, 30.0), new SpriteSheet("Textures/Misc/PlayerShip_3", 2, 2, 30.0), new SpriteSheet("Textures/Misc/PlayerShip_4", 2, 2, 30.0) };

		public static float BaseShipSpeed = 6;

		public static int ShipHealth = 100;

		public static Vector2 ShipSpawnOffset = new Vector2(100, 0);
		#endregion

		#region Shield Settings
		public static SpriteSheet PlayerShieldSpriteSheet = new SpriteSheet("Textures/Misc/attachment_playerShield", 2, 2, 45.0, SpriteSheetMode.NoDamageTexture);
		/// <summary>
		/// 50 here against a ShipHealth of 100, so the shield starts with half the ship's base
		/// health.
		/// </summary>
		public static int PlayerShieldHealth = 50;
		#endregion

		#region Bullet Settings
		public static SpriteSheet PlayerBulletSheet = new SpriteSheet("Textures/Projectiles/projectile_playerShip", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);

		/// <summary>
		/// ResetDifficulty does not touch the player weapon damages in this and the following
		/// weapon blocks, so they are the same on every difficulty.
		/// </summary>
		public static int PlayerBulletDamage = 40;

		public static float PlayerBulletSpeed = 15;

		public static double SingleAutoInterval = .15;
		#endregion

		#region Flame Thrower Settings
		public static SpriteSheet FlameSheet = new SpriteSheet("Textures/Projectiles/projectile_flameSmall", 8, 5, 20.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet FlameThrowerSheet = new SpriteSheet("Textures/Projectiles/projectile_flame", 8, 5, 20.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet FlameThrowerCoreSheet = new SpriteSheet("Textures/Projectiles/projectile_flameCore", 8, 5, 20.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet FlameCoreSmallSheet = new SpriteSheet("Textures/Projectiles/projectile_flameCoreSmall", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);
		public static int FlameThrowerDamage = 10;

		public static float FlameThrowerSpeed = 11;

		public static int FlameThrowerBurstTotal = 2;

		public static float FlameThrowerWaveSpread = .02f;

		public static float FlameRotationAmount = -.2f;

		public static double FlameThrowerInterval = .05;
		#endregion

		#region Wave Fire Settings
		public static int WaveFireTotal = 5;

		public static double WaveFireInterval = .04;

		public static float WaveFireSpread = .28f; 

		public static SpriteSheet WaveFireProjectileSheet = new SpriteSheet("Textures/Projectiles/projectile_wave", 8, 4, 10.0, SpriteSheetMode.NoDamageTexture);

		public static int WaveBulletDamage = 10;

		public static float WaveBulletSpeed = 15;
		#endregion

		#region Sidearm Settings
		public static SpriteSheet SidearmSpriteSheet = new SpriteSheet("Textures/Misc/attachment_sidearm", 1, 1, 1.0);

		public static int SidearmHealth = 5;

		public static SpriteSheet SidearmLaserSpriteSheet = new SpriteSheet("Textures/Projectiles/projectile_laser", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);

		public static int LaserDamage = 2;

		public static float LaserSpeed = 25;

		public static double LaserAutoInterval = .03;

		public static int LaserBurstTotal = 10;
		#endregion

		#region 4 Missile Fire Settings
		public static SpriteSheet MissileSpriteSheet = new SpriteSheet("Textures/Projectiles/projectile_missile", 4, 4, 30.0, SpriteSheetMode.NoDamageTexture);

		public static int MissileDamage = 5;

		public static float MissileSpeed = 15;

		public static float MissileTurnIncrement = .07f;

		public static double MissileFireInterval = 1;
		#endregion

		#region Bomb (nova) Settings 
		public static SpriteSheet NovaBombCoreSheet = new SpriteSheet("Textures/Projectiles/projectile_novaCore", 8, 4, 10.0, SpriteSheetMode.NoDamageTexture);
		public static int NovaBombDamage = 100;
		public static float NovaBombSpeed = 10;

		public static SpriteSheet NovaBombExplosion = new SpriteSheet("Textures/Effects/explosion_novaBomb", 8, 4, 45.0, SpriteSheetMode.NoDamageTexture);

		public static SpriteSheet NovaShardSheet = new SpriteSheet("Textures/Projectiles/projectile_novaShard", 4, 4, 60, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet NovaShardSecondWaveSheet = new SpriteSheet("Textures/Projectiles/projectile_novaShardSecondWave", 4, 4, 60, SpriteSheetMode.NoDamageTexture);
		public static int NovaShardDamage = 10;
		public static float NovaShardSpeed = 12;
		public static double NovaShardFireRate = .15;
		#endregion

		#region Max Bomb Count
		public static int BombCount = 5;
		#endregion

		#region Enemy Settings
		// Setting variables for all Enemies

		#region Common Pirate Ship
		public static float CommonPirateShipSpeed = 4;

		/// <summary>
		/// Enemy body sheets such as this one use the overload without a mode argument, like the
		/// player ships. The enemy projectile sheets pass NoDamageTexture.
		/// </summary>
		public static SpriteSheet CommonPirateSpriteSheet = new SpriteSheet("Textures/Enemies/enemy_commonPirate", 2, 2, 45.0);
		public static int CommonPirateHealth = 120;

		public static double CommonPirateFireTimerInterval = 1.5;
		public static double CommonPirateBurstFireInterval = .2;
		public static int CommonPirateBurstFireTotal = 3;

		public static SpriteSheet CommonPirateBulletSheet = new SpriteSheet("Textures/Projectiles/projectile_pirate", 4, 1, 60.0, SpriteSheetMode.NoDamageTexture);
		/// <summary>
		/// This initializer equals the base value that ResetDifficulty writes back. The same holds
		/// for every damage field that method lists, so the two must be edited together to keep
		/// starting and reset values equal.
		/// </summary>
		public static int CommonPirateBulletDamage = 5;
		public static float CommonPirateBulletSpeed = 8;
		#endregion

		#region Common War Ship
		public static SpriteSheet CommonWarShipSpriteSheet = new SpriteSheet("Textures/Enemies/enemy_commonWarShip", 2, 2, 45.0);
		public static float CommonWarShipSpeed = 4.5f;
		public static int CommonWarShipHealth = 150;

		public static double CommonWarShipFireTimerInterval = 1.5;
		public static int CommonWarShipWaveFireTotal = 3;
		public static double CommonWarShipWaveFireInterval = .05;
		public static float CommonWarShipWaveFireSpread = .5f;

		/// <summary>
		/// CommonWarShipBulletSheet, EnemySphereBulletSheet and EliteWarShipBulletSheet load the
		/// same texture path with identical arguments, but they are three separate instances.
		/// </summary>
		public static SpriteSheet CommonWarShipBulletSheet = new SpriteSheet("Textures/Projectiles/projectile_warShip", 4, 1, 60.0, SpriteSheetMode.NoDamageTexture);
		public static int CommonWarShipBulletDamage = 10;
		public static float CommonWarShipBulletSpeed = 10;
		#endregion

		#region Asteroid Settings
		public static SpriteSheet AsteroidSpriteSheet = new SpriteSheet("Textures/Enemies/enemy_asteroid", 1, 1, 1.0);
		/// <summary>
		/// Passes an extra integer (9) before the mode, so it uses a different SpriteSheet
		/// constructor overload from the sheets around it.
		/// </summary>
		public static SpriteSheet AsteroidExplosionSheet = new SpriteSheet("Textures/Effects/explosion_asteroid", 8, 3, 20.0, 9, SpriteSheetMode.NoDamageTexture);
		public static int AsteroidHealth = 100;
		public static int AsteroidDamage = 25;
		public static float AsteroidRotationAmount = -.01f;
		public static float AsteroidSpeed = 4;
		#endregion

		#region Comet Settings 
		public static SpriteSheet CometSpriteSheet = new SpriteSheet("Textures/Enemies/enemy_comet", 5, 2, 60.0);
		public static SpriteSheet CometExplosionSheet = new SpriteSheet("Textures/Effects/explosion_comet", 8, 4, 45.0, SpriteSheetMode.NoDamageTexture);
		public static int CometHealth = 100;
		public static int CometDamage = 10;
		public static float CometSpeed = 9;
		public static float CometYPosition = -32;
		#endregion

		#region Fireball Settings
		public static SpriteSheet FireballSpriteSheet = new SpriteSheet("Textures/Enemies/enemy_fireball", 4, 4, 30.0, SpriteSheetMode.NoDamageTexture);
		public static int FireballHealth = 300;
		public static int FireballDamage = 10;
		public static float FireballSpeed = 10;
		public static double FireballInterval = 1;
		public static int FireballMaxAngle = 15;
		public static float FireballRotationAmount = -.05f;
		#endregion 

		#region Mine Settings
		public static SpriteSheet MineSpriteSheet = new SpriteSheet("Textures/Enemies/enemy_mine", 2, 1, 10.0);
		public static int MineHealth = 250;
		public static int MineDamage = 50;
		public static float MineRotationAmount = -.01f;
		public static float MineSpeed = 2;
		#endregion

		#region Mine Launcher Settings
		public static SpriteSheet MineLauncherSpriteSheet = new SpriteSheet("Textures/Enemies/enemy_mineLauncher", 3, 2, 15.0);
		public static int MineLauncherHealth = 10000;
		public static double MineLauncherFireInterval = 3;
		public static float LaunchedMineSpeed = 5f;
		#endregion

		#region Enemy Sphere Settings
		public static SpriteSheet EnemySphereSpriteSheet = new SpriteSheet("Textures/Enemies/enemy_sphere", 3, 2, 10.0);
		public static float EnemySphereSpeed = 4.3f;
		public static int EnemySphereHealth = 150;

		public static double EnemySphereFireTimerInterval = 1.5;

		public static SpriteSheet EnemySphereBulletSheet = new SpriteSheet("Textures/Projectiles/projectile_warShip", 4, 1, 60.0, SpriteSheetMode.NoDamageTexture);
		public static int EnemySphereBulletDamage = 5;
		public static float EnemySphereBulletSpeed = 7;
		#endregion

		#region Turret Settings
		public static SpriteSheet TurretSpriteSheet = new SpriteSheet("Textures/Enemies/enemy_turret_chopped", 2, 2, 10.0);
		public static SpriteSheet InvertedTurretSpriteSheet = new SpriteSheet("Textures/Enemies/enemy_turret_chopped_inverted", 2, 2, 10.0);
		public static SpriteSheet TurretStageSixSpriteSheet = new SpriteSheet("Textures/Enemies/enemy_turret_stageSix", 2, 2, 10.0);
		public static int TurretHealth = 250;
		public static double TurretFireTimerInterval = 2;

		/// <summary>
		/// TurretBulletSheet and SixWheelTankBulletSheet load the same texture path with identical
		/// arguments, as two separate instances.
		/// </summary>
		public static SpriteSheet TurretBulletSheet = new SpriteSheet("Textures/Projectiles/projectile_turret", 4, 4, 20.0, SpriteSheetMode.NoDamageTexture);
		public static int TurretBulletDamage = 5;
		public static float TurretBulletSpeed = 7;

		public static double TurretFireInterval = .2;
		public static int TurretFireTotal = 5;
		public static double TurretFireRateTimerInterval = 2;

		public static int TurretHeight = 110; 
		#endregion

		#region Flame Column Settings
		public static SpriteSheet FlameColumnBaseSheet = new SpriteSheet("Textures/Enemies/enemy_FlameColumn", 2, 2, 7.0);
		public static SpriteSheet FlameColumnInvertedBaseSheet = new SpriteSheet("Textures/Enemies/enemy_FlameColumn_Inverted", 2, 2, 7.0);
		public static SpriteSheet FlameColumnLeftFacingBaseSheet = new SpriteSheet("Textures/Enemies/enemy_FlameColumn_LeftFacing", 2, 2, 7.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet StageSixFlameColumnSheet = new SpriteSheet("Textures/Enemies/enemy_stageSixFlameColumn", 2, 2, 7.0);

		public static double FlameColumnFireInterval = .05;
		public static int FlameColumnBurstTotal = 15;
		public static double FlameColumnFireTimerInterval = 3.5;
		public static int FlameColumnBaseHealth = 500;
		public static int FlameColumnStageSixHealth = 250;
		public static int FlameColumnBossHealth = 15000;
		#endregion

		#region Defense Tower Settings
		public static SpriteSheet DefenseTowerSpriteSheet = new SpriteSheet("Textures/Enemies/enemy_defenseTower", 2, 2, 10.0);
		public static SpriteSheet DefenseTowerProjectileSheet = new SpriteSheet("Textures/Projectiles/projectile_defenseTower", 4, 4, 30.0, SpriteSheetMode.NoDamageTexture);

		public static int DefenseTowerHeight = 208;
		public static int DefenseTowerHealth = 350;
		public static double DefenseTowerFireInterval = 2.5;
		public static float DefenseTowerProjectileSpeed = 15f;
		public static int DefenseTowerProjectileDamage = 10;
		#endregion

		#region Supreme Fighter Settings 
		public static SpriteSheet SupremeFighterSpriteSheet = new SpriteSheet("Textures/Enemies/enemy_supremeFighter", 2, 2, 30.0);
		/// <summary>
		/// Loads the same texture and the same two integers as SupremeFighterSpriteSheet and
		/// differs only in its double argument (1.0 instead of 30.0). The Dummy sheets for bosses
		/// follow the same pattern.
		/// </summary>
		public static SpriteSheet SupremeFighterDummySpriteSheet = new SpriteSheet("Textures/Enemies/enemy_supremeFighter", 2, 2, 1.0);
		public static int SupremeFighterHealth = 1200;

		public static double SupremeFighterGunFireInterval = .8;
		public static int SupremeFighterGunBurstTotal = 5; 
		public static double SupremeFighterFireTimerInterval = 5;

		public static float SupremeFighterBulletSpeed = 15;
		public static int SupremeFighterBulletDamage = 10;

		public static float SupremeFighterSpeed = 3;
		#endregion

		#region Sonic Fighter Settings
		public static SpriteSheet SonicFighterSpriteSheet = new SpriteSheet("Textures/Enemies/enemy_sonicFighter", 2, 2, 30.0);
		public static SpriteSheet SonicFighterBulletSheet = new SpriteSheet("Textures/Projectiles/projectile_sonicFighter", 4, 1, 30.0, SpriteSheetMode.NoDamageTexture);
		public static int SonicFighterHealth = 150;

		public static double SonicFighterBurstFireInterval = .5;
		public static int SonicFighterBurstFireTotal = 4;
		public static double SonicFighterFireTimerInterval = 3;

		public static int SonicFighterBulletDamage = 2;
		public static float SonicFighterBulletSpeed = 10;

		public static float SonicFighterSpeed = 5;
		#endregion

		#region Six Wheel Tank Settings
		public static SpriteSheet SixWheelTankSpriteSheet = new SpriteSheet("Textures/Enemies/enemy_sixWheelTank", 4, 4, 15.0);
		public static SpriteSheet SixWheelTankBulletSheet = new SpriteSheet("Textures/Projectiles/projectile_turret", 4, 4, 20.0, SpriteSheetMode.NoDamageTexture);
		public static int SixWheelTankHealth = 500;

		public static double SixWheelTankFireTimerInterval = 2;
		public static double SixWheelTankBurstFireInterval = .1;
		public static int SixWheelTankBurstFireTotal = 10;

		public static int SixWheelTankBulletDamage = 5;
		public static float SixWheelTankBulletSpeed = 10;

		public static float SixWheelTankMovementSpeed = 1.5f;

		public static int SixWheelTankHeight = 98;
		#endregion

		#region Elite War Ship Settings
		public static SpriteSheet EliteWarShipSpriteSheet = new SpriteSheet("Textures/Enemies/enemy_eliteWarShip", 2, 2, 45.0);
		public static float EliteWarShipSpeed = 5.5f;
		public static int EliteWarShipHealth = 200;

		public static double EliteWarShipFireTimerInterval = 1.2;
		public static int EliteWarShipWaveFireTotal = 4;
		public static double EliteWarShipWaveFireInterval = .05;
		public static float EliteWarShipWaveFireSpread = .5f;

		public static SpriteSheet EliteWarShipBulletSheet = new SpriteSheet("Textures/Projectiles/projectile_warShip", 4, 1, 60.0, SpriteSheetMode.NoDamageTexture);
		public static int EliteWarShipBulletDamage = 10;
		public static float EliteWarShipBulletSpeed = 12;
		#endregion

		#region Elite Pirate Ship Settings
		public static float ElitePirateShipSpeed = 5;

		public static SpriteSheet ElitePirateSpriteSheet = new SpriteSheet("Textures/Enemies/enemy_elitePirate", 2, 2, 45.0);
		public static int ElitePirateHealth = 150;

		public static double ElitePirateFireTimerInterval = 2;
		public static double ElitePirateBurstFireInterval = .1;
		public static int ElitePirateBurstFireTotal = 5;

		public static SpriteSheet ElitePirateBulletSheet = new SpriteSheet("Textures/Projectiles/projectile_pirate", 4, 1, 60.0, SpriteSheetMode.NoDamageTexture);
		public static int ElitePirateBulletDamage = 5;
		public static float ElitePirateBulletSpeed = 10;
		#endregion

		#region Stage One Boss Settings
		public static SpriteSheet StageOneBossSpriteSheet = new SpriteSheet("Textures/Bosses/boss_pirateCaptain", 2, 2, 60.0);
		public static SpriteSheet StageOneBossDummySpriteSheet = new SpriteSheet("Textures/Bosses/boss_pirateCaptain", 2, 2, 1.0);
		public static SpriteSheet StageOneBossProjectileSheet = new SpriteSheet("Textures/Projectiles/projectile_pirateCaptain", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);
		public static int StageOneBossHealth = 7000;

		/// <summary>
		/// This damage is rescaled by ResetDifficulty: a base of 2 gives 1 on Easy and 4 on Hard.
		/// </summary>
		public static int StageOneBossBulletDamage = 2; 
		public static float StageOneBossBulletSpeed = 15;
		public static float StageOneBossMovementSpeed = 3;

		public static double StageOneBossBurstFireInterval = .1;
		public static int StageOneBossBurstFireTotal = 15;

		public static SpriteSheet StageOneBossCannonSheet = new SpriteSheet("Textures/Projectiles/projectile_pirateCaptCannon", 2, 2, 15.0, SpriteSheetMode.NoDamageTexture);
		public static double StageOneBossCannonFireInterval = .4;
		public static int StageOneBossCannonFireTotal = 5;
		public static int StageOneBossCannonDamage = 5;
		public static float StageOneBossCannonSpeed = 15;

		public static double StageOneBossFireTimerInterval = 3.5;
		public static double StageOneBossMovementTimerInterval = 3.5;

		public static int StageOneBossWidth = 334;
		public static int StageOneBossHeight = 72;
		#endregion

		#region Stage Two Boss Settings
		public static SpriteSheet StageTwoBossSheet = new SpriteSheet("Textures/Bosses/boss_stageTwo", 4, 4, 15.0);
		public static SpriteSheet StageTwoBossDummySheet = new SpriteSheet("Textures/Bosses/boss_stageTwo", 4, 4, 1.0);
		public static SpriteSheet StageTwoBossProjectileSheet = new SpriteSheet("Textures/Projectiles/projectile_stageTwoBoss", 4, 1, 10.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet StageTwoBossCannonChargeSheet = new SpriteSheet("Textures/Effects/effect_bossTwoCannonCharge", 4, 8, 15.0, SpriteSheetMode.NoDamageTexture);
		public static int StageTwoBossHealth = 10000;

		public static double StageTwoBossBurstFireInterval = .2;
		public static int StageTwoBossBurstFireTotal = 5;
		public static double StageTwoBossFireTimerInterval = 4;
		public static double StageTwoBossCannonChargeTime = 2.1;

		public static int StageTwoBossBulletDamage = 15;
		public static float StageTwoBossBulletSpeed = 15;

		public static int StageTwoBossWidth = 198;
		public static int StageTwoBossHeight = 205;
		#endregion

		#region Stage Three Boss Settings
		public static SpriteSheet StageThreeBossSheet = new SpriteSheet("Textures/Bosses/boss_stageThree", 2, 3, 30.0);
		public static SpriteSheet StageThreeBossDummySpriteSheet = new SpriteSheet("Textures/Bosses/boss_stageThree", 2, 3, 1.0);
		public static int StageThreeBossHealth = 10000;

		public static float StageThreeBossMovementSpeed = 4;

		public static int StageThreeBossBulletDamage = 2;
		public static float StageThreeBossBulletSpeed = 15;

		public static double StageThreeBossBurstFireInterval = .2;
		public static int StageThreeBossBurstFireTotal = 15;

		public static SpriteSheet StageThreeBossLaserSheet = new SpriteSheet("Textures/Projectiles/projectile_bossThreeLaser", 1, 8, 20.0, SpriteSheetMode.NoDamageTexture);
		/// <summary>
		/// A base of 5 gives (int)2.5 = 2 on Easy and 10 on Hard after ResetDifficulty.
		/// </summary>
		public static int StageThreeBossLaserDamage = 5;
		public static double StageThreeBossLaserChargeTime = 1.5;
		public static double StageThreeBossLaserLifeSpan = 2;
		public static SpriteSheet StageThreeBossLaserChargeSheet = new SpriteSheet("Textures/Effects/effect_bossThreeLaserCharge", 4, 4, 10.0, SpriteSheetMode.NoDamageTexture);

		public static double StageThreeBossFireTimerInterval = 3.5;
		public static double StageThreeBossMovementTimerInterval = 3.5;

		public static int StageThreeBossWidth = 274;
		public static int StageThreeBossHeight = 126;
		#endregion

		#region Stage Four Boss Settings
		/// <summary>
		/// The stage four boss sheets pass SpriteSheetMode.Normal explicitly. The two arm sheets
		/// also add an extra integer (7), which uses the same longer overload as
		/// AsteroidExplosionSheet.
		/// </summary>
		public static SpriteSheet StageFourBossSpriteSheet = new SpriteSheet("Textures/Bosses/boss_stageFour_MainBody", 5, 1, 15.0, SpriteSheetMode.Normal);
		public static SpriteSheet StageFourBossLeftArmSheet = new SpriteSheet("Textures/Bosses/boss_stageFour_LeftArm", 5, 2, 10.0, 7, SpriteSheetMode.Normal);
		public static SpriteSheet StageFourBossRightArmSheet = new SpriteSheet("Textures/Bosses/boss_stageFour_RightArm", 5, 2, 10.0, 7, SpriteSheetMode.Normal);
		public static SpriteSheet StageFourBossGunSheet = new SpriteSheet("Textures/Bosses/boss_stageFour_Gun", 1, 1, 1.0);
		public static SpriteSheet StageFourBossCoreSheet = new SpriteSheet("Textures/Bosses/boss_stageFour_Core", 4, 1, 10.0, SpriteSheetMode.NoDamageTexture);
		public static int StageFourBossHealth = 8000;

		public static int StageFourBossHeight = 256;
		public static int StageFourBossWidth = 192;

		public static float StageFourBossBaseSpeed = 1.5f;
		public static double StageFourBossMovementChangeInterval = 2;
		public static double StageFourBossWeaponChangeInterval = 5;

		public static double StageFourBossFireTimerInterval = 2;
		public static SpriteSheet StageFourBossCannonProjectileSheet = new SpriteSheet("Textures/Projectiles/projectile_bossFourCannon", 4, 1, 30.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet StageFourBossMuzzleFlashSheet = new SpriteSheet("Textures/Effects/effect_bossFourMuzzleFlash", 2, 1, 30.0, SpriteSheetMode.NoDamageTexture);
		/// <summary>
		/// Declared float, while most other interval fields here are double. A float can be
		/// assigned to a double without a cast, but the reverse needs an explicit one.
		/// </summary>
		public static float StageFourBossCannonFireInterval = .08f;
		public static int StageFourBossCannonBurstTotal = 5;
		public static float StageFourBossCannonBulletSpeed = 20f;
		public static int StageFourBossCannonDamage = 10;

		public static int StageFourBossFlameDamage = 10;

		public static int StageFourBossMissileDamage = 10;
		public static float StageFourBossBaseMissileSpeed = 2f;
		public static int StageFourBossMissileWaveFireTotal = 4;
		public static double StageFourBossMissileWaveFireInterval = .05;
		public static float StageFourBossMissileWaveFireSpread = .5f;
		#endregion

		#region Stage Five Boss
		public static SpriteSheet StageFiveBossSpriteSheet = new SpriteSheet("Textures/Bosses/boss_stageFive", 2, 2, 20.0);
		public static SpriteSheet StageFiveBossDummySpriteSheet = new SpriteSheet("Textures/Bosses/boss_stageFive", 2, 2, 1.0);
		public static int StageFiveBossHealth = 15000;

		public static SpriteSheet StageFiveBossMissileSpriteSheet = new SpriteSheet("Textures/Projectiles/projectile_bossFiveMissile", 4, 4, 30.0, SpriteSheetMode.NoDamageTexture);
		public static double StageFiveBossMissileBurstFireInterval = .1;
		public static int StageFiveBossMissileBurstTotal = 25;
		public static float StageFiveBossBaseMissileSpeed = 3f;
		public static int StageFiveBossMissileDamage = 10;

		public static SpriteSheet StageFiveBossLaserSpriteSheet = new SpriteSheet("Textures/Projectiles/projectile_bossFiveLaser", 4, 16, 60.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet StageFiveBossMuzzleFlashSheet = new SpriteSheet("Textures/Effects/effect_bossFiveMuzzleFlash", 8, 4, 60.0, SpriteSheetMode.NoDamageTexture);
		public static double StageFiveBossLaserBurstFireInterval = .15;
		public static int StageFiveBossLaserBurstFireTotal = 12;
		/// <summary>
		/// Computed once during static initialization from the two fields above: .15 * 12 + 1 =
		/// 2.8. C# runs static field initializers in the order they are written, so both operands
		/// must stay declared above this line. Changing either one at runtime does not recompute
		/// this value.
		/// </summary>
		public static double StageFiveBossFireTimerInterval = StageFiveBossLaserBurstFireInterval * StageFiveBossLaserBurstFireTotal + 1;
		public static float StageFiveBossLaserSpeed = 25f;
		/// <summary>
		/// A base of 2 gives 1 on Easy and 4 on Hard through ResetDifficulty.
		/// </summary>
		public static int StageFiveBossLaserDamage = 2;

		public static double StageFiveBossMovementTimerInterval = 3.5;
		public static float StageFiveBossMaxMovementSpeed = 4f;
		public static float StageFiveBossEntranceMovementSpeed = 2f;

		public static double StageFiveEnemySpawnTimer = 2;

		public static int StageFiveBossWidth = 288;
		public static int StageFiveBossHeight = 216;
		#endregion
		#endregion

		#region Stage Five Background Resources
		public static SpriteSheet BlackOverlaySheet = new SpriteSheet("Textures/StageFive/background_solidBlackBackground", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet StageFiveBossBackground = new SpriteSheet("Textures/StageFive/background_bossBackground", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);
		#endregion

		#region Powerup Settings
		public static SpriteSheet HealthSpriteSheet = new SpriteSheet("Textures/Powerups/powerup_health", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);

		public static int HealthPowerupValue = 20;

		public static SpriteSheet SidearmPowerupSheet = new SpriteSheet("Textures/Powerups/powerup_sidearm", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);

		public static SpriteSheet MissilePowerupSheet = new SpriteSheet("Textures/Powerups/powerup_missiles", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);

		public static SpriteSheet WavePowerupSheet = new SpriteSheet("Textures/Powerups/powerup_wave", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);

		public static SpriteSheet FlameThrowerPowerupSheet = new SpriteSheet("Textures/Powerups/powerup_flamethrower", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);

		public static SpriteSheet ShieldPowerupSheet = new SpriteSheet("Textures/Powerups/powerup_shield", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);

		public static SpriteSheet BombPowerupSheet = new SpriteSheet("Textures/Powerups/powerup_bomb", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);

		public static float SpawnedPowerupSpeed = 3;
		#endregion

		#region Cash Settings
		public static SpriteSheet PowerupCash100Sheet = new SpriteSheet("Textures/Powerups/powerup_cash100", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);

		public static SpriteSheet PowerupCash500Sheet = new SpriteSheet("Textures/Powerups/powerup_cash500", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);
		#endregion

		#region Starfield Settings
		/// <summary>
		/// Integer division truncates, so 1280 / 3 gives 426 (the .67 is dropped) and 720 / 3 gives
		/// 240. Both values are fixed at static initialization from ScreenWidth and ScreenHeight as
		/// declared above.
		/// </summary>
		public static int StarfieldResolutionX = ScreenWidth / 3;

		public static int StarfieldResolutionY = ScreenHeight / 3;

		public static float StarfieldDensity = .001f;

		public static float StarfieldSpeed = 2;

		public static Color StarfieldColor = new Color(255, 255, 255);

		public static int StarfieldLayerCount = 3; // the number of layers the starfield texture is made of
		#endregion

		#region Stage One Background Image Settings
		public static SpriteSheet StageOneCeiling = new SpriteSheet("Textures/StageOne/SpaceStation_CeilingSection", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet StageOneFloorOne = new SpriteSheet("Textures/StageOne/SpaceStation_FloorSection01", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet StageOneFloorTwo = new SpriteSheet("Textures/StageOne/SpaceStation_FloorSection02", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet StageOneFloorThree = new SpriteSheet("Textures/StageOne/SpaceStation_FloorSection03", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet StageOneHangarExit = new SpriteSheet("Textures/StageOne/SpaceStation_HangarExit_Scaled", 2, 2, 15.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet StageOneHangarExitTop = new SpriteSheet("Textures/StageOne/SpaceStation_HangarExit_Top", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet StageOneHangarExitBottom = new SpriteSheet("Textures/StageOne/SpaceStation_HangarExit_Bottom", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet StageOneHangarExitTopCorner = new SpriteSheet("Textures/StageOne/SpaceStation_HangarExit_TopCorner", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet StageOneHangarExitBottomCorner = new SpriteSheet("Textures/StageOne/SpaceStation_HangarExit_BottomCorner", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);
		
		public static int FloorSectionOneHeight = 75; // in pixels

		public static int FloorSectionTwoHeight = 45;

		public static int FloorSectionThreeHeight = 90;

		public static int CeilingSectionHeight = 180;

		public static int HangarExitTopHeight = 180;

		public static int HangarExitBottomHeight = 180;

		/// <summary>
		/// The background speed is negative while the foreground speed is positive. The same sign
		/// split appears in the stage five entrance, background and foreground speeds and in the
		/// final level's wire and wall speeds.
		/// </summary>
		public static float SpaceStationBackgroundSpeed = -2;

		public static float SpaceStationForegroundSpeed = 3;
		#endregion

		#region Stage Two Background Image Settings
		public static SpriteSheet StageTwoSpaceStationTopSheet = new SpriteSheet("Textures/StageTwo/StageTwo_SpaceStationTop", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet StageTwoSpaceStationBottomSheet = new SpriteSheet("Textures/StageTwo/StageTwo_SpaceStationBottom", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet StageTwoSpaceStationBossWallSheet = new SpriteSheet("Textures/StageTwo/StageTwo_SpaceStationBossWall", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet StageTwoSpaceStationBossBackgroundSheet = new SpriteSheet("Textures/StageTwo/StageTwo_SpaceStationBossBackground", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);

		public static int SpaceStationTopHeight = 250;

		public static int SpaceStationBottomHeight = 150;

		public static float SpaceStationMovementSpeed = .5f;
		#endregion

		#region Stage Four Background Image Settings
		public static SpriteSheet StageFourGroundOneSheet = new SpriteSheet("Textures/StageFour/StageFour_Ground01", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet StageFourGroundTwoSheet = new SpriteSheet("Textures/StageFour/StageFour_Ground02", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet StageFourGroundThreeSheet = new SpriteSheet("Textures/StageFour/StageFour_Ground03", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet StageFourGroundFourSheet = new SpriteSheet("Textures/StageFour/StageFour_Ground04", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet StageFourLavaOneSheet = new SpriteSheet("Textures/StageFour/StageFour_LavaPit01", 2, 4, 10.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet StageFourLavaTwoSheet = new SpriteSheet("Textures/StageFour/StageFour_LavaPit02", 2, 4, 10.0, SpriteSheetMode.NoDamageTexture);

		public static int StageFourGroundSectionsHeight = 90;

		public static float StageFourStructureSpeed = 1f;
		#endregion

		#region Volcano Settings
		public static SpriteSheet VolcanoBackgroundFireball = new SpriteSheet("Textures/Projectiles/projectile_smallFireball", 2, 4, 30.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet VolcanoBlast = new SpriteSheet("Textures/effects/effect_volcanoBlast", 2, 4, 60.0, SpriteSheetMode.NoDamageTexture);
		public static double VolcanoEruptionInterval = 18;
		public static double VolcanoFireInterval = .2;
		public static float VolcanoBackgroundFireballSpeed = 20;
		public static int BackgroundFireballMaxAngle = 10;
		public static SpriteSheet VolcanoFireballSheet = new SpriteSheet("Textures/Enemies/enemy_volcanoFireball", 4, 2, 30.0);
		public static int VolcanoFireballHealth = 200;
		/// <summary>
		/// VolcanoFireballDamage is scaled by ResetDifficulty: 10 becomes 5 on Easy and 20 on Hard.
		/// </summary>
		public static int VolcanoFireballDamage = 10;
		public static double RainingFireballDelay = 3; // before raining fireballs actually start coming down
		public static float VolcanoFireballSpeed = 9;
		public static double RainingFireballInterval = 1;
		public static int RainingFireballMaxRotationAngle = 5;
		#endregion

		#region Stage Five Structures
		public static SpriteSheet StageFiveFloorOneSheet = new SpriteSheet("Textures/StageFive/StageFive_FloorOne", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet StageFiveFloorTwoSheet = new SpriteSheet("Textures/StageFive/StageFive_FloorTwo", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet StageFiveFloorThreeSheet = new SpriteSheet("Textures/StageFive/StageFive_FloorThree", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet StageFiveCeilingOneSheet = new SpriteSheet("Textures/StageFive/StageFive_CeilingOne", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet StageFiveCeilingTwoSheet = new SpriteSheet("Textures/StageFive/StageFive_CeilingTwo", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet StageFiveCeilingThreeSheet = new SpriteSheet("Textures/StageFive/StageFive_CeilingThree", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);

		public static int StageFiveFloorSectionsHeight = 100;
		public static int StageFiveFloorSectionThreeHeight = 200;
		#endregion

		#region Stage Five Speeds
		public static float AlienBaseEntranceBackgroundSpeed = -1;
		public static float AlienBaseBackgroundSpeed = -1;
		public static float AlienBaseForegroundSpeed = 2;
		#endregion 	

		#region Gate Trap
		public static SpriteSheet GateTrapBaseSpriteSheet = new SpriteSheet("Textures/StageFive/StageFive_gateTrapBase", 2, 1, 10.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet GateTrapSpriteSheet = new SpriteSheet("Textures/StageFive/StageFive_gateTrap", 4, 2, 60.0, SpriteSheetMode.NoDamageTexture);
		public static double GateTrapWarningDuration = 2;
		public static double GateTrapCooldownDuration = 3.5;
		public static double GateDownTimeDelay = 1;

		public static int GateTrapBaseHeight = 200;
		public static int GateTrapHeight = 320;
		#endregion

		#region Angled Flame Settings
		public static SpriteSheet AngledFlameDownLeftSheet = new SpriteSheet("Textures/StageFive/enemy_AngledFlame_DownLeft", 2, 1, 10.0);
		public static SpriteSheet AngledFlameDownRightSheet = new SpriteSheet("Textures/StageFive/enemy_AngledFlame_DownRight", 2, 1, 10.0);
		public static SpriteSheet AngledFlameUpRightSheet = new SpriteSheet("Textures/StageFive/enemy_AngledFlame_UpRight", 2, 1, 10.0);
		public static SpriteSheet AngledFlameUpLeftSheet = new SpriteSheet("Textures/StageFive/enemy_AngledFlame_UpLeft", 2, 1, 10.0);

		public static int AngledFlameColumnHealth = 200;
		public static double AngledFlameColumnFireTimerInterval = 3;
		/// <summary>
		/// AngledFlameDamage is also scaled: 5 becomes (int)2.5 = 2 on Easy and 10 on Hard.
		/// </summary>
		public static int AngledFlameDamage = 5;
		#endregion

		#region Final Level Settings

		#region Floor/Ceiling Background
		public static SpriteSheet StageSixFloorSpriteSheet = new SpriteSheet("Textures/StageSix/StageSix_floor", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet StageSixCeilingSpriteSheet = new SpriteSheet("Textures/StageSix/StageSix_ceiling", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);
		/// <summary>
		/// Uses the same texture path and arguments as BlackOverlaySheet, but it is a separate
		/// instance.
		/// </summary>
		public static SpriteSheet StageSixBlackIntroFadeSheet = new SpriteSheet("Textures/StageFive/background_solidBlackBackground", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);
		public static int StageSixFloorAndCeilingHeight = 90;

		public static float StageSixForegroundSpeed = 1.938f; // This is timed with the music so it has a weird number
		#endregion 

		#region Wires Background settings 
		public static float WiresBottomBackgroundSpeed = 0;
		public static float WiresMiddleBackgroundSpeed = 1;
		public static float WiresTopBackgroundSpeed = -2;

		public static float WallAndGrateBackgroundSpeed = -1;

		public static double WiresBackgroundPulseInterval = 2;
		public static double WiresBackgroundMidPulseDelay = 2; // delay before the wires in the middle start pulsing with the wall

		public static float WiresBackgroundPulseSpeed = .005f;
		public static float WiresBackgroundMaxAlpha = 1; // max alpha for pulsing
		#endregion

		#region Bomb Drop
		public static SpriteSheet BombDropSpriteSheet = new SpriteSheet("Textures/Enemies/enemy_bombDrop", 2, 4, 20.0, SpriteSheetMode.NoDamageTexture);
		/// <summary>
		/// 1000000 is far above every other health value in this file.
		/// </summary>
		public static int BombDropHealth = 1000000;
		public static double BombDropFireInterval = 1.5;
		public static double BombDropTimerInterval = 10;
		public static float BombDropMovementSpeed = 1.5f;

		public static SpriteSheet DroppedBombSpriteSheet = new SpriteSheet("Textures/Enemies/enemy_stageSixBomb", 2, 1, 8.0);
		public static int DroppedBombHealth = 500;
		/// <summary>
		/// DroppedBombDamage is rescaled by ResetDifficulty: 25 becomes 12 on Easy and 50 on Hard.
		/// </summary>
		public static int DroppedBombDamage = 25;
		public static float DroppedBombRotationAmount = -.01f;
		public static float DroppedBombSpeed = 10;
		public static int DroppedBombCount = 10;
		#endregion

		#region Boss One (with Enemy Sphere support and asteroids swarming and such)
		/// <summary>
		/// This block repeats the stage one boss texture paths and values in separate fields.
		/// Tuning one boss leaves the other unchanged, and ResetDifficulty scales the two sets of
		/// damage fields independently.
		/// </summary>
		public static SpriteSheet StageSixBossOneSpriteSheet = new SpriteSheet("Textures/Bosses/boss_pirateCaptain", 2, 2, 60.0);
		public static SpriteSheet StageSixBossOneDummySpriteSheet = new SpriteSheet("Textures/Bosses/boss_pirateCaptain", 2, 2, 1.0);
		public static SpriteSheet StageSixBossOneProjectileSheet = new SpriteSheet("Textures/Projectiles/projectile_pirateCaptain", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);
		public static int StageSixBossOneHealth = 7000;

		public static int StageSixBossOneBulletDamage = 2;
		public static float StageSixBossOneBulletSpeed = 15;
		public static float StageSixBossOneMovementSpeed = 3;

		public static double StageSixBossOneBurstFireInterval = .1;
		public static int StageSixBossOneBurstFireTotal = 15;

		public static SpriteSheet StageSixBossOneCannonSheet = new SpriteSheet("Textures/Projectiles/projectile_pirateCaptCannon", 2, 2, 15.0, SpriteSheetMode.NoDamageTexture);
		public static double StageSixBossOneCannonFireInterval = .4;
		public static int StageSixBossOneCannonFireTotal = 5;
		public static int StageSixBossOneCannonDamage = 5;
		public static float StageSixBossOneCannonSpeed = 15;

		public static double StageSixBossOneFireTimerInterval = 3.5;
		public static double StageSixBossOneMovementTimerInterval = 3.5;

		public static int StageSixBossOneWidth = 334;
		public static int StageSixBossOneHeight = 72;
		#endregion

		#region Final Boss Stuff
		public static SpriteSheet FinalBossCoreSpriteSheet = new SpriteSheet("Textures/Bosses/boss_stageSixOrb", 3, 2, 20.0);
		/// <summary>
		/// Same texture and integers as FinalBossCoreSpriteSheet, but with 0.0 as the double
		/// argument, where the other Dummy sheets use 1.0.
		/// </summary>
		public static SpriteSheet FinalBossCoreDummySpriteSheet = new SpriteSheet("Textures/Bosses/boss_stageSixOrb", 3, 2, 0.0);
		public static SpriteSheet FinalBossGlassOrbSpriteSheet = new SpriteSheet("Textures/Bosses/boss_stageSixGlassOrb", 2, 2, 60.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet FinalBossCeilingSpriteSheet = new SpriteSheet("Textures/Bosses/boss_stageSixCeiling", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet FinalBossFloorSpriteSheet = new SpriteSheet("Textures/Bosses/boss_stageSixFloor", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet FinalBossTopRailing = new SpriteSheet("Textures/Bosses/boss_stageSixTopRailing", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet FinalBossBottomRailing = new SpriteSheet("Textures/Bosses/boss_stageSixBottomRailing", 1, 1, 1.0, SpriteSheetMode.NoDamageTexture);
		public static SpriteSheet FinalBossGeneratorCover = new SpriteSheet("Textures/Bosses/boss_stageSixGeneratorCover", 2, 2, 30.0);

		public static int FinalBossCeilingAndFloorHeight = 124;
		public static int FinalBossRailingHeight = 32;

		public static float FinalBossCoreRotationAmount = -.01f;

		public static int FinalBossGeneratorHealth = 5000;
		public static int FinalBossCoreHealth = 10000;

		public static SpriteSheet FinalBossCoreProjectileSheet = new SpriteSheet("Textures/Projectiles/projectile_finalBossCore", 3, 4, 20.0, SpriteSheetMode.NoDamageTexture);
		public static double FinalBossCoreWeaponBurstInterval = .25;
		public static int FinalBossCoreWeaponBurstTotal = 5;
		/// <summary>
		/// .25 * 5 + 3 = 4.25, computed once from the two fields declared just above it. It follows
		/// edits to their initializers but not changes made to them at runtime.
		/// </summary>
		public static double FinalBossFireTimerInterval = FinalBossCoreWeaponBurstInterval * FinalBossCoreWeaponBurstTotal + 3;
		public static int FinalBossCoreWeaponDamage = 20;
		public static float FinalBossCoreWeaponSpeed = 30;

		public static double GeneratorWeaponBurstInterval = .3;
		public static int GeneratorWeaponBurstTotal = 5;
		/// <summary>
		/// .3 * 5 = 1.5 with nothing added. The core timer above adds 3 and the stage five boss
		/// timer adds 1.
		/// </summary>
		public static double GeneratorFireTimerInterval = GeneratorWeaponBurstInterval * GeneratorWeaponBurstTotal;
		public static int GeneratorWeaponDamage = 1;

		public static double FinalBossEnemySpawnInterval = 6;

		#endregion

		#endregion
	}
}
