/*
 * Plays the closing sequence after the final stage. LoadContent starts the music, fades in the
 * congratulations banner and shows a still planet. It also starts two timers: one for a delayed
 * shockwave sound and one that drives the later steps. Each endingTimer firing moves the sequence
 * on one step: the enemy-defeated banner fades in while the planet explodes, that banner fades
 * out, the thanks banner fades in, and finally the static LevelComplete flag is set. Update sees
 * that flag, clears the backgrounds and returns to the main menu.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using System.Linq;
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
    class EndingScreen : GameScreen
    {
        #region Field Region

        ContentManager content;
        /// <summary>
        /// Grows toward 1 while a pause screen covers this screen and shrinks back toward 0; Draw
        /// uses it to darken the frame.
        /// </summary>
        float pauseAlpha;
        Song endingTrack;
        Texture2D endingMainBackground;
        LevelBackground congratulations;
        LevelBackground enemyDefeated;
        LevelBackground thanks;
        /// <summary>
        /// Counts the endingTimer firings; endingTimer_Fire chooses its next step by this number.
        /// </summary>
        int endingControllerCount;
        LevelBackground planetSingleFrame;
        EffectNode explodingPlanet;
        GameNode playerShipEnding;

        /// <summary>
        /// Base step length in seconds: the first step comes after 4 s, and the two banner holds
        /// use twice this, 8 s.
        /// </summary>
        double endingTimerInterval = 4.0;

        /// <summary>
        /// Static, so it outlives the screen; Update clears it again after acting on it.
        /// </summary>
        public static bool LevelComplete;

        Timer endingTimer;
        Timer explosionSoundDelay;

        #endregion

        #region Constructor Region

        public EndingScreen()
        {
            TransitionOnTime = TimeSpan.FromSeconds(1.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
        }

        #endregion

        #region Method Region

        void explosionSoundDelay_Fire()
        {
            // Stopped on its first firing, so the shockwave sound plays once, 1 s after loading.
            explosionSoundDelay.Stop();
            AudioManager.PlaySound(SoundName.NovaBombShockwave, 1f, -0.5f);
        }

        void endingTimer_Fire()
        {
            // The timer is stopped and restarted with a new length in each step, because the steps
            // wait for different times (8 s, 1 s, 8 s).
            endingTimer.Stop();
            endingControllerCount++;
            switch (endingControllerCount)
            {
                case 1:
                    enemyDefeated.FadeIn();
                    endingTimer.Start(endingTimerInterval * 2);
                    AudioManager.PlaySound(SoundName.LargeExplosionOne, .8f * Config.MasterVolumeMultiplier, 0f, 0f);
                    // The planet explosion is centred on the screen, where the still planet frame
                    // was drawn, and the still frame is then removed so only the animation shows.
                    explodingPlanet = new EffectNode(Config.ExplodingPlanetSpriteSheet, new Vector2(Config.ScreenWidth / 2, Config.ScreenHeight / 2));
                    planetSingleFrame.Remove();
                    break;
                case 2:
                    enemyDefeated.FadeOut();
                    endingTimer.Start(1);
                    break;
                case 3:
                    thanks.FadeIn();
                    endingTimer.Start(endingTimerInterval * 2);
                    break;
                // The fourth firing and any later one end the sequence; Update then moves to the
                // menu. Total time is about 4 + 8 + 1 + 8 = 21 seconds.
                default:
                    LevelComplete = true;
                    break;
            }
        }

        #endregion

        #region XNA Methods

        public override void LoadContent()
        {
            // A ContentManager is only created once, so LoadContent can run again without
            // replacing it; it loads from the "Content" root.
            if (content == null)
            {
                content = new ContentManager(ScreenManager.Game.Services, "Content");
            }

            endingTrack = content.Load<Song>("Sound/DST-RockitFlarex");
            AudioManager.activeSong = endingTrack;
            endingMainBackground = content.Load<Texture2D>("Textures/Backgrounds/background_endingScreen");

            // Resets elapsed time so the slow asset loads above are not counted as one long frame
            // by the timers.
            ScreenManager.Game.ResetElapsedTime();

            AudioManager.PlayMusic(endingTrack, Config.MusicVolume);


            endingTimer = new Timer();
            endingTimer.Fire += new NotifyHandler(endingTimer_Fire);
            endingTimer.Start(endingTimerInterval);

            explosionSoundDelay = new Timer();
            explosionSoundDelay.Fire += new NotifyHandler(explosionSoundDelay_Fire);
            explosionSoundDelay.Start(1.0);

            congratulations = new LevelBackground(Config.CongratulationsSpriteSheet);
            congratulations.Position = new Vector2(Config.ScreenWidth / 2, Config.ScreenHeight / 2);
            // Set to fully transparent before FadeIn so the banner starts invisible and fades up;
            // the other two banners stay at 0 until their step.
            congratulations.alphaValue = 0.0f;
            congratulations.FadeIn();

            enemyDefeated = new LevelBackground(Config.EnemyDefeatedSpriteSheet);
            enemyDefeated.Position = new Vector2(Config.ScreenWidth / 2, Config.ScreenHeight / 2);
            enemyDefeated.alphaValue = 0.0f;

            thanks = new LevelBackground(Config.ThanksSpriteSheet);
            thanks.Position = new Vector2(Config.ScreenWidth / 2, Config.ScreenHeight / 2);
            thanks.alphaValue = 0.0f;

            planetSingleFrame = new LevelBackground(Config.PlanetSingleFrameSpriteSheet);
            planetSingleFrame.Position = new Vector2(Config.ScreenWidth / 2, Config.ScreenHeight / 2);


            playerShipEnding = new GameNode(Config.PlayerShipEndingSpriteSheet);
            playerShipEnding.Direction = new Vector2(1, 0);
            playerShipEnding.Speed = 1f;
            // The ending ship starts at the screen centre and drifts right at speed 1.
            playerShipEnding.Position = new Vector2(Config.ScreenWidth / 2, Config.ScreenHeight / 2);
        }

        public override void UnloadContent()
        {
            // Music stops before the song is disposed, so the player does not keep a disposed
            // track.
            MediaPlayer.Stop();
            endingTrack.Dispose();
            endingMainBackground.Dispose();
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus,bool coveredByOtherScreen)
        {
            if (LevelComplete)
            {
                // Walks backwards so the loop still reaches every entry if Remove takes entries
                // out of this list.
                for (int i = LevelBackground.LevelBackgrounds.Count - 1; i >= 0; i--)
                {
                    LevelBackground.LevelBackgrounds[i].Remove();
                }

                // Cleared before leaving; otherwise the next ending screen would see the flag
                // still set and quit at once.
                LevelComplete = false;

                LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(),new MainMenuScreen());
                Game1.ResetGame();
                IsExiting = true;
            }

            // Passes false for coveredByOtherScreen so the base class does not transition this
            // screen off while a pause screen is over it; the real value is only used for
            // pauseAlpha.
            base.Update(gameTime, otherScreenHasFocus, false);

            // Gradually fade in or out depending on whether we are covered by the pause screen.
            if (coveredByOtherScreen)
            {
                // Steps of 1/32 per update, so going from 0 to 1 takes 32 updates.
                pauseAlpha = Math.Min(pauseAlpha + 1f / 32, 1);

            }
            else
            {
                pauseAlpha = Math.Max(pauseAlpha - 1f / 32, 0);

            }


            if (IsActive)
            {
                // Nodes and timers advance only while the screen is active, so the sequence and
                // its timers freeze while paused.
                HUD.isVisible = false;
                Node.UpdateNodes(gameTime);
                Timer.Update(gameTime);
                Node.RemoveDead();
            }
        }

        public override void Draw(GameTime gameTime)
        {
            // Only the render target is cleared, to black.
            ScreenManager.GraphicsDevice.Clear(ClearOptions.Target, Color.Black, 0, 0);

            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);

            spriteBatch.Draw(endingMainBackground, Vector2.Zero, Color.White);

            foreach (LevelBackground background in LevelBackground.LevelBackgrounds)
            {
                background.Draw(spriteBatch);
            }

            // LevelBackgrounds were already drawn above, so they are skipped here, along with the
            // HUD and player ships; null entries are skipped too.
            foreach (Node node in Node.Nodes)
            {
                if (node != null)
                {
                    if (!(node is HUD) && !(node is PlayerShip) && !(node is LevelBackground))
                    {
                        node.Draw(spriteBatch);
                    }
                }
            }

            spriteBatch.End();

            if (TransitionPosition > 0 || pauseAlpha > 0)
            {
                // With pauseAlpha at 1 and the transition finished (TransitionAlpha 1), this gives
                // Lerp(0, 1, 0.5) = 0.5, a half-darkened frame.
                float alpha = MathHelper.Lerp(1f - TransitionAlpha, 1f, pauseAlpha / 2);

                ScreenManager.FadeBackBufferToBlack(alpha);
            }
        }

        #endregion
    }
}
