/*
 * Launches a LavaPitFireball each time its timer fires, from a random point near the emitter and
 * heading upward at a random tilt, while the emitter itself takes part in no collisions. The timer
 * keeps firing until Remove stops it, and Update drops the emitter once it is off screen.
 */
namespace GalacticThunder
{
    #region Using Statements
    using Microsoft.Xna.Framework;
    using System;
    #endregion
    class LavaPitFireballEmitter : GameNode
    {
        private LavaPitFireball fireball;
        private Timer fireballTimer;
        private Random random;
        private float fireballAngle;

        public LavaPitFireballEmitter(SpriteSheet spriteSheet) : base(spriteSheet)
        {
            this.CollisionList = null;

            fireballTimer = new Timer();
            fireballTimer.Fire += new NotifyHandler(fireballTimer_Fire);
            fireballTimer.Start(Config.FireballInterval);

            random = new Random();
        }

        void fireballTimer_Fire()
        {
            // Random.Next excludes its upper bound, so the tilt runs from -FireballMaxAngle to one
            // degree short of +FireballMaxAngle; negative values lean the fireball left, positive
            // ones right.
            fireballAngle = random.Next(-Config.FireballMaxAngle, Config.FireballMaxAngle);

            fireball = new LavaPitFireball(Config.FireballSpriteSheet);
            // x is picked from 50 left of the emitter to 49 right of it; y matches the emitter.
            fireball.Position = new Vector2(random.Next((int)this.Position.X - 50, (int)this.Position.X + 50), this.Position.Y);
            fireball.Speed = Config.FireballSpeed;
            fireball.Direction = RotateVector(new Vector2(0, -1), MathHelper.ToRadians(fireballAngle));
            fireball.Direction.Normalize();
        }

        private Vector2 RotateVector(Vector2 direction, float radians)
        {
            float angle = (float)Math.Atan2(direction.Y, direction.X); // find current angle 
            angle += radians; // add the rotation

            return new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle));
            // reinit the vector
        }

        public override void Update(GameTime gameTime)
        {
            RemoveOffScreen();
            base.Update(gameTime);
        }

        #region Remove and Pause
        public override void Remove()
        {
            fireballTimer.Stop();
            base.Remove();
        }
        #endregion
    }
}
