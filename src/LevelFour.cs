/*
 * Builds the fourth stage as a fixed, timed script. BuildLevel moves a time cursor forward from
 * zero and, at each value, queues enemies, ground sections, hazards and finally the boss through
 * the inherited AddItem call. Each call gives a type, a vertical placement and a speed. Airborne
 * ships are placed relative to ViewCenter, while ground pieces, towers, tanks and fireball
 * emitters are placed relative to groundPositionY. The cursor only ever increases, so entries are
 * queued in time order, and entries with no increment between them share a time.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace GalacticThunder
{
    /// <summary>
    /// Level subclass whose only behaviour is the schedule built in BuildLevel. The offset and
    /// ground fields below feed that method's placement arithmetic.
    /// </summary>
    class LevelFour : Level
    {
        Random random = new Random();

        /// <summary>
        /// Heights above groundPositionY for the two kinds of fireball emitter entry. BuildLevel
        /// alternates them, starting with the 20-unit one, so emitters sit 20 or 35 units higher
        /// than the ground line (on an XNA screen, a smaller Y is higher).
        /// </summary>
        float fireballEmitterOffsetOne = 20;
        float fireballEmitterOffsetTwo = 35;

        /// <summary>
        /// Ground line shared by every ground, lava pit, tower, tank and fireball emitter entry:
        /// the screen height minus half a ground section's height. For example, a screen height of
        /// 720 and a section height of 100 give 670. It is computed once, from Config, when the
        /// level object is constructed.
        /// </summary>
        float groundPositionY = Config.ScreenHeight - (Config.StageFourGroundSectionsHeight / 2);

        /// <summary>
        /// Queues the whole stage in one pass. Each block first advances timeCursor by the gap
        /// since the previous block, then adds the items for that moment, so a block's time is the
        /// sum of every increment above it. Changing one gap shifts every later entry by the same
        /// amount, including the boss.
        /// </summary>
        public override void BuildLevel()
        {
            // Reset to zero first so the schedule counts from the start of the stage rather than
            // from any earlier cursor value.
            timeCursor = 0;
            // The first ground section goes in at time 0. Ground and lava pieces then follow at
            // exactly every 15 cursor units (15, 30, 45 and so on up to 255), so changing any gap
            // between two of them alters that spacing.
            AddItem(ItemType.StageFour_GroundOne, groundPositionY, Config.StageFourStructureSpeed);

            timeCursor += 1;
            // Airborne enemies take ViewCenter plus an offset as their vertical position; this one
            // is 50 below centre. Most offsets in this script run from 250 above centre to the
            // centre itself.
            AddItem(ItemType.SonicFighter, ViewCenter + 50, Config.SonicFighterSpeed);

            timeCursor += 2;
            AddItem(ItemType.SonicFighter, ViewCenter, Config.SonicFighterSpeed);

            timeCursor += 2;
            // Towers are lifted above the ground line by a per-entry amount (90 here, between 50
            // and 90 elsewhere). They get the same structure speed as the ground sections.
            AddItem(ItemType.DefenseTower, groundPositionY - 90, Config.StageFourStructureSpeed);
            // Added with no cursor step after the tower, so both enter at time 5.
            AddItem(ItemType.SonicFighter, ViewCenter - 200, Config.SonicFighterSpeed);

            timeCursor += 2;
            // Each ship type takes its own Config speed constant, so retuning one type's speed
            // changes every entry of that type in this script.
            AddItem(ItemType.ElitePirateShip, ViewCenter - 250, Config.ElitePirateShipSpeed);

            timeCursor += 1;
            AddItem(ItemType.ElitePirateShip, ViewCenter, Config.ElitePirateShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.ElitePirateShip, ViewCenter - 100, Config.ElitePirateShipSpeed);

            timeCursor += 1;
            AddItem(ItemType.ElitePirateShip, ViewCenter, Config.ElitePirateShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.EliteWarShip, ViewCenter - 250, Config.EliteWarShipSpeed);

            timeCursor += 1;
            AddItem(ItemType.EliteWarShip, ViewCenter, Config.EliteWarShipSpeed);

            // The cursor is at 15 here: 1+2+2+2+1+2+1+2+1+1. That keeps this second ground section
            // exactly 15 after the first.
            timeCursor += 1;
            AddItem(ItemType.StageFour_GroundThree, groundPositionY, Config.StageFourStructureSpeed);

            timeCursor += 1;
            // SupremeFighter entries always use ViewCenter + 10 and their own speed constant. Most
            // of them are followed by a wider gap of 3 to 5 units before the next spawn.
            AddItem(ItemType.SupremeFighter, ViewCenter + 10, Config.SupremeFighterSpeed);

            // A 4-unit gap moves the cursor from 16 to 20, the longest pause up to this point.
            timeCursor += 4;
            AddItem(ItemType.DefenseTower, groundPositionY - 50, Config.StageFourStructureSpeed);

            timeCursor++;
            AddItem(ItemType.SonicFighter, ViewCenter, Config.SonicFighterSpeed);

            timeCursor += 2;
            AddItem(ItemType.SonicFighter, ViewCenter - 100, Config.SonicFighterSpeed);

            timeCursor += 2;
            AddItem(ItemType.ElitePirateShip, ViewCenter - 250, Config.ElitePirateShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.ElitePirateShip, ViewCenter, Config.ElitePirateShipSpeed);

            timeCursor += 1;
            AddItem(ItemType.EliteWarShip, ViewCenter - 50, Config.EliteWarShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.StageFour_GroundFour, groundPositionY, Config.StageFourStructureSpeed);
            AddItem(ItemType.EliteWarShip, ViewCenter - 150, Config.EliteWarShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.SonicFighter, ViewCenter, Config.SonicFighterSpeed);

            timeCursor += 2;
            AddItem(ItemType.EliteWarShip, ViewCenter - 200, Config.EliteWarShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.SupremeFighter, ViewCenter + 10, Config.SupremeFighterSpeed);

            timeCursor += 2;
            // The only volcano emitter in the script. It is placed 110 above ViewCenter rather
            // than from groundPositionY, and it takes the literal speed 0.05 instead of a Config
            // constant. The cursor is 38 here.
            AddItem(ItemType.StageFour_VolcanoEmitter, ViewCenter - 110, 0.05f);

            timeCursor += 3;
            // Tanks use Config.SixWheelTankMovementSpeed rather than the structure speed. All four
            // tank entries sit 50 above the ground line.
            AddItem(ItemType.SixWheelTank, groundPositionY - 50, Config.SixWheelTankMovementSpeed);

            timeCursor += 2;
            AddItem(ItemType.EliteWarShip, ViewCenter, Config.EliteWarShipSpeed);

            timeCursor += 2;
            // First lava pit, at time 45, added in the same moment as a warship. It takes a ground
            // section's slot in the 15-unit sequence and uses the same Y and speed as one.
            AddItem(ItemType.StageFour_LavaPitOne, groundPositionY, Config.StageFourStructureSpeed);
            AddItem(ItemType.EliteWarShip, ViewCenter - 200, Config.EliteWarShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.ElitePirateShip, ViewCenter - 100, Config.ElitePirateShipSpeed);

            timeCursor += 1;
            AddItem(ItemType.ElitePirateShip, ViewCenter, Config.ElitePirateShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.SonicFighter, ViewCenter - 250, Config.SonicFighterSpeed);

            timeCursor += 2;
            AddItem(ItemType.SonicFighter, ViewCenter - 150, Config.SonicFighterSpeed);

            timeCursor += 2;
            // Fireball emitters take the structure speed, as towers do, and alternate between the
            // two offset fields. This first one comes in at time 54, 20 above the ground line.
            AddItem(ItemType.FireballEmitter, groundPositionY - fireballEmitterOffsetOne, Config.StageFourStructureSpeed);

            timeCursor += 1;
            AddItem(ItemType.EliteWarShip, ViewCenter - 250, Config.EliteWarShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.EliteWarShip, ViewCenter - 150, Config.EliteWarShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.EliteWarShip, ViewCenter, Config.EliteWarShipSpeed);

            timeCursor += 1;
            // Ground section two enters at 60, the fifth step of the 15-unit sequence.
            AddItem(ItemType.StageFour_GroundTwo, groundPositionY, Config.StageFourStructureSpeed);

            timeCursor += 2;
            AddItem(ItemType.SonicFighter, ViewCenter, Config.SonicFighterSpeed);

            timeCursor += 2;
            AddItem(ItemType.SonicFighter, ViewCenter - 250, Config.SonicFighterSpeed);

            timeCursor += 2;
            AddItem(ItemType.SupremeFighter, ViewCenter + 10, Config.SupremeFighterSpeed);

            // A 4-unit gap after the SupremeFighter takes the cursor from 66 to 70.
            timeCursor += 4;
            AddItem(ItemType.ElitePirateShip, ViewCenter, Config.ElitePirateShipSpeed);

            timeCursor += 1;
            AddItem(ItemType.SixWheelTank, groundPositionY - 50, Config.SixWheelTankMovementSpeed);

            timeCursor += 3;
            AddItem(ItemType.EliteWarShip, ViewCenter - 250, Config.EliteWarShipSpeed);

            timeCursor += 1;
            AddItem(ItemType.StageFour_GroundOne, groundPositionY, Config.StageFourStructureSpeed);

            timeCursor += 1;
            AddItem(ItemType.ElitePirateShip, ViewCenter, Config.ElitePirateShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.ElitePirateShip, ViewCenter - 150, Config.ElitePirateShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.ElitePirateShip, ViewCenter - 250, Config.ElitePirateShipSpeed);

            timeCursor += 1;
            AddItem(ItemType.SonicFighter, ViewCenter, Config.SonicFighterSpeed);

            timeCursor += 2;
            AddItem(ItemType.EliteWarShip, ViewCenter - 100, Config.EliteWarShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.DefenseTower, groundPositionY - 80, Config.StageFourStructureSpeed);
            AddItem(ItemType.EliteWarShip, ViewCenter - 200, Config.EliteWarShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.SonicFighter, ViewCenter, Config.SonicFighterSpeed);

            timeCursor += 2;
            AddItem(ItemType.SonicFighter, ViewCenter - 250, Config.SonicFighterSpeed);

            // A run of one-unit steps from 90 to 96 packs six ships and two ground hazards into a
            // short stretch.
            timeCursor++;
            AddItem(ItemType.StageFour_LavaPitTwo, groundPositionY, Config.StageFourStructureSpeed);

            timeCursor++;
            AddItem(ItemType.ElitePirateShip, ViewCenter - 200, Config.ElitePirateShipSpeed);

            timeCursor++;
            AddItem(ItemType.SonicFighter, ViewCenter - 100, Config.SonicFighterSpeed);

            timeCursor++;
            AddItem(ItemType.EliteWarShip, ViewCenter, Config.EliteWarShipSpeed);

            timeCursor++;
            AddItem(ItemType.SonicFighter, ViewCenter - 50, Config.SonicFighterSpeed);

            timeCursor++;
            AddItem(ItemType.EliteWarShip, ViewCenter - 200, Config.EliteWarShipSpeed);

            timeCursor++;
            // The second fireball emitter, at time 96, uses the 35-unit offset, so it sits 15
            // units higher than the first.
            AddItem(ItemType.FireballEmitter, groundPositionY - fireballEmitterOffsetTwo, Config.StageFourStructureSpeed);

            timeCursor += 2;
            AddItem(ItemType.SonicFighter, ViewCenter - 250, Config.SonicFighterSpeed);

            timeCursor += 2;
            AddItem(ItemType.SonicFighter, ViewCenter - 150, Config.SonicFighterSpeed);

            timeCursor += 2;
            AddItem(ItemType.ElitePirateShip, ViewCenter, Config.ElitePirateShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.ElitePirateShip, ViewCenter - 100, Config.ElitePirateShipSpeed);

            // Ground section at 105, followed by a SupremeFighter at 106 and a 4-unit pause to
            // 110.
            timeCursor++;
            AddItem(ItemType.StageFour_GroundFour, groundPositionY, Config.StageFourStructureSpeed);

            timeCursor++;
            AddItem(ItemType.SupremeFighter, ViewCenter + 10, Config.SupremeFighterSpeed);

            timeCursor += 4;
            AddItem(ItemType.SonicFighter, ViewCenter, Config.SonicFighterSpeed);

            timeCursor += 2;
            AddItem(ItemType.SonicFighter, ViewCenter - 100, Config.SonicFighterSpeed);

            timeCursor += 2;
            AddItem(ItemType.EliteWarShip, ViewCenter - 250, Config.EliteWarShipSpeed);

            timeCursor += 1;
            // The tower and a warship share time 115; the tower again uses an 80-unit lift.
            AddItem(ItemType.DefenseTower, groundPositionY - 80, Config.StageFourStructureSpeed);
            AddItem(ItemType.EliteWarShip, ViewCenter, Config.EliteWarShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.ElitePirateShip, ViewCenter, Config.ElitePirateShipSpeed);

            timeCursor += 1;
            AddItem(ItemType.ElitePirateShip, ViewCenter - 100, Config.ElitePirateShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.StageFour_GroundThree, groundPositionY, Config.StageFourStructureSpeed);
            AddItem(ItemType.SonicFighter, ViewCenter - 150, Config.SonicFighterSpeed);

            timeCursor += 2;
            AddItem(ItemType.SonicFighter, ViewCenter - 250, Config.SonicFighterSpeed);

            timeCursor += 1;
            AddItem(ItemType.ElitePirateShip, ViewCenter, Config.ElitePirateShipSpeed);

            timeCursor += 1;
            AddItem(ItemType.ElitePirateShip, ViewCenter - 100, Config.ElitePirateShipSpeed);

            timeCursor += 1;
            AddItem(ItemType.ElitePirateShip, ViewCenter - 200, Config.ElitePirateShipSpeed);

            // A 3-unit gap from 125 to 128 gives a lead-in before the SupremeFighter.
            timeCursor += 3;
            AddItem(ItemType.SupremeFighter, ViewCenter + 10, Config.SupremeFighterSpeed);

            timeCursor += 2;
            AddItem(ItemType.DefenseTower, groundPositionY - 75, Config.StageFourStructureSpeed);

            timeCursor += 2;
            AddItem(ItemType.SonicFighter, ViewCenter, Config.SonicFighterSpeed);

            timeCursor += 3;
            AddItem(ItemType.StageFour_LavaPitOne, groundPositionY, Config.StageFourStructureSpeed);
            AddItem(ItemType.EliteWarShip, ViewCenter, Config.EliteWarShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.ElitePirateShip, ViewCenter - 150, Config.ElitePirateShipSpeed);

            timeCursor += 1;
            AddItem(ItemType.ElitePirateShip, ViewCenter - 250, Config.ElitePirateShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.SonicFighter, ViewCenter, Config.SonicFighterSpeed);

            timeCursor += 1;
            AddItem(ItemType.SonicFighter, ViewCenter - 150, Config.SonicFighterSpeed);

            timeCursor += 1;
            AddItem(ItemType.SonicFighter, ViewCenter - 250, Config.SonicFighterSpeed);

            timeCursor += 1;
            AddItem(ItemType.ElitePirateShip, ViewCenter, Config.ElitePirateShipSpeed);

            timeCursor += 1;
            AddItem(ItemType.FireballEmitter, groundPositionY - fireballEmitterOffsetOne, Config.StageFourStructureSpeed);
            AddItem(ItemType.ElitePirateShip, ViewCenter - 100, Config.ElitePirateShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.EliteWarShip, ViewCenter - 150, Config.EliteWarShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.EliteWarShip, ViewCenter - 250, Config.EliteWarShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.StageFour_GroundTwo, groundPositionY, Config.StageFourStructureSpeed);
            AddItem(ItemType.EliteWarShip, ViewCenter - 100, Config.EliteWarShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.SupremeFighter, ViewCenter + 10, Config.SupremeFighterSpeed);

            // This 5-unit gap, from 152 to 157, ties for the longest single step in the script.
            // The other 5-unit step follows the SupremeFighter at 243.
            timeCursor += 5;
            AddItem(ItemType.ElitePirateShip, ViewCenter - 50, Config.ElitePirateShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.ElitePirateShip, ViewCenter - 100, Config.ElitePirateShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.SonicFighter, ViewCenter, Config.SonicFighterSpeed);

            timeCursor += 1;
            AddItem(ItemType.SixWheelTank, groundPositionY - 50, Config.SixWheelTankMovementSpeed);
            AddItem(ItemType.SonicFighter, ViewCenter - 200, Config.SonicFighterSpeed);

            timeCursor += 2;
            AddItem(ItemType.EliteWarShip, ViewCenter - 150, Config.EliteWarShipSpeed);

            timeCursor += 1;
            AddItem(ItemType.StageFour_GroundFour, groundPositionY, Config.StageFourStructureSpeed);
            AddItem(ItemType.EliteWarShip, ViewCenter - 250, Config.EliteWarShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.SonicFighter, ViewCenter - 100, Config.SonicFighterSpeed);

            timeCursor += 1;
            AddItem(ItemType.EliteWarShip, ViewCenter, Config.EliteWarShipSpeed);

            timeCursor += 1;
            AddItem(ItemType.ElitePirateShip, ViewCenter - 200, Config.ElitePirateShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.EliteWarShip, ViewCenter - 250, Config.EliteWarShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.SupremeFighter, ViewCenter + 10, Config.SupremeFighterSpeed);

            timeCursor += 2;
            AddItem(ItemType.DefenseTower, groundPositionY - 80, Config.StageFourStructureSpeed);

            timeCursor += 3;
            AddItem(ItemType.SonicFighter, ViewCenter - 100, Config.SonicFighterSpeed);

            timeCursor += 1;
            AddItem(ItemType.ElitePirateShip, ViewCenter, Config.ElitePirateShipSpeed);

            timeCursor += 1;
            // Ground section one returns at 180, alongside a pirate ship, continuing the 15-unit
            // sequence.
            AddItem(ItemType.StageFour_GroundOne, groundPositionY, Config.StageFourStructureSpeed);
            AddItem(ItemType.ElitePirateShip, ViewCenter - 200, Config.ElitePirateShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.EliteWarShip, ViewCenter, Config.EliteWarShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.EliteWarShip, ViewCenter - 100, Config.EliteWarShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.EliteWarShip, ViewCenter - 200, Config.EliteWarShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.SonicFighter, ViewCenter - 150, Config.SonicFighterSpeed);

            timeCursor += 1;
            AddItem(ItemType.SonicFighter, ViewCenter - 250, Config.SonicFighterSpeed);

            timeCursor += 1;
            AddItem(ItemType.SonicFighter, ViewCenter, Config.SonicFighterSpeed);

            timeCursor += 1;
            // The last of the four tanks, at 191, one unit before a SupremeFighter.
            AddItem(ItemType.SixWheelTank, groundPositionY - 50, Config.SixWheelTankMovementSpeed);

            timeCursor += 1;
            AddItem(ItemType.SupremeFighter, ViewCenter + 10, Config.SupremeFighterSpeed);

            timeCursor += 3;
            AddItem(ItemType.StageFour_GroundThree, groundPositionY, Config.StageFourStructureSpeed);

            timeCursor += 2;
            AddItem(ItemType.EliteWarShip, ViewCenter, Config.EliteWarShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.EliteWarShip, ViewCenter - 100, Config.EliteWarShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.SonicFighter, ViewCenter, Config.SonicFighterSpeed);

            timeCursor += 1;
            AddItem(ItemType.SonicFighter, ViewCenter - 200, Config.SonicFighterSpeed);

            timeCursor += 1;
            AddItem(ItemType.SonicFighter, ViewCenter - 100, Config.SonicFighterSpeed);

            timeCursor += 1;
            AddItem(ItemType.ElitePirateShip, ViewCenter, Config.ElitePirateShipSpeed);

            timeCursor += 1;
            AddItem(ItemType.DefenseTower, groundPositionY - 75, Config.StageFourStructureSpeed);
            AddItem(ItemType.ElitePirateShip, ViewCenter - 150, Config.ElitePirateShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.SupremeFighter, ViewCenter + 10, Config.SupremeFighterSpeed);

            timeCursor += 3;
            AddItem(ItemType.StageFour_LavaPitTwo, groundPositionY, Config.StageFourStructureSpeed);

            timeCursor += 2;
            AddItem(ItemType.EliteWarShip, ViewCenter, Config.EliteWarShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.EliteWarShip, ViewCenter - 200, Config.EliteWarShipSpeed);

            timeCursor += 2;
            // Fireball emitter with the 35-unit offset at time 216, entering together with a
            // SonicFighter at centre.
            AddItem(ItemType.FireballEmitter, groundPositionY - fireballEmitterOffsetTwo, Config.StageFourStructureSpeed);
            AddItem(ItemType.SonicFighter, ViewCenter, Config.SonicFighterSpeed);

            timeCursor += 1;
            AddItem(ItemType.SonicFighter, ViewCenter - 200, Config.SonicFighterSpeed);

            timeCursor += 2;
            AddItem(ItemType.ElitePirateShip, ViewCenter, Config.ElitePirateShipSpeed);

            timeCursor += 1;
            AddItem(ItemType.ElitePirateShip, ViewCenter - 100, Config.ElitePirateShipSpeed);

            timeCursor += 1;
            AddItem(ItemType.ElitePirateShip, ViewCenter - 200, Config.ElitePirateShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.EliteWarShip, ViewCenter - 250, Config.EliteWarShipSpeed);

            timeCursor += 1;
            AddItem(ItemType.SonicFighter, ViewCenter - 150, Config.SonicFighterSpeed);

            timeCursor += 1;
            AddItem(ItemType.StageFour_GroundThree, groundPositionY, Config.StageFourStructureSpeed);
            AddItem(ItemType.ElitePirateShip, ViewCenter, Config.ElitePirateShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.SupremeFighter, ViewCenter + 10, Config.SupremeFighterSpeed);

            timeCursor += 4;
            AddItem(ItemType.ElitePirateShip, ViewCenter, Config.ElitePirateShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.SonicFighter, ViewCenter - 100, Config.SonicFighterSpeed);

            timeCursor += 1;
            AddItem(ItemType.SonicFighter, ViewCenter - 250, Config.SonicFighterSpeed);

            timeCursor += 1;
            AddItem(ItemType.DefenseTower, groundPositionY - 75, Config.StageFourStructureSpeed);
            AddItem(ItemType.ElitePirateShip, ViewCenter, Config.ElitePirateShipSpeed);

            timeCursor += 1;
            AddItem(ItemType.ElitePirateShip, ViewCenter - 150, Config.ElitePirateShipSpeed);

            timeCursor += 1;
            AddItem(ItemType.ElitePirateShip, ViewCenter - 250, Config.ElitePirateShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.EliteWarShip, ViewCenter, Config.EliteWarShipSpeed);

            timeCursor += 1;
            // Last lava pit, at 240; only one more ground section follows, at 255.
            AddItem(ItemType.StageFour_LavaPitOne, groundPositionY, Config.StageFourStructureSpeed);
            AddItem(ItemType.SonicFighter, ViewCenter - 150, Config.SonicFighterSpeed);

            timeCursor += 1;
            AddItem(ItemType.ElitePirateShip, ViewCenter - 250, Config.ElitePirateShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.SupremeFighter, ViewCenter + 10, Config.SupremeFighterSpeed);

            timeCursor += 5;
            AddItem(ItemType.ElitePirateShip, ViewCenter, Config.ElitePirateShipSpeed);

            timeCursor += 1;
            // Final fireball emitter, at 249, back on the 20-unit offset, completing the
            // one-two-one-two-one alternation.
            AddItem(ItemType.FireballEmitter, groundPositionY - fireballEmitterOffsetOne, Config.StageFourStructureSpeed);
            AddItem(ItemType.ElitePirateShip, ViewCenter - 100, Config.ElitePirateShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.SonicFighter, ViewCenter - 200, Config.SonicFighterSpeed);

            timeCursor += 1;
            AddItem(ItemType.SonicFighter, ViewCenter - 100, Config.SonicFighterSpeed);

            timeCursor += 1;
            AddItem(ItemType.SonicFighter, ViewCenter, Config.SonicFighterSpeed);

            timeCursor += 2;
            // Final ground section, at 255; the remaining spawns fill the ten units before the
            // boss.
            AddItem(ItemType.StageFour_GroundTwo, groundPositionY, Config.StageFourStructureSpeed);
            AddItem(ItemType.ElitePirateShip, ViewCenter - 250, Config.ElitePirateShipSpeed);

            timeCursor += 1;
            AddItem(ItemType.EliteWarShip, ViewCenter - 150, Config.EliteWarShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.EliteWarShip, ViewCenter, Config.EliteWarShipSpeed);

            timeCursor += 2;
            AddItem(ItemType.ElitePirateShip, ViewCenter - 250, Config.ElitePirateShipSpeed);

            timeCursor += 1;
            AddItem(ItemType.ElitePirateShip, ViewCenter - 150, Config.ElitePirateShipSpeed);

            timeCursor += 1;
            AddItem(ItemType.ElitePirateShip, ViewCenter, Config.ElitePirateShipSpeed);

            timeCursor += 1;
            AddItem(ItemType.ElitePirateShip, ViewCenter - 100, Config.ElitePirateShipSpeed);

            timeCursor += 2;
            // The boss is the last entry, at cursor 265, placed at ViewCenter with
            // Config.StageFourBossBaseSpeed. Entries appended after it without another cursor step
            // would share time 265.
            AddItem(ItemType.StageFourBoss, ViewCenter, Config.StageFourBossBaseSpeed);
        }
    }
}
