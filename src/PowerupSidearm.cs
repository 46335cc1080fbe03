using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Graphics;

namespace GalacticThunder
{
    class PowerupSidearm : Powerup
    {
        public PowerupSidearm(SpriteSheet spriteSheet)
            : base(spriteSheet)
        {
        }

        protected override void ApplyPowerup(PlayerShip ship)
        {
            // Both laser sidearms are switched on; a second pickup leaves them on.
            ship.SingleTop.isActive = true;
            ship.SingleBottom.isActive = true;
        }
    }
}
