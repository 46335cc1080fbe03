/*
 * Automatic weapon: StartFire fires once right away, then a timer repeats Fire every FireInterval
 * until StopFire stops it.
 */
using Microsoft.Xna.Framework;

namespace GalacticThunder
{
    class WeaponAuto : Weapon
    {
        Timer timer;
        protected double FireInterval;

        public WeaponAuto(Ship ship, double fireInterval)
            : base(ship)
        {
            FireInterval = fireInterval;
            timer = new Timer();
            timer.Fire += new NotifyHandler(timer_Fire);
        }

        void timer_Fire()
        {
            Fire();
        }

        public override void StartFire()
        {
            // The immediate shot means the first round does not wait a full interval.
            Fire();
            timer.Start(FireInterval);
        }

        public override void StopFire()
        {
            timer.Stop();
        }
    }
}
