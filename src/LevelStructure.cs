/*
 * Serves as the base for solid scenery: every instance adds itself to the static LevelStructures
 * list on construction and leaves it in Remove, so other code can loop over all live structures.
 * Its collision list is the player ships, and touching one destroys it unless the ship or its
 * shield is flagged invincible.
 */
namespace GalacticThunder
{
    #region Using Statements
    using System.Collections.Generic;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.GamerServices;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using Microsoft.Xna.Framework.Media;
#endregion
    class LevelStructure : GameNode
    {
        public static List<LevelStructure> LevelStructures = new List<LevelStructure>();
        public bool isMoving;
        

        public LevelStructure(SpriteSheet spriteSheet)
            : base(spriteSheet)
        {
            LevelStructures.Add(this);

            this.CollisionList = PlayerShip.PlayerShips;
            isMoving = true;
        }


        /// <summary>
        /// Kills by dealing damage equal to the node's current health; an invincible player ship or
        /// an invincible shield returns early and takes none.
        /// </summary>
        public override void Collide(GameNode node)
        {
            // No damage for player spawn 
            PlayerShip playerShip = node as PlayerShip;
            if (playerShip != null)
            {
                if (playerShip.IsInvincible)
                {
                    return;
                }
            }

            AttachmentPlayerShield shield = node as AttachmentPlayerShield;
            if (shield != null)
            {
                if (shield.isInvincible)
                {
                    return;
                }
            }

            // Kill the node
            node.TakeDamage(node.Health);
        }

        public override void Update(GameTime gameTime)
        {
            // Clearing isMoving pins Speed to 0 on every update, overriding any speed set
            // elsewhere until isMoving is set again.
            if (!isMoving)
            {
                this.Speed = 0;
            }
            RemoveOffScreen();
            base.Update(gameTime);
        }

        public override void Remove()
        {
            LevelStructures.Remove(this);
            base.Remove();
        }
    }
}
