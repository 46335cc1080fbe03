/*
 * Fires a burst in which the first shot goes straight through the base class and each later shot
 * fires a mirrored pair. The pair is turned by plus and minus waveSpread times
 * FireCount/(BurstTotal-1), so the spread widens through the burst.
 */
using Microsoft.Xna.Framework;
using System;

namespace GalacticThunder
{
    class WeaponBurstWave : WeaponBurst
    {
        private float waveSpread;


        public WeaponBurstWave(Ship ship, double fireInterval, int burstTotal, float waveSpread)
            : base(ship, fireInterval, burstTotal)
        {
            this.waveSpread = waveSpread;
        }

        Vector2 RotateVector(Vector2 direction, float radians)
        {
            // Determine the angle of the vector
            float angle = (float)Math.Atan2(direction.Y, direction.X);

            // Rotate the vector to the right
            angle += radians;

            // Change back to vector
            return new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle));
        }

        protected override void Fire()
        {
            if (FireCount == 0)
            {
                base.Fire();
            }
            else
            {
                // With BurstTotal 5 and waveSpread 0.4, FireCount 2 gives percent 0.5, so the pair
                // is turned by +0.2 and -0.2 radians; the last shot reaches ±0.4.
                float percent = (float)FireCount / (BurstTotal - 1);
                float radians = waveSpread * percent;

                Vector2 newDirection = RotateVector(this.Direction, radians);

                if (this.Ship.FireAction != null)
                    this.Ship.FireAction(newDirection, this.Position);

                radians = -waveSpread * percent;
                newDirection = RotateVector(this.Direction, radians);
                if (this.Ship.FireAction != null)
                    this.Ship.FireAction(newDirection, this.Position);
            }
        }
    }
}
