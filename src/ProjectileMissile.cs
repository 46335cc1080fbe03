/*
 * Missile that, when built with tracking on, picks a random node from its collision list and turns
 * toward it a little each frame. It picks again whenever the target dies. It is drawn rotated to
 * its heading and may travel half a screen past each edge before being culled. FireMissile
 * launches a tracking missile aimed at enemies.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace GalacticThunder
{
    class ProjectileMissile : Projectile
    {
        /// <summary>
        /// The current target, or null when none is chosen yet.
        /// </summary>
        GameNode target;
        bool tracking;
        public ProjectileMissile(SpriteSheet spriteSheet, bool tracking)
            : base(spriteSheet)
        {
            playCollisionSound = true;
            this.tracking = tracking;
        }

        public override void Update(GameTime gameTime)
        {
            // A new target is sought whenever there is none or it has died. Non-tracking missiles
            // never acquire one and fly straight.
            if (target == null || target.Dead)
            {
                if (tracking)
                {
                    AcquireTarget();
                }
            }

            if (target != null && !target.Dead)
            {
                Vector2 relative = Vector2.Normalize(target.Position - Position);
                // A fraction of the unit vector toward the target is added and the result
                // renormalized, so the heading bends gradually. For example, heading (-1,0), a
                // target straight up and an increment of 0.1 give about (-0.995,-0.0995).
                Direction += relative * Config.MissileTurnIncrement;
                Direction.Normalize();
            }

            base.Update(gameTime);
        }

        public override void RemoveOffScreen()
        {
            Rectangle screenBounds = new Rectangle(0, 0, Config.ScreenWidth, Config.ScreenHeight);
            // The cull area is twice the screen size, centred on it. For example, an 800×600
            // screen gives (-400,-300) with size 1600×1200.
            screenBounds.Inflate(Config.ScreenWidth / 2, Config.ScreenHeight / 2);
            RemoveOutOfBounds(screenBounds);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // Half a turn is added to the heading angle, so a missile flying right (angle 0) is
            // drawn rotated by π.
            float rotation = (float)Math.Atan2(Direction.Y, Direction.X) + (float)Math.PI;
            // The current frame is drawn at scale 1 with the computed rotation.
            spriteBatch.Draw(Sprite.Texture, Position, Sprite.FrameBounds, Color.White, rotation, Sprite.Origin, 1.0f, SpriteEffects.None, 0.0f);
        }

        void AcquireTarget()
        {
            if (CollisionList != null)
            {
                // Any node in the collision list may be chosen, not the nearest one.
                target = GameNode.PickRandomNode(CollisionList);
            }
        }
        
        public static void FireMissile(Vector2 direction, Vector2 position)
        {
            // The missile spawns 15 px left of the given point.
            Vector2 offset = new Vector2(-15.0f, 0.0f);
            // No reference is kept, because the Node and Projectile constructors register the
            // missile in their static lists.
            Projectile missile = new ProjectileMissile(Config.MissileSpriteSheet, true);
            missile.Position = position + offset;
            missile.Direction = direction;
            missile.Speed = Config.MissileSpeed;
            missile.Damage = Config.MissileDamage;
            // Player missiles collide with, and track, members of the shared Enemies list.
            missile.CollisionList = Enemy.Enemies;
            missile.ExplosionSpriteSheet = Config.ProjectileExplosion;
        }



        public override void Collide(GameNode node) { 
        
            PlayerShip playerShipInstance = node as PlayerShip;
            if (playerShipInstance != null && playerShipInstance.IsInvincible) { 
                //don't harm us if we're invincible 
                return; 
            } 
 
            //Attachments hit a player, it went invincible mid-flight! 
            if((node as AttachmentPlayerShield) != null && ((AttachmentPlayerShield)node).isInvincible) 
            { 
                return; 
            } 
 
            LevelStructure levelStrucinstance = node as LevelStructure; 
            if (levelStrucinstance != null) 
            { 
                // Like the base class, hitting a structure spends the missile, but here a quiet
                // hit sound also plays.
                TakeDamage(Health); 
 
                //play graze sound (when shooting a structure) 
                if (playCollisionSound) 
                { 
                    AudioManager.PlaySound(SoundName.ProjectileHit, 0.1f * Config.MasterVolumeMultiplier, -1f, 0f); 
                } 
            } 
            else 
            { 
                //play collision sound 
                if (playCollisionSound) 
                { 
                    AudioManager.PlaySound(SoundName.ProjectileHit, 0.1f * Config.MasterVolumeMultiplier, -1f, 0f); 
                } 
 
                // Same trade as Projectile: the missile takes the node's health, then deals its
                // Damage.
                TakeDamage(node.Health); 
                node.TakeDamage(Damage); 
            } 
        }

    }
}
