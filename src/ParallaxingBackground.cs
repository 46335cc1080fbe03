/*
 * Scrolls one copy of a texture, or two side by side when tiling, by Speed on each Update and
 * wraps tiled copies so the strip never shows a gap. MakeBackgroundPulse adds an alpha cycle run
 * by two timers held in a static list: it waits pulseInterval, fades in to maxBrightness, holds
 * for midPulseDelay, fades out to 0 and repeats. Initialize must run before Update or Draw, and
 * before MakeBackgroundPulse, because Initialize sets alpha back to 1.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace GalacticThunder
{
    class ParallaxingBackground
    {
        public static List<Timer> backgroundTimers = new List<Timer>();

        Texture2D texture;
        /// <summary>
        /// Copy i starts at X = i times the texture width, so the two tiled copies sit exactly one
        /// width apart.
        /// </summary>
        Vector2[] positions;
        public float Speed;
        bool tiling;
        BackgroundStartingPosition startingPosition;

        Timer pulseTimer, midPulseDelayTimer;
        bool pulsing;
        double pulseInterval;
        WiresPulseDirection pulseDirection;
        float maxBrightness;
        float pulseSpeed;
        double midPulseDelay;

        /// <summary>
        /// Stays at 1 without pulsing; during a pulse it runs from 0 up to at least maxBrightness
        /// and back to 0 or below.
        /// </summary>
        float alphaValue;

        /// <summary>
        /// Starts alpha at 0 and arms only the interval timer, so the background stays invisible
        /// until the first pulse begins after pulseInterval.
        /// </summary>
        public void MakeBackgroundPulse(float maxBrightness, float pulseSpeed, double pulseInterval, double midPulseDelay)
        {
            this.pulseInterval = pulseInterval;
            this.pulseTimer = new Timer();
            ParallaxingBackground.backgroundTimers.Add(this.pulseTimer);
            this.pulseTimer.Fire += pulseTimer_Fire;
            this.pulseTimer.Start(this.pulseInterval);

            this.midPulseDelayTimer = new Timer();
            ParallaxingBackground.backgroundTimers.Add(this.midPulseDelayTimer);
            this.midPulseDelayTimer.Fire += midPulseDelayTimer_Fire;
            this.alphaValue = 0f;
            pulseDirection = WiresPulseDirection.Forward;

            this.maxBrightness = maxBrightness;
            this.pulseSpeed = pulseSpeed;
            this.midPulseDelay = midPulseDelay;
        }

        void midPulseDelayTimer_Fire()
        {
            // Stopped on its first fire, so the delay ends one hold and the next fade-in restarts
            // it.
            this.midPulseDelayTimer.Stop();
            pulseDirection = WiresPulseDirection.Backward;
        }

        void pulseTimer_Fire()
        {
            // Stopped so it fires once per cycle; Update starts it again when the fade-out reaches
            // 0.
            this.pulseTimer.Stop();
            pulsing = true;

        }

        public void Initialize(ContentManager content, string texturePath, int screenWidth, float speed, bool tiling)
        {
            Initialize(content, texturePath, screenWidth, speed, tiling, BackgroundStartingPosition.OnScreen);
        }

        /// <summary>
        /// startingPosition OffScreen shifts every copy right by Config.ScreenWidth, so a leftward
        /// scroll brings the texture in from the right edge.
        /// </summary>
        public void Initialize(ContentManager content, string texturePath, int screenWidth, float speed, bool tiling, BackgroundStartingPosition startingPosition)
        {
            texture = content.Load<Texture2D>(texturePath);
            this.Speed = speed;
            this.tiling = tiling;

            if (tiling)
                positions = new Vector2[2];
            else
                positions = new Vector2[1];

            this.startingPosition = startingPosition;

            for (int i = 0; i < positions.Length; i++)
            {
                positions[i] = new Vector2(i * texture.Width, 0);

                if (this.startingPosition == BackgroundStartingPosition.OffScreen)
                {
                    positions[i] += new Vector2(Config.ScreenWidth, 0);
                }
            }

            // Full opacity by default, which also overwrites the 0 set by an earlier
            // MakeBackgroundPulse call.
            alphaValue = 1.0f;
        }

        public void Update()
        {
            
            for (int i = 0; i < positions.Length; i++)
            {
                positions[i].X += this.Speed;
                if (tiling)
                {
                    // If Speeding left 
                    if (this.Speed <= 0)
                    {
                        // With width 1000 moving left, a copy reaching -1000 moves on by 2000, behind
                        // the other copy; what it passed -1000 by is kept, so no gap opens.
                        if (positions[i].X <= -texture.Width)
                        {
                            positions[i].X += (texture.Width) * positions.Length;
                        }
                    }
                    // Else if Speeding right
                    else
                    {
                        // Mirror of the left case: with width 1000, a copy reaching 1000 moves back
                        // by 2000.
                        if (positions[i].X >= (texture.Width) * (positions.Length - 1))
                            positions[i].X -= (texture.Width) * positions.Length;
                    }
                }
            }

            // With pulseSpeed 0.25 and maxBrightness 0.75, alpha runs 0.25, 0.5, 0.75 and holds
            // there. After midPulseDelay it runs 0.5, 0.25, 0, which stops pulsing and rearms the
            // interval timer. Alpha is not clamped, so a step can overshoot maxBrightness.
            if (pulsing)
            {
                if (pulseDirection == WiresPulseDirection.Forward)
                {
                    alphaValue += this.pulseSpeed;
                    if (alphaValue >= this.maxBrightness)
                    {
                        // Paused matches neither branch, so alpha holds until
                        // midPulseDelayTimer_Fire switches the direction to Backward.
                        pulseDirection = WiresPulseDirection.Paused;
                        midPulseDelayTimer.Start(midPulseDelay);

                    }

                }
                else if (pulseDirection == WiresPulseDirection.Backward)
                {
                    alphaValue -= this.pulseSpeed;
                    if (alphaValue <= 0)
                    {
                        pulsing = false;
                        pulseDirection = WiresPulseDirection.Forward;
                        pulseTimer.Start(pulseInterval);
                    }
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            for (int i = 0; i < positions.Length; i++)
            {
                Color white = new Color(1, 1, 1, this.alphaValue);
                spriteBatch.Draw(texture, positions[i], white);
            }
        }
    }
}
