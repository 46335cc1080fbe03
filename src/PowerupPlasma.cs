/*
 * A pickup that grants the wave main weapon the first time it is collected, switching off the
 * single shot and the flamethrower. If the wave weapon is already available, it pays 1000 points
 * with a sound instead.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;

namespace GalacticThunder
{
    class PowerupPlasma : Powerup
    {
        public PowerupPlasma(SpriteSheet spriteSheet)
            : base(spriteSheet)
        {
            // Intentionally left empty.
        }


        protected override void ApplyPowerup(PlayerShip ship)
        {
            // The availability flag makes the upgrade one-time, so a repeat pickup takes the score
            // branch.
            if (!ship.WaveMainWeapon.isAvailable)
            {
                if (ship.SingleMainWeapon.isActive)
                {
                    ship.SingleMainWeapon.isActive = false;
                }
                if (ship.FlameThrower.isActive)
                {
                    ship.FlameThrower.isActive = false;
                }
                if (!ship.WaveMainWeapon.isActive)
                {
                    ship.WaveMainWeapon.isActive = true;
                }
                ship.WaveMainWeapon.isAvailable = true;
            }
            else
            {
                AudioManager.PlaySound(SoundName.ScorePickup, 0.8f * Config.MasterVolumeMultiplier, 0.5f, 0);
                ship.Player.Score += 1000;
            }

        }



    }
}
