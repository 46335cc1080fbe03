using Microsoft.Xna.Framework;

namespace GalacticThunder
{
    /// <summary>
    /// The laser a boss carries. The boss hands it its FireAction and times the shots: each
    /// StartFire fires one beam while the laser is switched on with isActive.
    /// </summary>
    class AttachmentBossLaser : Attachment
    {
        public bool isActive;

        public AttachmentBossLaser(SpriteSheet spriteSheet) : base(spriteSheet)
        {
            Weapon = new WeaponSingle(this);
        }

        public override void StartFire()
        {
            if (isActive)
            {
                base.StartFire();
            }
        }
    }
}
