/*
 * Builds the stage-one schedule by moving a time cursor upward and, at each value, calling the
 * inherited AddItem with an item type, a position value and a speed. The opening stretch lays down
 * scenery. Floor and ceiling sections arrive in a repeating one-two-three rotation, each turret is
 * paired with the floor piece before it, and hangar-exit pieces follow. After cursor 78, no
 * scenery is added, only waves of pirate ships, warships, spheres, asteroids and mines. Scenery
 * positions are computed from Config.ScreenHeight and section heights; every other item is placed
 * at ViewCenter plus a signed offset. The schedule closes with the StageOneBoss, three cursor
 * units after the last wave.
 */
namespace GalacticThunder
{
    /// <summary>
    /// Holds no state of its own beyond three turret offsets. timeCursor, ViewCenter and AddItem
    /// are not declared here, so they come through the Level base class, and BuildLevel is the
    /// override that supplies this stage's content.
    /// </summary>
    class LevelOne : Level
    {
      
        /// <summary>
        /// Amounts subtracted from Config.ScreenHeight to give a turret's position value. Each one
        /// is named for the floor section the turret follows in BuildLevel. Floor-one turrets get
        /// ScreenHeight - 123, floor-two turrets ScreenHeight - 95 and floor-three turrets
        /// ScreenHeight - 96. For example, with a screen height of 600, a floor-two turret's value
        /// is 505. These are instance fields that BuildLevel only reads.
        /// </summary>
        int floorOneTurretOffset = 123,
            floorTwoTurretOffset = 95,
            floorThreeTurretOffset = 96;

        /// <summary>
        /// The body is empty. C# still runs Level's parameterless constructor first, and the field
        /// initializers above run before that, so the turret offsets are set before BuildLevel can
        /// be called.
        /// </summary>
        public LevelOne()
        {}

