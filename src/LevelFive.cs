/*
 * Builds one stage's spawn schedule by stepping the timeCursor field forward and calling AddItem
 * with an item type, a position value and a speed. Three private helpers each add a matched
 * ceiling-and-floor pair for one structure section. BuildLevel calls them at every multiple of 8
 * from 0 through 264, cycling through the sections in a fixed order. Between those calls it places
 * ships around ViewCenter, and it places turrets, towers, flame columns and traps against
 * whichever section was added last. Those fixed items therefore take their heights from that
 * section's floor height. The cursor only increases through the method, and the boss is added last
 * at 278.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalacticThunder
{
    /// <summary>
    /// Declares only the BuildLevel override, the private helpers and one field. timeCursor,
    /// AddItem and ViewCenter are not declared here and are reached through the Level base, so
    /// every placement below is written in that base's coordinates and timing.
    /// </summary>
    class LevelFive : Level
    {
        #region Fields

        /// <summary>
        /// Vertical gap subtracted from the top of the section floor when placing each
        /// DefenseTower. For example, with ScreenHeight 600 and a floor height of 100, a tower goes
        /// at 600 - 100 - 70 = 430. It is only ever combined with StageFiveFloorSectionsHeight.
        /// Every tower in BuildLevel is added while section one or section two is the latest
        /// structure, and those are the two sections that use that height.
        /// </summary>
        float defenseTowerSectionOneOffset = 70;

        #endregion

        #region Methods

        /// <summary>
        /// Adds the section-one ceiling and floor in the same time slot. The floor's y is
        /// ScreenHeight minus half the section height and the ceiling's y is half that height, so
        /// the two pieces mirror each other about the screen's middle. With ScreenHeight 600 and
        /// height 100, the floor sits at 550 and the ceiling at 50. The helper does not touch
        /// timeCursor; BuildLevel sets the cursor before every call.
        /// </summary>
        void AddSectionOneStructures()
        {
            // Placing a piece of height H at ScreenHeight - H/2 makes its span reach from
            // ScreenHeight - H down to the bottom edge, as the half-height offset implies.
            float yPosition = Config.ScreenHeight - (Config.StageFiveFloorSectionsHeight / 2);
            // The mirrored value for the ceiling, whose span then starts at the top edge, y = 0.
            float yPositionInverted = (Config.StageFiveFloorSectionsHeight / 2);

            AddItem(ItemType.StageFive_CeilingOne, yPositionInverted, Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.StageFive_FloorOne, yPosition, Config.AlienBaseForegroundSpeed);
        }

        /// <summary>
        /// Same layout as section one, with the second ceiling and floor types. It reads the same
        /// StageFiveFloorSectionsHeight, so turrets and towers placed with that constant line up
        /// identically over section one and section two.
        /// </summary>
        void AddSectionTwoStructures()
        {
            float yPosition = Config.ScreenHeight - (Config.StageFiveFloorSectionsHeight / 2);
            float yPositionInverted = (Config.StageFiveFloorSectionsHeight / 2);

            AddItem(ItemType.StageFive_CeilingTwo, yPositionInverted, Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.StageFive_FloorTwo, yPosition, Config.AlienBaseForegroundSpeed);
        }

        /// <summary>
        /// Differs from the other two helpers by using StageFiveFloorSectionThreeHeight. Anything
        /// BuildLevel fixes to the floor or ceiling while section three is current must use this
        /// constant instead.
        /// </summary>
        void AddSectionThreeStructures()
        {
            // For example, ScreenHeight 600 and a section-three height of 160 give a floor y of
            // 520 and a ceiling y of 80.
            float yPosition = Config.ScreenHeight - (Config.StageFiveFloorSectionThreeHeight / 2);
            float yPositionInverted = (Config.StageFiveFloorSectionThreeHeight / 2);

            AddItem(ItemType.StageFive_CeilingThree, yPositionInverted, Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.StageFive_FloorThree, yPosition, Config.AlienBaseForegroundSpeed);
        }

        #region Build Level Methods

        /// <summary>
        /// Lays out the whole stage in one pass. Each timeCursor assignment opens a slot, and the
        /// AddItem calls after it share that cursor value until the next assignment. Moving a call
        /// across an assignment therefore changes the time it is scheduled for. Floor- and
        /// ceiling-bound items in a slot must use the height of the section added at the most
        /// recent multiple of 8.
        /// </summary>
        public override void BuildLevel()
        {
            // Overwrites any earlier cursor value so the schedule starts from zero.
            timeCursor = 0; //Time: 00:00

            // First structure pair. Every later pair follows at an 8-unit step, and that cycle
            // decides which floor height the turret and tower formulas below must use.
            AddSectionOneStructures();

            timeCursor = 1; //Time: 00:01

            // Ships pass ViewCenter plus an offset in the same position argument the structures
            // use for y. Each ship type gets its own Config speed rather than
            // AlienBaseForegroundSpeed.
            AddItem(ItemType.SupremeFighterStraightMovement, ViewCenter, Config.SupremeFighterSpeed);

            timeCursor = 7; //Time: 00:07

            // Symmetric pairs use equal offsets on either side of ViewCenter, here 150.
            AddItem(ItemType.ElitePirateShip, ViewCenter - 150, Config.ElitePirateShipSpeed);
            AddItem(ItemType.ElitePirateShip, ViewCenter + 150, Config.ElitePirateShipSpeed);

            timeCursor = 8; //Time: 00:08

            // Section two arrives at 8, one step after section one.
            AddSectionTwoStructures();

            timeCursor = 9; //Time: 00:09

            AddItem(ItemType.EliteWarShip, ViewCenter, Config.EliteWarShipSpeed);

            timeCursor = 10; //Time: 00:10

            // Right-facing flame columns form a mirrored pair: the Up one at 75 from the bottom
            // edge and the Down one at 75 from the top. Every use of this pair in BuildLevel comes
            // two units after a section-two call (10, 50, 66, 106, 138, 194, 226).
            AddItem(ItemType.StageFive_FlameColumn_UpRight, Config.ScreenHeight - 75, Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.StageFive_FlameColumn_DownRight, 75, Config.AlienBaseForegroundSpeed);

            timeCursor = 11; //Time: 00:11

            // Single SonicFighters one unit apart, at ViewCenter - 50 then + 50, give a staggered
            // pair instead of a simultaneous one.
            AddItem(ItemType.SonicFighter, ViewCenter - 50, Config.SonicFighterSpeed);

            timeCursor = 12; //Time: 00:12

            AddItem(ItemType.SonicFighter, ViewCenter + 50, Config.SonicFighterSpeed);

            timeCursor = 16; //Time: 00:16

            // First section-three slot: the gate trap, the mine launcher and a war ship are added
            // alongside the section.
            AddSectionThreeStructures();
            // Half the trap's height from the top, the same top-anchored rule the ceiling pieces
            // use.
            AddItem(ItemType.StageFive_GateTrapBase, Config.GateTrapBaseHeight / 2, Config.AlienBaseForegroundSpeed);
            // One unit above the bottom edge, the same y as the left-facing flame column. Every
            // mine launcher is added in a section-three slot (16, 56, 112, 200).
            AddItem(ItemType.EnemyMineLauncher, Config.ScreenHeight - 1, Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.EliteWarShip, ViewCenter, Config.EliteWarShipSpeed);

            timeCursor = 17; //Time: 00:17

            // Floor turret for section three: start from the bottom edge, then subtract the
            // section-three floor height and half the turret height. With ScreenHeight 600, floor
            // 160 and turret 40, that gives 600 - 160 - 20 = 420. A 40-tall turret then spans 400
            // to 440, and its base meets the floor top at 440.
            AddItem(ItemType.EnemyTurret, Config.ScreenHeight - Config.StageFiveFloorSectionThreeHeight - (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);

            timeCursor = 21; //Time: 00:21

            // Ceiling counterpart at the section-three height plus half the turret height. With a
            // 160 ceiling and a 40 turret, that is 180, spanning 160 to 200. Using
            // StageFiveFloorSectionsHeight here would shift it by the difference between the two
            // heights.
            AddItem(ItemType.EnemyTurretInverted, Config.StageFiveFloorSectionThreeHeight + (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);

            timeCursor = 24; //Time: 00:24

            // Section two again at 24. Between 24 and 32 only ships are added, so no item in this
            // window depends on the section's height.
            AddSectionTwoStructures();


            timeCursor = 26; //Time: 00:26

            // Three war ships two units apart, at offsets 0, +50 and -50 from ViewCenter.
            AddItem(ItemType.EliteWarShip, ViewCenter, Config.EliteWarShipSpeed);

            timeCursor = 28; //Time: 00:28

            AddItem(ItemType.EliteWarShip, ViewCenter + 50, Config.EliteWarShipSpeed);

            timeCursor = 30; //Time: 00:30

            AddItem(ItemType.EliteWarShip, ViewCenter - 50, Config.EliteWarShipSpeed);

            timeCursor = 32; //Time: 00:32

            // Section three at 32, this time with left-facing flame columns and fighters instead
            // of a trap.
            AddSectionThreeStructures();

            // The left-facing flame pair sits 1 from each edge, much closer than the right-facing
            // pair's 75. Every left-facing pair shares its slot with a section-three call (32, 88,
            // 128, 176, 240, 256).
            AddItem(ItemType.StageFive_FlameColumn_UpLeft, Config.ScreenHeight - 1, Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.StageFive_FlameColumn_DownLeft, 1, Config.AlienBaseForegroundSpeed);

            AddItem(ItemType.SonicFighter, ViewCenter - 100, Config.SonicFighterSpeed);
            AddItem(ItemType.SonicFighter, ViewCenter + 100, Config.SonicFighterSpeed);


            timeCursor = 34; //Time: 0:34

            AddItem(ItemType.ElitePirateShip, ViewCenter, Config.ElitePirateShipSpeed);

            timeCursor = 36; //Time: 00:36

            AddItem(ItemType.SupremeFighterStraightMovement, ViewCenter, Config.SupremeFighterSpeed);

            timeCursor = 40; // Time: 00:40

            // Section one at 40 is followed by three turret pairs two units apart (41, 43, 45).
            // All of them use StageFiveFloorSectionsHeight to match this section.
            AddSectionOneStructures();

            timeCursor = 41; //Time: 00:41

            // Floor turret for sections one and two: the same formula as the section-three turrets
            // but with StageFiveFloorSectionsHeight. With a 100 floor and a 40 turret on a 600
            // screen, that gives 600 - 100 - 20 = 480.
            AddItem(ItemType.EnemyTurret, Config.ScreenHeight - Config.StageFiveFloorSectionsHeight - (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            // Mirrored ceiling turret at 100 + 20 = 120 for the same example values.
            AddItem(ItemType.EnemyTurretInverted, Config.StageFiveFloorSectionsHeight + (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            
            timeCursor = 43; //Time: 00:43

            AddItem(ItemType.EnemyTurret, Config.ScreenHeight - Config.StageFiveFloorSectionsHeight - (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.EnemyTurretInverted, Config.StageFiveFloorSectionsHeight + (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            
            timeCursor = 45; //Time: 00:45

            AddItem(ItemType.EnemyTurret, Config.ScreenHeight - Config.StageFiveFloorSectionsHeight - (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.EnemyTurretInverted, Config.StageFiveFloorSectionsHeight + (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            
            timeCursor = 47; //Time: 00:47

            AddItem(ItemType.EliteWarShip, ViewCenter - 50, Config.EliteWarShipSpeed);

            timeCursor = 48; //Time: 00:48

            // Section two at 48; its right-facing flame pair follows at 50.
            AddSectionTwoStructures();

            timeCursor = 49; //Time: 00:49

            AddItem(ItemType.EliteWarShip, ViewCenter + 100, Config.EliteWarShipSpeed);

            timeCursor = 50; //Time: 00:50

            AddItem(ItemType.StageFive_FlameColumn_UpRight, Config.ScreenHeight - 75, Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.StageFive_FlameColumn_DownRight, 75, Config.AlienBaseForegroundSpeed);

            timeCursor = 51; //Time: 00:51

            AddItem(ItemType.EliteWarShip, ViewCenter, Config.EliteWarShipSpeed);

            timeCursor = 52; //Time: 00:52

            AddItem(ItemType.ElitePirateShip, ViewCenter  + 100, Config.ElitePirateShipSpeed);
            AddItem(ItemType.ElitePirateShip, ViewCenter  - 100, Config.ElitePirateShipSpeed);

            timeCursor = 54; //Time: 00:54

            AddItem(ItemType.SonicFighter, ViewCenter, Config.SonicFighterSpeed);

            timeCursor = 55; //Time: 00:55

            // The first EnemySphere in the stage, with its own EnemySphereSpeed.
            AddItem(ItemType.EnemySphere, ViewCenter, Config.EnemySphereSpeed);

            timeCursor = 56; //Time: 00:56

            // Section three at 56, with trap and mine launcher. The turret pairs at 57 and 61 use
            // the section-three height.
            AddSectionThreeStructures();
            AddItem(ItemType.StageFive_GateTrapBase, Config.GateTrapBaseHeight / 2, Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.EnemyMineLauncher, Config.ScreenHeight - 1, Config.AlienBaseForegroundSpeed);

            timeCursor = 57; //Time: 00:57

            AddItem(ItemType.EnemyTurret, Config.ScreenHeight - Config.StageFiveFloorSectionThreeHeight - (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.EnemyTurretInverted, Config.StageFiveFloorSectionThreeHeight + (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);

            // The trailing comments keep counting after the colon instead of rolling into minutes,
            // so 00:61 here means cursor value 61.
            timeCursor = 61; //Time: 00:61

            AddItem(ItemType.EnemyTurret, Config.ScreenHeight - Config.StageFiveFloorSectionThreeHeight - (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.EnemyTurretInverted, Config.StageFiveFloorSectionThreeHeight + (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);

            timeCursor = 64; //Time: 00:64

            // Section two at 64. Its right-facing flame pair comes at 66, together with two
            // SonicFighters at ±50.
            AddSectionTwoStructures();

            timeCursor = 66; //Time: 00:66

            AddItem(ItemType.StageFive_FlameColumn_UpRight, Config.ScreenHeight - 75, Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.StageFive_FlameColumn_DownRight, 75, Config.AlienBaseForegroundSpeed);

            AddItem(ItemType.SonicFighter, ViewCenter + 50, Config.SonicFighterSpeed);
            AddItem(ItemType.SonicFighter, ViewCenter - 50, Config.SonicFighterSpeed);

            timeCursor = 68; //Time: 00:68
            AddItem(ItemType.SonicFighter, ViewCenter, Config.SonicFighterSpeed);

            timeCursor = 70; //Time: 00:70

            AddItem(ItemType.ElitePirateShip, ViewCenter + 100, Config.ElitePirateShipSpeed);
            
            timeCursor = 72; //Time: 00:72

            // Section one at 72 opens the first DefenseTower window; the towers at 73 and 78 stand
            // on this section's floor.
            AddSectionOneStructures();

            AddItem(ItemType.ElitePirateShip, ViewCenter, Config.ElitePirateShipSpeed);

            timeCursor = 73; //Time: 00:73

            // Tower y is the section floor top minus defenseTowerSectionOneOffset, not minus half
            // TurretHeight. Its height above the floor is therefore set by the field alone.
            AddItem(ItemType.DefenseTower, Config.ScreenHeight - Config.StageFiveFloorSectionsHeight - defenseTowerSectionOneOffset, Config.AlienBaseForegroundSpeed);
            
            timeCursor = 74; //Time: 00:74
            
            AddItem(ItemType.ElitePirateShip, ViewCenter  - 100, Config.ElitePirateShipSpeed);

            timeCursor = 76; //Time: 00:76

            AddItem(ItemType.EliteWarShip, ViewCenter, Config.EliteWarShipSpeed);
            
            timeCursor = 78; //Time: 00:78

            AddItem(ItemType.DefenseTower, Config.ScreenHeight - Config.StageFiveFloorSectionsHeight - defenseTowerSectionOneOffset, Config.AlienBaseForegroundSpeed);
            
            AddItem(ItemType.EliteWarShip, ViewCenter - 100, Config.EliteWarShipSpeed);
            
            timeCursor = 80; //Time: 00:80

            // Section two at 80 with a SupremeFighter. The gap to 86 holds only a sphere pair, and
            // section three follows at 88.
            AddSectionTwoStructures();

            AddItem(ItemType.SupremeFighterStraightMovement, ViewCenter, Config.SupremeFighterSpeed);

            timeCursor = 86; //Time: 00:86

            AddItem(ItemType.EnemySphere, ViewCenter - 100, Config.EnemySphereSpeed);
            AddItem(ItemType.EnemySphere, ViewCenter + 100, Config.EnemySphereSpeed);

            timeCursor = 88; //Time: 00:88

            // Section three at 88, with left-facing flames and a pirate pair at ±75 but no trap or
            // mine launcher.
            AddSectionThreeStructures();

            AddItem(ItemType.StageFive_FlameColumn_UpLeft, Config.ScreenHeight - 1, Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.StageFive_FlameColumn_DownLeft, 1, Config.AlienBaseForegroundSpeed);

            AddItem(ItemType.ElitePirateShip, ViewCenter - 75, Config.ElitePirateShipSpeed);
            AddItem(ItemType.ElitePirateShip, ViewCenter + 75, Config.ElitePirateShipSpeed);

            timeCursor = 90; //Time: 00:90

            AddItem(ItemType.EliteWarShip, ViewCenter, Config.EliteWarShipSpeed);

            timeCursor = 92; //Time: 00:92

            AddItem(ItemType.SonicFighter, ViewCenter - 50, Config.SonicFighterSpeed);

            timeCursor = 94; //Time: 00:94

            AddItem(ItemType.SonicFighter, ViewCenter, Config.SonicFighterSpeed);

            timeCursor = 96; //Time: 00:96

            // Section one at 96. The turret pair at 100 still falls in this section's window, so
            // it uses StageFiveFloorSectionsHeight.
            AddSectionOneStructures();

            AddItem(ItemType.SonicFighter, ViewCenter + 50, Config.SonicFighterSpeed);

            timeCursor = 98; //Time: 00:98
            
            AddItem(ItemType.SupremeFighterStraightMovement, ViewCenter, Config.SupremeFighterSpeed);

            timeCursor = 100; //Time: 00:100

            AddItem(ItemType.EnemyTurret, Config.ScreenHeight - Config.StageFiveFloorSectionsHeight - (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.EnemyTurretInverted, Config.StageFiveFloorSectionsHeight + (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);

            timeCursor = 104; //Time: 00:104

            // Section two at 104, with a pirate pair at ±75; right-facing flames follow at 106.
            AddSectionTwoStructures();

            AddItem(ItemType.ElitePirateShip, ViewCenter - 75, Config.ElitePirateShipSpeed); 
            AddItem(ItemType.ElitePirateShip, ViewCenter + 75, Config.ElitePirateShipSpeed);
            
            timeCursor = 106; //Time: 00:106

            AddItem(ItemType.StageFive_FlameColumn_UpRight, Config.ScreenHeight - 75, Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.StageFive_FlameColumn_DownRight, 75, Config.AlienBaseForegroundSpeed);

            AddItem(ItemType.SonicFighter, ViewCenter, Config.SonicFighterSpeed);
            
            timeCursor = 108; //Time: 00:108

            AddItem(ItemType.ElitePirateShip, ViewCenter - 75, Config.ElitePirateShipSpeed);
            AddItem(ItemType.ElitePirateShip, ViewCenter + 75, Config.ElitePirateShipSpeed);

            timeCursor = 110; //Time: 00:110

            // A wider war-ship pair at ±125, two units before section three.
            AddItem(ItemType.EliteWarShip, ViewCenter - 125, Config.EliteWarShipSpeed);
            AddItem(ItemType.EliteWarShip, ViewCenter + 125, Config.EliteWarShipSpeed);

            timeCursor = 112; //Time: 00:112

            // Section three at 112, with trap and mine launcher. The turret pairs at 113 and 117
            // use the section-three height.
            AddSectionThreeStructures();

            AddItem(ItemType.StageFive_GateTrapBase, Config.GateTrapBaseHeight / 2, Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.EnemyMineLauncher, Config.ScreenHeight - 1, Config.AlienBaseForegroundSpeed);

            AddItem(ItemType.ElitePirateShip, ViewCenter, Config.ElitePirateShipSpeed);

            timeCursor = 113; //Time: 00:113

            AddItem(ItemType.EnemyTurret, Config.ScreenHeight - Config.StageFiveFloorSectionThreeHeight - (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.EnemyTurretInverted, Config.StageFiveFloorSectionThreeHeight + (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            
            timeCursor = 117; //Time: 00:117

            AddItem(ItemType.EnemyTurret, Config.ScreenHeight - Config.StageFiveFloorSectionThreeHeight - (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.EnemyTurretInverted, Config.StageFiveFloorSectionThreeHeight + (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            
            timeCursor = 120; //Time: 00:120

            // Section one at 120 gets only a SupremeFighter and a later sphere, with no tower or
            // turret in this window.
            AddSectionOneStructures();

            AddItem(ItemType.SupremeFighterStraightMovement, ViewCenter, Config.SupremeFighterSpeed);
          
            timeCursor = 126; //Time: 00:126

            AddItem(ItemType.EnemySphere, ViewCenter, Config.EnemySphereSpeed);

            timeCursor = 128; //Time: 00:128

            // Section three at 128, with left-facing flames and a sphere pair at ±100.
            AddSectionThreeStructures();

            AddItem(ItemType.StageFive_FlameColumn_UpLeft, Config.ScreenHeight - 1, Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.StageFive_FlameColumn_DownLeft, 1, Config.AlienBaseForegroundSpeed);

            AddItem(ItemType.EnemySphere, ViewCenter - 100, Config.EnemySphereSpeed);
            AddItem(ItemType.EnemySphere, ViewCenter + 100, Config.EnemySphereSpeed);

            timeCursor = 130; //Time: 00:130

            // SonicFighters sweep from -125 through 0 to +125 at two-unit steps.
            AddItem(ItemType.SonicFighter, ViewCenter - 125, Config.SonicFighterSpeed);

            timeCursor = 132; //Time: 00:132
            
            AddItem(ItemType.SonicFighter, ViewCenter, Config.SonicFighterSpeed);

            timeCursor = 134; //Time: 00:134

            AddItem(ItemType.SonicFighter, ViewCenter + 125, Config.SonicFighterSpeed);

            timeCursor = 136; //Time: 00:136

            // Section two at 136. The towers at 137 and 142 rest on this section's floor, which
            // shares the StageFiveFloorSectionsHeight used in the tower formula.
            AddSectionTwoStructures();

            AddItem(ItemType.ElitePirateShip, ViewCenter - 50, Config.ElitePirateShipSpeed);
            AddItem(ItemType.ElitePirateShip, ViewCenter + 50, Config.ElitePirateShipSpeed);

            timeCursor = 137; //Time: 00:137

            AddItem(ItemType.DefenseTower, Config.ScreenHeight - Config.StageFiveFloorSectionsHeight - defenseTowerSectionOneOffset, Config.AlienBaseForegroundSpeed);

            timeCursor = 138; //Time: 00:138

            AddItem(ItemType.StageFive_FlameColumn_UpRight, Config.ScreenHeight - 75, Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.StageFive_FlameColumn_DownRight, 75, Config.AlienBaseForegroundSpeed);

            AddItem(ItemType.ElitePirateShip, ViewCenter - 100, Config.ElitePirateShipSpeed);
            AddItem(ItemType.ElitePirateShip, ViewCenter + 100, Config.ElitePirateShipSpeed);
            
            timeCursor = 140; //Time: 00:140

            AddItem(ItemType.EliteWarShip, ViewCenter - 75, Config.EliteWarShipSpeed);
            AddItem(ItemType.EliteWarShip, ViewCenter + 75, Config.EliteWarShipSpeed);
            
            timeCursor = 142; //Time: 00:142

            AddItem(ItemType.DefenseTower, Config.ScreenHeight - Config.StageFiveFloorSectionsHeight - defenseTowerSectionOneOffset, Config.AlienBaseForegroundSpeed);

            AddItem(ItemType.SonicFighter, ViewCenter - 125, Config.SonicFighterSpeed);

            timeCursor = 143; //Time: 00:143

            AddItem(ItemType.SonicFighter, ViewCenter, Config.SonicFighterSpeed);
            
            timeCursor = 144; //Time: 00:144

            // Section three at 144 carries only ships and spheres, with no section-bound
            // structures.
            AddSectionThreeStructures();

            AddItem(ItemType.SonicFighter, ViewCenter + 100, Config.SonicFighterSpeed);

            timeCursor = 146; //Time: 00:146

            AddItem(ItemType.EnemySphere, ViewCenter - 75, Config.EnemySphereSpeed);
            AddItem(ItemType.EnemySphere, ViewCenter + 75, Config.EnemySphereSpeed);

            timeCursor = 148; //Time: 00:148

            AddItem(ItemType.ElitePirateShip, ViewCenter - 100, Config.ElitePirateShipSpeed);
            AddItem(ItemType.ElitePirateShip, ViewCenter + 100, Config.ElitePirateShipSpeed);

            timeCursor = 150; //Time: 00:150

            AddItem(ItemType.EliteWarShip, ViewCenter  + 125, Config.EliteWarShipSpeed);

            timeCursor = 151; //Time: 00:151

            AddItem(ItemType.EliteWarShip, ViewCenter, Config.EliteWarShipSpeed);
            
            timeCursor = 152; //Time: 00:152

            // Section one at 152. Turret pairs follow at 153, 155 and 157, alternating with single
            // ships.
            AddSectionOneStructures();

            AddItem(ItemType.EliteWarShip, ViewCenter - 125, Config.EliteWarShipSpeed);

            timeCursor = 153; //Time: 00:153

            AddItem(ItemType.EnemyTurret, Config.ScreenHeight - Config.StageFiveFloorSectionsHeight - (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.EnemyTurretInverted, Config.StageFiveFloorSectionsHeight + (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            
            timeCursor = 154; //Time: 00:154

            AddItem(ItemType.ElitePirateShip, ViewCenter, Config.ElitePirateShipSpeed);

            timeCursor = 155; //Time: 00:155

            AddItem(ItemType.EnemyTurret, Config.ScreenHeight - Config.StageFiveFloorSectionsHeight - (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.EnemyTurretInverted, Config.StageFiveFloorSectionsHeight + (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);

            timeCursor = 156; //Time: 00:156

            AddItem(ItemType.EliteWarShip, ViewCenter - 50, Config.EliteWarShipSpeed);

            timeCursor = 157; //Time: 00:157

            AddItem(ItemType.EnemyTurret, Config.ScreenHeight - Config.StageFiveFloorSectionsHeight - (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.EnemyTurretInverted, Config.StageFiveFloorSectionsHeight + (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            
            timeCursor = 158; //Time: 00:158

            AddItem(ItemType.SonicFighter, ViewCenter  + 50, Config.SonicFighterSpeed);

            timeCursor = 160; //Time: 00:160

            // Section two at 160 with a SupremeFighter; nothing section-bound is added before
            // section one at 168.
            AddSectionTwoStructures();

            AddItem(ItemType.SupremeFighterStraightMovement, ViewCenter, Config.SupremeFighterSpeed);

            timeCursor = 166; //Time: 00:166

            AddItem(ItemType.EliteWarShip, ViewCenter - 150, Config.EliteWarShipSpeed);
            AddItem(ItemType.EliteWarShip, ViewCenter + 150, Config.EliteWarShipSpeed);

            timeCursor = 168; //Time: 00:168

            // Section one at 168; the towers at 169 and 174 stand on it.
            AddSectionOneStructures();

            AddItem(ItemType.SonicFighter, ViewCenter, Config.SonicFighterSpeed);

            timeCursor = 169; //Time: 00:169

            AddItem(ItemType.DefenseTower, Config.ScreenHeight - Config.StageFiveFloorSectionsHeight - defenseTowerSectionOneOffset, Config.AlienBaseForegroundSpeed);
            
            timeCursor = 170; //Time: 00:170

            AddItem(ItemType.ElitePirateShip, ViewCenter + 50, Config.ElitePirateShipSpeed);
            
            timeCursor = 172; //Time: 00:172

            // Adding 0 leaves this ship at ViewCenter itself.
            AddItem(ItemType.ElitePirateShip, ViewCenter + 0, Config.ElitePirateShipSpeed);

            timeCursor = 174; //Time: 00:174

            AddItem(ItemType.DefenseTower, Config.ScreenHeight - Config.StageFiveFloorSectionsHeight - defenseTowerSectionOneOffset, Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.ElitePirateShip, ViewCenter - 50, Config.ElitePirateShipSpeed);

            timeCursor = 176; //Time: 00:176

            // Section three at 176 combines the trap with left-facing flames. Spheres follow at 0,
            // -50 and +50 from ViewCenter, two units apart.
            AddSectionThreeStructures();

            AddItem(ItemType.StageFive_GateTrapBase, Config.GateTrapBaseHeight / 2, Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.StageFive_FlameColumn_UpLeft, Config.ScreenHeight - 1, Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.StageFive_FlameColumn_DownLeft, 1, Config.AlienBaseForegroundSpeed);

            AddItem(ItemType.EnemySphere, ViewCenter, Config.EnemySphereSpeed);

            timeCursor = 178; //Time: 00:178

            AddItem(ItemType.EnemySphere, ViewCenter - 50, Config.EnemySphereSpeed);
            
            timeCursor = 180; //Time: 00:180

            AddItem(ItemType.EnemySphere, ViewCenter + 50, Config.EnemySphereSpeed);

            timeCursor = 184; //Time: 00:184

            // Section one at 184; the towers at 185 and 190 use this section's floor.
            AddSectionOneStructures();

            AddItem(ItemType.SupremeFighterStraightMovement, ViewCenter, Config.SupremeFighterSpeed);

            timeCursor = 185; //Time: 00:185

            AddItem(ItemType.DefenseTower, Config.ScreenHeight - Config.StageFiveFloorSectionsHeight - defenseTowerSectionOneOffset, Config.AlienBaseForegroundSpeed);
            
            timeCursor = 189; //Time: 00:189

            AddItem(ItemType.ElitePirateShip, ViewCenter - 100, Config.ElitePirateShipSpeed);

            timeCursor = 190; //Time: 00:190

            AddItem(ItemType.DefenseTower, Config.ScreenHeight - Config.StageFiveFloorSectionsHeight - defenseTowerSectionOneOffset, Config.AlienBaseForegroundSpeed);

            timeCursor = 191; //Time: 00:191

            AddItem(ItemType.EliteWarShip, ViewCenter, Config.EliteWarShipSpeed);

            timeCursor = 192; //Time: 00:192

            // Section two at 192. The towers at 193 and 198 and the right-facing flames at 194
            // belong to its window.
            AddSectionTwoStructures();

            AddItem(ItemType.SonicFighter, ViewCenter - 100, Config.SonicFighterSpeed);
            
            timeCursor = 193; //Time: 00:193

            AddItem(ItemType.DefenseTower, Config.ScreenHeight - Config.StageFiveFloorSectionsHeight - defenseTowerSectionOneOffset, Config.AlienBaseForegroundSpeed);
            
            timeCursor = 194; //Time: 00:194

            AddItem(ItemType.StageFive_FlameColumn_UpRight, Config.ScreenHeight - 75, Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.StageFive_FlameColumn_DownRight, 75, Config.AlienBaseForegroundSpeed);

            AddItem(ItemType.SonicFighter, ViewCenter, Config.SonicFighterSpeed);

            timeCursor = 196; //Time: 00:196

            AddItem(ItemType.ElitePirateShip, ViewCenter - 100, Config.ElitePirateShipSpeed);

            timeCursor = 198; //Time: 00:198

            AddItem(ItemType.DefenseTower, Config.ScreenHeight - Config.StageFiveFloorSectionsHeight - defenseTowerSectionOneOffset, Config.AlienBaseForegroundSpeed);

            AddItem(ItemType.ElitePirateShip, ViewCenter, Config.ElitePirateShipSpeed);

            timeCursor = 200; //Time: 00:200

            // Section three at 200, with a mine launcher but no trap. Three turret pairs follow at
            // 201, 203 and 205, alternating with war ships at ViewCenter - 20 and + 20.
            AddSectionThreeStructures();
            AddItem(ItemType.EnemyMineLauncher, Config.ScreenHeight - 1, Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.SonicFighter, ViewCenter, Config.SonicFighterSpeed);

            timeCursor = 201; //Time: 00:201

            AddItem(ItemType.EnemyTurret, Config.ScreenHeight - Config.StageFiveFloorSectionThreeHeight - (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.EnemyTurretInverted, Config.StageFiveFloorSectionThreeHeight + (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            
            timeCursor = 202; //Time: 00:202

            AddItem(ItemType.EliteWarShip, ViewCenter - 20, Config.EliteWarShipSpeed);

            timeCursor = 203; //Time: 00:203

            AddItem(ItemType.EnemyTurret, Config.ScreenHeight - Config.StageFiveFloorSectionThreeHeight - (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.EnemyTurretInverted, Config.StageFiveFloorSectionThreeHeight + (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);

            timeCursor = 204; //Time: 00:204

            AddItem(ItemType.EliteWarShip, ViewCenter + 20, Config.EliteWarShipSpeed);

            timeCursor = 205; //Time: 00:205

            AddItem(ItemType.EnemyTurret, Config.ScreenHeight - Config.StageFiveFloorSectionThreeHeight - (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.EnemyTurretInverted, Config.StageFiveFloorSectionThreeHeight + (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            
            timeCursor = 206; //Time: 00:206

            AddItem(ItemType.SonicFighter, ViewCenter, Config.SonicFighterSpeed);
            
            timeCursor = 208; //Time: 00:208

            // Section two at 208 with a SupremeFighter; a war-ship pair at ±150 follows at 214.
            AddSectionTwoStructures();

            AddItem(ItemType.SupremeFighterStraightMovement, ViewCenter, Config.SupremeFighterSpeed);

            timeCursor = 214; //Time: 00:214

            AddItem(ItemType.EliteWarShip, ViewCenter + 150, Config.EliteWarShipSpeed);
            AddItem(ItemType.EliteWarShip, ViewCenter - 150, Config.EliteWarShipSpeed);
            
            timeCursor = 216; //Time: 00:216

            // Section one at 216 with a war-ship pair at ±75. Turret pairs then come at 217, 219
            // and 221, alternating with pirate ships.
            AddSectionOneStructures();

            AddItem(ItemType.EliteWarShip, ViewCenter + 75, Config.EliteWarShipSpeed);
            AddItem(ItemType.EliteWarShip, ViewCenter - 75, Config.EliteWarShipSpeed);

            timeCursor = 217; //Time: 00:217

            AddItem(ItemType.EnemyTurret, Config.ScreenHeight - Config.StageFiveFloorSectionsHeight - (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.EnemyTurretInverted, Config.StageFiveFloorSectionsHeight + (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            
            timeCursor = 218; //Time: 00:218

            AddItem(ItemType.ElitePirateShip, ViewCenter, Config.ElitePirateShipSpeed);
            
            timeCursor = 219; //Time: 00:219

            AddItem(ItemType.EnemyTurret, Config.ScreenHeight - Config.StageFiveFloorSectionsHeight - (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.EnemyTurretInverted, Config.StageFiveFloorSectionsHeight + (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);

            timeCursor = 220; //Time: 00:220

            AddItem(ItemType.ElitePirateShip, ViewCenter - 25, Config.ElitePirateShipSpeed);

            timeCursor = 221; //Time: 00:221

            AddItem(ItemType.EnemyTurret, Config.ScreenHeight - Config.StageFiveFloorSectionsHeight - (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.EnemyTurretInverted, Config.StageFiveFloorSectionsHeight + (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            
            timeCursor = 222; //Time: 00:222

            AddItem(ItemType.ElitePirateShip, ViewCenter + 25, Config.ElitePirateShipSpeed);


            timeCursor = 224; //Time: 00:224

            // Section two at 224. The towers at 225 and 230 and the right-facing flames at 226
            // fall in its window.
            AddSectionTwoStructures();

            AddItem(ItemType.SonicFighter, ViewCenter - 100, Config.SonicFighterSpeed);

            timeCursor = 225; //Time: 00:225

            AddItem(ItemType.DefenseTower, Config.ScreenHeight - Config.StageFiveFloorSectionsHeight - defenseTowerSectionOneOffset, Config.AlienBaseForegroundSpeed);

            timeCursor = 226; //Time: 00:226

            AddItem(ItemType.StageFive_FlameColumn_UpRight, Config.ScreenHeight - 75, Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.StageFive_FlameColumn_DownRight, 75, Config.AlienBaseForegroundSpeed);

            AddItem(ItemType.SonicFighter, ViewCenter + 100, Config.SonicFighterSpeed);

            timeCursor = 228; //Time: 00:228

            AddItem(ItemType.EliteWarShip, ViewCenter, Config.EliteWarShipSpeed);

            timeCursor = 230; //Time: 00:230

            AddItem(ItemType.DefenseTower, Config.ScreenHeight - Config.StageFiveFloorSectionsHeight - defenseTowerSectionOneOffset, Config.AlienBaseForegroundSpeed);

            AddItem(ItemType.EliteWarShip, ViewCenter - 100, Config.EliteWarShipSpeed);

            timeCursor = 232; //Time: 00:232

            // Section one at 232. Turret pairs come at 233, 235 and 237, interleaved with single
            // ships at 234, 236 and 238.
            AddSectionOneStructures();

            AddItem(ItemType.SonicFighter, ViewCenter + 100, Config.SonicFighterSpeed);
            
            timeCursor = 233; //Time: 00:233

            AddItem(ItemType.EnemyTurret, Config.ScreenHeight - Config.StageFiveFloorSectionsHeight - (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.EnemyTurretInverted, Config.StageFiveFloorSectionsHeight + (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);

            timeCursor = 234; //Time: 00:234

            AddItem(ItemType.ElitePirateShip, ViewCenter, Config.ElitePirateShipSpeed);

            timeCursor = 235; //Time: 00:235

            AddItem(ItemType.EnemyTurret, Config.ScreenHeight - Config.StageFiveFloorSectionsHeight - (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.EnemyTurretInverted, Config.StageFiveFloorSectionsHeight + (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);

            timeCursor = 236; //Time: 00:236

            AddItem(ItemType.EliteWarShip, ViewCenter + 25, Config.EliteWarShipSpeed);

            timeCursor = 237; //Time: 00:237

            AddItem(ItemType.EnemyTurret, Config.ScreenHeight - Config.StageFiveFloorSectionsHeight - (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.EnemyTurretInverted, Config.StageFiveFloorSectionsHeight + (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);

            timeCursor = 238; //Time: 00:238

            AddItem(ItemType.EliteWarShip, ViewCenter - 25, Config.EliteWarShipSpeed);

            timeCursor = 240; //Time: 00:240

            // Section three at 240, with trap and left-facing flames. The turret pairs at 241 and
            // 245 use the section-three height.
            AddSectionThreeStructures();

            AddItem(ItemType.StageFive_GateTrapBase, Config.GateTrapBaseHeight / 2, Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.StageFive_FlameColumn_UpLeft, Config.ScreenHeight - 1, Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.StageFive_FlameColumn_DownLeft, 1, Config.AlienBaseForegroundSpeed);

            AddItem(ItemType.SonicFighter, ViewCenter, Config.SonicFighterSpeed);
            
            timeCursor = 241; //Time: 00:241

            AddItem(ItemType.EnemyTurret, Config.ScreenHeight - Config.StageFiveFloorSectionThreeHeight - (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.EnemyTurretInverted, Config.StageFiveFloorSectionThreeHeight + (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            
            timeCursor = 242; //Time: 00:242

            AddItem(ItemType.EnemySphere, ViewCenter, Config.EnemySphereSpeed);

            timeCursor = 245; //Time: 00:245

            AddItem(ItemType.EnemyTurret, Config.ScreenHeight - Config.StageFiveFloorSectionThreeHeight - (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.EnemyTurretInverted, Config.StageFiveFloorSectionThreeHeight + (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            
            timeCursor = 246; //Time: 00:246

            AddItem(ItemType.EliteWarShip, ViewCenter, Config.EliteWarShipSpeed);

            timeCursor = 248; //Time: 00:248

            // Section two at 248 with a SupremeFighter; a war-ship pair at ±150 follows at 254.
            AddSectionTwoStructures();

            AddItem(ItemType.SupremeFighterStraightMovement, ViewCenter, Config.SupremeFighterSpeed);

            timeCursor = 254; //Time: 00:254

            AddItem(ItemType.EliteWarShip, ViewCenter - 150, Config.EliteWarShipSpeed);
            AddItem(ItemType.EliteWarShip, ViewCenter + 150, Config.EliteWarShipSpeed);

            timeCursor = 256; //Time: 00:256

            // Last section-three slot at 256: trap, left-facing flames and war ships at ±100.
            // Turret pairs follow at 257 and 261.
            AddSectionThreeStructures();

            AddItem(ItemType.StageFive_GateTrapBase, Config.GateTrapBaseHeight / 2, Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.StageFive_FlameColumn_UpLeft, Config.ScreenHeight - 1, Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.StageFive_FlameColumn_DownLeft, 1, Config.AlienBaseForegroundSpeed);

            AddItem(ItemType.EliteWarShip, ViewCenter - 100, Config.EliteWarShipSpeed);
            AddItem(ItemType.EliteWarShip, ViewCenter + 100, Config.EliteWarShipSpeed);
            
            timeCursor = 257; //Time: 00:257

            AddItem(ItemType.EnemyTurret, Config.ScreenHeight - Config.StageFiveFloorSectionThreeHeight - (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.EnemyTurretInverted, Config.StageFiveFloorSectionThreeHeight + (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            
            timeCursor = 258; //Time: 00:258

            AddItem(ItemType.EliteWarShip, ViewCenter, Config.EliteWarShipSpeed);

            timeCursor = 260; //Time: 00:260

            AddItem(ItemType.SonicFighter, ViewCenter, Config.SonicFighterSpeed);
            
            timeCursor = 261; //Time: 00:261

            AddItem(ItemType.EnemyTurret, Config.ScreenHeight - Config.StageFiveFloorSectionThreeHeight - (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.EnemyTurretInverted, Config.StageFiveFloorSectionThreeHeight + (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);

            timeCursor = 262; //Time: 00:262

            AddItem(ItemType.SonicFighter, ViewCenter, Config.SonicFighterSpeed);

            timeCursor = 264; //Time: 00:264

            // Section one at 264 is the last structure call, and the 8-unit cycle stops here. The
            // turret pairs at 265, 267 and 269 use StageFiveFloorSectionsHeight to match it.
            AddSectionOneStructures();
            
            timeCursor = 265; //Time: 00:265

            AddItem(ItemType.EnemyTurret, Config.ScreenHeight - Config.StageFiveFloorSectionsHeight - (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.EnemyTurretInverted, Config.StageFiveFloorSectionsHeight + (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);

            timeCursor = 266; //Time: 00:266

            AddItem(ItemType.ElitePirateShip, ViewCenter - 25, Config.ElitePirateShipSpeed);

            timeCursor = 267; //Time: 00:267

            AddItem(ItemType.EnemyTurret, Config.ScreenHeight - Config.StageFiveFloorSectionsHeight - (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.EnemyTurretInverted, Config.StageFiveFloorSectionsHeight + (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            
            timeCursor = 268; //Time: 00:268

            AddItem(ItemType.ElitePirateShip, ViewCenter + 25, Config.ElitePirateShipSpeed);

            timeCursor = 269; //Time: 00:269

            AddItem(ItemType.EnemyTurret, Config.ScreenHeight - Config.StageFiveFloorSectionsHeight - (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            AddItem(ItemType.EnemyTurretInverted, Config.StageFiveFloorSectionsHeight + (Config.TurretHeight / 2), Config.AlienBaseForegroundSpeed);
            
            timeCursor = 278; //Time: 00:278

            // The boss is the final item, nine units after the last turret pair. It is the only
            // call that passes an entrance-speed value instead of a ship speed or the foreground
            // speed.
            AddItem(ItemType.StageFiveBoss, ViewCenter, Config.StageFiveBossEntranceMovementSpeed);
        }

        #endregion

        #endregion
    }
}
