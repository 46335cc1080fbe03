/*
 * A shield powerup whose effect removes any shield already on the collecting ship, plays the
 * shield-up sound and fits a new shield attachment placed at the ship and parented to it.
 */
#region Using Statements
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace GalacticThunder
{
    /// <summary>
    /// This is our class for the powerup
    /// </summary>
    class PowerupShield : Powerup
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="spriteSheet">SpriteSheet sprite</param>
        public PowerupShield(SpriteSheet spriteSheet)
            : base(spriteSheet)
        {
        }

        protected override void ApplyPowerup(PlayerShip ship)
        {
            // Removing an existing shield first means a repeat pickup replaces the shield instead
            // of adding a second one.
            if(ship.Shield != null)
            {
                ship.Shield.Remove();
            }
            AudioManager.PlaySound(SoundName.ShieldUp, .5f * Config.MasterVolumeMultiplier);
            ship.Shield = new AttachmentPlayerShield(Config.PlayerShieldSpriteSheet);
            // The position is copied from the ship before SetParent links the shield to it.
            ship.Shield.Position = new Vector2(ship.Position.X, ship.Position.Y);
            ship.Shield.SetParent(ship);
        }
    }
}
