using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Graphics;

namespace GalacticThunder
{
    class PowerupHealth : Powerup
    {
        public PowerupHealth(SpriteSheet spriteSheet)
            : base(spriteSheet)
        {
        }

        protected override void ApplyPowerup(PlayerShip ship)
        {
            AudioManager.PlaySound(SoundName.HealthUp, Config.MasterVolumeMultiplier, 0f, 0f);
            // Not capped, so health can pass Config.ShipHealth (the HUD allows for it).
            ship.Health += Config.HealthPowerupValue;
        }
    }
}
