/*
 * Builds the second stage as a timed script: BuildLevel sets timeCursor and then queues enemies,
 * hazards and scenery with AddItem, passing a type, a placement value and a speed. The cursor
 * climbs from 1 to 194 and never goes back, so every AddItem call belongs to the group of the last
 * assignment above it. The values up to 59 send waves of warships, pirates, spheres, mines and
 * asteroids, mostly in pairs mirrored around ViewCenter. From 60 on, the top and later the bottom
 * of a space station arrive with turrets and flame columns mounted from the same offsets. The
 * script ends with the boss background, the boss, two left-facing flame columns and a wall.
 */
using System;

namespace GalacticThunder
{
    class LevelTwo : Level
    {
        private Random random = new Random();

        /// <summary>
        /// Each placement is either ViewCenter plus or minus an offset, or a value built from
        /// Config.ScreenHeight and the station heights, so the second argument shares the scale of
        /// ScreenHeight.
        /// </summary>
        public override void BuildLevel()
        {
            // timeCursor is assigned before each group, and the calls between two assignments
            // share one value; moving a call across an assignment moves it into another group.
            timeCursor = 1;
            AddItem(ItemType.CommonWarShip, ViewCenter, Config.CommonWarShipSpeed);
            timeCursor = 3;
            // Mirrored offsets: -100 and +100 place the pair evenly around ViewCenter, a pattern
            // repeated with 150, 200 and 250 through value 59.
            AddItem(ItemType.CommonWarShip, ViewCenter - 100, Config.CommonWarShipSpeed);
            AddItem(ItemType.CommonWarShip, ViewCenter + 100, Config.CommonWarShipSpeed);
            timeCursor = 5;
            // Spheres, pirates and warships each pass their own Config speed, unlike the station
            // pieces later, which share one speed.
            AddItem(ItemType.EnemySphere, ViewCenter - 150, Config.EnemySphereSpeed);
            AddItem(ItemType.EnemySphere, ViewCenter + 150, Config.EnemySphereSpeed);
            timeCursor = 7;
            AddItem(ItemType.CommonPirateShip, ViewCenter - 200, Config.CommonPirateShipSpeed);
            AddItem(ItemType.CommonPirateShip, ViewCenter + 200, Config.CommonPirateShipSpeed);
            timeCursor = 9;
            // A lone warship on ViewCenter between two mirrored pairs, so the centre line is used
            // on its own here.
            AddItem(ItemType.CommonWarShip, ViewCenter, Config.CommonWarShipSpeed);
            timeCursor = 11;
            AddItem(ItemType.CommonPirateShip, ViewCenter - 100, Config.CommonPirateShipSpeed);
            AddItem(ItemType.CommonPirateShip, ViewCenter + 100, Config.CommonPirateShipSpeed);
            timeCursor = 13;
            AddItem(ItemType.EnemySphere, ViewCenter + 150, Config.EnemySphereSpeed);
            AddItem(ItemType.EnemySphere, ViewCenter - 150, Config.EnemySphereSpeed);
            timeCursor = 15;
            // A single mine on the centre line at 15, followed at 16 by an asteroid pair at plus
            // and minus 150.
            AddItem(ItemType.Mine, ViewCenter, Config.MineSpeed);
            timeCursor = 16;
            AddItem(ItemType.Asteroid, ViewCenter - 150, Config.AsteroidSpeed);
            AddItem(ItemType.Asteroid, ViewCenter + 150, Config.AsteroidSpeed);
            timeCursor = 17;
            // The pirates at 17 use plus and minus 250, the widest offset used in the opening.
            AddItem(ItemType.CommonPirateShip, ViewCenter - 250, Config.CommonPirateShipSpeed);
            AddItem(ItemType.CommonPirateShip, ViewCenter + 250, Config.CommonPirateShipSpeed);
            timeCursor = 19;
            // The two spheres arrive one value apart, -100 at 19 and +100 at 20, rather than as a
            // pair in one group.
            AddItem(ItemType.EnemySphere, ViewCenter - 100, Config.EnemySphereSpeed);
            timeCursor = 20;
            AddItem(ItemType.EnemySphere, ViewCenter + 100, Config.EnemySphereSpeed);
            timeCursor = 22;
            AddItem(ItemType.Mine, ViewCenter, Config.MineSpeed);
            timeCursor = 24;
            AddItem(ItemType.CommonWarShip, ViewCenter + 200, Config.CommonWarShipSpeed);
            AddItem(ItemType.CommonWarShip, ViewCenter - 200, Config.CommonWarShipSpeed);
            timeCursor = 26;
            AddItem(ItemType.CommonPirateShip, ViewCenter + 200, Config.CommonPirateShipSpeed);
            AddItem(ItemType.CommonPirateShip, ViewCenter - 200, Config.CommonPirateShipSpeed);
            timeCursor = 28;
            AddItem(ItemType.EnemySphere, ViewCenter - 100, Config.EnemySphereSpeed);
            AddItem(ItemType.EnemySphere, ViewCenter + 100, Config.EnemySphereSpeed);
            timeCursor = 30;
            // Values 30, 31 and 32 each send one pirate at +150, 0 and -150, a sweep across the
            // centre instead of a mirrored pair.
            AddItem(ItemType.CommonPirateShip, ViewCenter + 150, Config.CommonPirateShipSpeed);
            timeCursor = 31;
            AddItem(ItemType.CommonPirateShip, ViewCenter, Config.CommonPirateShipSpeed);
            timeCursor = 32;
            AddItem(ItemType.CommonPirateShip, ViewCenter - 150, Config.CommonPirateShipSpeed);
            timeCursor = 34;
            AddItem(ItemType.CommonWarShip, ViewCenter - 200, Config.CommonWarShipSpeed);
            AddItem(ItemType.CommonWarShip, ViewCenter + 200, Config.CommonWarShipSpeed);
            timeCursor = 36;
            AddItem(ItemType.CommonPirateShip, ViewCenter, Config.CommonPirateShipSpeed);
            timeCursor = 37;
            AddItem(ItemType.EnemySphere, ViewCenter - 150, Config.EnemySphereSpeed);
            AddItem(ItemType.EnemySphere, ViewCenter + 150, Config.EnemySphereSpeed);
            timeCursor = 38;
            AddItem(ItemType.CommonPirateShip, ViewCenter - 250, Config.CommonPirateShipSpeed);
            AddItem(ItemType.CommonPirateShip, ViewCenter + 250, Config.CommonPirateShipSpeed);
            timeCursor = 40;
            // Three asteroids in one group: the centre and both ends of the plus-or-minus 250
            // range.
            AddItem(ItemType.Asteroid, ViewCenter, Config.AsteroidSpeed);
            AddItem(ItemType.Asteroid, ViewCenter - 250, Config.AsteroidSpeed);
            AddItem(ItemType.Asteroid, ViewCenter + 250, Config.AsteroidSpeed);
            timeCursor = 41;
            // Two mines at plus and minus 150, one value after the asteroids.
            AddItem(ItemType.Mine, ViewCenter - 150, Config.MineSpeed);
            AddItem(ItemType.Mine, ViewCenter + 150, Config.MineSpeed);
            timeCursor = 43;
            AddItem(ItemType.CommonWarShip, ViewCenter - 250, Config.CommonWarShipSpeed);
            timeCursor = 45;
            AddItem(ItemType.CommonWarShip, ViewCenter + 250, Config.CommonWarShipSpeed);
            timeCursor = 46;
            AddItem(ItemType.CommonPirateShip, ViewCenter - 200, Config.CommonPirateShipSpeed);
            AddItem(ItemType.CommonPirateShip, ViewCenter + 200, Config.CommonPirateShipSpeed);
            timeCursor = 48;
            // Spheres at +250, 0 and -250 on values 48 to 50, sweeping the other way from the
            // pirates at 30 to 32.
            AddItem(ItemType.EnemySphere, ViewCenter + 250, Config.EnemySphereSpeed);
            timeCursor = 49;
            AddItem(ItemType.EnemySphere, ViewCenter, Config.EnemySphereSpeed);
            timeCursor = 50;
            AddItem(ItemType.EnemySphere, ViewCenter - 250, Config.EnemySphereSpeed);
            timeCursor = 52;
            // Value 52 pairs a warship at -100 with a pirate at +100, the only mixed pair in the
            // opening.
            AddItem(ItemType.CommonWarShip, ViewCenter - 100, Config.CommonWarShipSpeed);
            AddItem(ItemType.CommonPirateShip, ViewCenter + 100, Config.CommonPirateShipSpeed);
            timeCursor = 54;
            // Three pirates in one group, at the centre and at plus and minus 250.
            AddItem(ItemType.CommonPirateShip, ViewCenter - 250, Config.CommonPirateShipSpeed);
            AddItem(ItemType.CommonPirateShip, ViewCenter, Config.CommonPirateShipSpeed);
            AddItem(ItemType.CommonPirateShip, ViewCenter + 250, Config.CommonPirateShipSpeed);
            timeCursor = 56;
            AddItem(ItemType.EnemySphere, ViewCenter, Config.EnemySphereSpeed);
            timeCursor = 57;
            AddItem(ItemType.CommonPirateShip, ViewCenter - 250, Config.CommonPirateShipSpeed);
            AddItem(ItemType.CommonPirateShip, ViewCenter + 250, Config.CommonPirateShipSpeed);
            timeCursor = 59;
            // The last mirrored pair; from 60 on, no ship or sphere uses a negative offset.
            AddItem(ItemType.EnemySphere, ViewCenter - 100, Config.EnemySphereSpeed);
            AddItem(ItemType.EnemySphere, ViewCenter + 100, Config.EnemySphereSpeed);

            // Space station path start
            var topMovement = 80f;
            // topMovement (80) is subtracted from every top-station placement and bottomMovement
            // (50) is added to every bottom-station placement, so changing either one shifts that
            // station half together with the turrets and flame columns placed from the same value.
            var bottomMovement = 50f;
            timeCursor = 60;
            // With topMovement 80, the top section is placed at SpaceStationTopHeight / 2 - 80; a
            // height of 200 gives 20. Every station item passes Config.SpaceStationMovementSpeed.
            AddItem(ItemType.StageTwo_SpaceStationTop, Config.SpaceStationTopHeight / 2 - topMovement, Config.SpaceStationMovementSpeed);

            // This pirate shares value 60 with the station top, and from here every ship and
            // sphere sits on ViewCenter or up to 250 above it.
            AddItem(ItemType.CommonPirateShip, ViewCenter, Config.CommonPirateShipSpeed);
            timeCursor = 61;
            // From 60 to 125 the cursor goes up by exactly one each time, so one enemy arrives per
            // value, and the turrets and flame columns share a value with a ship or sphere.
            AddItem(ItemType.CommonPirateShip, ViewCenter + 150, Config.CommonPirateShipSpeed);
            timeCursor = 62;
            AddItem(ItemType.CommonWarShip, ViewCenter, Config.CommonWarShipSpeed);
            timeCursor = 63;
            AddItem(ItemType.EnemySphere, ViewCenter + 200, Config.EnemySphereSpeed);
            timeCursor = 64;
            AddItem(ItemType.CommonPirateShip, ViewCenter + 100, Config.CommonPirateShipSpeed);
            timeCursor = 65;
            AddItem(ItemType.EnemySphere, ViewCenter + 150, Config.EnemySphereSpeed);
            timeCursor = 66;
            AddItem(ItemType.CommonWarShip, ViewCenter, Config.CommonWarShipSpeed);
            timeCursor = 67;
            AddItem(ItemType.CommonWarShip, ViewCenter + 100, Config.CommonWarShipSpeed);

            timeCursor = 68;
            // A turret is placed at SpaceStationTopHeight + 20 - 80, that is SpaceStationTopHeight
            // - 60, and every EnemyTurretInverted in the level uses this same expression.
            AddItem(ItemType.EnemyTurretInverted, Config.SpaceStationTopHeight + 20 - topMovement, Config.SpaceStationMovementSpeed);
            AddItem(ItemType.EnemySphere, ViewCenter + 250, Config.EnemySphereSpeed);
            timeCursor = 69;
            AddItem(ItemType.CommonPirateShip, ViewCenter + 150, Config.CommonPirateShipSpeed);
            timeCursor = 70;
            AddItem(ItemType.CommonWarShip, ViewCenter, Config.CommonWarShipSpeed);
            timeCursor = 71;
            AddItem(ItemType.EnemySphere, ViewCenter + 250, Config.EnemySphereSpeed);
            timeCursor = 72;
            AddItem(ItemType.EnemySphere, ViewCenter, Config.EnemySphereSpeed);
            timeCursor = 73;
            AddItem(ItemType.EnemySphere, ViewCenter + 150, Config.EnemySphereSpeed);
            timeCursor = 74;
            AddItem(ItemType.CommonWarShip, ViewCenter, Config.CommonWarShipSpeed);

            timeCursor = 75;
            // A flame column is placed at SpaceStationTopHeight + 5 - 80, that is
            // SpaceStationTopHeight - 75, which is 15 less than the turret value, and every
            // EnemyFlameColumn uses it.
            AddItem(ItemType.EnemyFlameColumn, Config.SpaceStationTopHeight + 5 - topMovement, Config.SpaceStationMovementSpeed);
            AddItem(ItemType.CommonPirateShip, ViewCenter + 200, Config.CommonPirateShipSpeed);
            timeCursor = 76;
            AddItem(ItemType.CommonWarShip, ViewCenter, Config.CommonWarShipSpeed);
            timeCursor = 77;
            AddItem(ItemType.CommonWarShip, ViewCenter + 50, Config.CommonWarShipSpeed);
            timeCursor = 78;
            AddItem(ItemType.CommonWarShip, ViewCenter + 150, Config.CommonWarShipSpeed);

            timeCursor = 79;
            // A second turret, eleven values after the first, again shares its value with a
            // sphere.
            AddItem(ItemType.EnemyTurretInverted, Config.SpaceStationTopHeight + 20 - topMovement, Config.SpaceStationMovementSpeed);
            AddItem(ItemType.EnemySphere, ViewCenter, Config.EnemySphereSpeed);
            timeCursor = 80;
            AddItem(ItemType.CommonPirateShip, ViewCenter + 200, Config.CommonPirateShipSpeed);
            timeCursor = 81;
            AddItem(ItemType.CommonWarShip, ViewCenter + 100, Config.CommonWarShipSpeed);
            timeCursor = 82;
            AddItem(ItemType.EnemySphere, ViewCenter + 50, Config.EnemySphereSpeed);
            timeCursor = 83;
            AddItem(ItemType.CommonPirateShip, ViewCenter + 150, Config.CommonPirateShipSpeed);
            timeCursor = 84;
            AddItem(ItemType.CommonWarShip, ViewCenter + 200, Config.CommonWarShipSpeed);
            timeCursor = 85;
            AddItem(ItemType.CommonPirateShip, ViewCenter + 100, Config.CommonPirateShipSpeed);
            timeCursor = 86;
            AddItem(ItemType.CommonPirateShip, ViewCenter, Config.CommonPirateShipSpeed);
            timeCursor = 87;
            AddItem(ItemType.CommonPirateShip, ViewCenter + 150, Config.CommonPirateShipSpeed);
            timeCursor = 88;
            AddItem(ItemType.EnemySphere, ViewCenter + 250, Config.EnemySphereSpeed);
            timeCursor = 89;
            AddItem(ItemType.CommonWarShip, ViewCenter, Config.CommonWarShipSpeed);
            timeCursor = 90;
            AddItem(ItemType.CommonWarShip, ViewCenter + 150, Config.CommonWarShipSpeed);
            timeCursor = 91;
            AddItem(ItemType.CommonWarShip, ViewCenter + 100, Config.CommonWarShipSpeed);
            timeCursor = 92;
            AddItem(ItemType.EnemySphere, ViewCenter, Config.EnemySphereSpeed);
            timeCursor = 93;
            AddItem(ItemType.CommonPirateShip, ViewCenter + 50, Config.CommonPirateShipSpeed);
            timeCursor = 94;
            // A turret paired with a pirate at +150; the hazards in this stretch keep arriving
            // alongside a ship.
            AddItem(ItemType.EnemyTurretInverted, Config.SpaceStationTopHeight + 20 - topMovement, Config.SpaceStationMovementSpeed);
            AddItem(ItemType.CommonPirateShip, ViewCenter + 150, Config.CommonPirateShipSpeed);
            timeCursor = 95;
            AddItem(ItemType.CommonWarShip, ViewCenter, Config.CommonWarShipSpeed);
            timeCursor = 96;
            AddItem(ItemType.CommonPirateShip, ViewCenter + 150, Config.CommonPirateShipSpeed);
            timeCursor = 97;
            AddItem(ItemType.EnemySphere, ViewCenter + 250, Config.EnemySphereSpeed);
            timeCursor = 98;
            AddItem(ItemType.EnemySphere, ViewCenter + 150, Config.EnemySphereSpeed);
            timeCursor = 99;
            AddItem(ItemType.CommonPirateShip, ViewCenter, Config.CommonPirateShipSpeed);
            timeCursor = 100;
            // A flame column at 100 and another at 106, each sharing its value with one enemy.
            AddItem(ItemType.EnemyFlameColumn, Config.SpaceStationTopHeight + 5 - topMovement, Config.SpaceStationMovementSpeed);
            AddItem(ItemType.EnemySphere, ViewCenter + 50, Config.EnemySphereSpeed);
            timeCursor = 101;
            AddItem(ItemType.CommonWarShip, ViewCenter + 200, Config.CommonWarShipSpeed);
            timeCursor = 102;
            AddItem(ItemType.CommonPirateShip, ViewCenter + 100, Config.CommonPirateShipSpeed);
            timeCursor = 103;
            AddItem(ItemType.CommonPirateShip, ViewCenter, Config.CommonPirateShipSpeed);
            timeCursor = 104;
            AddItem(ItemType.EnemySphere, ViewCenter + 50, Config.EnemySphereSpeed);
            timeCursor = 105;
            AddItem(ItemType.EnemySphere, ViewCenter + 250, Config.EnemySphereSpeed);

            timeCursor = 106;
            AddItem(ItemType.EnemyFlameColumn, Config.SpaceStationTopHeight + 5 - topMovement, Config.SpaceStationMovementSpeed);
            AddItem(ItemType.CommonPirateShip, ViewCenter, Config.CommonPirateShipSpeed);
            timeCursor = 107;
            AddItem(ItemType.CommonWarShip, ViewCenter + 100, Config.CommonWarShipSpeed);
            timeCursor = 108;
            AddItem(ItemType.CommonWarShip, ViewCenter + 200, Config.CommonWarShipSpeed);
            timeCursor = 109;
            AddItem(ItemType.CommonPirateShip, ViewCenter + 50, Config.CommonPirateShipSpeed);
            timeCursor = 110;
            AddItem(ItemType.CommonPirateShip, ViewCenter + 150, Config.CommonPirateShipSpeed);
            timeCursor = 111;
            AddItem(ItemType.EnemySphere, ViewCenter + 200, Config.EnemySphereSpeed);
            timeCursor = 112;
            AddItem(ItemType.CommonPirateShip, ViewCenter + 100, Config.CommonPirateShipSpeed);
            timeCursor = 113;
            AddItem(ItemType.CommonWarShip, ViewCenter + 250, Config.CommonWarShipSpeed);
            timeCursor = 114;
            AddItem(ItemType.CommonWarShip, ViewCenter + 150, Config.CommonWarShipSpeed);
            timeCursor = 115;
            AddItem(ItemType.EnemySphere, ViewCenter + 50, Config.EnemySphereSpeed);
            timeCursor = 116;
            AddItem(ItemType.EnemySphere, ViewCenter + 200, Config.EnemySphereSpeed);
            timeCursor = 117;
            AddItem(ItemType.CommonPirateShip, ViewCenter + 100, Config.CommonPirateShipSpeed);
            timeCursor = 118;
            AddItem(ItemType.CommonPirateShip, ViewCenter + 200, Config.CommonPirateShipSpeed);
            timeCursor = 119;
            AddItem(ItemType.CommonPirateShip, ViewCenter + 250, Config.CommonPirateShipSpeed);
            timeCursor = 120;
            AddItem(ItemType.CommonWarShip, ViewCenter, Config.CommonWarShipSpeed);
            timeCursor = 121;
            AddItem(ItemType.CommonWarShip, ViewCenter + 50, Config.CommonWarShipSpeed);
            timeCursor = 122;
            AddItem(ItemType.CommonPirateShip, ViewCenter, Config.CommonPirateShipSpeed);
            // The bottom section arrives at 122 at ScreenHeight - SpaceStationBottomHeight / 2 +
            // 50; with a screen height of 720 and a section height of 200, that is 670.
            AddItem(ItemType.StageTwo_SpaceStationBottom, Config.ScreenHeight - (Config.SpaceStationBottomHeight / 2) + bottomMovement, Config.SpaceStationMovementSpeed);
            timeCursor = 123;
            // From value 122 on, ships and spheres use only ViewCenter or ViewCenter + 50, a
            // narrower band than the earlier plus-or-minus 250.
            AddItem(ItemType.EnemySphere, ViewCenter + 50, Config.EnemySphereSpeed);
            timeCursor = 124;
            AddItem(ItemType.EnemySphere, ViewCenter, Config.EnemySphereSpeed);
            timeCursor = 125;
            AddItem(ItemType.EnemyTurretInverted, Config.SpaceStationTopHeight + 20 - topMovement, Config.SpaceStationMovementSpeed);
            AddItem(ItemType.CommonWarShip, ViewCenter + 50, Config.CommonWarShipSpeed);
            // After 125 the cursor advances by one or two, and from 137 on most turrets and flame
            // columns get a value to themselves.
            timeCursor = 127;
            AddItem(ItemType.CommonPirateShip, ViewCenter, Config.CommonPirateShipSpeed);
            timeCursor = 129;
            AddItem(ItemType.EnemyTurretInverted, Config.SpaceStationTopHeight + 20 - topMovement, Config.SpaceStationMovementSpeed);
            AddItem(ItemType.CommonWarShip, ViewCenter, Config.CommonWarShipSpeed);
            timeCursor = 131;
            AddItem(ItemType.CommonPirateShip, ViewCenter + 50, Config.CommonPirateShipSpeed);
            timeCursor = 132;
            AddItem(ItemType.CommonPirateShip, ViewCenter, Config.CommonPirateShipSpeed);
            timeCursor = 134;
            AddItem(ItemType.EnemySphere, ViewCenter + 50, Config.EnemySphereSpeed);
            timeCursor = 136;
            AddItem(ItemType.CommonWarShip, ViewCenter, Config.CommonWarShipSpeed);
            timeCursor = 137;
            // A top flame column alone at 137, the first hazard in this stretch without a ship
            // beside it.
            AddItem(ItemType.EnemyFlameColumn, Config.SpaceStationTopHeight + 5 - topMovement, Config.SpaceStationMovementSpeed);
            timeCursor = 138;
            AddItem(ItemType.CommonPirateShip, ViewCenter + 50, Config.CommonPirateShipSpeed);
            timeCursor = 139;
            AddItem(ItemType.CommonPirateShip, ViewCenter, Config.CommonPirateShipSpeed);
            timeCursor = 141;
            AddItem(ItemType.EnemySphere, ViewCenter + 50, Config.EnemySphereSpeed);
            timeCursor = 142;
            // An inverted flame column is placed at ScreenHeight - 118 + 50, that is ScreenHeight
            // - 68, and the other inverted column at 165 uses the same value.
            AddItem(ItemType.EnemyFlameColumnInverted, Config.ScreenHeight - 118 + bottomMovement, Config.SpaceStationMovementSpeed);
            timeCursor = 143;
            AddItem(ItemType.CommonWarShip, ViewCenter, Config.CommonWarShipSpeed);
            timeCursor = 145;
            AddItem(ItemType.CommonWarShip, ViewCenter + 50, Config.CommonWarShipSpeed);
            timeCursor = 147;
            AddItem(ItemType.EnemySphere, ViewCenter, Config.EnemySphereSpeed);
            timeCursor = 149;
            AddItem(ItemType.CommonPirateShip, ViewCenter + 50, Config.CommonPirateShipSpeed);
            timeCursor = 150;
            AddItem(ItemType.CommonPirateShip, ViewCenter, Config.CommonPirateShipSpeed);
            timeCursor = 152;
            AddItem(ItemType.EnemySphere, ViewCenter + 50, Config.EnemySphereSpeed);
            timeCursor = 154;
            AddItem(ItemType.EnemySphere, ViewCenter, Config.EnemySphereSpeed);

            timeCursor = 155;
            AddItem(ItemType.CommonWarShip, ViewCenter + 50, Config.CommonWarShipSpeed);
            timeCursor = 156;
            // Turrets at 156 and 160 bracket three pirates that alternate between ViewCenter + 50
            // and ViewCenter.
            AddItem(ItemType.EnemyTurretInverted, Config.SpaceStationTopHeight + 20 - topMovement, Config.SpaceStationMovementSpeed);
            timeCursor = 157;
            AddItem(ItemType.CommonPirateShip, ViewCenter + 50, Config.CommonPirateShipSpeed);
            timeCursor = 158;
            AddItem(ItemType.CommonPirateShip, ViewCenter, Config.CommonPirateShipSpeed);
            timeCursor = 159;
            AddItem(ItemType.CommonPirateShip, ViewCenter + 50, Config.CommonPirateShipSpeed);
            timeCursor = 160;
            AddItem(ItemType.EnemyTurretInverted, Config.SpaceStationTopHeight + 20 - topMovement, Config.SpaceStationMovementSpeed);
            timeCursor = 161;
            AddItem(ItemType.CommonWarShip, ViewCenter, Config.CommonWarShipSpeed);
            timeCursor = 163;
            AddItem(ItemType.EnemySphere, ViewCenter + 50, Config.EnemySphereSpeed);
            timeCursor = 164;
            AddItem(ItemType.CommonPirateShip, ViewCenter, Config.CommonPirateShipSpeed);
            timeCursor = 165;
            // The second and last inverted flame column, three values before the final top flame
            // column.
            AddItem(ItemType.EnemyFlameColumnInverted, Config.ScreenHeight - 118 + bottomMovement, Config.SpaceStationMovementSpeed);
            timeCursor = 166;
            AddItem(ItemType.CommonPirateShip, ViewCenter + 50, Config.CommonPirateShipSpeed);
            timeCursor = 167;
            AddItem(ItemType.CommonPirateShip, ViewCenter, Config.CommonPirateShipSpeed);
            timeCursor = 168;
            AddItem(ItemType.EnemyFlameColumn, Config.SpaceStationTopHeight + 5 - topMovement, Config.SpaceStationMovementSpeed);

            // The boss background shares value 168 with the last top flame column and is centred
            // on ScreenHeight / 2, not on ViewCenter.
            AddItem(ItemType.StageTwo_SpaceStationBossBackground, Config.ScreenHeight / 2,Config.SpaceStationMovementSpeed);

            timeCursor = 169;
            AddItem(ItemType.CommonWarShip, ViewCenter + 50, Config.CommonWarShipSpeed);
            timeCursor = 170;
            AddItem(ItemType.CommonWarShip, ViewCenter, Config.CommonWarShipSpeed);
            timeCursor = 171;
            // The turrets at 171 and 175 repeat the pattern at 156 and 160: two turrets around
            // three alternating pirates.
            AddItem(ItemType.EnemyTurretInverted, Config.SpaceStationTopHeight + 20 - topMovement, Config.SpaceStationMovementSpeed);
            timeCursor = 172;
            AddItem(ItemType.CommonPirateShip, ViewCenter + 50, Config.CommonPirateShipSpeed);
            timeCursor = 173;
            AddItem(ItemType.CommonPirateShip, ViewCenter, Config.CommonPirateShipSpeed);
            timeCursor = 174;
            AddItem(ItemType.CommonPirateShip, ViewCenter + 50, Config.CommonPirateShipSpeed);
            timeCursor = 175;
            AddItem(ItemType.EnemyTurretInverted, Config.SpaceStationTopHeight + 20 - topMovement, Config.SpaceStationMovementSpeed);
            timeCursor = 176;
            AddItem(ItemType.CommonWarShip, ViewCenter, Config.CommonWarShipSpeed);
            timeCursor = 178;
            AddItem(ItemType.EnemySphere, ViewCenter + 50, Config.EnemySphereSpeed);
            timeCursor = 180;
            AddItem(ItemType.CommonPirateShip, ViewCenter, Config.CommonPirateShipSpeed);
            timeCursor = 181;
            AddItem(ItemType.CommonPirateShip, ViewCenter + 50, Config.CommonPirateShipSpeed);
            timeCursor = 183;
            // Ships and spheres keep to the centre and +50 band right up to 185.
            AddItem(ItemType.EnemySphere, ViewCenter, Config.EnemySphereSpeed);
            timeCursor = 184;
            AddItem(ItemType.CommonWarShip, ViewCenter + 50, Config.CommonWarShipSpeed);
            timeCursor = 185;
            AddItem(ItemType.CommonWarShip, ViewCenter, Config.CommonWarShipSpeed);
            // The cursor jumps from 185 to 188, the first gap of three; the boss follows in this
            // group.
            timeCursor = 188;

            // The boss is centred on ScreenHeight / 2 like the background and moves at the station
            // speed, unlike the ships, which use their own Config speeds.
            AddItem(ItemType.StageTwoBoss, Config.ScreenHeight / 2,Config.SpaceStationMovementSpeed);
            
            timeCursor = 192;
            // Two left-facing flame columns at ViewCenter minus and plus 120 arrive four values
            // after the boss; no other placement uses 120.
            AddItem(ItemType.EnemyFlameColumnLeftFacing, ViewCenter - 120, Config.SpaceStationMovementSpeed);
            AddItem(ItemType.EnemyFlameColumnLeftFacing, ViewCenter + 120, Config.SpaceStationMovementSpeed);
            timeCursor = 194;
            // The wall at 194 is the last item queued and ends the climb of timeCursor that began
            // at 1.
            AddItem(ItemType.StageTwo_SpaceStationBossWall, ViewCenter, Config.SpaceStationMovementSpeed);
        }
    }
}
