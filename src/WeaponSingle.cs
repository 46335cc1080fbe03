using Microsoft.Xna.Framework;

namespace GalacticThunder
{
    /// <summary>
    /// Fires one shot for each StartFire; StopFire has nothing to stop.
    /// </summary>
    class WeaponSingle : Weapon
    {
        public WeaponSingle(Ship ship)
            : base(ship)
        {
        }

        public override void StartFire()
        {
            Fire();
        }
    }
}
