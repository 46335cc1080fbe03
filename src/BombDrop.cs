/*
 * Runs a bomber enemy that patrols sideways and repeatedly opens, drops a set number of bombs,
 * closes and waits. A timer ends each idle wait. Update then moves the state through Opening,
 * Firing and Closing, using the sprite frame and the bomb count. DropBomb is installed as
 * FireAction; it spawns each bomb and counts it. Each instance is listed in the static bombdrops
 * list until Remove takes it out and stops the idle timer.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Graphics;

namespace GalacticThunder
{
    class BombDrop : EnemyShip
    {
        public static List<BombDrop> bombdrops = new List<BombDrop>();

        Timer bombDropTimer;
        BombDropState state;
        /// <summary>
        /// Bombs spawned in the current Firing phase; it is reset to 0 when Closing begins.
        /// </summary>
        int bombCount;

        public BombDrop(SpriteSheet spriteSheet)
            : base(spriteSheet)
        {
            bombdrops.Add(this);

            Health = Config.BombDropHealth;
            
            ExplosionSpriteSheet = Config.LargeExplosion;

            FireAction = DropBomb;
            Weapon = new WeaponSingle(this);
            Weapon.Direction = new Vector2(0, 1);
            Weapon.Offset = new Vector2(-Sprite.Width / 4, Sprite.Height);

            fireTimer = new Timer();
            fireTimer.Fire += new NotifyHandler(fireTimer_Fire);

            bombDropTimer = new Timer();
            bombDropTimer.Fire += new NotifyHandler(bombDropTimer_Fire);
            // The first open cycle waits one BombDropTimerInterval from construction.
            bombDropTimer.Start(Config.BombDropTimerInterval);

            Sprite.Direction = AnimationDirection.Stop;
            state = BombDropState.Idle;
        }

        void bombDropTimer_Fire()
        {
            // Stopped here and started again only when Closing finishes, so the idle wait does not
            // run during an open cycle.
            bombDropTimer.Stop();
            state = BombDropState.Opening;
        }

        public override void Update(GameTime gameTime)
        {
            // While the level six boss is active, the ship heads left at double speed and skips
            // the edge bounce below, so it keeps going left.
            if (LevelSixController.LevelSixBossActive == true)
            {
                Direction.X = -1;
                Speed = Config.BombDropMovementSpeed * 2;
            }
            if (LevelSixController.LevelSixBossActive == false)
            {
                // Otherwise it bounces between the screen edges, using Sprite.Origin.X as the
                // margin. With origin 50 and screen width 1280 it turns at x 50 and x 1230.
                if (Position.X <= Sprite.Origin.X)
                {
                    Direction.X = 1;
                }
                else if (Position.X >= Config.ScreenWidth - Sprite.Origin.X)
                {
                    Direction.X = -1;
                }
            }
            switch (state)
            {
                case BombDropState.Opening:
                    {
                        Sprite.Direction = AnimationDirection.Forward;
                        // Frame 7 is taken as fully open; bombing starts only then.
                        if (Sprite.Frame == 7)
                        {
                            Sprite.Direction = AnimationDirection.Stop;
                            state = BombDropState.Firing;
                            fireTimer.Start(Config.BombDropFireInterval);
                        }
                        break;
                    }
                case BombDropState.Firing:
                    {
                        // bombCount rises in DropBomb, so this checks shots already taken.
                        // Reaching DroppedBombCount ends firing and plays the opening animation
                        // backward.
                        if (bombCount >= Config.DroppedBombCount)
                        {
                            fireTimer.Stop();
                            Sprite.Direction = AnimationDirection.Reverse;
                            state = BombDropState.Closing;
                            bombCount = 0;
                        }
                        break;
                    }
                case BombDropState.Closing:
                    {
                        // Once the reverse animation is back at frame 0, the ship idles and the
                        // wait for the next cycle restarts.
                        if (Sprite.Frame == 0)
                        {
                            Sprite.Direction = AnimationDirection.Stop;
                            state = BombDropState.Idle;
                            bombDropTimer.Start(Config.BombDropTimerInterval);
                        }
                        break;
                    }
            }
            base.Update(gameTime);
        }

        protected void DropBomb(Vector2 direction, Vector2 position)
        {
            // A dead ship spawns nothing, and its count does not change.
            if (Dead == true)
            {
                return;
            }

            Vector2 weaponOffset = new Vector2(95, -80);

            Projectile projectile = new BombDropBombs(Config.DroppedBombSpriteSheet);
            // The fixed (95, -80) shift is added to the given position, so (300, 200) becomes
            // (395, 120).
            projectile.Position = position + weaponOffset;
            projectile.Direction = direction;
            projectile.Speed = Config.DroppedBombSpeed;
            bombCount++;
        }

        public override void Remove()
        {
            bombDropTimer.Stop();
            bombdrops.Remove(this);
            base.Remove();
        }
    }
}
