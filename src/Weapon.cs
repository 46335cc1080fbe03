using Microsoft.Xna.Framework;

namespace GalacticThunder
{
    /// <summary>
    /// Base weapon held by a ship. Fire hands Direction and the muzzle Position to the ship's
    /// FireAction, so the ship decides what a shot is. A ship with no FireAction fires nothing.
    /// </summary>
    class Weapon
    {
        #region Field Region

        public Ship Ship;

        /// <summary>
        /// Player attachments never set it, so shots go right by default. Enemies set their own.
        /// </summary>
        public Vector2 Direction = new Vector2(1, 0);

        /// <summary>
        /// Muzzle point relative to the ship's position.
        /// </summary>
        public Vector2 Offset;

        #endregion

        #region Property Region

        public Vector2 Position
        {
            get { return Ship.Position + Offset; }
        }

        #endregion

        #region Constructor Region

        public Weapon(Ship ship)
        {
            Ship = ship;
        }

        #endregion

        #region Methods

        public virtual void StartFire()
        {
        }

        public virtual void StopFire()
        {
        }

        protected virtual void Fire()
        {
            if (Ship.FireAction != null)
            {
                Ship.FireAction(Direction, Position);
            }
        }

        #endregion
    }
}
