/*
 * Auto weapon where each timed shot starts a whole burst on the wrapped WeaponBurst instead of
 * firing one round.
 */
using Microsoft.Xna.Framework;

namespace GalacticThunder
{
    class WeaponAutoBurst : WeaponAuto
    {
        WeaponBurst weapon;

        public WeaponAutoBurst(Ship ship, double fireInterval, WeaponBurst weaponBurst)
            : base(ship, fireInterval)
        {
            weapon = weaponBurst;
        }

        protected override void Fire()
        {
            weapon.StartFire();
        }
    }
}
