/*
 * Runs a gate trap that comes down, stays down for a while, then retracts and removes itself.
 * Update watches the sprite frame. The first time it reaches frame 7, it plays the impact sounds,
 * rumbles each pad whose player has a ship, freezes the animation and starts the down-time delay.
 * When that delay fires, the animation reverses. Once it returns to frame 0, the gate removes
 * itself, while a separate timer ends the rumble after rumbleDuration.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;

namespace GalacticThunder
{
    class GateTrap : LevelStructure
    {
        Timer downTimeDelay;
        bool isRetracting;
        /// <summary>
        /// Set on reaching frame 7, so the sounds, rumble and delay happen only once.
        /// </summary>
        bool isDown;
        Timer rumbleTimer;
        float rumbleDuration;
        float leftMotorBaseIntensity;
        float rightMotorBaseIntensity;

        public GateTrap(SpriteSheet spriteSheet)
            : base(spriteSheet)
        {
            downTimeDelay = new Timer();
            downTimeDelay.Fire += new NotifyHandler(downTimeDelay_Fire);
            // Length of the impact vibration, with both motors at 0.75 below.
            rumbleDuration = 0.5f;
            rumbleTimer = new Timer();
            rumbleTimer.Fire += new NotifyHandler(rumbleTimer_Fire);
            leftMotorBaseIntensity = 0.75f;
            rightMotorBaseIntensity = 0.75f;
        }

        void downTimeDelay_Fire()
        {
            downTimeDelay.Stop();
            Sprite.Direction = AnimationDirection.Reverse;
            isRetracting = true;
        }

        public override void Update(GameTime gameTime)
        {
            if (Sprite.Frame == 7 && !isDown)
            {
                AudioManager.PlaySound(SoundName.GateThud, 1.0f, - 1, 0);
                AudioManager.PlaySound(SoundName.ProjectileHit, 1.0f * Config.MasterVolumeMultiplier, -1, 0);
                if (Config.RumbleOn == true)
                {
                    for (int i = 0; i < Player.Players.Length; i++)
                    {
                        if (Player.Players[i].Ship != null)
                        {
                            GamePad.SetVibration((PlayerIndex)i, leftMotorBaseIntensity, rightMotorBaseIntensity);
                            // The same single timer is restarted for each active pad, so all pads
                            // stop together.
                            rumbleTimer.Start(rumbleDuration);
                        }
                    }
                }
                Sprite.Direction = AnimationDirection.Stop;
                downTimeDelay.Start(Config.GateDownTimeDelay);
                isDown = true;
                base.Update(gameTime);
            }
            // Frame 0 after the reversal means the retract animation has finished.
            if (isRetracting && Sprite.Frame == 0)
            {
                Remove();
            }
            base.Update(gameTime);
        }

        public override void Remove()
        {
            downTimeDelay.Stop();
            base.Remove();
        }

        void rumbleTimer_Fire()
        {
            rumbleTimer.Stop();
            for (int i = 0; i < Player.Players.Length; i++)
            {
                if (Player.Players[i].Ship != null)
                {
                    // Pads are switched off only for slots that still have a ship at this moment.
                    GamePad.SetVibration((PlayerIndex)i, 0, 0);
                }
            }
        }
    }
}
