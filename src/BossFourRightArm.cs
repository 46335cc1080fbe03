/*
 * A flame-throwing stage four boss arm that adds itself to the boss section list when built and
 * ignores all damage. While IsActive is true it plays its animation forward until frame 6, then
 * halts and marks itself in firing position. When inactive it clears that flag at once and plays
 * in reverse back to frame 0. Its burst weapon aims left with a 50-pixel offset, and each shot
 * spawns a flame projectile that collides with player ships, but only while the arm is alive and
 * in firing position.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace GalacticThunder
{
    class BossFourRightArm : Attachment
    {
        public bool IsActive;

        /// <summary>
        /// Written only by Update; the read-only property exposes it to other code.
        /// </summary>
        private bool inFiringPosition;
        public bool InFiringPosition
        {
            get { return inFiringPosition; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="spriteSheet">Sprite sheet</param>
        public BossFourRightArm(SpriteSheet spriteSheet)
            : base(spriteSheet)
        {
            // Add this to our list of boss parts
            BossLevelFour.BossFourSections.Add(this);

            Health = Config.StageFourBossHealth;
            CollisionList = PlayerShip.PlayerShips;
            Sprite.Direction = AnimationDirection.Stop;

            FireAction = new FireAction(FireBullet);
            this.Weapon = new WeaponBurst(this, Config.FlameColumnFireInterval, Config.FlameColumnBurstTotal);
            this.Weapon.Direction = new Vector2(-1, 0);
            this.Weapon.Offset = new Vector2(-50, 0);

            IsActive = false;
            this.inFiringPosition = false;
        }

        /// <summary>
        /// Empty override, so incoming damage never lowers this arm's health.
        /// </summary>
        public override void TakeDamage(int amount)
        {

        }


        public override void Update(GameTime gameTime)
        {
            if (IsActive)
            {
                // Frame 6 is where the forward animation stops and firing becomes allowed.
                if (Sprite.Frame == 6)
                {
                    this.Sprite.Direction = AnimationDirection.Stop;
                    this.inFiringPosition = true;
                }
                else
                {
                    this.Sprite.Direction = AnimationDirection.Forward;
                }
            }
            else
            {
                // Cleared before the reverse animation finishes, so FireBullet stops spawning
                // flames as soon as the arm is deactivated.
                this.inFiringPosition = false;
                if (Sprite.Frame == 0)
                {
                    this.Sprite.Direction = AnimationDirection.Stop;
                }
                else
                {
                    this.Sprite.Direction = AnimationDirection.Reverse;
                }
            }

            base.Update(gameTime);
        }

        void FireBullet(Vector2 direction, Vector2 position)
        {
            // Are we dead?
            if (!Dead && this.inFiringPosition)
            {

                AudioManager.PlaySound(SoundName.FlameThrower, .5f * Config.MasterVolumeMultiplier);

                ProjectileFlame projectile = new ProjectileFlame(Config.FlameSheet);
                projectile.CollisionList = PlayerShip.PlayerShips;

                // Set projectile properties
                projectile.Position = position;
                projectile.Direction = direction;
                projectile.Speed = Config.FlameThrowerSpeed;
                projectile.Damage = Config.StageFourBossFlameDamage;
                // A null explosion sheet means the flame carries no explosion sheet of its own.
                projectile.ExplosionSpriteSheet = null;
            }
        }

    }



}
