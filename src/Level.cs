/*
 * Plays back a level as a timed script of spawns. A subclass fills the script in BuildLevel by
 * setting timeCursor and calling AddItem, so each LevelItem records the cursor value current at
 * that moment. Each call to Update compares the next unspawned entries against the shared static
 * SpawnTimer. Every entry whose time has been reached goes to SpawnItem, which builds the matching
 * game node and places it at the right edge of the screen. itemIndex marks how far playback has
 * got, so entries must be stored in nondecreasing time order.
 */
namespace GalacticThunder
{
	using System;
	using System.Collections.Generic;
    using System.Linq;
	using System.Text;
	using Microsoft.Xna.Framework;
	using Microsoft.Xna.Framework.Audio;
	using Microsoft.Xna.Framework.Content;
	using Microsoft.Xna.Framework.GamerServices;
	using Microsoft.Xna.Framework.Graphics;
	using Microsoft.Xna.Framework.Input;
	using Microsoft.Xna.Framework.Media;

	/// <summary>
	/// Holds one level's spawn script and the playback position within it; the base class defines
	/// no entries, so an empty level spawns nothing.
	/// </summary>
	internal class Level
	{
		/// <summary>
		/// Time stamped onto each item AddItem records; callers move it forward between AddItem
		/// calls to schedule later spawns.
		/// </summary>
		public double timeCursor;

		/// <summary>
		/// Index of the next entry in levelItems not yet spawned; it only grows, so each entry
		/// spawns at most once per Level instance.
		/// </summary>
		protected int itemIndex;

		/// <summary>
		/// Static, so one clock is shared by every Level instance; Update only reads it and
		/// compares item times against it.
		/// </summary>
		public static double SpawnTimer;

		/// <summary>
		/// Vertical middle of the screen by integer division, for example 720 gives 360 and 721
		/// also gives 360; usable as a positionY argument.
		/// </summary>
		protected int ViewCenter
		{
			get
			{
				return Config.ScreenHeight / 2;
			}
		}

		/// <summary>
		/// Does nothing here; subclasses override it to fill levelItems through AddItem before
		/// Update is called.
		/// </summary>
		public virtual void BuildLevel()
		{
		}

		/// <summary>
		/// Appends one entry stamped with the current timeCursor; no sorting is done, so the order
		/// of calls sets the playback order.
		/// </summary>
		protected void AddItem(ItemType type, float positionY, float speed, Vector2 direction)
		{
			LevelItem item;
			// Each field is assigned before the value is added; the local is declared without new,
			// which compiles only because LevelItem is a struct with all its fields set here.
			item.Time = this.timeCursor;
			item.Type = type;
			item.PositionY = positionY;
			item.Speed = speed;
			item.Direction = direction;
			this.levelItems.Add(item);
		}

		/// <summary>
		/// Shorthand for an item moving straight left, direction (-1, 0), with the given speed.
		/// </summary>
		protected void AddItem(ItemType type, float positionY, float speed)
		{
			this.AddItem(type, positionY, speed, new Vector2(-1f, 0f));
		}

		/// <summary>
		/// Spawns, in list order, every pending entry whose Time is at or before SpawnTimer, and
		/// stops at the first one still in the future. For example, with entry times 0, 2, 5 and
		/// SpawnTimer at 3, the first two spawn and itemIndex ends at 2. An entry with time 6
		/// placed before one with time 4 would hold the later entry back until time 6.
		/// </summary>
		public virtual void Update()
		{
			while (itemIndex<this.levelItems.Count) {
				// Strictly greater, so an entry whose time equals SpawnTimer spawns on this call.
				if (levelItems[itemIndex].Time>Level.SpawnTimer) {
					return;
				}
				// Spawn before advancing; the index only moves past entries that were handed to
				// SpawnItem.
				SpawnItem(levelItems[itemIndex]);
				itemIndex++;
			}
		}

