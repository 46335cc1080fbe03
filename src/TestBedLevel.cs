/*
 * Test level that resets the time cursor and places only the stage-one boss at the view centre.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace GalacticThunder
{
    class TestBedLevel : Level
    {
        public override void BuildLevel()
        {
            timeCursor = 0.0;
            AddItem(ItemType.StageOneBoss, ViewCenter, Config.StageOneBossMovementSpeed);
        }
    }
}
