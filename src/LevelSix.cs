/*
 * Lays out stage six on a time cursor: a controller at the start, paired ceiling and floor
 * segments every 11 units up to 231, one bomb drop, then railings and the final-boss arena.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;

namespace GalacticThunder
{
    class LevelSix : Level
    {

        private float floorAndCelingOffset = 70;

        public override void BuildLevel()
        {
            timeCursor = 0;

            AddItem(ItemType.StageSix_Controller, ViewCenter, 0);

            // The cursor takes the values 0, 11, ..., 231, which gives 22 ceiling and floor pairs
            // and ends the loop at 242.
            while (timeCursor < 240)
            {
                AddItem(ItemType.StageSix_Ceiling, Config.StageSixFloorAndCeilingHeight / 2, Config.StageSixForegroundSpeed);
                AddItem(ItemType.StageSix_Floor, Config.ScreenHeight - Config.StageSixFloorAndCeilingHeight / 2, Config.StageSixForegroundSpeed);

                // Only the second pass, at cursor 11, adds the bomb drop, at height 80.
                if (timeCursor == 11)
                {
                    AddItem(ItemType.StageSix_BombDrop, 80, Config.BombDropMovementSpeed);
                }
                   
                 timeCursor += 11;
            }

            AddItem(ItemType.StageSix_TopRailing, Config.FinalBossRailingHeight / 2, Config.StageSixForegroundSpeed);
            AddItem(ItemType.StageSix_BottomRailing, Config.ScreenHeight - Config.FinalBossRailingHeight / 2, Config.StageSixForegroundSpeed);

            // The boss pieces go in 10 units after the railings, at cursor 252.
            timeCursor += 10;

            // boss time progresses to the final battle
            AddItem(ItemType.StageSix_FinalBossCeiling, Config.ScreenHeight / 2 - Config.FinalBossCeilingAndFloorHeight / 2 - floorAndCelingOffset, Config.StageSixForegroundSpeed);
            // Like the ceiling above, the floor is offset from mid-screen by half the arena height
            // plus floorAndCelingOffset (70 units), so the two frame the glass orb and core at the
            // center.
            AddItem(ItemType.StageSix_FinalBossFloor, Config.ScreenHeight / 2 + Config.FinalBossCeilingAndFloorHeight / 2 + floorAndCelingOffset, Config.StageSixForegroundSpeed);
            AddItem(ItemType.StageSix_FinalBossGlassOrb, ViewCenter, Config.StageSixForegroundSpeed);
            AddItem(ItemType.StageSix_FinalBossCore, ViewCenter, Config.StageSixForegroundSpeed);        
        }
    }
}
