/*
 * Defines one cannon section of the stage-four boss. On construction it registers with the
 * stage-four boss's section list, takes its health from config and gets a burst weapon aimed
 * straight left. Each shot that weapon triggers goes to FireBullet, which plays a launch sound,
 * shows a muzzle flash and spawns one projectile aimed at the player ships.
 */
using Microsoft.Xna.Framework;

namespace GalacticThunder
{
    class BossFourGun : Attachment
    {
        public BossFourGun(SpriteSheet spriteSheet)
            : base(spriteSheet)
        {
            BossLevelFour.BossFourSections.Add(this);

            Health = Config.StageFourBossHealth;

            FireAction = FireBullet;

            Weapon = new WeaponBurst(this, Config.StageFourBossCannonFireInterval, Config.StageFourBossCannonBurstTotal);
            Weapon.Direction = new Vector2(-1f, 0f);
            // The spawn point sits 75 pixels left of the section's position and 1 pixel lower, in
            // screen space where Y grows downward.
            Weapon.Offset = new Vector2(-75f, 1f);
        }

        private void FireBullet(Vector2 direction, Vector2 position)
        {
            // A shot still queued after the section is destroyed is dropped, so no sound, flash or
            // projectile appears.
            if (!Dead)
            {
                AudioManager.PlaySound(SoundName.BombLaunch, 0.5f * Config.MasterVolumeMultiplier, -0.5f);
                Vector2 nukeOffset = new Vector2(-13f, 0f);
                // The flash is placed 13 pixels further left than the weapon's spawn point.
                EffectNode muzzleFlash = new EffectNode(Config.StageFourBossMuzzleFlashSheet, Weapon.Position + nukeOffset);
                Projectile missile = new ProjectilePirateCaptain(Config.StageFourBossCannonProjectileSheet);
                missile.CollisionList = PlayerShip.PlayerShips;
                missile.Position = position;
                missile.Direction = direction;
                missile.Speed = Config.StageFourBossCannonBulletSpeed;
                missile.Damage = Config.StageFourBossCannonDamage;
                missile.ExplosionSpriteSheet = Config.ProjectileExplosion;
            }
        }
    }
}
