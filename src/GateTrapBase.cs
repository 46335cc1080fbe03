/*
 * Drops a moving GateTrap on a fixed cycle. Two timers alternate: the cooldown timer, started in
 * the constructor, hands over to the warning timer and starts the base's animation; the warning
 * timer spawns the trap, stops the animation and restarts the cooldown. Remove stops both, so no
 * trap appears after the base is gone.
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
    class GateTrapBase : LevelStructure
    {
        Timer warningDurationTimer;
        Timer cooldownTimer; 
        GateTrap gateTrap;

        public GateTrapBase(SpriteSheet spriteSheet) : base(spriteSheet)
        {
            warningDurationTimer = new Timer();
            warningDurationTimer.Fire += new NotifyHandler(warningDurationTimer_Fire);

            cooldownTimer = new Timer();
            cooldownTimer.Fire += new NotifyHandler(cooldownTimer_Fire);
            cooldownTimer.Start(Config.GateTrapCooldownDuration);

            Sprite.Direction = AnimationDirection.Stop;
        }

        void cooldownTimer_Fire()
        {
            cooldownTimer.Stop();

            warningDurationTimer.Start(Config.GateTrapWarningDuration);
            Sprite.Direction = AnimationDirection.Forward;
        }

        void warningDurationTimer_Fire()
        {
            warningDurationTimer.Stop();
            gateTrap = new GateTrap(Config.GateTrapSpriteSheet);
            // Shifts the trap down from the base's position by half the base's height plus half
            // the trap's, then sends it left at the foreground speed.
            gateTrap.Position = new Vector2(Position.X, Position.Y + Config.GateTrapBaseHeight / 2 + Config.GateTrapHeight / 2);
            gateTrap.Direction = new Vector2(-1, 0);
            gateTrap.Speed = Config.AlienBaseForegroundSpeed;

           
            // If animation is running, stop it at the end of the current run
            if (Sprite.Frame == 0)
                Sprite.Direction = AnimationDirection.Stop;
            else
                Sprite.Loop += new NotifyHandler(Sprite_Loop);
            cooldownTimer.Start(Config.GateTrapCooldownDuration);
        }

        void Sprite_Loop()
        {
            // The handler unsubscribes itself after one call, so the animation halts at the end of
            // a single pass. Removing with a new delegate works because delegates to the same
            // method and target compare equal.
            Sprite.Loop -= new NotifyHandler(Sprite_Loop);
            Sprite.Direction = AnimationDirection.Stop;
        }

        #region Remove and Pause
        public override void Remove()
        {
            cooldownTimer.Stop();
            warningDurationTimer.Stop();
            base.Remove();
        }
        #endregion
    }
}
