#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace GalacticThunder
{
    /// <summary>
    /// A pickup that drifts with the Direction and Speed its spawner gives it. The first player
    /// ship that touches it gets ApplyPowerup and the pickup is removed, so it is applied once.
    /// It deals no damage, and no collision list holds it, so nothing damages it.
    /// </summary>
    class Powerup : GameNode
    {
        #region Constructor Region

        public Powerup(SpriteSheet spriteSheet)
            : base(spriteSheet)
        {
            // Only player ships can pick it up.
            CollisionList = PlayerShip.PlayerShips;
        }

        #endregion

        #region Methods

        /// <summary>
        /// PlayerShips also holds the shields; only the ship itself collects the pickup.
        /// </summary>
        public override void Collide(GameNode node)
        {
            PlayerShip ship = node as PlayerShip;
            if (ship != null)
            {
                ApplyPowerup(ship);
                Remove();
            }
        }

        public override void Update(GameTime gameTime)
        {
            RemoveOffScreen();
            base.Update(gameTime);
        }

        protected virtual void ApplyPowerup(PlayerShip ship)
        {
        }

        #endregion
    }
}