		/// <summary>
		/// Maps the item type to a new game node, choosing the sprite sheet and any constructor
		/// flags, then sets the node's start position, speed and direction from the item.
		/// </summary>
		protected void SpawnItem(LevelItem item)
		{
			// Stays null for any type not matched below, and then the item is skipped without
			// error.
			GameNode gameNode=null;
			if (item.Type==ItemType.Asteroid) {
				gameNode=new Asteroid(Config.AsteroidSpriteSheet);
			}
			else if (item.Type==ItemType.Comet) {
				gameNode=new Comet(Config.CometSpriteSheet);
			}
			else if (item.Type==ItemType.FireballEmitter) {
				gameNode=new LavaPitFireballEmitter(Config.BlankSpriteSheet);
			}
			else if (item.Type==ItemType.Mine) {
				gameNode=new Mine(Config.MineSpriteSheet, false);
			}
			else if (item.Type==ItemType.CommonPirateShip) {
				gameNode=new CommonPirateShip(Config.CommonPirateSpriteSheet);
			}
			else if (item.Type==ItemType.CommonWarShip) {
				gameNode=new CommonWarShip(Config.CommonWarShipSpriteSheet);
			}
			else if (item.Type==ItemType.ElitePirateShip) {
				gameNode=new ElitePirateShip(Config.ElitePirateSpriteSheet);
			}
			else if (item.Type==ItemType.EliteWarShip) {
				gameNode=new EliteWarShip(Config.EliteWarShipSpriteSheet);
			}
			else if (item.Type==ItemType.SupremeFighter) {
				// The same class serves two item types and is told apart by this flag, which is
				// true here and false for the straight-movement type.
				gameNode=new SupremeFighter(Config.SupremeFighterSpriteSheet, true);
			}
			else if (item.Type==ItemType.SupremeFighterStraightMovement) {
				gameNode=new SupremeFighter(Config.SupremeFighterSpriteSheet, false);
			}
			else if (item.Type==ItemType.SonicFighter) {
				gameNode=new SonicFighter(Config.SonicFighterSpriteSheet);
			}
			else if (item.Type==ItemType.SixWheelTank) {
				gameNode=new SixWheelTank(Config.SixWheelTankSpriteSheet);
			}
			else if (item.Type==ItemType.EnemySphere) {
				gameNode=new EnemySphere(Config.EnemySphereSpriteSheet);
			}
			else if (item.Type==ItemType.EnemyTurret) {
				// The turret types share one class and differ only in sprite sheet and first flag;
				// the flame columns below vary their flags the same way.
				gameNode=new EnemyTurret(Config.TurretSpriteSheet, false, false);
			}
			else if (item.Type==ItemType.EnemyTurretInverted) {
				gameNode=new EnemyTurret(Config.InvertedTurretSpriteSheet, true, false);
			}
			else if (item.Type==ItemType.EnemyFlameColumn) {
				gameNode=new EnemyFlameColumn(Config.FlameColumnBaseSheet, false, false, false);
			}
			else if (item.Type==ItemType.EnemyFlameColumnInverted) {
				gameNode=new EnemyFlameColumn(Config.FlameColumnInvertedBaseSheet, true, false, false);
			}
			else if (item.Type==ItemType.EnemyFlameColumnLeftFacing) {
				gameNode=new EnemyFlameColumn(Config.FlameColumnLeftFacingBaseSheet, false, true, false);
			}
			else if (item.Type==ItemType.DefenseTower) {
				gameNode=new DefenseTower(Config.DefenseTowerSpriteSheet);
			}
			else if (item.Type==ItemType.EnemyMineLauncher) {
				gameNode=new MineLauncher(Config.BlankSpriteSheet);
			}
			else if (item.Type==ItemType.StageOneBoss) {
				gameNode=new BossLevelOne(Config.StageOneBossSpriteSheet);
			}
			else if (item.Type==ItemType.StageTwoBoss) {
				gameNode=new BossLevelTwo(Config.StageTwoBossSheet);
			}
			else if (item.Type==ItemType.StageThreeBoss) {
				gameNode=new BossLevelThree(Config.StageThreeBossSheet);
			}
			else if (item.Type==ItemType.StageFourBoss) {
				gameNode=new BossLevelFour(Config.StageFourBossSpriteSheet);
			}
			else if (item.Type==ItemType.StageFiveBoss) {
				gameNode=new BossLevelFive(Config.StageFiveBossSpriteSheet);
			}
			else if (item.Type==ItemType.StageSix_BombDrop) {
				gameNode=new BombDrop(Config.BombDropSpriteSheet);
			}
			else if (item.Type==ItemType.PowerupShield) {
				gameNode=new PowerupShield(Config.ShieldPowerupSheet);
			}
			else if (item.Type==ItemType.PowerupHealth) {
				gameNode=new PowerupHealth(Config.HealthSpriteSheet);
			}
			else if (item.Type==ItemType.PowerupMissiles) {
				gameNode=new PowerupMissiles(Config.MissilePowerupSheet);
			}
			else if (item.Type==ItemType.PowerupBombs) {
				gameNode=new PowerupBombs(Config.BombPowerupSheet);
			}
			else if (item.Type==ItemType.PowerupSidearm) {
				gameNode=new PowerupSidearm(Config.SidearmPowerupSheet);
			}
			else if (item.Type==ItemType.PowerupFlameThrower) {
				gameNode=new PowerupFlameThrower(Config.FlameThrowerPowerupSheet);
			}
			else if (item.Type==ItemType.PowerupPlasma) {
				gameNode=new PowerupPlasma(Config.WavePowerupSheet);
			}
			else if (item.Type==ItemType.StageOne_FloorSectionOne) {
				gameNode=new LevelStructure(Config.StageOneFloorOne);
			}
			else if (item.Type==ItemType.StageOne_FloorSectionTwo) {
				gameNode=new LevelStructure(Config.StageOneFloorTwo);
			}
			else if (item.Type==ItemType.StageOne_FloorSectionThree) {
				gameNode=new LevelStructure(Config.StageOneFloorThree);
			}
			else if (item.Type==ItemType.StageOne_CeilingSection) {
				gameNode=new LevelStructure(Config.StageOneCeiling);
			}
			else if (item.Type==ItemType.StageOne_HangarExit) {
				gameNode=new LevelBackground(Config.StageOneHangarExit);
			}
			else if (item.Type==ItemType.StageOne_HangarExitForegroundTop) {
				gameNode=new LevelStructure(Config.StageOneHangarExitTop);
			}
			else if (item.Type==ItemType.StageOne_HangarExitForegroundBottom) {
				gameNode=new LevelStructure(Config.StageOneHangarExitBottom);
			}
			else if (item.Type==ItemType.StageOne_HangarExitForegroundTopCorner) {
				gameNode=new LevelStructure(Config.StageOneHangarExitTopCorner);
			}
			else if (item.Type==ItemType.StageOne_HangarExitForegroundBottomCorner) {
				gameNode=new LevelStructure(Config.StageOneHangarExitBottomCorner);
			}
			else if (item.Type==ItemType.StageTwo_SpaceStationTop) {
				gameNode=new LevelStructure(Config.StageTwoSpaceStationTopSheet);
			}
			else if (item.Type==ItemType.StageTwo_SpaceStationBottom) {
				gameNode=new LevelStructure(Config.StageTwoSpaceStationBottomSheet);
			}
			else if (item.Type==ItemType.StageTwo_SpaceStationBossWall) {
				gameNode=new LevelStructure(Config.StageTwoSpaceStationBossWallSheet);
			}
			else if (item.Type==ItemType.StageTwo_SpaceStationBossBackground) {
				gameNode=new LevelBackground(Config.StageTwoSpaceStationBossBackgroundSheet);
			}
			else if (item.Type==ItemType.StageFour_GroundOne) {
				gameNode=new LevelStructure(Config.StageFourGroundOneSheet);
			}
			else if (item.Type==ItemType.StageFour_GroundTwo) {
				gameNode=new LevelStructure(Config.StageFourGroundTwoSheet);
			}
			else if (item.Type==ItemType.StageFour_GroundThree) {
				gameNode=new LevelStructure(Config.StageFourGroundThreeSheet);
			}
			else if (item.Type==ItemType.StageFour_GroundFour) {
				gameNode=new LevelStructure(Config.StageFourGroundFourSheet);
			}
			else if (item.Type==ItemType.StageFour_LavaPitOne) {
				gameNode=new LevelStructure(Config.StageFourLavaOneSheet);
			}
			else if (item.Type==ItemType.StageFour_LavaPitTwo) {
				gameNode=new LevelStructure(Config.StageFourLavaTwoSheet);
			}
			else if (item.Type==ItemType.StageFour_VolcanoEmitter) {
				// Emitters and controllers get the blank sheet and are placed like any other node.
				gameNode=new VolcanoEmitter(Config.BlankSpriteSheet);
			}
			else if (item.Type==ItemType.StageFive_FloorOne) {
				gameNode=new LevelStructure(Config.StageFiveFloorOneSheet);
			}
			else if (item.Type==ItemType.StageFive_FloorTwo) {
				gameNode=new LevelStructure(Config.StageFiveFloorTwoSheet);
			}
			else if (item.Type==ItemType.StageFive_FloorThree) {
				gameNode=new LevelStructure(Config.StageFiveFloorThreeSheet);
			}
			else if (item.Type==ItemType.StageFive_CeilingOne) {
				gameNode=new LevelStructure(Config.StageFiveCeilingOneSheet);
			}
			else if (item.Type==ItemType.StageFive_CeilingTwo) {
				gameNode=new LevelStructure(Config.StageFiveCeilingTwoSheet);
			}
			else if (item.Type==ItemType.StageFive_CeilingThree) {
				gameNode=new LevelStructure(Config.StageFiveCeilingThreeSheet);
			}
			else if (item.Type==ItemType.StageFive_GateTrapBase) {
				gameNode=new GateTrapBase(Config.GateTrapBaseSpriteSheet);
			}
			else if (item.Type==ItemType.StageFive_FlameColumn_UpLeft) {
				gameNode=new AngledFlameColumn(Config.AngledFlameUpLeftSheet, FacingDirection.UpLeft);
			}
			else if (item.Type==ItemType.StageFive_FlameColumn_UpRight) {
				gameNode=new AngledFlameColumn(Config.AngledFlameUpRightSheet, FacingDirection.UpRight);
			}
			else if (item.Type==ItemType.StageFive_FlameColumn_DownLeft) {
				gameNode=new AngledFlameColumn(Config.AngledFlameDownLeftSheet, FacingDirection.DownLeft);
			}
			else if (item.Type==ItemType.StageFive_FlameColumn_DownRight) {
				gameNode=new AngledFlameColumn(Config.AngledFlameDownRightSheet, FacingDirection.DownRight);
			}
			else if (item.Type==ItemType.StageSix_Controller) {
				gameNode=new LevelSixController(Config.BlankSpriteSheet);
			}
			else if (item.Type==ItemType.StageSix_Floor) {
				gameNode=new LevelStructure(Config.StageSixFloorSpriteSheet);
			}
			else if (item.Type==ItemType.StageSix_Ceiling) {
				gameNode=new LevelStructure(Config.StageSixCeilingSpriteSheet);
			}
			else if (item.Type==ItemType.StageSix_FinalBossCeiling) {
				gameNode=new LevelStructure(Config.FinalBossCeilingSpriteSheet);
			}
			else if (item.Type==ItemType.StageSix_FinalBossFloor) {
				gameNode=new LevelStructure(Config.FinalBossFloorSpriteSheet);
			}
			else if (item.Type==ItemType.StageSix_FinalBossGlassOrb) {
				gameNode=new FinalBossGlassOrb(Config.FinalBossGlassOrbSpriteSheet);
			}
			else if (item.Type==ItemType.StageSix_FinalBossCore) {
				gameNode=new FinalBossCore(Config.FinalBossCoreSpriteSheet);
			}
			else if (item.Type==ItemType.StageSix_TopRailing) {
				gameNode=new LevelStructure(Config.FinalBossTopRailing);
			}
			else if (item.Type==ItemType.StageSix_BottomRailing) {
				gameNode=new LevelStructure(Config.FinalBossBottomRailing);
			}
			// Position is only set for matched types; Sprite must be set by the node's
			// constructor, because Origin is read from it here.
			if (gameNode!=null) {
				// X is the screen width plus the sprite origin minus one, so the node starts at
				// the right edge whatever positionY says. For example, with a width of 1280 and an
				// origin X of 32, X becomes 1311 and X minus the origin is 1279. Y is taken from
				// the item unchanged.
				gameNode.Position=new Vector2(Config.ScreenWidth+gameNode.Sprite.Origin.X-1f, item.PositionY);
				gameNode.Speed=item.Speed;
				gameNode.Direction=item.Direction;
			}
		}

		/// <summary>
		/// Field initializers run before the constructor body, so the list exists when BuildLevel
		/// is called.
		/// </summary>
		protected List<LevelItem> levelItems = new List<LevelItem>();

		/// <summary>
		/// Builds no entries itself; BuildLevel must be called separately to fill the script.
		/// </summary>
		public Level()
		{
		}
	}
}
