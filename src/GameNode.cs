using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace GalacticThunder
{
    /// <summary>
    /// A node that can collide, take damage and explode. Each update it checks the nodes in its
    /// CollisionList and calls Collide on a hit.
    /// </summary>
    class GameNode : Node
    {
        #region Fields

        static Random random = new Random();

        public int Health;
        public List<GameNode> CollisionList;
        public SpriteSheet ExplosionSpriteSheet;

        /// <summary>
        /// Puts the normal texture back once a hit has shown for Config.DamageEffectTimeout.
        /// </summary>
        protected Timer hitTimer;

        #endregion

        public GameNode(SpriteSheet spriteSheet)
            : base(spriteSheet)
        {
            hitTimer = new Timer();
            hitTimer.Fire += new NotifyHandler(hitTimer_Fire);
        }

        void hitTimer_Fire()
        {
            hitTimer.Stop();
            Sprite.TextureIndex = 0;
        }

        #region Update

        /// <summary>
        /// Runs backwards so a node that leaves the list in Collide doesn't shift the ones still
        /// to be checked.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            if (CollisionList != null)
            {
                for (int i = CollisionList.Count - 1; i >= 0 && !Dead; i--)
                {
                    if (i < CollisionList.Count && CollisionList[i] != this && !CollisionList[i].Dead &&
                        Node.CheckCollision(this, CollisionList[i]))
                    {
                        Collide(CollisionList[i]);
                    }
                }
            }

            base.Update(gameTime);
        }

        public virtual void Collide(GameNode node)
        {
        }

        #endregion

        #region Damage

        /// <summary>
        /// A dead node takes no more damage, so it explodes and is removed once.
        /// </summary>
        public virtual void TakeDamage(int amount)
        {
            if (Dead)
            {
                return;
            }

            Health -= amount;

            if (Health <= 0)
            {
                Action_Explode(this, EventArgs.Empty);
                Remove();
            }
            else
            {
                Sprite.TextureIndex = 1;
                hitTimer.Start(Config.DamageEffectTimeout);
            }
        }

        /// <summary>
        /// For Node.Perform: leaves the explosion of the node it is called on where it stands.
        /// </summary>
        public static void Action_Explode(object sender, EventArgs e)
        {
            GameNode node = sender as GameNode;
            if (node != null && node.ExplosionSpriteSheet != null)
            {
                new EffectNode(node.ExplosionSpriteSheet, node.Position);
            }
        }

        #endregion

        #region Removal

        public virtual void RemoveOffScreen()
        {
            RemoveOutOfBounds(new Rectangle(0, 0, Config.ScreenWidth, Config.ScreenHeight));
        }

        /// <summary>
        /// Removes the node once no part of it is inside the bounds.
        /// </summary>
        public virtual void RemoveOutOfBounds(Rectangle bounds)
        {
            if (!bounds.Intersects(Bounds))
            {
                Remove();
            }
        }

        #endregion

        /// <summary>
        /// A random entry, or null for an empty list.
        /// </summary>
        public static GameNode PickRandomNode(List<GameNode> nodes)
        {
            if (nodes.Count == 0)
            {
                return null;
            }
            return nodes[random.Next(nodes.Count)];
        }
    }
}
