namespace GalacticThunder
{
    #region Using Statements
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.GamerServices;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using Microsoft.Xna.Framework.Media;
    #endregion
    class ProjectileBombSecondShards : Projectile
    {
        public ProjectileBombSecondShards(SpriteSheet spriteSheet) : base(spriteSheet)
        {
            // Shards hit without the usual collision sound.
            playCollisionSound = false;
        }

        /// <summary>
        /// Shards test their own collision list and also every level structure, so terrain stops
        /// them too.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            RemoveOffScreen();
            Move(Direction * Speed);
            this.Sprite.Update(gameTime);

            if (this.CollisionList != null)
            {
                // Walked backwards so that if Collide removes an entry, the next one is not
                // skipped; a boss's Collide can remove several, so i is checked against Count.
                // A shard spent on one enemy hits no more.
                for (int i = this.CollisionList.Count - 1; i >= 0 && !Dead; i--)
                {
                    if (i < this.CollisionList.Count && CheckCollisionSimple(this, this.CollisionList[i]))
                    {
                        Collide(this.CollisionList[i]);
                    }
                }
            }

            if (LevelStructure.LevelStructures != null)
            {
                // Same backwards walk, for level structures.
                for (int i = LevelStructure.LevelStructures.Count - 1; i >= 0; i--)
                {
                    if (CheckCollisionSimple(this, LevelStructure.LevelStructures[i]))
                    {
                        Collide(LevelStructure.LevelStructures[i]);
                    }
                }
            }

        }
    }
}
