using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalacticThunder
{
    /* 
     * A simple class to instantiate, draw, and update the motion of
     * linear projectiles fired in the game. 
     */
    class ProjectilePlasma : Projectile
    {
        public ProjectilePlasma(SpriteSheet spriteSheet)
            : base(spriteSheet)
        {

        }

        /*
         * We toggle toggle collision and shooting sounds. When this prohjectile
         * is fired from multiple guns, one will sound at a time. Set sound
         * indenpendently.
         */
        private static bool plasmaCollisionSoundToggle;
        private static bool plasmaFireSoundToggle;
        /// <summary>
        /// The new bullet registers itself in Nodes and Projectiles, so no reference needs to be
        /// kept. The static toggle flips on each shot, so only every second shot plays the fire
        /// sound.
        /// </summary>
        public static void FirePlasmaBullet(Vector2 direction, Vector2 position)
        {

            plasmaFireSoundToggle = !plasmaFireSoundToggle;
            if(plasmaFireSoundToggle)
                AudioManager.PlaySound(SoundName.BulletFire, 0.05f * Config.MasterVolumeMultiplier);


            ProjectilePlasma bullet = new ProjectilePlasma(Config.WaveFireProjectileSheet);

            //define position
            bullet.Position = position;

            bullet.Direction = direction;
            bullet.ExplosionSpriteSheet = Config.ProjectileExplosion;
            // Plasma bullets hit only enemies.
            bullet.CollisionList = Enemy.Enemies;

            //fetch damage
            bullet.Damage = Config.WaveBulletDamage;
            bullet.Speed = Config.WaveBulletSpeed;

            
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            Color waveBulletColor = Color.LightSteelBlue; 
            // Drawn at twice the sprite size, but Bounds and the pixel checks still use the
            // unscaled frame.
            spriteBatch.Draw(Sprite.Texture, Position, Sprite.FrameBounds, waveBulletColor, 0.0f, Sprite.Origin, 2.0f, SpriteEffects.None, 0.0f);
        }

        /// <summary>
        /// This replaces Projectile.Collide and has no invincibility checks. The shared toggle
        /// flips on every hit, so only every second hit plays the hit sound.
        /// </summary>
        public override void Collide(GameNode node) {
            // Toggle collision sound
            plasmaCollisionSoundToggle = !plasmaCollisionSoundToggle;
            playCollisionSound = plasmaCollisionSoundToggle;

            LevelStructure levelStrucinstance = node as LevelStructure;
            if (levelStrucinstance != null)
            {
                TakeDamage(Health);
            }
            else
            {
                //play hit sound
                if (playCollisionSound)
                {
                    
                    AudioManager.PlaySound(SoundName.ProjectileHit, 0.3f * Config.MasterVolumeMultiplier, -1f, 0f);
                }

                TakeDamage(node.Health);
                node.TakeDamage(Damage);
            }
        }
    }
}
