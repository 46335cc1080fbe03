/*
 * Fires the stage-five boss's missile salvo and gives each missile its own collision rules and
 * acceleration. FireMissile plays a launch sound, then rolls four independent coin flips. Each win
 * spawns one leftward missile 30 px left of the given position: two inner slots sit up to 15 px
 * above or below, and two outer slots sit 15 to 35 px above or below. So a salvo holds 0 to 4
 * missiles. Each missile speeds up on every update, ignores invincible ships and shields, and
 * trades damage with anything else it hits.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalacticThunder
{
    class ProjectileBossFiveMissile : Projectile
    {
        public ProjectileBossFiveMissile(SpriteSheet spriteSheet)
            : base(spriteSheet)
        {

        }

        public static void FireMissile(Vector2 direction, Vector2 position)
        {
            Vector2 offset = new Vector2(-30, 0);

            System.Random random = new System.Random();

            // The sound plays before any roll, so it is heard even when all four rolls give 1 and
            // no missile spawns.
            AudioManager.PlaySound(SoundName.BombLaunch, 0.5f * Config.MasterVolumeMultiplier, -0.5f, 0.0f);

            float randomHeight;
            // Next(2) returns 0 or 1, so each slot spawns with even odds independently of the
            // others.
            int randomNum = random.Next(2);

            if (randomNum == 0)
            {
                ProjectileBossFiveMissile missile = new ProjectileBossFiveMissile(Config.StageFiveBossMissileSpriteSheet);
                // NextDouble is in [0,1), so the offset is in [0,15); a draw of 0.4 puts the
                // missile 6 px above position.Y.
                randomHeight = (float)random.NextDouble() * 15;
                missile.Position = new Vector2(position.X + offset.X, position.Y - randomHeight);
                missile.Direction = new Vector2(-1, 0);
                missile.Speed = Config.StageFiveBossBaseMissileSpeed;
                missile.Damage = Config.StageFiveBossMissileDamage;
                missile.CollisionList = PlayerShip.PlayerShips;
                missile.ExplosionSpriteSheet = Config.ProjectileExplosion;
            }

            randomNum = random.Next(2);

            if (randomNum == 0)
            {
                ProjectileBossFiveMissile missile1 = new ProjectileBossFiveMissile(Config.StageFiveBossMissileSpriteSheet);
                randomHeight = (float)random.NextDouble() * 15;
                // Same range as the first slot, but below position.Y.
                missile1.Position = new Vector2(position.X + offset.X, position.Y + randomHeight);
                missile1.Direction = new Vector2(-1, 0);
                missile1.Speed = Config.StageFiveBossBaseMissileSpeed;
                missile1.Damage = Config.StageFiveBossMissileDamage;
                missile1.CollisionList = PlayerShip.PlayerShips;
                missile1.ExplosionSpriteSheet = Config.ProjectileExplosion;
            }

            randomNum = random.Next(2);

            if (randomNum == 0)
            {
                ProjectileBossFiveMissile missile2 = new ProjectileBossFiveMissile(Config.StageFiveBossMissileSpriteSheet);
                // Draws under 15 are raised to 15, so the offset lies in [15,35) and about 15 of
                // every 35 draws land exactly on 15; a draw of 0.2 gives 7 and becomes 15.
                randomHeight = (float)random.NextDouble() * 35;
                if (randomHeight < 15)
                    randomHeight = 15;
                missile2.Position = new Vector2(position.X + offset.X, position.Y - randomHeight);
                missile2.Direction = new Vector2(-1, 0);
                missile2.Speed = Config.StageFiveBossBaseMissileSpeed;
                missile2.Damage = Config.StageFiveBossMissileDamage;
                missile2.CollisionList = PlayerShip.PlayerShips;
                missile2.ExplosionSpriteSheet = Config.ProjectileExplosion;
            }

            randomNum = random.Next(2);

            if (randomNum == 0)
            {
                ProjectileBossFiveMissile missile3 = new ProjectileBossFiveMissile(Config.StageFiveBossMissileSpriteSheet);
                randomHeight = (float)random.NextDouble() * 35;
                if (randomHeight < 15)
                    randomHeight = 15;
                // Mirror of the previous slot, below position.Y.
                missile3.Position = new Vector2(position.X + offset.X, position.Y + randomHeight);
                missile3.Direction = new Vector2(-1, 0);
                missile3.Speed = Config.StageFiveBossBaseMissileSpeed;
                missile3.Damage = Config.StageFiveBossMissileDamage;
                missile3.CollisionList = PlayerShip.PlayerShips;
                missile3.ExplosionSpriteSheet = Config.ProjectileExplosion;
            }


        }

        public override void Collide(GameNode node)
        {
            // Contact with an invincible ship or shield is ignored completely: no damage, no
            // sound, and the missile keeps flying.
            PlayerShip playerShip = node as PlayerShip;
            if (playerShip != null)
            {
                if (playerShip.IsInvincible)
                    return;
            }

            AttachmentPlayerShield playerShield = node as AttachmentPlayerShield;
            if (playerShield != null)
            {
                if (playerShield.isInvincible)
                    return;
            }

            // Hitting level structure makes the missile take damage equal to its own health, and
            // the structure takes none.
            if (node is LevelStructure)
            {
                TakeDamage(Health);

                if (playCollisionSound)
                {
                    AudioManager.PlaySound(SoundName.ProjectileHit, 0.1f * Config.MasterVolumeMultiplier, -1.0f, 0.0f);
                }
                return;
            }

            if (playCollisionSound)
            {
                AudioManager.PlaySound(SoundName.ProjectileHit, 0.1f * Config.MasterVolumeMultiplier, -1.0f, 0.0f);
            }
            // Otherwise each side damages the other: the missile loses the other node's health and
            // the node loses the missile's Damage.
            TakeDamage(node.Health);
            node.TakeDamage(Damage);
        }

        public override void Update(GameTime gameTime)
        {
            // Adds 0.5 before each base update, so after 10 updates Speed is the base speed plus
            // 5; the growth is per update, not per second.
            Speed += 0.5f;
            base.Update(gameTime);
        }


    }
}
