using Microsoft.Xna.Framework;

namespace GalacticThunder
{
    /// <summary>
    /// The missile launcher a boss carries. The boss hands it its FireAction; each StartFire fires
    /// a burst of StageFiveBossMissileBurstTotal launches while the launcher is switched on with
    /// isActive, and StopFire cuts the burst short.
    /// </summary>
    class AttachmentBossMissile : Attachment
    {
        public bool isActive;

        public AttachmentBossMissile(SpriteSheet spriteSheet) : base(spriteSheet)
        {
            Weapon = new WeaponBurst(this, Config.StageFiveBossMissileBurstFireInterval, Config.StageFiveBossMissileBurstTotal);
            Weapon.Direction = new Vector2(-1, 0);
            // Launches leave from the front of the boss rather than its centre.
            Weapon.Offset = new Vector2(-(Config.StageFiveBossWidth / 2), 0);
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
