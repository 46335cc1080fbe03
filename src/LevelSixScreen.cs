/*
 * Runs level six as a screen. LoadContent loads the level song and three further songs kept in
 * static fields, a main background and a stack of parallaxing wire, wall and intro layers, three
 * of which pulse, then builds the level, spawns the controlling player's ship and starts the
 * music. Update advances the spawn clock only while the level six boss is inactive and updates the
 * level and layers; while the screen is inactive it stops controller vibration and hides the HUD.
 * Draw paints in a fixed order from background layers up to player ships and stage clear wording,
 * then a fade overlay.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;
#endregion

namespace GalacticThunder
{
    class LevelSixScreen : LevelScreen
    {
        /// <summary>
        /// Static songs are loaded in LoadContent and disposed in UnloadContent, so they are usable
        /// only between those two calls.
        /// </summary>
        public static Song SectionTwoMusic;
        public static Song SectionThreeMusic;
        public static Song BossMusic;

        /// <summary>
        /// Builds the level in LoadContent and is advanced once per active Update.
        /// </summary>
        private LevelSix levelSix;

        private ParallaxingBackground wiresBottom;
        private ParallaxingBackground wiresMiddle;
        private ParallaxingBackground wiresTop;
        private ParallaxingBackground wallAndGrate;
        private ParallaxingBackground pulsingWiresBottom;
        private ParallaxingBackground pulsingWiresMiddle;
        private ParallaxingBackground pulsingWiresTop;
        /// <summary>
        /// Drawn after the wall layer, so it covers the wire and wall layers beneath it.
        /// </summary>
        private ParallaxingBackground blackIntroBackground;

        /// <summary>
        /// This is the constructor for our Level 6 screen
        /// </summary>
        public LevelSixScreen()
        {
            // Fades in over 1.5 seconds and out over 0.5 seconds.
            this.TransitionOnTime = TimeSpan.FromSeconds(1.5);
            this.TransitionOffTime = TimeSpan.FromSeconds(0.5);

            levelSix = new LevelSix();
            wiresBottom = new ParallaxingBackground();
            wiresMiddle = new ParallaxingBackground();
            wiresTop = new ParallaxingBackground();
            wallAndGrate = new ParallaxingBackground();
            pulsingWiresBottom = new ParallaxingBackground();
            pulsingWiresMiddle = new ParallaxingBackground();
            pulsingWiresTop = new ParallaxingBackground();
            blackIntroBackground = new ParallaxingBackground();

            this.levelNumber = 6;

            // The level is set to 265 seconds long.
            levelLengthInSeconds = 265;
        }

        /// <summary>
        /// Load our graphics content for our Level Screen
        /// </summary>
        public override void LoadContent()
        {
            // The content manager is created only if missing, so a repeated LoadContent reuses the
            // existing one.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            levelSong = content.Load<Song>("Sound/DST-RockitFlarex");
            // activeSong is set before playback starts at the end of LoadContent.
            AudioManager.activeSong = levelSong;

            LevelSixScreen.SectionTwoMusic = content.Load<Song>("Sound/DST-RobotLaserCarnage");
            LevelSixScreen.SectionThreeMusic = content.Load<Song>("Sound/DST-Psykick");
            LevelSixScreen.BossMusic = content.Load<Song>("Sound/DST-WarningBlitz");

            //define and load background
            levelMainBackground = content.Load<Texture2D>("Textures/Backgrounds/background_stageTwo");
            // Each pulsing bright layer uses the same speed as its plain wire layer, so the two
            // layers of a pair scroll at the same rate.
            wiresBottom.Initialize(content, "Textures/StageSix/background_parallaxingWiresBottom",
                ScreenManager.GraphicsDevice.Viewport.Width, Config.WiresBottomBackgroundSpeed, true);
            wiresMiddle.Initialize(content, "Textures/StageSix/background_parallaxingWiresMiddle",
                ScreenManager.GraphicsDevice.Viewport.Width, Config.WiresMiddleBackgroundSpeed, true);
            wiresTop.Initialize(content, "Textures/StageSix/background_parallaxingWiresTop",
                ScreenManager.GraphicsDevice.Viewport.Width, Config.WiresTopBackgroundSpeed, true);
            pulsingWiresBottom.Initialize(content, "Textures/StageSix/background_wiresBottom_FullBright",
                ScreenManager.GraphicsDevice.Viewport.Width, Config.WiresBottomBackgroundSpeed, true);
            // All three pulsing layers share identical alpha, speed, interval and delay settings.
            pulsingWiresBottom.MakeBackgroundPulse(
                Config.WiresBackgroundMaxAlpha,
                Config.WiresBackgroundPulseSpeed,
                Config.WiresBackgroundPulseInterval,
                Config.WiresBackgroundMidPulseDelay);
            pulsingWiresMiddle.Initialize(content, "Textures/StageSix/background_wiresMiddle_FullBright",
                ScreenManager.GraphicsDevice.Viewport.Width, Config.WiresMiddleBackgroundSpeed, true);
            pulsingWiresMiddle.MakeBackgroundPulse(
                Config.WiresBackgroundMaxAlpha,
                Config.WiresBackgroundPulseSpeed,
                Config.WiresBackgroundPulseInterval,
                Config.WiresBackgroundMidPulseDelay);
            pulsingWiresTop.Initialize(content, "Textures/StageSix/background_wiresTop_FullBright",
                ScreenManager.GraphicsDevice.Viewport.Width, Config.WiresTopBackgroundSpeed, true);
            pulsingWiresTop.MakeBackgroundPulse(
                Config.WiresBackgroundMaxAlpha,
                Config.WiresBackgroundPulseSpeed,
                Config.WiresBackgroundPulseInterval,
                Config.WiresBackgroundMidPulseDelay);
            wallAndGrate.Initialize(content, "Textures/StageSix/background_wallAndGrate",
                ScreenManager.GraphicsDevice.Viewport.Width, Config.WallAndGrateBackgroundSpeed, true);
            // Unlike the other layers, the intro background uses the negated stage six foreground
            // speed and passes false as the last argument.
            blackIntroBackground.Initialize(content, "Textures/StageFive/background_solidBlackBackground",
                ScreenManager.GraphicsDevice.Viewport.Width, -Config.StageSixForegroundSpeed, false);

            // once the load has finished, we use ResetElapsedTime to tell the game's
            // timing mechanism that we have just finished a very long frame, and that
            // it should not try to catch up.
            ScreenManager.Game.ResetElapsedTime();

            // The level is built only after all background content is loaded and before the player
            // ship is spawned.
            levelSix.BuildLevel();

            // Spawn a ship
            Player.SpawnShip(ControllingPlayer.Value);

            // Play the background music
            AudioManager.PlayMusic(levelSong, Config.MusicVolume);

            //try and force garbage collection to prevent memory overload
            GC.Collect();
        }

        public override void UnloadContent()
        {
            // Music stops before the songs are disposed, so no song is disposed while playing.
            MediaPlayer.Stop();
            levelSong.Dispose();
            LevelSixScreen.SectionTwoMusic.Dispose();
            LevelSixScreen.SectionThreeMusic.Dispose();
            LevelSixScreen.BossMusic.Dispose();

            levelMainBackground.Dispose();
            // Releases everything else loaded through this content manager.
            content.Unload();
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // Always passes false for coveredByOtherScreen instead of the value received.
            base.Update(gameTime, otherScreenHasFocus, false);

            if (IsActive)
            {
                if (!LevelSixController.LevelSixBossActive)
                {
                    // Accumulates real elapsed seconds, so at 60 frames per second each frame adds
                    // about 0.0167; the clock freezes while the boss is active.
                    Level.SpawnTimer += gameTime.ElapsedGameTime.TotalSeconds;
                }

                // Update our Level class
                levelSix.Update();

                wiresBottom.Update();
                wiresMiddle.Update();
                wiresTop.Update();
                pulsingWiresBottom.Update();
                pulsingWiresMiddle.Update();
                pulsingWiresTop.Update();


                if (!LevelSixController.LevelSixBossActive && !FinalBossCore.FinalBossReady)
                {
                    // The wall and grate stop scrolling once the boss is active or the final boss
                    // is ready, yet it is still drawn at its last position.
                    wallAndGrate.Update();
                }

                // Updated on every active frame, whatever the boss state.
                blackIntroBackground.Update();
            }
            else
            {
                //stop any rumbling
                for(int playerNumber = 0; playerNumber < Player.Players.Length; playerNumber++)
                {
                    if (Player.Players[playerNumber].Ship != null)
                    {
                        GamePad.SetVibration((PlayerIndex)playerNumber, 0, 0);
                    }
                }

                // Hidden while inactive; nothing in this screen sets it visible again.
                HUD.isVisible = false;
            }
        }

        /// <summary>
        /// Draw
        /// </summary>
        /// <param name="gameTime">GameTime interval since last draw</param>
        public override void Draw(GameTime gameTime)
        {
            this.ScreenManager.GraphicsDevice.Clear(ClearOptions.Target, Color.Black, 0, 0);

            // Start drawing
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            // Deferred mode draws in call order, so each later Draw call below lands on top of
            // earlier ones.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);

            //draw background
            wiresBottom.Draw(spriteBatch);
            // Each pulsing layer is drawn right after its plain layer so its glow sits over that
            // layer only.
            pulsingWiresBottom.Draw(spriteBatch);
            wiresMiddle.Draw(spriteBatch);
            pulsingWiresMiddle.Draw(spriteBatch);
            wiresTop.Draw(spriteBatch);
            pulsingWiresTop.Draw(spriteBatch);
            wallAndGrate.Draw(spriteBatch);

            
            blackIntroBackground.Draw(spriteBatch);

            // Loop through the LevelBackground node list
            foreach (LevelBackground levelBackground in LevelBackground.LevelBackgrounds)
            {
                levelBackground.Draw(spriteBatch);
            }

            // Loop through the Nodes
            foreach (Node n in Node.Nodes)
            {
                // Types excluded here are drawn in their own passes below so they end up above
                // general nodes; null entries are skipped.
                if (n != null &&
                    !(n is HUD) &&
                    !(n is PlayerShip) &&
                    !(n is StageClearWording) &&
                    !(n is LevelBackground) &&
                    !(n is BombDrop))
                {
                    n.Draw(spriteBatch);
                }
            }

            // Bombs are drawn after general nodes and before the HUD.
            foreach (BombDrop bomb in BombDrop.bombdrops)
                bomb.Draw(spriteBatch);

            foreach (HUD h in HUD.HUDs)
            {
                if (h != null)
                    h.Draw(spriteBatch);
            }

            // Loop through the PlayerShip's nodes
            for (int n = PlayerShip.PlayerShips.Count - 1; n >= 0; n--)
            {
                // The is check also skips null entries, since is returns false for null.
                if (PlayerShip.PlayerShips[n] is PlayerShip)
                {
                    PlayerShip.PlayerShips[n].Draw(spriteBatch);
                }
            }

            // Stage clear wording is drawn last, above player ships and the HUD.
            foreach (StageClearWording scw in StageClearWording.StageClearWords)
            {
                scw.Draw(spriteBatch);
            }

            // Stop drawing
            spriteBatch.End();

            // If the game is transitioning between screens, this draws a fade effect
            if (TransitionPosition > 0 || pauseAlpha > 0)
            {
                // Lerp goes from 1 minus TransitionAlpha toward 1 by half of pauseAlpha; with
                // TransitionAlpha 1 and pauseAlpha 1 the alpha is 0.5, and with pauseAlpha 0 it is
                // just 1 minus TransitionAlpha.
                float alpha = MathHelper.Lerp(1f - TransitionAlpha, 1f, pauseAlpha / 2);
                ScreenManager.FadeBackBufferToBlack(alpha);
            }

        }
    }
}
