using System;
using Microsoft.Xna.Framework;

namespace GalacticThunder
{
    /// <summary>
    /// A small sphere that drifts across on a gentle wave and, on each tick of its fire timer,
    /// shoots one bullet at a random player ship. It leaves cash when removed.
    /// </summary>
    class EnemySphere : EnemyShip
    {
        private GameNode target;

        public EnemySphere(SpriteSheet spriteSheet) : base(spriteSheet)
        {
            Health = Config.EnemySphereHealth;

            // Next(1, 16) gives 1 to 15, one value per explosion sheet.
            switch (random.Next(1, 16))
            {
                case 1: ExplosionSpriteSheet = Config.ExplosionOne; break;
                case 2: ExplosionSpriteSheet = Config.ExplosionTwo; break;
                case 3: ExplosionSpriteSheet = Config.ExplosionThree; break;
                case 4: ExplosionSpriteSheet = Config.ExplosionFour; break;
                case 5: ExplosionSpriteSheet = Config.ExplosionFive; break;
                case 6: ExplosionSpriteSheet = Config.ExplosionSix; break;
                case 7: ExplosionSpriteSheet = Config.ExplosionSeven; break;
                case 8: ExplosionSpriteSheet = Config.ExplosionEight; break;
                case 9: ExplosionSpriteSheet = Config.ExplosionNine; break;
                case 10: ExplosionSpriteSheet = Config.ExplosionTen; break;
                case 11: ExplosionSpriteSheet = Config.ExplosionEleven; break;
                case 12: ExplosionSpriteSheet = Config.ExplosionTwelve; break;
                case 13: ExplosionSpriteSheet = Config.ExplosionThirteen; break;
                case 14: ExplosionSpriteSheet = Config.ExplosionFourteen; break;
                default: ExplosionSpriteSheet = Config.ExplosionFifteen; break;
            }

            FireAction = new FireAction(FireBullet);
            // One shot per tick; fireTimer_Fire aims it first.
            Weapon = new WeaponSingle(this);

            fireTimer = new Timer();
            fireTimer.Fire += new NotifyHandler(fireTimer_Fire);
            fireTimer.Start(Config.EnemySphereFireTimerInterval);

            frequency = (float)random.NextDouble() * 2f;
            amplitude = (float)random.NextDouble() / 4f;
        }

        /// <summary>
        /// Aims at a player ship picked afresh on each tick. With no ship in play nothing fires.
        /// </summary>
        protected override void fireTimer_Fire()
        {
            if (Dead)
            {
                return;
            }

            target = GameNode.PickRandomNode(PlayerShip.PlayerShips);

            if (target == null)
            {
                return;
            }

            Weapon.Direction = Vector2.Normalize(target.Position - Weapon.Position);
            Weapon.StartFire();
        }

        public override void Remove()
        {
            powerupCash = new PowerupCash100(Config.PowerupCash100Sheet);
            powerupCash.Position = Position;
            powerupCash.Direction = new Vector2(-1, 0);
            powerupCash.Speed = Config.SpawnedPowerupSpeed + 2;

            base.Remove();
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            // The cosine term is added to Position every frame, so the sphere drifts by up to
            // amplitude each frame.
            Vector2 offset = Vector2.Zero;
            offset.Y = (float)Math.Cos(gameTime.TotalGameTime.TotalSeconds * frequency) * amplitude;
            Position += offset;
        }

        protected override void FireBullet(Vector2 direction, Vector2 position)
        {
            if (!Dead)
            {
                Projectile bullet = new ProjectileBullet(Config.EnemySphereBulletSheet);
                bullet.CollisionList = PlayerShip.PlayerShips;
                bullet.Position = position;
                bullet.Direction = direction;
                bullet.Speed = Config.EnemySphereBulletSpeed;
                bullet.Damage = Config.EnemySphereBulletDamage;
                bullet.ExplosionSpriteSheet = Config.ProjectileExplosion;
            }
        }
    }
}
