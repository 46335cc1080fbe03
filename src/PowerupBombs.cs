/*
 * Bomb pickup: applying it adds two to the collecting ship's bomb count, with no cap checked here.
 */
using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Graphics;

namespace GalacticThunder
{
    class PowerupBombs : Powerup
    {
        public PowerupBombs(SpriteSheet spriteSheet)
            : base(spriteSheet)
        {
        }

        protected override void ApplyPowerup(PlayerShip ship)
        {
            ship.BombCount += 2;
        }
    }
}
