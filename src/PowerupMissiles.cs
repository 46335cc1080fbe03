using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Graphics;

namespace GalacticThunder
{
    class PowerupMissiles : Powerup
    {
        public PowerupMissiles(SpriteSheet spriteSheet)
            : base(spriteSheet)
        {
        }

        protected override void ApplyPowerup(PlayerShip ship)
        {
            // Both missile launchers are switched on; a second pickup leaves them on.
            ship.TopMissileAttachment.isActive = true;
            ship.BottomMissileAttachment.isActive = true;
        }
    }
}
