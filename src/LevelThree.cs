/*
 * Builds the third stage's spawn schedule. LevelThree overrides Level.BuildLevel with a fixed,
 * hand-written sequence that moves the inherited timeCursor forward from 0 to 240, and at each
 * stop calls AddItem once per object with an ItemType, a position and a speed. Comets always take
 * Config.CometYPosition as their position. Every other object takes ViewCenter plus an offset
 * between -250 and +250, always a multiple of 50, and every speed is read from Config. Each
 * AddItem call runs while the latest timeCursor value is in place, so the order of assignments and
 * calls is what ties each object to its slot.
 */
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GalacticThunder
{
    /// <summary>
    /// LevelThree declares no fields or constructors of its own. timeCursor, ViewCenter and AddItem
    /// are all inherited, so this subclass only decides which objects are scheduled, where and
    /// when.
    /// </summary>
    class LevelThree : Level
    {

        #region Methods
        /// <summary>
        /// Builds the whole schedule in one straight pass, with no loops or branches. The
        /// timeCursor values rise strictly from 0 to 240 down the method, with gaps of 1, 2 or 4,
        /// so reading top to bottom gives the stage timeline in order. To insert a new stop, assign
        /// timeCursor before its AddItem calls. Without that assignment, the new objects run under
        /// whatever cursor value the previous group left in place.
        /// </summary>
        public override void BuildLevel()
        {
            // Assigns 0 explicitly instead of relying on the cursor's prior value, so the first
            // comet is tied to 0 even if timeCursor was moved before BuildLevel runs.
            this.timeCursor = 0;
            // Comets ignore ViewCenter and always pass the same Config.CometYPosition value. Every
            // comet in this script therefore gets identical position and speed arguments, and only
            // the current cursor value tells one comet call from another.
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);

            // Three objects share cursor 2: the comet and both pirate ships are added with no
            // reassignment in between, so all three calls run while timeCursor is 2.
            this.timeCursor = 2;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);

            // The pair is mirrored about ViewCenter, and the offsets -150 and +150 put the two
            // ships 300 apart. For example, if ViewCenter were 400 the ships would receive 250 and
            // 550.
            this.AddItem(ItemType.CommonPirateShip, ViewCenter - 150, Config.CommonPirateShipSpeed);
            this.AddItem(ItemType.CommonPirateShip, ViewCenter + 150, Config.CommonPirateShipSpeed);

            this.timeCursor = 4;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            // A single SonicFighter exactly on ViewCenter. The next two stops widen the same type
            // into a pair at ±200 (400 apart) and then ±250 (500 apart, the full range this script
            // uses).
            this.AddItem(ItemType.SonicFighter, ViewCenter, Config.SonicFighterSpeed);

            this.timeCursor = 6;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.SonicFighter, ViewCenter - 200, Config.SonicFighterSpeed);
            this.AddItem(ItemType.SonicFighter, ViewCenter + 200, Config.SonicFighterSpeed);

            this.timeCursor = 8;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.SonicFighter, ViewCenter - 250, Config.SonicFighterSpeed);
            this.AddItem(ItemType.SonicFighter, ViewCenter + 250, Config.SonicFighterSpeed);

            // Cursor 9 breaks the even-number rhythm and adds no comet. Its two EnemySphere
            // objects sit at ±100, 200 apart, between the fighter groups at 8 and 10.
            this.timeCursor = 9;
            this.AddItem(ItemType.EnemySphere, ViewCenter - 100, Config.EnemySphereSpeed);
            this.AddItem(ItemType.EnemySphere, ViewCenter + 100, Config.EnemySphereSpeed);

            this.timeCursor = 10;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            // Only the +250 side is used here, so this fighter has no mirrored partner, unlike the
            // ±250 pair at cursor 8.
            this.AddItem(ItemType.SonicFighter, ViewCenter + 250, Config.SonicFighterSpeed);

            this.timeCursor = 12;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            // The +150 entry comes before -150 here. Each position is passed explicitly, so the
            // call order does not decide which side a ship takes.
            this.AddItem(ItemType.CommonWarShip, ViewCenter + 150, Config.CommonWarShipSpeed);
            this.AddItem(ItemType.CommonWarShip, ViewCenter - 150, Config.CommonWarShipSpeed);

            this.timeCursor = 14;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.CommonPirateShip, ViewCenter, Config.CommonPirateShipSpeed);

            this.timeCursor = 16;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.SonicFighter, ViewCenter, Config.SonicFighterSpeed);

            // Cursor 17 repeats the ±150 war-ship pair from cursor 12, one step after the lone
            // fighter at 16, and again without a comet.
            this.timeCursor = 17;
            this.AddItem(ItemType.CommonWarShip, ViewCenter + 150, Config.CommonWarShipSpeed);
            this.AddItem(ItemType.CommonWarShip, ViewCenter - 150, Config.CommonWarShipSpeed);

            this.timeCursor = 18;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.EnemySphere, ViewCenter + 250, Config.EnemySphereSpeed);
            this.AddItem(ItemType.EnemySphere, ViewCenter - 250, Config.EnemySphereSpeed);

            // The mine stretch from 20 to 26 adds nine mines over four stops (2, 2, 3 and 2). At
            // 20 only offsets 0 and -250 are used, so this pair is not centred on ViewCenter and
            // no comet joins it.
            this.timeCursor = 20;
            this.AddItem(ItemType.Mine, ViewCenter, Config.MineSpeed);
            this.AddItem(ItemType.Mine, ViewCenter - 250, Config.MineSpeed);

            this.timeCursor = 22;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.Mine, ViewCenter + 150, Config.MineSpeed);
            this.AddItem(ItemType.Mine, ViewCenter - 100, Config.MineSpeed);

            // Three mines at +250, 0 and -250 reach both edges of the 500-wide span and the
            // centre. Like cursor 20, this stop adds no comet.
            this.timeCursor = 24;
            this.AddItem(ItemType.Mine, ViewCenter + 250, Config.MineSpeed);
            this.AddItem(ItemType.Mine, ViewCenter, Config.MineSpeed);
            this.AddItem(ItemType.Mine, ViewCenter - 250, Config.MineSpeed);

            this.timeCursor = 26;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.Mine, ViewCenter + 150, Config.MineSpeed);
            this.AddItem(ItemType.Mine, ViewCenter - 100, Config.MineSpeed);

            // The step from 26 to 30 is the only gap of four in the script. Every other pair of
            // consecutive cursor values differs by 1 or 2.
            this.timeCursor = 30;
            this.AddItem(ItemType.EnemySphere, ViewCenter - 250, Config.EnemySphereSpeed);

            this.timeCursor = 32;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            // The first SupremeFighter, on the +250 edge. Later SupremeFighter stops are 61, 84,
            // 102, 132, 156, 194 and 220, eight in all, each at a single position.
            this.AddItem(ItemType.SupremeFighter, ViewCenter + 250, Config.SupremeFighterSpeed);

            this.timeCursor = 34;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.EnemySphere, ViewCenter - 250, Config.EnemySphereSpeed);

            this.timeCursor = 36;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.CommonPirateShip, ViewCenter - 200, Config.CommonPirateShipSpeed);

            // At cursor 38 the fighter is added before the comet. Both calls still run while
            // timeCursor is 38, so the order inside a group changes only the sequence of AddItem
            // calls.
            this.timeCursor = 38;
            this.AddItem(ItemType.SonicFighter, ViewCenter + 150, Config.SonicFighterSpeed);
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);

            this.timeCursor = 40;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.EnemySphere, ViewCenter, Config.EnemySphereSpeed);

            // From 42 to 47 the cursor advances one step at a time. Comets land on 43, 45 and 47,
            // while war ships, pirate ships and a sphere take 42, 44 and 46; 47 also carries a
            // sphere.
            this.timeCursor = 42;
            this.AddItem(ItemType.CommonWarShip, ViewCenter + 250, Config.CommonWarShipSpeed);
            this.AddItem(ItemType.CommonWarShip, ViewCenter - 250, Config.CommonWarShipSpeed);

            this.timeCursor = 43;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);

            // Three pirate ships at +250, 0 and -250 cover both edges and the centre at cursor 44,
            // with no comet in the same slot.
            this.timeCursor = 44;
            this.AddItem(ItemType.CommonPirateShip, ViewCenter + 250, Config.CommonPirateShipSpeed);
            this.AddItem(ItemType.CommonPirateShip, ViewCenter, Config.CommonPirateShipSpeed);
            this.AddItem(ItemType.CommonPirateShip, ViewCenter - 250, Config.CommonPirateShipSpeed);

            this.timeCursor = 45;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);

            this.timeCursor = 46;
            this.AddItem(ItemType.EnemySphere, ViewCenter + 100, Config.EnemySphereSpeed);

            this.timeCursor = 47;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.EnemySphere, ViewCenter - 100, Config.EnemySphereSpeed);

            this.timeCursor = 49;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.CommonWarShip, ViewCenter, Config.CommonWarShipSpeed);

            // At 51 the fighter pair is added before the comet, the same reordering seen at 38,
            // with the ±200 spacing from cursor 6.
            this.timeCursor = 51;
            this.AddItem(ItemType.SonicFighter, ViewCenter + 200, Config.SonicFighterSpeed);
            this.AddItem(ItemType.SonicFighter, ViewCenter - 200, Config.SonicFighterSpeed);
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);

            this.timeCursor = 53;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.Mine, ViewCenter, Config.MineSpeed);
            this.AddItem(ItemType.Mine, ViewCenter - 150, Config.MineSpeed);

            // Cursor 55 adds four objects. The mines at +250 and -50 and the sphere at -250 are
            // spread unevenly across the width rather than mirrored.
            this.timeCursor = 55;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.Mine, ViewCenter + 250, Config.MineSpeed);
            this.AddItem(ItemType.Mine, ViewCenter - 50, Config.MineSpeed);
            this.AddItem(ItemType.EnemySphere, ViewCenter - 250, Config.EnemySphereSpeed);

            // Cursors 57 and 59 add mirrored pairs, spheres at ±100 and then pirates at ±200, and
            // neither stop adds a comet.
            this.timeCursor = 57;
            this.AddItem(ItemType.EnemySphere, ViewCenter - 100, Config.EnemySphereSpeed);
            this.AddItem(ItemType.EnemySphere, ViewCenter + 100, Config.EnemySphereSpeed);

            this.timeCursor = 59;
            this.AddItem(ItemType.CommonPirateShip, ViewCenter + 200, Config.CommonPirateShipSpeed);
            this.AddItem(ItemType.CommonPirateShip, ViewCenter - 200, Config.CommonPirateShipSpeed);

            // Cursor 61 places a SupremeFighter at -250 and a CommonWarShip at +250 on opposite
            // edges, alongside a comet.
            this.timeCursor = 61;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.SupremeFighter, ViewCenter - 250, Config.SupremeFighterSpeed);
            this.AddItem(ItemType.CommonWarShip, ViewCenter + 250, Config.CommonWarShipSpeed);

            // Stops 63, 65 and 67 each add only a comet, so for these cursor values every
            // scheduled call uses Config.CometYPosition and Config.CometSpeed.
            this.timeCursor = 63;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);

            this.timeCursor = 65;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);

            this.timeCursor = 67;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);

            this.timeCursor = 69;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.SonicFighter, ViewCenter - 100, Config.SonicFighterSpeed);

            this.timeCursor = 71;
            this.AddItem(ItemType.CommonWarShip, ViewCenter - 200, Config.CommonWarShipSpeed);

            this.timeCursor = 73;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.CommonPirateShip, ViewCenter, Config.CommonPirateShipSpeed);

            // At 74, pirates at ±200 follow the single centred pirate from 73, so three pirates at
            // 0, -200 and +200 are spread over two consecutive cursor values.
            this.timeCursor = 74;
            this.AddItem(ItemType.CommonPirateShip, ViewCenter + 200, Config.CommonPirateShipSpeed);
            this.AddItem(ItemType.CommonPirateShip, ViewCenter - 200, Config.CommonPirateShipSpeed);

            this.timeCursor = 76;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.CommonWarShip, ViewCenter, Config.CommonWarShipSpeed);

            // Spheres at ±150 fill cursor 77, between the war ship at 76 and the pirate pair at
            // 78.
            this.timeCursor = 77;
            this.AddItem(ItemType.EnemySphere, ViewCenter + 150, Config.EnemySphereSpeed);
            this.AddItem(ItemType.EnemySphere, ViewCenter - 150, Config.EnemySphereSpeed);

            this.timeCursor = 78;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.CommonPirateShip, ViewCenter + 250, Config.CommonPirateShipSpeed);
            this.AddItem(ItemType.CommonPirateShip, ViewCenter - 250, Config.CommonPirateShipSpeed);

            this.timeCursor = 80;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.SonicFighter, ViewCenter, Config.SonicFighterSpeed);

            this.timeCursor = 82;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.SonicFighter, ViewCenter + 200, Config.SonicFighterSpeed);
            this.AddItem(ItemType.SonicFighter, ViewCenter - 200, Config.SonicFighterSpeed);

            // Cursor 84 pairs a centred SupremeFighter with a sphere at -200 and a comet. The same
            // three-type combination recurs at 220 with identical offsets.
            this.timeCursor = 84;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.SupremeFighter, ViewCenter, Config.SupremeFighterSpeed);
            this.AddItem(ItemType.EnemySphere, ViewCenter - 200, Config.EnemySphereSpeed);

            this.timeCursor = 86;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);

            this.timeCursor = 88;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.CommonPirateShip, ViewCenter - 100, Config.CommonPirateShipSpeed);

            this.timeCursor = 90;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.SonicFighter, ViewCenter - 250, Config.SonicFighterSpeed);

            this.timeCursor = 92;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.EnemySphere, ViewCenter - 150, Config.EnemySphereSpeed);

            this.timeCursor = 94;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.Mine, ViewCenter - 100, Config.MineSpeed);
            this.AddItem(ItemType.Mine, ViewCenter + 100, Config.MineSpeed);

            // Cursors 95, 96 and 97 each add one CommonWarShip, at 0, -200 and +200. The three
            // ships reach the same spots a single mirrored stop would, but one step apart.
            this.timeCursor = 95;
            this.AddItem(ItemType.CommonWarShip, ViewCenter, Config.CommonWarShipSpeed);

            this.timeCursor = 96;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.CommonWarShip, ViewCenter - 200, Config.CommonWarShipSpeed);

            this.timeCursor = 97;
            this.AddItem(ItemType.CommonWarShip, ViewCenter + 200, Config.CommonWarShipSpeed);

            this.timeCursor = 98;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.SonicFighter, ViewCenter, Config.SonicFighterSpeed);

            this.timeCursor = 100;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.CommonPirateShip, ViewCenter - 200, Config.CommonPirateShipSpeed);
            this.AddItem(ItemType.CommonPirateShip, ViewCenter + 200, Config.CommonPirateShipSpeed);

            // Cursor 102 splits the SupremeFighter (-200) and a sphere (+200) across a mirrored
            // pair of offsets, 400 apart.
            this.timeCursor = 102;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.SupremeFighter, ViewCenter - 200, Config.SupremeFighterSpeed);
            this.AddItem(ItemType.EnemySphere, ViewCenter + 200, Config.EnemySphereSpeed);

            this.timeCursor = 104;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);

            this.timeCursor = 106;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.CommonPirateShip, ViewCenter - 250, Config.CommonPirateShipSpeed);

            // At 107 a second pirate is added at -150, 100 inside the -250 pirate added one step
            // earlier at 106.
            this.timeCursor = 107;
            this.AddItem(ItemType.CommonPirateShip, ViewCenter - 150, Config.CommonPirateShipSpeed);

            this.timeCursor = 108;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);

            this.timeCursor = 109;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.SonicFighter, ViewCenter - 100, Config.SonicFighterSpeed);

            this.timeCursor = 111;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.EnemySphere, ViewCenter, Config.EnemySphereSpeed);

            this.timeCursor = 113;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);

            this.timeCursor = 114;
            this.AddItem(ItemType.CommonWarShip, ViewCenter + 250, Config.CommonWarShipSpeed);
            this.AddItem(ItemType.CommonPirateShip, ViewCenter - 200, Config.CommonPirateShipSpeed);

            // Cursor 116 adds four objects: a comet, mines at +100 and -250, and a sphere at -100
            // between them. Four is the most any stop in this script adds, shared with 55, 130,
            // 166 and 238.
            this.timeCursor = 116;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.Mine, ViewCenter + 100, Config.MineSpeed);
            this.AddItem(ItemType.EnemySphere, ViewCenter - 100, Config.EnemySphereSpeed);
            this.AddItem(ItemType.Mine, ViewCenter - 250, Config.MineSpeed);

            this.timeCursor = 118;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.Mine, ViewCenter, Config.MineSpeed);
            this.AddItem(ItemType.Mine, ViewCenter + 200, Config.MineSpeed);

            this.timeCursor = 120;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.Mine, ViewCenter - 50, Config.MineSpeed);
            this.AddItem(ItemType.Mine, ViewCenter + 100, Config.MineSpeed);

            // Cursor 121 pairs a war ship on the -250 edge with a fighter at +50, one of the few
            // uses of a 50 offset.
            this.timeCursor = 121;
            this.AddItem(ItemType.CommonWarShip, ViewCenter - 250, Config.CommonWarShipSpeed);
            this.AddItem(ItemType.SonicFighter, ViewCenter + 50, Config.SonicFighterSpeed);

            this.timeCursor = 122;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.Mine, ViewCenter + 200, Config.MineSpeed);
            this.AddItem(ItemType.Mine, ViewCenter - 150, Config.MineSpeed);

            this.timeCursor = 124;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.SonicFighter, ViewCenter - 200, Config.SonicFighterSpeed);
            this.AddItem(ItemType.SonicFighter, ViewCenter + 200, Config.SonicFighterSpeed);

            this.timeCursor = 126;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.CommonPirateShip, ViewCenter + 100, Config.CommonPirateShipSpeed);
            this.AddItem(ItemType.CommonPirateShip, ViewCenter - 100, Config.CommonPirateShipSpeed);

            this.timeCursor = 128;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.SonicFighter, ViewCenter, Config.SonicFighterSpeed);

            // At 130 the two spheres at ±100 and a centred mine form a row 200 wide, plus a comet.
            this.timeCursor = 130;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.EnemySphere, ViewCenter - 100, Config.EnemySphereSpeed);
            this.AddItem(ItemType.EnemySphere, ViewCenter + 100, Config.EnemySphereSpeed);
            this.AddItem(ItemType.Mine, ViewCenter, Config.MineSpeed);

            this.timeCursor = 132;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.SupremeFighter, ViewCenter + 250, Config.SupremeFighterSpeed);
            this.AddItem(ItemType.EnemySphere, ViewCenter - 250, Config.EnemySphereSpeed);

            this.timeCursor = 134;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.CommonWarShip, ViewCenter - 100, Config.CommonWarShipSpeed);

            this.timeCursor = 136;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);

            this.timeCursor = 138;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.CommonPirateShip, ViewCenter + 100, Config.CommonPirateShipSpeed);

            this.timeCursor = 140;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.SonicFighter, ViewCenter + 200, Config.SonicFighterSpeed);

            this.timeCursor = 142;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.SonicFighter, ViewCenter, Config.SonicFighterSpeed);

            this.timeCursor = 144;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.CommonWarShip, ViewCenter + 250, Config.CommonWarShipSpeed);
            this.AddItem(ItemType.CommonWarShip, ViewCenter - 250, Config.CommonWarShipSpeed);

            this.timeCursor = 146;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.CommonPirateShip, ViewCenter, Config.CommonPirateShipSpeed);

            // At 147 the ±150 pirate pair follows the centred pirate at 146, the same 0-then-pair
            // pattern as 73 and 74.
            this.timeCursor = 147;
            this.AddItem(ItemType.CommonPirateShip, ViewCenter + 150, Config.CommonPirateShipSpeed);
            this.AddItem(ItemType.CommonPirateShip, ViewCenter - 150, Config.CommonPirateShipSpeed);

            this.timeCursor = 148;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.EnemySphere, ViewCenter - 250, Config.EnemySphereSpeed);
            this.AddItem(ItemType.EnemySphere, ViewCenter + 250, Config.EnemySphereSpeed);

            this.timeCursor = 150;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.SonicFighter, ViewCenter - 100, Config.SonicFighterSpeed);
            this.AddItem(ItemType.SonicFighter, ViewCenter + 100, Config.SonicFighterSpeed);

            this.timeCursor = 152;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.SonicFighter, ViewCenter - 200, Config.SonicFighterSpeed);
            this.AddItem(ItemType.SonicFighter, ViewCenter + 200, Config.SonicFighterSpeed);

            this.timeCursor = 154;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.CommonWarShip, ViewCenter + 250, Config.CommonWarShipSpeed);
            this.AddItem(ItemType.CommonWarShip, ViewCenter - 250, Config.CommonWarShipSpeed);

            this.timeCursor = 156;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.SupremeFighter, ViewCenter, Config.SupremeFighterSpeed);

            this.timeCursor = 158;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.EnemySphere, ViewCenter - 150, Config.EnemySphereSpeed);

            this.timeCursor = 160;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.SonicFighter, ViewCenter - 250, Config.SonicFighterSpeed);

            this.timeCursor = 162;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.CommonWarShip, ViewCenter - 200, Config.CommonWarShipSpeed);

            this.timeCursor = 164;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.CommonWarShip, ViewCenter, Config.CommonWarShipSpeed);

            // Cursors 166 and 167 add five mines between them, at 0 and ±200 and then at ±100.
            // Together they fill every 100 step from -200 to +200.
            this.timeCursor = 166;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.Mine, ViewCenter, Config.MineSpeed);
            this.AddItem(ItemType.Mine, ViewCenter - 200, Config.MineSpeed);
            this.AddItem(ItemType.Mine, ViewCenter + 200, Config.MineSpeed);

            this.timeCursor = 167;
            this.AddItem(ItemType.Mine, ViewCenter - 100, Config.MineSpeed);
            this.AddItem(ItemType.Mine, ViewCenter + 100, Config.MineSpeed);

            this.timeCursor = 168;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);

            // The groups from 170 to 186 repeat those from 2 to 18 with the same types and
            // offsets, each cursor shifted by 168. For example, the ±100 spheres at 9 reappear at
            // 177, and the ±150 war ships at 17 reappear at 185.
            this.timeCursor = 170;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.CommonPirateShip, ViewCenter - 150, Config.CommonPirateShipSpeed);
            this.AddItem(ItemType.CommonPirateShip, ViewCenter + 150, Config.CommonPirateShipSpeed);

            this.timeCursor = 172;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.SonicFighter, ViewCenter, Config.SonicFighterSpeed);

            this.timeCursor = 174;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.SonicFighter, ViewCenter - 200, Config.SonicFighterSpeed);
            this.AddItem(ItemType.SonicFighter, ViewCenter + 200, Config.SonicFighterSpeed);

            this.timeCursor = 176;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.SonicFighter, ViewCenter - 250, Config.SonicFighterSpeed);
            this.AddItem(ItemType.SonicFighter, ViewCenter + 250, Config.SonicFighterSpeed);

            this.timeCursor = 177;
            this.AddItem(ItemType.EnemySphere, ViewCenter - 100, Config.EnemySphereSpeed);
            this.AddItem(ItemType.EnemySphere, ViewCenter + 100, Config.EnemySphereSpeed);

            this.timeCursor = 178;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.SonicFighter, ViewCenter + 250, Config.SonicFighterSpeed);

            this.timeCursor = 180;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.CommonWarShip, ViewCenter + 150, Config.CommonWarShipSpeed);
            this.AddItem(ItemType.CommonWarShip, ViewCenter - 150, Config.CommonWarShipSpeed);

            this.timeCursor = 182;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.CommonPirateShip, ViewCenter, Config.CommonPirateShipSpeed);

            this.timeCursor = 184;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.SonicFighter, ViewCenter, Config.SonicFighterSpeed);

            this.timeCursor = 185;
            this.AddItem(ItemType.CommonWarShip, ViewCenter + 150, Config.CommonWarShipSpeed);
            this.AddItem(ItemType.CommonWarShip, ViewCenter - 150, Config.CommonWarShipSpeed);

            this.timeCursor = 186;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.EnemySphere, ViewCenter + 250, Config.EnemySphereSpeed);
            this.AddItem(ItemType.EnemySphere, ViewCenter - 250, Config.EnemySphereSpeed);

            // Cursor 188 departs from the repeat, since 20 had two mines and no comet. Here a
            // comet and a single mine at -250 are added.
            this.timeCursor = 188;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.Mine, ViewCenter - 250, Config.MineSpeed);

            this.timeCursor = 190;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.SonicFighter, ViewCenter + 250, Config.SonicFighterSpeed);

            this.timeCursor = 192;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.SonicFighter, ViewCenter, Config.SonicFighterSpeed);

            // At 194 a SupremeFighter and a CommonWarShip again take opposite edges, -250 and
            // +250, matching the layout used at 61.
            this.timeCursor = 194;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.SupremeFighter, ViewCenter - 250, Config.SupremeFighterSpeed);
            this.AddItem(ItemType.CommonWarShip, ViewCenter + 250, Config.CommonWarShipSpeed);

            this.timeCursor = 196;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.EnemySphere, ViewCenter + 200, Config.EnemySphereSpeed);

            this.timeCursor = 198;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.CommonWarShip, ViewCenter + 150, Config.CommonWarShipSpeed);

            this.timeCursor = 200;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.SonicFighter, ViewCenter - 250, Config.SonicFighterSpeed);

            this.timeCursor = 202;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.SonicFighter, ViewCenter - 100, Config.SonicFighterSpeed);

            this.timeCursor = 204;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.CommonWarShip, ViewCenter - 200, Config.CommonWarShipSpeed);

            // The groups from 206 to 220 repeat, in the same order and with the same offsets, the
            // groups placed from 73 to 84. Only the cursor values differ, for example 74 becomes
            // 208 and 77 becomes 212.
            this.timeCursor = 206;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.CommonPirateShip, ViewCenter, Config.CommonPirateShipSpeed);

            this.timeCursor = 208;
            this.AddItem(ItemType.CommonPirateShip, ViewCenter + 200, Config.CommonPirateShipSpeed);
            this.AddItem(ItemType.CommonPirateShip, ViewCenter - 200, Config.CommonPirateShipSpeed);

            this.timeCursor = 210;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.CommonWarShip, ViewCenter, Config.CommonWarShipSpeed);

            this.timeCursor = 212;
            this.AddItem(ItemType.EnemySphere, ViewCenter + 150, Config.EnemySphereSpeed);
            this.AddItem(ItemType.EnemySphere, ViewCenter - 150, Config.EnemySphereSpeed);

            this.timeCursor = 214;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.CommonPirateShip, ViewCenter + 250, Config.CommonPirateShipSpeed);
            this.AddItem(ItemType.CommonPirateShip, ViewCenter - 250, Config.CommonPirateShipSpeed);

            this.timeCursor = 216;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.SonicFighter, ViewCenter, Config.SonicFighterSpeed);

            this.timeCursor = 218;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.SonicFighter, ViewCenter + 200, Config.SonicFighterSpeed);
            this.AddItem(ItemType.SonicFighter, ViewCenter - 200, Config.SonicFighterSpeed);

            this.timeCursor = 220;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.SupremeFighter, ViewCenter, Config.SupremeFighterSpeed);
            this.AddItem(ItemType.EnemySphere, ViewCenter - 200, Config.EnemySphereSpeed);

            // Cursors 222, 224 and 226 each add one mine, at -100, -150 and +200. The mine runs
            // alongside a comet and, at 224 and 226, another enemy.
            this.timeCursor = 222;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.Mine, ViewCenter - 100, Config.MineSpeed);

            this.timeCursor = 224;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.CommonPirateShip, ViewCenter - 100, Config.CommonPirateShipSpeed);
            this.AddItem(ItemType.Mine, ViewCenter - 150, Config.MineSpeed);

            this.timeCursor = 226;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.SonicFighter, ViewCenter - 250, Config.SonicFighterSpeed);
            this.AddItem(ItemType.Mine, ViewCenter + 200, Config.MineSpeed);

            this.timeCursor = 228;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.CommonWarShip, ViewCenter, Config.CommonWarShipSpeed);

            // Cursor 229 inserts a ±100 pirate pair between the stops at 228 and 230, so three
            // pirate-or-war-ship objects land within two steps.
            this.timeCursor = 229;
            this.AddItem(ItemType.CommonPirateShip, ViewCenter - 100, Config.CommonPirateShipSpeed);
            this.AddItem(ItemType.CommonPirateShip, ViewCenter + 100, Config.CommonPirateShipSpeed);

            this.timeCursor = 230;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.EnemySphere, ViewCenter - 200, Config.EnemySphereSpeed);
            this.AddItem(ItemType.EnemySphere, ViewCenter + 200, Config.EnemySphereSpeed);

            this.timeCursor = 232;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.SonicFighter, ViewCenter - 150, Config.SonicFighterSpeed);
            this.AddItem(ItemType.SonicFighter, ViewCenter + 150, Config.SonicFighterSpeed);

            // The last mine run adds a ±100 pair at 234, a ±250 pair at 236 and three mines at
            // -150, 0 and +150 at 238, each with a comet.
            this.timeCursor = 234;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.Mine, ViewCenter - 100, Config.MineSpeed);
            this.AddItem(ItemType.Mine, ViewCenter + 100, Config.MineSpeed);

            this.timeCursor = 236;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.Mine, ViewCenter - 250, Config.MineSpeed);
            this.AddItem(ItemType.Mine, ViewCenter + 250, Config.MineSpeed);

            this.timeCursor = 238;
            this.AddItem(ItemType.Comet, Config.CometYPosition, Config.CometSpeed);
            this.AddItem(ItemType.Mine, ViewCenter - 150, Config.MineSpeed);
            this.AddItem(ItemType.Mine, ViewCenter, Config.MineSpeed);
            this.AddItem(ItemType.Mine, ViewCenter + 150, Config.MineSpeed);

            // The final stop schedules one StageThreeBoss at ViewCenter, two steps after the last
            // mine group. It uses Config.StageThreeBossMovementSpeed instead of a plain speed
            // setting. No comet or other object shares cursor 240, and nothing is added after it.
            this.timeCursor = 240;
            this.AddItem(ItemType.StageThreeBoss, ViewCenter, Config.StageThreeBossMovementSpeed);
        }
        #endregion
    }
}
