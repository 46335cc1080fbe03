/*
 * Models a boss missile as an enemy ship that speeds up every update. Once it is 300 pixels left
 * of its launch point, it releases a wave burst of bullets. It destroys itself when more than the
 * configured number of shots have gone out. Hitting a player ship or shield that isn't invincible
 * damages that node and destroys the missile too.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GalacticThunder
{
    class ProjectileBossFourMissile : EnemyShip
    {
        /// <summary>
        /// Launch point; firing is held back until the missile is 300 pixels left of it.
        /// </summary>
        private Vector2 startingPosition;

        private bool burstFired;
        private int wavesFired;

        public ProjectileBossFourMissile(SpriteSheet spriteSheet, Vector2 position) : base(spriteSheet)
        {
            fireTimer = new Timer();
            startingPosition = position;
            // Every self-destruct below passes the current Health, so it empties whatever is left.
            this.Health = 10000;
            FireAction = new FireAction(FireBullet);
            Weapon = new WeaponBurstWave(this,
                Config.StageFourBossMissileWaveFireInterval,
                Config.StageFourBossMissileWaveFireTotal,
                Config.StageFourBossMissileWaveFireSpread);
            Weapon.Direction = new Vector2(-1, 0);
            Weapon.Offset = new Vector2(-this.Sprite.Origin.X, 0);
        }

        public override void Update(GameTime gameTime)
        {
            // Accelerates by 0.3 per update with no cap, e.g. 10 updates add 3.
            this.Speed += 0.3f;

            // Stays true until FireBullet sets burstFired, so StartFire repeats each update until
            // the first shot.
            if (this.Position.X < startingPosition.X - 300 && !burstFired)
            {
                this.Weapon.StartFire();
            }

            base.Update(gameTime);

            // wavesFired counts every FireBullet call; the missile destroys itself once the count
            // passes the configured total.
            if (wavesFired > Config.StageFourBossMissileWaveFireTotal)
            {
                this.TakeDamage(this.Health);
            }
        }

        public override void Collide(GameNode node)
        {
            PlayerShip playerShip = node as PlayerShip;

            // Invincible ships and shields are ignored entirely, and neither side takes damage.
            if (playerShip != null
                && playerShip.IsInvincible)
            {
                return;
            }

            AttachmentPlayerShield shield = node as AttachmentPlayerShield;

            if (shield != null
                && shield.isInvincible)
            {
                return;
            }

            node.TakeDamage(Config.StageFourBossMissileDamage);
            this.TakeDamage(this.Health);
        }

        protected override void FireBullet(Vector2 direction, Vector2 position)
        {
            if (!Dead)
            {
                Vector2 offset;

                // Sound and a muzzle flash 75 pixels to the missile's left come only with the
                // first shot of the burst.
                if (!burstFired)
                {
                    AudioManager.PlaySound(SoundName.LargeExplosionOne, 0.5f * Config.MasterVolumeMultiplier, -0.5f, 0.0f);

                    offset = new Vector2(-75, 0);
                    new EffectNode(Config.StageFourBossMuzzleFlashSheet,
                        this.Position + offset);
                }

                burstFired = true;

                Projectile projectile = new ProjectileBullet(Config.StageFourBossCannonProjectileSheet);
                projectile.CollisionList = PlayerShip.PlayerShips;
                projectile.Position = position;
                projectile.Direction = direction;
                // Bullets inherit the missile's current speed, which keeps rising.
                projectile.Speed = this.Speed;
                projectile.Damage = Config.StageFourBossMissileDamage;
                projectile.ExplosionSpriteSheet = Config.ProjectileExplosion;
                wavesFired++;
            }
        }
    }
}
