/*
 * Base for shots. Each starts with 1 health and deals 1 damage unless changed, and it joins the
 * static Projectiles list. Every update it pixel-tests against level structures, which spend the
 * shot without damaging the structure, then culls itself off screen and moves. Against other nodes
 * it trades damage.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace GalacticThunder
{
    class Projectile : GameNode
    {
        public static List<Projectile> Projectiles = new List<Projectile>();
        public int Damage = 1;
        /// <summary>
        /// This defaults to false, so the base hit sound plays only for subclasses that set it.
        /// </summary>
        protected bool playCollisionSound;
        public Projectile(SpriteSheet spriteSheet)
            : base(spriteSheet)
        {
            // With 1 health, almost any damage spends the projectile.
            Health = 1;
            Projectiles.Add (this);
        }

        public override void Collide(GameNode node) {

            PlayerShip playerShipInstance = node as PlayerShip;
            if (playerShipInstance != null && playerShipInstance.IsInvincible)
            {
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
                // The shot takes its own health as damage, spending it while the structure is left
                // intact.
                TakeDamage(Health);

            }
            else
            {
                //play hit sound
                if (playCollisionSound)
                {
                    AudioManager.PlaySound(SoundName.ProjectileHit, 0.3f * Config.MasterVolumeMultiplier, -1f, 0f);
                }

                // The shot takes the node's current health before damaging it. For example, a shot
                // with 1 health hitting a node with 3 takes 3, and the node takes Damage.
                TakeDamage(node.Health);
                node.TakeDamage(Damage);
            }  
        }

        public override void Update(GameTime gameTime)
        {

            // The structure list may be null when no level structures exist.
            if (LevelStructure.LevelStructures != null)
            {
                for (int i = LevelStructure.LevelStructures.Count - 1; i >= 0; i--)  
                {

                    // This uses the per-pixel test, so transparent areas of structures let shots
                    // pass.
                    if (Node.CheckCollision(this, LevelStructure.LevelStructures[i]))
                    {

                        Collide(LevelStructure.LevelStructures[i]);

                    }



                }
            }

            //update bullet position
            RemoveOffScreen();

            // The base update then moves the shot by Direction times Speed.
            base.Update(gameTime);
        }

        public override void Remove()
        {
            Projectiles.Remove(this);
            base.Remove();
        }
    }
}
