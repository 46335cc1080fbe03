/*
 * Base for screens run by a ScreenManager. Each screen tracks a transition position, where 1 is
 * fully off and 0 is fully on, together with a ScreenState. Every frame, Update moves that
 * position by the elapsed share of the transition time. It then sets the state to TransitionOn,
 * Active, TransitionOff or Hidden, depending on whether the screen is exiting or covered. An
 * exiting screen removes itself from its manager once it is fully off.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GalacticThunder
{
    public abstract class GameScreen
    {
        TimeSpan transitionOnTime = TimeSpan.Zero;
        TimeSpan transitionOffTime = TimeSpan.Zero;
        /// <summary>
        /// Starts at 1 so a new screen begins fully off and then transitions on.
        /// </summary>
        float transitionPosition = 1;
        bool isPopup = false;

        public bool IsPopup
        {
            get { return isPopup; }
            protected set { isPopup = value; }
        }

        public TimeSpan TransitionOnTime
        {
            get { return transitionOnTime; }
            protected set { transitionOnTime = value; }
        }

        public TimeSpan TransitionOffTime
        {
            get { return transitionOffTime; }
            protected set { transitionOffTime = value; }
        }

        public float TransitionPosition
        {
            get { return transitionPosition; }
            protected set { transitionPosition = value; }
        }

        public float TransitionAlpha
        {
            // Rises from 0 to 1 as the screen comes on, for fading.
            get { return 1f - TransitionPosition; }
        }

        ScreenState screenState = ScreenState.TransitionOn;

        public ScreenState ScreenState
        {
            get { return screenState; }
            protected set { screenState = value; }
        }

        bool isExiting = false;

        public bool IsExiting
        {
            get { return isExiting; }
            protected internal set { isExiting = value; }
        }

        bool otherScreenHasFocus;

        public bool IsActive
        {
            // True while transitioning on or active, as long as no other screen has focus; a
            // screen that is transitioning off or hidden is never active.
            get { return !otherScreenHasFocus && (screenState == ScreenState.TransitionOn || screenState == ScreenState.Active); }
        }

        ScreenManager screenManager;

        public ScreenManager ScreenManager
        {
            get { return screenManager; }
            internal set { screenManager = value; }
        }

        PlayerIndex? controllingPlayer;

        public PlayerIndex? ControllingPlayer
        {
            get { return controllingPlayer; }
            internal set { controllingPlayer = value; }
        }

        public virtual void LoadContent() { }

        public virtual void UnloadContent() { }

        public virtual void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                      bool coveredByOtherScreen)
        {
            // Every screen's update also ticks AudioManager, once per screen updated.
            AudioManager.Update();

            this.otherScreenHasFocus = otherScreenHasFocus;
            // Exiting takes priority over being covered, and removal waits until the off
            // transition reports it has finished.
            if (isExiting)
            {
                screenState = ScreenState.TransitionOff;
                if (!UpdateTransition(gameTime, transitionOffTime, 1))
                {
                    ScreenManager.RemoveScreen(this);
                }
            }
            else if (coveredByOtherScreen)
            {
                if (UpdateTransition(gameTime, transitionOffTime, 1))
                {
                    screenState = ScreenState.TransitionOff;
                }
                else
                {
                    screenState = ScreenState.Hidden;
                }
            }
            else
            {
                if (UpdateTransition(gameTime, transitionOnTime, -1))
                {
                    screenState = ScreenState.TransitionOn;
                }
                else
                {
                    screenState = ScreenState.Active;
                }
            }
        }

        /// <summary>
        /// Moves transitionPosition toward 1 (direction 1) or toward 0 (direction -1) by elapsed
        /// time divided by the transition length, and returns true while still moving. For example,
        /// 16.7 ms elapsed over a 500 ms transition adds about 0.033, so the transition takes about
        /// 30 frames. A zero length jumps the whole way at once. At the end the position is clamped
        /// to 0..1 and false is returned.
        /// </summary>
        bool UpdateTransition(GameTime gameTime, TimeSpan time, int direction)
        {
            float progress;

            if (time == TimeSpan.Zero)
            {
                progress = 1;
            }
            else
            {
                progress = (float)(gameTime.ElapsedGameTime.TotalMilliseconds / time.TotalMilliseconds);
            }

            transitionPosition += progress * direction;

            if (((direction < 0) && (transitionPosition <= 0)) ||
                ((direction > 0) && (transitionPosition >= 1)))
            {
                transitionPosition = MathHelper.Clamp(transitionPosition, 0, 1);
                return false;
            }
            return true;
        }

        public virtual void HandleInput(InputState input) { }

        public virtual void Draw(GameTime gameTime) { }

        /// <summary>
        /// With no off transition the screen is removed at once; otherwise it is flagged, and
        /// Update removes it after it has transitioned off.
        /// </summary>
        public void ExitScreen()
        {
            if (TransitionOffTime == TimeSpan.Zero)
            {
                ScreenManager.RemoveScreen(this);
            }
            else
            {
                isExiting = true;
            }
        }
    }
}
