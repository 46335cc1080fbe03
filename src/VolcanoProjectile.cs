/*
 * Keeps a static list of live volcano projectiles: each instance adds itself when built and
 * removes itself in Remove before the base removal runs.
 */
namespace GalacticThunder
{
    #region Using Statements
    using Microsoft.Xna.Framework;
    using System.Collections.Generic; 
    #endregion
    class VolcanoProjectile : Projectile
    {
        public static List<VolcanoProjectile> VolcanoProjectiles = new List<VolcanoProjectile>();

        public VolcanoProjectile(SpriteSheet spriteSheet) : base(spriteSheet)
        {
            VolcanoProjectiles.Add(this);

        }

        public override void Remove()
        {
            VolcanoProjectiles.Remove(this);
            base.Remove();
        }
    }
}
