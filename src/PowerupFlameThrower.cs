using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;

namespace GalacticThunder
{
    class PowerupFlameThrower : Powerup
    {
        public PowerupFlameThrower(SpriteSheet spriteSheet)
            : base(spriteSheet)
        {
        }

        protected override void ApplyPowerup(PlayerShip ship)
        {
            // The first pickup turns off the single weapon and the wave weapon and makes the flame
            // thrower both active and available, as buying it in the shop does.
            if (!ship.FlameThrower.isAvailable)
            {
                if (ship.SingleMainWeapon.isActive)
                {
                    ship.SingleMainWeapon.isActive = false;
                }
                if (ship.WaveMainWeapon.isActive)
                {
                    ship.WaveMainWeapon.isActive = false;
                }
                ship.FlameThrower.isActive = true;
                ship.FlameThrower.isAvailable = true;
            }
            else
            {
                // Once the flame thrower is available, later pickups change no weapon and only
                // award 1000 points, like PowerupPlasma.
                AudioManager.PlaySound(SoundName.ScorePickup, 0.8f * Config.MasterVolumeMultiplier, 0.5f, 0);
                ship.Player.Score += 1000;
            }
        }
    }
}
