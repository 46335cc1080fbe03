/*
 * Scene-graph base. Every node registers in the static Nodes list, owns a sprite, and can follow a
 * parent's movement. UpdateNodes and RemoveDead walk the list backwards. Remove only flags a node
 * and its children dead, and RemoveDead later detaches them and drops them from the list.
 * Collision offers a per-pixel alpha test and a cheaper box-only test.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;

namespace GalacticThunder
{
    class Node
    {
        public static List<Node> Nodes = new List<Node>();
        Node parent;
        public Node Parent {get{ return parent; }}

        /// <summary>
        /// A texel counts as solid when its alpha is above 48 out of 255.
        /// </summary>
        const int ALPHA_THRESHOLD = 48;

        List<Node> children = new List<Node>();

        Vector2 position;
        public Vector2 Position
        {
            get { return position; }
            // Assigning Position moves by the difference, so children follow. For example, moving
            // a parent from (10,10) to (15,10) shifts it and every child by (5,0).
            set { Move(value - position); }
        }

        public Vector2 Direction;
        public float Speed;
        public Sprite Sprite;

        public Node(SpriteSheet spriteSheet)
        {
            Nodes.Add(this);
            Sprite = new Sprite(spriteSheet);
        }

        public void SetParent(Node parent)
        {
            // The node is unlinked from its old parent first so it is never listed under two
            // parents. Passing null just detaches it.
            if (this.parent != null) {
                this.parent.children.Remove(this);
            }

            this.parent = parent;

            if (parent != null) {
                parent.children.Add(this);
            }
        }

        public void Move(Vector2 amount)
        {
            position += amount;

            // Moves cascade down the whole subtree.
            foreach (Node child in children)
            {
                child.Move(amount);
            }
        }

        public static void UpdateNodes(GameTime gameTime)
        {
            // The count is read once, so nodes created during this pass are appended past it and
            // first update on the next pass.
            for (int i = Nodes.Count - 1; i >= 0; i--)
            {
                Nodes[i].Update(gameTime);
            }
        }

        public virtual void Update(GameTime gameTime)
        {
            // Speed is in pixels per call, not per second, since gameTime is not used in the step.
            Move(Direction * Speed);
            Sprite.Update(gameTime);
        }

        public virtual void Draw(SpriteBatch spriteBatch)
        {
            Sprite.Draw(spriteBatch, position, 0.0f);
        }

        bool dead;
        public bool Dead { get { return dead; } }

        public virtual void Remove()
        {
            // The node stays in Nodes, and keeps being updated, until RemoveDead runs. The flag is
            // never cleared.
            dead = true;
            // Each child's own Remove override runs, so subclass cleanup happens for children too.
            foreach (Node child in children)
            {
                child.Remove();
            }
        }

        public static void RemoveDead()
        {
            for (int i = Nodes.Count - 1; i >= 0; i--)
            {
                if (Nodes[i].dead)
                {
                    // Detaching takes the node out of its parent's children, so later Move and
                    // Perform calls skip it.
                    if (Nodes[i].parent != null)
                    {
                        Nodes[i].SetParent(null);
                    }
                    Nodes.RemoveAt(i);
                }
            }
        }

        public void Perform(EventHandler action, EventArgs e)
        {
            action(this, e);
            // The action runs on this node first, then on each child's subtree in reverse child
            // order.
            for (int i = children.Count - 1; i >= 0; --i)
            {
                children[i].Perform(action, e);
            }
        }

        public Node GetRoot()
        {
            Node root = this;
            // Climbs parent links until it reaches the node that has none.
            while(root.parent != null)
            {
                root = root.Parent;
            }

            return root;
        }

        public Rectangle Bounds
        {
            get
            {
                // The box is sprite-sized, with Position at the sprite origin. For example,
                // position (100,50), origin (16,8) and size 32×16 give (84,42,32,16).
                return new Rectangle((int)Position.X - (int)Sprite.Origin.X, (int)Position.Y - (int)Sprite.Origin.Y, Sprite.Width, Sprite.Height);
            }
        }

        public Rectangle NormalizeBounds(Rectangle rect)
        {
            // Converts a screen rectangle into texture coordinates of the current frame. With the
            // example above and FrameBounds at (64,0), a rectangle at (90,45) maps to (70,3).
            return new Rectangle(rect.X - (int)Position.X + Sprite.FrameBounds.X + (int)Sprite.Origin.X, rect.Y - (int)Position.Y + Sprite.FrameBounds.Y + (int)Sprite.Origin.Y, rect.Width, rect.Height);
        }

        public static Rectangle Intersect(Rectangle boundsA, Rectangle boundsB)
        {
            int left = Math.Max(boundsA.Left, boundsB.Left);
            int top = Math.Max(boundsA.Top, boundsB.Top);
            int right = Math.Min(boundsA.Right, boundsB.Right);
            int bottom = Math.Min(boundsA.Bottom, boundsB.Bottom);
            int width = right - left;
            int height = bottom - top;

            // A zero or negative width or height means no overlap, so rectangles that only touch
            // edges count as separate.
            if (width > 0 && height > 0)
            {
                return new Rectangle(left, top, width, height);
            }
            return Rectangle.Empty;
        }

        public static bool CheckCollision(Node nodeA, Node nodeB)
        {
            Rectangle intersection = Intersect(nodeA.Bounds, nodeB.Bounds);
           
            // The cheap box test runs first, so textures are read only when the boxes overlap.
            if (intersection == Rectangle.Empty)
            {
                //they didn't intersect
                return false;
            }

            //pixel collision
            int length = intersection.Width * intersection.Height;
            // Both pixel buffers hold one entry per overlapping pixel, read row by row, so index i
            // is the same screen pixel in each.
            Color[] aPixels = new Color[length];
            Color[] bPixels = new Color[length];
            nodeA.Sprite.Texture.GetData(0, nodeA.NormalizeBounds(intersection), aPixels, 0, length);
            nodeB.Sprite.Texture.GetData(0, nodeB.NormalizeBounds(intersection), bPixels, 0, length);

            for (int i = 0; i < length; i++)
            {
                // The first pixel that is solid in both sprites is a hit.
                if (aPixels[i].A > ALPHA_THRESHOLD && bPixels[i].A > ALPHA_THRESHOLD)
                {
                    //they collided
                    return true;
                }
            }

            //they didn't collide
            return false;
        }

        public static bool CheckCollisionSimple(Node nodeA, Node nodeB)
        {
            Rectangle intersection;

            //Flame Node specific
            ProjectileFlame FlameInstance = nodeA as ProjectileFlame;

                   if(FlameInstance != null)
                   {
                       //Shrink
                       
                       Rectangle flameBounds = nodeA.Bounds;
                       // The flame box shrinks by 50 px on every side. A flame 100 px or smaller
                       // in a dimension ends up with no area and never hits in this test.
                       flameBounds.Inflate(-50, -50);

                       //figure out hitbox on flame
                       intersection = Node.Intersect(flameBounds, nodeB.Bounds);
                   }
                   else
                   {

                       //figure out hitbox
                       intersection = Node.Intersect(nodeA.Bounds, nodeB.Bounds);

                   }

            // Only box overlap counts here, with no pixel check.
            if (intersection != Rectangle.Empty)
            {
                //they collided
                return true;
            }

            //they didn't collide
            return false;
        }
    }
}
