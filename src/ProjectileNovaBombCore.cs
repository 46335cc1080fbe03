using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalacticThunder
{
    /// <summary>
    /// The nova bomb's core. It flies until it hits an enemy or a structure, or reaches the middle
    /// of the screen, and there it bursts: the nova explosion, a ring of shards at once, and a
    /// second ring NovaShardFireRate seconds later.
    /// </summary>
    class ProjectileNovaBombCore : Projectile
    {
        /// <summary>
        /// Shards in each ring, spread evenly around the full circle.
        /// </summary>
        const int SHARD_COUNT = 12;

        Vector2 burstPosition;
        Timer secondWaveTimer;

        public ProjectileNovaBombCore(SpriteSheet spriteSheet)
            : base(spriteSheet)
        {
            playCollisionSound = false;
        }

        /// <summary>
        /// Has the (direction, position) shape of the fire callbacks that weapons invoke.
        /// </summary>
        public static void FireBomb(Vector2 direction, Vector2 position)
        {
            AudioManager.PlaySound(SoundName.BombLaunch, 0.8f * Config.MasterVolumeMultiplier);

            ProjectileNovaBombCore bomb = new ProjectileNovaBombCore(Config.NovaBombCoreSheet);
            bomb.Position = position;
            bomb.Direction = direction;
            // The burst draws the nova explosion itself.
            bomb.ExplosionSpriteSheet = null;
            // The core hits only enemies.
            bomb.CollisionList = Enemy.Enemies;
            bomb.Damage = Config.NovaBombDamage;
            bomb.Speed = Config.NovaBombSpeed;
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            // Reaching the middle of the screen with nothing hit sets the bomb off.
            if (!Dead && Position.X >= Config.ScreenWidth / 2)
            {
                Burst();
            }
        }

        /// <summary>
        /// Bursts first, so the hit still deals Damage to the node after the core is gone.
        /// </summary>
        public override void Collide(GameNode node)
        {
            Burst();
            base.Collide(node);
        }

        void Burst()
        {
            if (Dead)
            {
                return;
            }

            AudioManager.PlaySound(SoundName.NovaBombShockwave, Config.MasterVolumeMultiplier);
            new EffectNode(Config.NovaBombExplosion, Position);

            burstPosition = Position;
            FireShards(false);

            // The second ring comes from where the core burst, after the core is removed.
            secondWaveTimer = new Timer();
            secondWaveTimer.Fire += new NotifyHandler(secondWaveTimer_Fire);
            secondWaveTimer.Start(Config.NovaShardFireRate);

            Remove();
        }

        void secondWaveTimer_Fire()
        {
            secondWaveTimer.Stop();
            FireShards(true);
        }

        /// <summary>
        /// The second ring is turned by half a step, so its shards fly between the first ring's.
        /// </summary>
        void FireShards(bool secondWave)
        {
            AudioManager.PlaySound(SoundName.BombShardFire, 0.5f * Config.MasterVolumeMultiplier);

            float step = MathHelper.TwoPi / SHARD_COUNT;
            for (int i = 0; i < SHARD_COUNT; i++)
            {
                float angle = step * i;
                if (secondWave)
                {
                    angle += step / 2;
                }

                Projectile shard;
                if (secondWave)
                {
                    shard = new ProjectileBombSecondShards(Config.NovaShardSecondWaveSheet);
                }
                else
                {
                    shard = new Projectile(Config.NovaShardSheet);
                }
                shard.Position = burstPosition;
                shard.Direction = new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle));
                shard.ExplosionSpriteSheet = Config.ShardExplosion;
                // Shards hit only enemies.
                shard.CollisionList = Enemy.Enemies;
                shard.Damage = Config.NovaShardDamage;
                shard.Speed = Config.NovaShardSpeed;
            }
        }
    }
}
