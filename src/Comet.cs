/*
 * Comet enemy that keeps its starting heading until it reaches a randomly chosen x position, then
 * turns to fly diagonally down and to the left. Any hit deals fixed damage to the node it touches
 * and destroys the comet. Removal drops a cash powerup at the comet's position. The explosion
 * sounds play only when the comet ends near the visible screen and the game is not resetting.
 */
using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GalacticThunder
{
    class Comet : Enemy
    {
        private PowerupCash500 cashPowerup;
        private Random random;
        private int shootingPosition;

        public Comet(SpriteSheet spriteSheet) : base(spriteSheet)
        {
            Health = Config.CometHealth;
            ExplosionSpriteSheet = Config.CometExplosionSheet;

            random = new Random();
            // The turn point falls in [ScreenWidth/4, ScreenWidth). For example, a width of 800
            // gives an x between 200 and 799.
            shootingPosition = random.Next(Config.ScreenWidth / 4, Config.ScreenWidth);
        }

        public override void Remove()
        {
            //on remove produce a cash powerup 
            cashPowerup = new PowerupCash500(Config.PowerupCash500Sheet);
            // The powerup is created before base.Remove runs, so it copies the comet's position at
            // the moment of death.
            cashPowerup.Position = Position;
            cashPowerup.Direction = new Vector2(-1, 0);
            cashPowerup.Speed = Config.SpawnedPowerupSpeed + 2;
            //called when we "die"
            //do explosion sounds
            Rectangle screenBounds = new Rectangle(0, 0, Config.ScreenWidth, Config.ScreenHeight);
            // Growing the screen rectangle by the sprite origin counts a comet whose centre is up
            // to half a sprite past an edge as on screen. Comets culled further out stay silent.
            screenBounds.Inflate((int)Sprite.Origin.X, (int)Sprite.Origin.Y);
            if (screenBounds.Contains((int)Position.X, (int)Position.Y) && Game1.GameResetting == false)
            {
                AudioManager.PlaySound(SoundName.ProjectileHit, 0.4f * Config.MasterVolumeMultiplier, -0.5f);
                AudioManager.PlaySound(SoundName.CometExplosion, 0.4f * Config.MasterVolumeMultiplier, -0.4f);
            }
            
            base.Remove();
        }

        public override void Collide(GameNode node)
        {
            PlayerShip playerShipInstance = node as PlayerShip;
            // An invincible player is left unharmed, and the comet also survives the contact.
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


            //exploding a comet damages the player too
            AudioManager.PlaySound(SoundName.ProjectileHit, 1.0f * Config.MasterVolumeMultiplier);
            // The node takes fixed comet damage rather than the comet's remaining health.
            node.TakeDamage(Config.CometDamage);
            // The comet takes its full starting health as damage, so a single contact destroys an
            // undamaged comet.
            TakeDamage(Config.CometHealth);
        }

        public override void Update(GameTime gameTime)
        {
            // From the turn point onward, the heading is reset every frame to (-1, 1) normalized,
            // roughly (-0.707, 0.707). Speed is unchanged, so the comet keeps the same pace on the
            // diagonal.
            if (Position.X <= shootingPosition)
            {
                Direction = new Vector2(-1, 1);
                Direction.Normalize();
            }
            
            base.Update(gameTime);
        }
    }
}
