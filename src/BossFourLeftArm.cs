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
    /// <summary>
    /// Missile arm of the stage four boss, the counterpart of BossFourRightArm: while active it
    /// unfolds, and once in firing position each StartFire launches one ProjectileBossFourMissile.
    /// </summary>
    class BossFourLeftArm : Attachment
    {
        public bool IsActive;

        private bool inFiringPosition;
        public bool InFiringPosition
        {
            get { return inFiringPosition; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="spriteSheet">Sprite sheet</param>
        public BossFourLeftArm(SpriteSheet spriteSheet)
            : base(spriteSheet)
        {
            // Add this to our list of boss parts
            BossLevelFour.BossFourSections.Add(this);

            Health = Config.StageFourBossHealth;
            CollisionList = PlayerShip.PlayerShips;
            Sprite.Direction = AnimationDirection.Stop;

            FireAction = new FireAction(FireBullet);
            this.Weapon = new WeaponSingle(this);
            this.Weapon.Direction = new Vector2(-1, 0);
            this.Weapon.Offset = new Vector2(-50, 0);

            IsActive = false;
            this.inFiringPosition = false;
        }

        /// <summary>
        /// Left empty so the arm cannot be damaged, like the right arm.
        /// </summary>
        public override void TakeDamage(int amount)
        {

        }

        public override void Update(GameTime gameTime)
        {
            if (IsActive)
            {
                // Frame 6 is the last frame of the unfolding animation. The arm stops there and
                // only then counts as ready to fire.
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
                // Not ready as soon as the arm is deactivated, even before it has folded back to
                // frame 0.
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
            if (!Dead && this.inFiringPosition)
            {
                AudioManager.PlaySound(SoundName.BombLaunch, 0.5f * Config.MasterVolumeMultiplier, -0.5f);

                // The missile speeds up as it flies and breaks into a wave of shots 300 pixels on.
                ProjectileBossFourMissile missile = new ProjectileBossFourMissile(Config.StageFiveBossMissileSpriteSheet, position);
                missile.Position = position;
                missile.Direction = direction;
                missile.Speed = Config.StageFourBossBaseMissileSpeed;
                missile.ExplosionSpriteSheet = Config.ProjectileExplosion;
            }
        }
    }
}
