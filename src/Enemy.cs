/*
 * Base for hostile nodes. Each one joins the shared Enemies list, which player missiles and plasma
 * use as their collision list. Its own collisions target player ships. Every update it culls
 * itself off screen, and on contact it trades damage with the other node based on each side's
 * health.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace GalacticThunder
{
    class Enemy : Ship
    {
        public static List<GameNode> Enemies = new List<GameNode>(); 

        public Enemy(SpriteSheet spriteSheet) : base(spriteSheet)
        {
            Enemies.Add (this);
            // Enemies collide only with player ships by default.
            CollisionList = PlayerShip.PlayerShips;
        }

        public override void Remove()
        {
            Enemies.Remove (this);
            base.Remove();
        }
        public override void Update(GameTime gameTime)
        {
            // The off-screen check runs before the move in the base Update.
            RemoveOffScreen();
            base.Update(gameTime);
        }

        public override void Collide(GameNode node){
            //inflict damage
            


            PlayerShip playerShipInstance = node as PlayerShip;
            // Contact with an invincible player is ignored entirely, and neither side takes
            // damage.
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

            // The node's health is read before it is damaged, so each side takes the other's
            // pre-contact health. For example, an enemy with 3 health hitting a player with 5
            // deals 3 and takes 5.
            int healthHolder = node.Health;

            node.TakeDamage(Health);
            TakeDamage(healthHolder);

        }
    }
}
