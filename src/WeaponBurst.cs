using Microsoft.Xna.Framework;

namespace GalacticThunder
{
    /// <summary>
    /// Each StartFire fires BurstTotal shots, the first at once and the rest FireInterval seconds
    /// apart, then stops. FireCount is the number of the shot being fired, from 0.
    /// </summary>
    class WeaponBurst : Weapon
    {
        Timer timer;
        protected double FireInterval;
        protected int BurstTotal;
        protected int FireCount;

        public WeaponBurst(Ship ship, double fireInterval, int burstTotal)
            : base(ship)
        {
            FireInterval = fireInterval;
            BurstTotal = burstTotal;
            timer = new Timer();
            timer.Fire += new NotifyHandler(timer_Fire);
        }

        void timer_Fire()
        {
            // A burst still running when its ship is removed ends there.
            if (Ship.Dead)
            {
                timer.Stop();
                return;
            }

            Fire();
            FireCount++;
            // The last shot of the burst stops the timer.
            if (FireCount >= BurstTotal)
            {
                timer.Stop();
            }
        }

        /// <summary>
        /// Starting again during a burst begins a new burst from shot 0.
        /// </summary>
        public override void StartFire()
        {
            FireCount = 0;
            timer.Start(FireInterval);
            timer_Fire();
        }

        public override void StopFire()
        {
            timer.Stop();
        }
    }
}