        /// <summary>
        /// Works as a script. Each timeCursor assignment opens a group, and every AddItem call
        /// until the next assignment runs with that same cursor value. Every assignment below
        /// raises the cursor, from 0 up to 180, and only the last step is relative. Moving an
        /// AddItem call above or below a timeCursor line therefore moves that item in time.
        /// Inserting a new group needs a cursor value between its neighbours, or the rising order
        /// breaks.
        /// </summary>
        public override void BuildLevel()
        {
            // Set explicitly to zero rather than relying on whatever value the cursor held before,
            // so the first group always starts at zero.
            timeCursor = 0;

            // The position value is the screen height minus half the section's height. With a
            // screen height of 600 and a section height of 200, this gives 500, half a section
            // above the bottom edge value. The same formula is used for all three floor sections,
            // each with its own height constant.
            AddItem(ItemType.StageOne_FloorSectionOne,
                Config.ScreenHeight - Config.FloorSectionOneHeight / 2,
                Config.SpaceStationForegroundSpeed);

            // Mirror of the floor formula at the top edge: zero plus half the ceiling height, so a
            // ceiling height of 80 gives 40. Every floor section in this method is added together
            // with one of these at the same cursor value.
            AddItem(ItemType.StageOne_CeilingSection,
              0 + Config.CeilingSectionHeight / 2,
              Config.SpaceStationForegroundSpeed);

            // Enemy items take ViewCenter plus or minus an offset in the same argument slot that
            // scenery fills from ScreenHeight, so offsets shift a spawn along that axis. This
            // first pirate ship sits 50 units on the minus side.
            timeCursor = 2;

            AddItem(ItemType.CommonPirateShip,
                ViewCenter - 50,
                Config.CommonPirateShipSpeed);

            timeCursor = 4;

            // The floor rotates One, Two, Three at cursor offsets +0, +4 and +8 within a 14-unit
            // cycle. The cycles start at 0, 14, 28, 42 and 56.
            AddItem(ItemType.StageOne_FloorSectionTwo,
                Config.ScreenHeight - Config.FloorSectionTwoHeight / 2,
                Config.SpaceStationForegroundSpeed);

           AddItem(ItemType.StageOne_CeilingSection,
               0 + Config.CeilingSectionHeight / 2,
              Config.SpaceStationForegroundSpeed);

           // Each turret comes after the floor piece it matches. Here floor Two was added at 4,
           // and this turret follows at 5 using floorTwoTurretOffset.
           timeCursor = 5;

           // Scenery and turrets all move at SpaceStationForegroundSpeed. Keeping turrets at that
           // shared speed holds them level with the floor pieces beside them.
           AddItem(ItemType.EnemyTurret,
               Config.ScreenHeight - floorTwoTurretOffset,
               Config.SpaceStationForegroundSpeed);

            timeCursor = 7;

            AddItem(ItemType.CommonPirateShip,
               ViewCenter - 50,
               Config.CommonPirateShipSpeed);

            timeCursor = 8;

            AddItem(ItemType.StageOne_FloorSectionThree,
                Config.ScreenHeight - Config.FloorSectionThreeHeight / 2,
                Config.SpaceStationForegroundSpeed);

            AddItem(ItemType.StageOne_CeilingSection,
               0 + Config.CeilingSectionHeight / 2,
              Config.SpaceStationForegroundSpeed);


            // A second item can share cursor 8 with the floor-three and ceiling pair; items in one
            // group need not be scenery.
            AddItem(ItemType.CommonPirateShip,
              ViewCenter + 50,
              Config.CommonPirateShipSpeed);

            timeCursor = 9;

            // Follows floor Three from cursor 8, so it uses floorThreeTurretOffset. That gives
            // ScreenHeight - 96, one unit lower on the subtraction than a floor-two turret.
            AddItem(ItemType.EnemyTurret,
                Config.ScreenHeight - floorThreeTurretOffset,
                Config.SpaceStationForegroundSpeed);

            timeCursor = 11;

            AddItem(ItemType.CommonPirateShip,
                ViewCenter,
                Config.CommonPirateShipSpeed);

            timeCursor = 13;

            AddItem(ItemType.CommonPirateShip,
               ViewCenter - 100,
               Config.CommonPirateShipSpeed);

            timeCursor = 14;

            // The second rotation begins here, 14 units after the first floor-one section. The
            // pattern repeats with One at 14, Two at 18 and Three at 22.
            AddItem(ItemType.StageOne_FloorSectionOne,
                Config.ScreenHeight - Config.FloorSectionOneHeight / 2,
                Config.SpaceStationForegroundSpeed);

            AddItem(ItemType.StageOne_CeilingSection,
                0 + Config.CeilingSectionHeight / 2,
                Config.SpaceStationForegroundSpeed);


            timeCursor = 15;

            AddItem(ItemType.CommonPirateShip,
               ViewCenter + 50,
               Config.CommonPirateShipSpeed);

            // Shares cursor 15 with a pirate ship and sits one unit after the floor-one section at
            // 14, hence floorOneTurretOffset (ScreenHeight - 123).
            AddItem(ItemType.EnemyTurret,
                Config.ScreenHeight - floorOneTurretOffset,
                Config.SpaceStationForegroundSpeed);

            timeCursor = 16;

            AddItem(ItemType.CommonPirateShip,
                ViewCenter - 50,
                Config.CommonPirateShipSpeed);

            timeCursor = 18;

            AddItem(ItemType.StageOne_FloorSectionTwo,
                Config.ScreenHeight - Config.FloorSectionTwoHeight / 2,
                Config.SpaceStationForegroundSpeed);

            AddItem(ItemType.StageOne_CeilingSection,
                0 + Config.CeilingSectionHeight / 2,
                Config.SpaceStationForegroundSpeed);

            AddItem(ItemType.CommonPirateShip,
               ViewCenter + 50,
               Config.CommonPirateShipSpeed);

            timeCursor = 20;

            // Floor Two arrived at 18, and this turret follows two units later at 20, still with
            // the floor-two offset.
            AddItem(ItemType.EnemyTurret,
                Config.ScreenHeight - floorTwoTurretOffset,
                Config.SpaceStationForegroundSpeed);

            timeCursor = 21;

            AddItem(ItemType.CommonPirateShip,
                ViewCenter - 50,
                Config.CommonPirateShipSpeed);

            timeCursor = 22;

            AddItem(ItemType.StageOne_FloorSectionThree,
                Config.ScreenHeight - Config.FloorSectionThreeHeight / 2,
                Config.SpaceStationForegroundSpeed);

            AddItem(ItemType.StageOne_CeilingSection,
                0 + Config.CeilingSectionHeight / 2,
                Config.SpaceStationForegroundSpeed);

            AddItem(ItemType.CommonPirateShip,
                ViewCenter + 50,
                Config.CommonPirateShipSpeed);

            timeCursor = 24;

            AddItem(ItemType.CommonPirateShip,
                ViewCenter - 50,
                Config.CommonPirateShipSpeed);

            timeCursor = 25;

            AddItem(ItemType.CommonPirateShip,
                ViewCenter + 50,
                Config.CommonPirateShipSpeed);

            timeCursor = 27;

            // First EnemySphere. Every item type in this method is passed its own Config speed
            // constant, and spheres always use EnemySphereSpeed.
            AddItem(ItemType.EnemySphere,
                ViewCenter,
                Config.EnemySphereSpeed);

            timeCursor = 28;

            // Third rotation: floor One at 28, Two at 32 and Three at 36.
            AddItem(ItemType.StageOne_FloorSectionOne,
                Config.ScreenHeight - Config.FloorSectionOneHeight / 2,
                Config.SpaceStationForegroundSpeed);

            AddItem(ItemType.StageOne_CeilingSection,
                0 + Config.CeilingSectionHeight / 2,
                Config.SpaceStationForegroundSpeed);

            timeCursor = 29;

            // This turret follows floor section One, so it uses floorOneTurretOffset.
            AddItem(ItemType.EnemyTurret,
                Config.ScreenHeight - floorOneTurretOffset,
                Config.SpaceStationForegroundSpeed);

            timeCursor = 30;

            AddItem(ItemType.CommonPirateShip,
                ViewCenter - 50,
                Config.CommonPirateShipSpeed);

            timeCursor = 32;

            AddItem(ItemType.StageOne_FloorSectionTwo,
                Config.ScreenHeight - Config.FloorSectionTwoHeight / 2,
                Config.SpaceStationForegroundSpeed);

            AddItem(ItemType.StageOne_CeilingSection,
                0 + Config.CeilingSectionHeight / 2,
                Config.SpaceStationForegroundSpeed);

            AddItem(ItemType.CommonPirateShip,
                ViewCenter + 50,
                Config.CommonPirateShipSpeed);

            timeCursor = 34;

            // The position is exactly ViewCenter with no offset.
            AddItem(ItemType.EnemySphere,
                 ViewCenter,
                 Config.EnemySphereSpeed);

            timeCursor = 36;

            AddItem(ItemType.StageOne_FloorSectionThree,
                Config.ScreenHeight - Config.FloorSectionThreeHeight / 2,
                Config.SpaceStationForegroundSpeed);

            AddItem(ItemType.StageOne_CeilingSection,
                0 + Config.CeilingSectionHeight / 2,
                Config.SpaceStationForegroundSpeed);

            timeCursor = 37;

            AddItem(ItemType.EnemyTurret,
                Config.ScreenHeight - floorThreeTurretOffset,
                Config.SpaceStationForegroundSpeed);

            timeCursor = 38;

            // The two spheres at 38 and 40 are placed 50 units either side of ViewCenter. This
            // shows how a symmetric pair can be staggered in time instead of sharing a cursor.
            AddItem(ItemType.EnemySphere,
                ViewCenter - 50,
                Config.EnemySphereSpeed);

            timeCursor = 40;

            AddItem(ItemType.EnemySphere,
                ViewCenter + 50,
                Config.EnemySphereSpeed);

            timeCursor = 42;

            // Fourth rotation: floor One at 42, Two at 46 and Three at 50.
            AddItem(ItemType.StageOne_FloorSectionOne,
                Config.ScreenHeight - Config.FloorSectionOneHeight / 2,
                Config.SpaceStationForegroundSpeed);

            AddItem(ItemType.StageOne_CeilingSection,
                0 + Config.CeilingSectionHeight / 2,
                Config.SpaceStationForegroundSpeed);

            timeCursor = 43;

            AddItem(ItemType.CommonPirateShip,
                ViewCenter,
                Config.CommonPirateShipSpeed);

            // Shares cursor 43 with a centred pirate ship. It follows the floor-one section at 42,
            // so it uses floorOneTurretOffset.
            AddItem(ItemType.EnemyTurret,
                Config.ScreenHeight - floorOneTurretOffset,
                Config.SpaceStationForegroundSpeed);

            timeCursor = 44;

            AddItem(ItemType.CommonPirateShip,
                ViewCenter + 50,
                Config.CommonPirateShipSpeed);

            timeCursor = 46;

            AddItem(ItemType.StageOne_FloorSectionTwo,
                Config.ScreenHeight - Config.FloorSectionTwoHeight / 2,
                Config.SpaceStationForegroundSpeed);

           AddItem(ItemType.StageOne_CeilingSection,
                 0 + Config.CeilingSectionHeight / 2,
                 Config.SpaceStationForegroundSpeed);

            AddItem(ItemType.CommonPirateShip,
                  ViewCenter - 50,
                  Config.CommonPirateShipSpeed);

            timeCursor = 47;

            AddItem(ItemType.EnemySphere,
                 ViewCenter,
                 Config.EnemySphereSpeed);

            timeCursor = 48;


            // Floor Two was added at 46, so this turret at 48 uses floorTwoTurretOffset, two units
            // after its section.
            AddItem(ItemType.EnemyTurret,
                Config.ScreenHeight - floorTwoTurretOffset,
                Config.SpaceStationForegroundSpeed);

            timeCursor = 50;

            AddItem(ItemType.StageOne_FloorSectionThree,
                Config.ScreenHeight - Config.FloorSectionThreeHeight / 2,
                Config.SpaceStationForegroundSpeed);

            AddItem(ItemType.StageOne_CeilingSection,
                0 + Config.CeilingSectionHeight / 2,
                Config.SpaceStationForegroundSpeed);

            timeCursor = 51;

            // Floor Three was added at 50, and its turret follows at 51.
            AddItem(ItemType.EnemyTurret,
                Config.ScreenHeight - floorThreeTurretOffset,
                Config.SpaceStationForegroundSpeed);

            timeCursor = 53;

            AddItem(ItemType.CommonPirateShip,
                  ViewCenter,
                  Config.CommonPirateShipSpeed);

            timeCursor = 54;

            AddItem(ItemType.CommonPirateShip,
                 ViewCenter - 50,
                 Config.CommonPirateShipSpeed);

            timeCursor = 56;

            // Fifth and last rotation. Floor One is added at 56 and Two at 60, but no floor-three
            // section follows, because hangar-exit pieces take over at 64.
            AddItem(ItemType.StageOne_FloorSectionOne,
                   Config.ScreenHeight - Config.FloorSectionOneHeight / 2,
                   Config.SpaceStationForegroundSpeed);

            AddItem(ItemType.StageOne_CeilingSection,
                0 + Config.CeilingSectionHeight / 2,
                Config.SpaceStationForegroundSpeed);

             // A sphere spawns in the same group as the floor and ceiling pair at 56, 50 units on
             // the plus side.
             AddItem(ItemType.EnemySphere,
                ViewCenter + 50,
                Config.EnemySphereSpeed);

             timeCursor = 57;

             // Follows the floor-one section at 56, hence floorOneTurretOffset.
             AddItem(ItemType.EnemyTurret,
                Config.ScreenHeight - floorOneTurretOffset,
                Config.SpaceStationForegroundSpeed);

            AddItem(ItemType.CommonPirateShip,
                  ViewCenter - 50,
                  Config.CommonPirateShipSpeed);

            timeCursor = 58;

            AddItem(ItemType.CommonPirateShip,
                 ViewCenter + 50,
                 Config.CommonPirateShipSpeed);

            timeCursor = 59;

            AddItem(ItemType.EnemySphere,
                ViewCenter - 50,
                Config.EnemySphereSpeed);

            timeCursor = 60;

            // This is the last floor section in the method. After cursor 60, the only scenery
            // added is hangar-exit pieces.
            AddItem(ItemType.StageOne_FloorSectionTwo,
                Config.ScreenHeight - Config.FloorSectionTwoHeight / 2,
                Config.SpaceStationForegroundSpeed);

            AddItem(ItemType.StageOne_CeilingSection,
                0 + Config.CeilingSectionHeight / 2,
                Config.SpaceStationForegroundSpeed);

            // One of two floor-two turrets, at 60 and 62. Both use floorTwoTurretOffset, since no
            // other floor piece comes between them.
            AddItem(ItemType.EnemyTurret,
                Config.ScreenHeight - floorTwoTurretOffset,
                Config.SpaceStationForegroundSpeed);

            timeCursor = 62;

            // First CommonWarShip, moving at its own CommonWarShipSpeed constant.
            AddItem(ItemType.CommonWarShip,
                ViewCenter + 50,
                Config.CommonWarShipSpeed);

            AddItem(ItemType.EnemyTurret,
                Config.ScreenHeight - floorTwoTurretOffset,
                Config.SpaceStationForegroundSpeed);

            timeCursor = 64;

            // Three hangar-exit pieces are added together at cursor 64. The main piece is placed
            // at half the screen height. The top foreground is at half HangarExitTopHeight, and
            // the bottom foreground is at the screen height minus half HangarExitBottomHeight.
            // This mirrors the ceiling and floor formulas above.
            AddItem(ItemType.StageOne_HangarExit,
                Config.ScreenHeight / 2,
                Config.SpaceStationForegroundSpeed);

            // Top foreground piece, using the zero-based half-height formula the ceiling sections
            // use, without the explicit 0 + term.
            AddItem(ItemType.StageOne_HangarExitForegroundTop,
                Config.HangarExitTopHeight / 2,
                Config.SpaceStationForegroundSpeed);

            // Bottom foreground piece; with a screen height of 600 and a bottom height of 100, the
            // value is 550.
            AddItem(ItemType.StageOne_HangarExitForegroundBottom,
                Config.ScreenHeight - Config.HangarExitBottomHeight / 2,
                Config.SpaceStationForegroundSpeed);

            AddItem(ItemType.CommonWarShip,
                ViewCenter,
                Config.CommonWarShipSpeed);

            timeCursor = 66;

            // Enemies near the hangar exit use small offsets of plus or minus 20 or zero, keeping
            // spawns close to ViewCenter.
            AddItem(ItemType.EnemySphere,
                ViewCenter - 20,
                Config.EnemySphereSpeed);

            timeCursor = 67;

            AddItem(ItemType.CommonWarShip,
                ViewCenter + 20,
                Config.CommonWarShipSpeed);

            timeCursor = 68;

            AddItem(ItemType.CommonWarShip,
                ViewCenter,
                Config.CommonWarShipSpeed);

            timeCursor = 71;

            // The same three hangar-exit pieces are added again, seven units after the first set,
            // with identical position formulas.
            AddItem(ItemType.StageOne_HangarExit,
                Config.ScreenHeight / 2,
                Config.SpaceStationForegroundSpeed);

            AddItem(ItemType.StageOne_HangarExitForegroundTop,
                Config.HangarExitTopHeight / 2,
                Config.SpaceStationForegroundSpeed);

            AddItem(ItemType.StageOne_HangarExitForegroundBottom,
                Config.ScreenHeight - Config.HangarExitBottomHeight / 2,
                Config.SpaceStationForegroundSpeed);

            timeCursor = 72;

            AddItem(ItemType.EnemySphere,
                ViewCenter,
                Config.EnemySphereSpeed);

            timeCursor = 73;

            AddItem(ItemType.CommonWarShip,
                ViewCenter + 20,
                Config.CommonWarShipSpeed);

            timeCursor = 74;

            AddItem(ItemType.CommonWarShip,
                ViewCenter - 20,
                Config.CommonWarShipSpeed);

            timeCursor = 75;

            AddItem(ItemType.CommonPirateShip,
                ViewCenter,
                Config.CommonPirateShipSpeed);

            timeCursor = 76;

            AddItem(ItemType.CommonPirateShip,
                ViewCenter + 20,
                Config.CommonPirateShipSpeed);

            timeCursor = 78;

            // Corner pieces reuse the top and bottom hangar heights for placement. At cursor 78
            // they are the last scenery added, and every item after them is a moving hazard or
            // enemy.
            AddItem(ItemType.StageOne_HangarExitForegroundTopCorner,
                Config.HangarExitTopHeight / 2,
                Config.SpaceStationForegroundSpeed);

            AddItem(ItemType.StageOne_HangarExitForegroundBottomCorner,
                Config.ScreenHeight - Config.HangarExitBottomHeight / 2,
                Config.SpaceStationForegroundSpeed);

            // Shares cursor 78 with the two corner pieces, 20 units on the minus side.
            AddItem(ItemType.CommonWarShip,
                ViewCenter - 20,
                Config.CommonWarShipSpeed);

            timeCursor = 79;

            AddItem(ItemType.CommonPirateShip,
                ViewCenter,
                Config.CommonPirateShipSpeed);

            timeCursor = 80;

            AddItem(ItemType.CommonPirateShip,
                ViewCenter,
                Config.CommonPirateShipSpeed);

            timeCursor = 82;

            // A symmetric pair at plus and minus 50 in the same group. Later pairs widen to 150 at
            // 84 and 200 at 86 and 87.
            AddItem(ItemType.CommonPirateShip,
                ViewCenter + 50,
                Config.CommonPirateShipSpeed);

            AddItem(ItemType.CommonPirateShip,
                ViewCenter - 50,
                Config.CommonPirateShipSpeed);

            timeCursor = 84;

            // Pairs at equal and opposite offsets spawn mirrored about ViewCenter; these two sit
            // 150 units either side.
            AddItem(ItemType.CommonPirateShip,
               ViewCenter + 150,
               Config.CommonPirateShipSpeed);

            AddItem(ItemType.CommonPirateShip,
                ViewCenter - 150,
                Config.CommonPirateShipSpeed);

             timeCursor = 86;

            // The warship pair at plus and minus 200 is split across 86 and 87, one side per
            // cursor value.
            AddItem(ItemType.CommonWarShip,
                ViewCenter + 200,
                Config.CommonWarShipSpeed);

            timeCursor = 87;

            AddItem(ItemType.CommonWarShip,
                ViewCenter - 200,
                Config.CommonWarShipSpeed);

            timeCursor = 88;

            // First Asteroid, moving at AsteroidSpeed. Two asteroids at plus and minus 250 bracket
            // a centred pirate ship in the same group at 88.
            AddItem(ItemType.Asteroid,
                ViewCenter - 250,
                Config.AsteroidSpeed);

            AddItem(ItemType.CommonPirateShip,
                ViewCenter,
                Config.CommonPirateShipSpeed);

            AddItem(ItemType.Asteroid,
                ViewCenter + 250,
                Config.AsteroidSpeed);

            timeCursor = 89;

            AddItem(ItemType.Asteroid,
                ViewCenter - 100,
                Config.AsteroidSpeed);

            // Shares cursor 89 with an asteroid at -100, placed on the opposite side at +150.
            AddItem(ItemType.EnemySphere,
                ViewCenter + 150,
                Config.EnemySphereSpeed);

            timeCursor = 90;

            AddItem(ItemType.CommonPirateShip,
                ViewCenter - 50,
                Config.CommonPirateShipSpeed);

            AddItem(ItemType.Asteroid,
               ViewCenter + 150,
               Config.AsteroidSpeed);

             timeCursor = 91;

            // First Mine, moving at MineSpeed. The pair is not symmetric: -100 and +50.
            AddItem(ItemType.Mine,
                ViewCenter - 100,
                Config.MineSpeed);

            AddItem(ItemType.Mine,
                ViewCenter + 50,
                Config.MineSpeed);

             timeCursor = 93;

            // Plus and minus 250 is the widest offset used in the method, and it appears again
            // several times below.
            AddItem(ItemType.CommonWarShip,
                ViewCenter + 250,
                Config.CommonWarShipSpeed);

            AddItem(ItemType.CommonWarShip,
                ViewCenter - 250,
                Config.CommonWarShipSpeed);

            timeCursor = 94;

            // A symmetric mine pair at plus and minus 150, one unit after the warships at plus and
            // minus 250.
            AddItem(ItemType.Mine,
               ViewCenter + 150,
               Config.MineSpeed);

            AddItem(ItemType.Mine,
                ViewCenter - 150,
                Config.MineSpeed);

            timeCursor = 95;

            AddItem(ItemType.CommonPirateShip,
                ViewCenter + 200,
                Config.CommonPirateShipSpeed);

            AddItem(ItemType.CommonPirateShip,
                ViewCenter - 200,
                Config.CommonPirateShipSpeed);

            timeCursor = 96;

            // This group mixes types: an asteroid at +200 and a pirate ship at -200.
            AddItem(ItemType.Asteroid,
              ViewCenter + 200,
              Config.AsteroidSpeed);

            AddItem(ItemType.CommonPirateShip,
                ViewCenter - 200,
                Config.CommonPirateShipSpeed);

            timeCursor = 98;

            // A single centred sphere between two pirate pairs at 96 and 99.
            AddItem(ItemType.EnemySphere,
                ViewCenter,
                Config.EnemySphereSpeed);

            timeCursor = 99;

            AddItem(ItemType.CommonPirateShip,
                ViewCenter + 200,
                Config.CommonPirateShipSpeed);

            AddItem(ItemType.CommonPirateShip,
                ViewCenter - 200,
                Config.CommonPirateShipSpeed);

            timeCursor = 101;

            AddItem(ItemType.CommonPirateShip,
                ViewCenter,
                Config.CommonPirateShipSpeed);

            timeCursor = 103;

            // A sphere pair at plus and minus 100, then pirate pairs at plus and minus 200 two
            // units later.
            AddItem(ItemType.EnemySphere,
              ViewCenter + 100,
              Config.EnemySphereSpeed);

            AddItem(ItemType.EnemySphere,
                ViewCenter - 100,
                Config.EnemySphereSpeed);

            timeCursor = 105;

            AddItem(ItemType.CommonPirateShip,
                ViewCenter + 200,
                Config.CommonPirateShipSpeed);

            AddItem(ItemType.CommonPirateShip,
                ViewCenter - 200,
                Config.CommonPirateShipSpeed);

            timeCursor = 107;

            // Three consecutive symmetric groups widen outward: warships at plus and minus 50 at
            // 107, pirates at plus and minus 100 at 108, and pirates at plus and minus 150 at 109.
            AddItem(ItemType.CommonWarShip,
                ViewCenter - 50,
                Config.CommonWarShipSpeed);

            AddItem(ItemType.CommonWarShip,
                ViewCenter + 50,
                Config.CommonWarShipSpeed);

             timeCursor = 108;

            AddItem(ItemType.CommonPirateShip,
                ViewCenter - 100,
                Config.CommonPirateShipSpeed);

            AddItem(ItemType.CommonPirateShip,
                ViewCenter + 100,
                Config.CommonPirateShipSpeed);

             timeCursor = 109;

            AddItem(ItemType.CommonPirateShip,
                ViewCenter - 150,
                Config.CommonPirateShipSpeed);

            AddItem(ItemType.CommonPirateShip,
                ViewCenter + 150,
                Config.CommonPirateShipSpeed);

             timeCursor = 111;

            AddItem(ItemType.CommonPirateShip,
                ViewCenter - 200,
                Config.CommonPirateShipSpeed);

            // Shares cursor 111 with a pirate ship, which sits on the opposite side at -200.
            AddItem(ItemType.EnemySphere,
                ViewCenter + 200,
                Config.EnemySphereSpeed);

            timeCursor = 113;

            AddItem(ItemType.CommonPirateShip,
                ViewCenter - 100,
                Config.CommonPirateShipSpeed);

            // An asteroid at +50 with a pirate ship at -100 at 113, then another pair of this kind
            // at 115.
            AddItem(ItemType.Asteroid,
                ViewCenter + 50,
                Config.AsteroidSpeed);

             timeCursor = 115;

            AddItem(ItemType.CommonPirateShip,
                ViewCenter,
                Config.CommonPirateShipSpeed);

            AddItem(ItemType.Asteroid,
                ViewCenter + 200,
                Config.AsteroidSpeed);

            timeCursor = 117;

            AddItem(ItemType.CommonWarShip,
                ViewCenter + 200,
                Config.CommonWarShipSpeed);

            timeCursor = 119;

            AddItem(ItemType.CommonPirateShip,
                ViewCenter + 200,
                Config.CommonPirateShipSpeed);

            timeCursor = 120;

            AddItem(ItemType.CommonPirateShip,
                ViewCenter,
                Config.CommonPirateShipSpeed);

            timeCursor = 121;

            // A warship pair at plus and minus 150, followed by a lone centred mine at 122.
            AddItem(ItemType.CommonWarShip,
                ViewCenter - 150,
                Config.CommonWarShipSpeed);

            AddItem(ItemType.CommonWarShip,
                ViewCenter + 150,
                Config.CommonWarShipSpeed);

            timeCursor = 122;

            AddItem(ItemType.Mine,
                ViewCenter,
                Config.MineSpeed);

            timeCursor = 123;

            AddItem(ItemType.CommonWarShip,
                ViewCenter - 150,
                Config.CommonWarShipSpeed);

            timeCursor = 124;

            AddItem(ItemType.CommonPirateShip,
                ViewCenter + 200,
                Config.CommonPirateShipSpeed);

             timeCursor = 126;

            AddItem(ItemType.CommonPirateShip,
                ViewCenter - 100,
                Config.CommonPirateShipSpeed);

            timeCursor = 127;

            // A mine pair at plus and minus 200 is followed by warships at +150 at 128 and -150 at
            // 129.
            AddItem(ItemType.Mine,
                ViewCenter + 200,
                Config.MineSpeed);

            AddItem(ItemType.Mine,
                ViewCenter - 200,
                Config.MineSpeed);

             timeCursor = 128;

            AddItem(ItemType.CommonWarShip,
                ViewCenter + 150,
                Config.CommonWarShipSpeed);

            timeCursor = 129;

            AddItem(ItemType.CommonWarShip,
                ViewCenter - 150,
                Config.CommonWarShipSpeed);

            timeCursor = 130;

            // A single sphere at +75 with no partner at the same cursor.
            AddItem(ItemType.EnemySphere,
                ViewCenter + 75,
                Config.EnemySphereSpeed);

            timeCursor = 132;

            AddItem(ItemType.CommonPirateShip,
                ViewCenter,
                Config.CommonPirateShipSpeed);

            timeCursor = 133;

            // Pirate pairs widen from plus and minus 150 at 133 to plus and minus 250 at 134.
            AddItem(ItemType.CommonPirateShip,
                ViewCenter + 150,
                Config.CommonPirateShipSpeed);

            AddItem(ItemType.CommonPirateShip,
                ViewCenter - 150,
                Config.CommonPirateShipSpeed);

            timeCursor = 134;

            AddItem(ItemType.CommonPirateShip,
                ViewCenter + 250,
                Config.CommonPirateShipSpeed);

            AddItem(ItemType.CommonPirateShip,
                ViewCenter - 250,
                Config.CommonPirateShipSpeed);

            timeCursor = 136;

            AddItem(ItemType.EnemySphere,
                ViewCenter,
                Config.EnemySphereSpeed);

            timeCursor = 137;

            // The same widening again: pirates at plus and minus 75, then 150, then 250 across
            // cursors 137 to 139.
            AddItem(ItemType.CommonPirateShip,
                ViewCenter - 75,
                Config.CommonPirateShipSpeed);

            AddItem(ItemType.CommonPirateShip,
                ViewCenter + 75,
                Config.CommonPirateShipSpeed);

            timeCursor = 138;

            AddItem(ItemType.CommonPirateShip,
                ViewCenter - 150,
                Config.CommonPirateShipSpeed);

            AddItem(ItemType.CommonPirateShip,
                ViewCenter + 150,
                Config.CommonPirateShipSpeed);

             timeCursor = 139;

            AddItem(ItemType.CommonPirateShip,
                ViewCenter - 250,
                Config.CommonPirateShipSpeed);

            AddItem(ItemType.CommonPirateShip,
                ViewCenter + 250,
                Config.CommonPirateShipSpeed);

             timeCursor = 140;

            // A centred sphere closes the widening run.
            AddItem(ItemType.EnemySphere,
                ViewCenter,
                Config.EnemySphereSpeed);

            timeCursor = 142;

            // A warship pair at plus and minus 200, then a single centred warship two units later
            // at 144.
            AddItem(ItemType.CommonWarShip,
                ViewCenter + 200,
                Config.CommonWarShipSpeed);

             AddItem(ItemType.CommonWarShip,
                ViewCenter - 200,
                Config.CommonWarShipSpeed);

             timeCursor = 144;

            AddItem(ItemType.CommonWarShip,
                ViewCenter,
                Config.CommonWarShipSpeed);

            timeCursor = 146;

            AddItem(ItemType.CommonPirateShip,
                ViewCenter - 250,
                Config.CommonPirateShipSpeed);

            AddItem(ItemType.CommonPirateShip,
                ViewCenter + 250,
                Config.CommonPirateShipSpeed);

             timeCursor = 147;

            // A single centred mine between pirate pairs at 146 and a sphere at 148.
            AddItem(ItemType.Mine,
                ViewCenter,
                Config.MineSpeed);

            timeCursor = 148;

            AddItem(ItemType.EnemySphere,
                ViewCenter - 150,
                Config.EnemySphereSpeed);

             timeCursor = 150;

            // A warship pair at plus and minus 75.
            AddItem(ItemType.CommonWarShip,
                ViewCenter - 75,
                Config.CommonWarShipSpeed);

            AddItem(ItemType.CommonWarShip,
                ViewCenter + 75,
                Config.CommonWarShipSpeed);

             timeCursor = 152;

            AddItem(ItemType.CommonPirateShip,
                ViewCenter - 250,
                Config.CommonPirateShipSpeed);

            AddItem(ItemType.CommonPirateShip,
                ViewCenter + 250,
                Config.CommonPirateShipSpeed);

            timeCursor = 154;

            // Three single pirate ships on consecutive cursors step from +100 through 0 to -100.
            AddItem(ItemType.CommonPirateShip,
                ViewCenter + 100,
                Config.CommonPirateShipSpeed);

            timeCursor = 155;

            AddItem(ItemType.CommonPirateShip,
                ViewCenter,
                Config.CommonPirateShipSpeed);

            timeCursor = 156;

            AddItem(ItemType.CommonPirateShip,
                ViewCenter - 100,
                Config.CommonPirateShipSpeed);

            timeCursor = 158;

            // The offset is +45, which is used nowhere else in the method.
            AddItem(ItemType.Asteroid,
                ViewCenter + 45,
                Config.AsteroidSpeed);

             timeCursor = 159;

            AddItem(ItemType.Asteroid,
                ViewCenter,
                Config.AsteroidSpeed);

            AddItem(ItemType.EnemySphere,
                ViewCenter - 200,
                Config.EnemySphereSpeed);

            timeCursor = 160;

            AddItem(ItemType.CommonPirateShip,
                ViewCenter - 125,
                Config.CommonPirateShipSpeed);

            // Three items share cursor 160: a centred asteroid between pirate ships at plus and
            // minus 125.
            AddItem(ItemType.Asteroid,
                ViewCenter,
                Config.AsteroidSpeed);

            AddItem(ItemType.CommonPirateShip,
                 ViewCenter + 125,
                Config.CommonPirateShipSpeed);

            timeCursor = 161;

            // A mine pair at plus and minus 100, followed by the largest gap in the later waves:
            // three units, to 164.
            AddItem(ItemType.Mine,
                ViewCenter - 100,
                Config.MineSpeed);

            AddItem(ItemType.Mine,
                ViewCenter + 100,
                Config.MineSpeed);

             timeCursor = 164;

            AddItem(ItemType.CommonPirateShip,
                ViewCenter - 200,
                Config.CommonPirateShipSpeed);

            AddItem(ItemType.CommonPirateShip,
                ViewCenter + 200,
                Config.CommonPirateShipSpeed);

            timeCursor = 165;

            AddItem(ItemType.CommonPirateShip,
                ViewCenter,
                Config.CommonPirateShipSpeed);

             timeCursor = 167;

            AddItem(ItemType.CommonPirateShip,
                ViewCenter + 150,
                Config.CommonPirateShipSpeed);

            // A mixed pair: a pirate ship at +150 and a warship at -150 in the same group.
            AddItem(ItemType.CommonWarShip,
                ViewCenter - 150,
                Config.CommonWarShipSpeed);

            timeCursor = 168;

            // A sphere pair at plus and minus 100, followed by a centred warship at 170.
            AddItem(ItemType.EnemySphere,
                ViewCenter + 100,
                Config.EnemySphereSpeed);

            AddItem(ItemType.EnemySphere,
                ViewCenter - 100,
                Config.EnemySphereSpeed);

            timeCursor = 170;

            AddItem(ItemType.CommonWarShip,
                ViewCenter,
                Config.CommonWarShipSpeed);

            timeCursor = 171;

            AddItem(ItemType.CommonPirateShip,
                ViewCenter + 200,
                Config.CommonPirateShipSpeed);

            AddItem(ItemType.CommonPirateShip,
               ViewCenter - 200,
                Config.CommonPirateShipSpeed);

            timeCursor = 173;

            // Warships at +250 and -250 are split across 173 and 174.
            AddItem(ItemType.CommonWarShip,
                ViewCenter + 250,
                Config.CommonWarShipSpeed);

            timeCursor = 174;

            AddItem(ItemType.CommonWarShip,
                ViewCenter - 250,
                Config.CommonWarShipSpeed);

            timeCursor = 175;

            // A centred sphere, then a sphere pair at plus and minus 150 one unit later.
            AddItem(ItemType.EnemySphere,
                ViewCenter,
                Config.EnemySphereSpeed);

            timeCursor = 176;

            AddItem(ItemType.EnemySphere,
                ViewCenter + 150,
                Config.EnemySphereSpeed);

            AddItem(ItemType.EnemySphere,
                ViewCenter - 150,
                Config.EnemySphereSpeed);

            timeCursor = 178;

            AddItem(ItemType.CommonPirateShip,
                ViewCenter,
                Config.CommonPirateShipSpeed);

            timeCursor = 179;

            // A pirate pair at plus and minus 100, one unit after a centred pirate ship.
            AddItem(ItemType.CommonPirateShip,
                ViewCenter + 100,
                Config.CommonPirateShipSpeed);

                        AddItem(ItemType.CommonPirateShip,
                 ViewCenter - 100,
                Config.CommonPirateShipSpeed);

            timeCursor = 180;

            // The last wave before the boss: spheres at plus and minus 200 at cursor 180.
            AddItem(ItemType.EnemySphere,
                ViewCenter + 200,
                Config.EnemySphereSpeed);

            AddItem(ItemType.EnemySphere,
                ViewCenter - 200,
                Config.EnemySphereSpeed);

            // The only relative step in the method. It adds 3 to the cursor's current value, 180,
            // giving 183. If the last wave's cursor changes, the boss moves with it and stays
            // three units behind.
            timeCursor += 3;

            // The boss is placed at ViewCenter with no offset. It takes StageOneBossMovementSpeed
            // instead of a general enemy speed, and it is the final item added.
            AddItem(ItemType.StageOneBoss,
                ViewCenter,
                Config.StageOneBossMovementSpeed);
        }
    }
}
