/*
 * Base for ships that carry a weapon and a fire action. StartFire and StopFire forward to the
 * weapon only when one is set. Remove stops firing and drops the weapon before the base removal,
 * so any later fire calls do nothing.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;

namespace GalacticThunder
{
    class Ship : GameNode
    {
        public FireAction FireAction;
        public Weapon Weapon;

        public Ship(SpriteSheet spriteSheet) : base(spriteSheet) { }

        public virtual void StartFire()
        {
            if (Weapon != null)
            {
                Weapon.StartFire();
            }
        }

        public virtual void StopFire()
        {
            if (Weapon != null)
            {
                Weapon.StopFire();
            }
        }

        public override void Remove()
        {
            StopFire();
            // After this, StartFire and StopFire skip the weapon because it is null.
            Weapon = null;
            base.Remove();
        }
    }
}
