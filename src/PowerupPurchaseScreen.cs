/*
 * Shop screen shown between levels, where each player in turn spends their score on repairs,
 * bombs, weapons or lives. Every purchase handler checks the price against the selecting player's
 * Score, deducts it and changes that player's Ship, or plays an error sound. Selecting Ready
 * passes control to the next player who has a ship. Once every slot is ready, the static levelNum
 * decides which level screen to load. Update keeps ships invincible and sets the title to the
 * controlling player's name.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System;

namespace GalacticThunder
{
    internal class PowerupPurchaseScreen : MenuScreen
    {
        #region Constants

        /// <summary>
        /// These prices are deducted from Player Score, and SetMenuEntryText builds the labels from
        /// the same constants, so labels and prices stay in step.
        /// </summary>
        private const int RESTORE_HEALTH_COST = 5000;
        private const int RESTORE_SHIELD_COST = 5000;
        private const int ADD_BOMBS_COST = 10000;
        private const int NUM_BOMBS_ADDED = 2;
        private const int FLAME_THROWER_COST = 15000;
        private const int WAVE_WEAPON_COST = 15000;
        private const int EXTRA_LIFE_COST = 30000;

        #endregion

        #region Fields

        ContentManager content;
        float pauseAlpha;
        Song purchaseScreenTrack;
        Texture2D purchaseScreenBackground;

        MenuEntry restoreHealth;
        MenuEntry restoreShield;
        MenuEntry addBombs;
        MenuEntry buyFlamethrower;
        MenuEntry buyWaveWeapon;
        MenuEntry buyExtraLife;
        MenuEntry ready;
        /// <summary>
        /// Static, and read only when every player is ready. The values 2–6 pick a level screen;
        /// any other value returns to the main menu and resets the game.
        /// </summary>
        public static int levelNum;
        
        /// <summary>
        /// Indexed by PlayerIndex 0–3; the constructor allocates four slots.
        /// </summary>
        bool[] playerReady;
        /// <summary>
        /// Recomputed on every Ready selection: it starts true and is cleared by any slot not yet
        /// ready.
        /// </summary>
        bool moveToNextLevel;

        string playerName;

        #endregion

        /// <summary>
        /// The empty title is a placeholder, because Update overwrites menuTitle with the player's
        /// name every frame.
        /// </summary>
        public PowerupPurchaseScreen()
            : base("")
        {
            TransitionOnTime = TimeSpan.FromSeconds(1.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);

            restoreHealth = new MenuEntry(string.Empty);
            restoreShield = new MenuEntry(string.Empty);
            addBombs = new MenuEntry(string.Empty);
            buyFlamethrower = new MenuEntry(string.Empty);
            buyWaveWeapon = new MenuEntry(string.Empty);
            buyExtraLife = new MenuEntry(string.Empty);
            ready = new MenuEntry(string.Empty);

            // This call has to come after the entries are created, since it writes their Text.
            SetMenuEntryText();

            restoreHealth.Selected += RestoreHealthEntrySelected;
            restoreShield.Selected += RestoreShieldEntrySelected;
            addBombs.Selected += AddBombsEntrySelected;
            buyFlamethrower.Selected += BuyFlameThrowerEntrySelected;
            buyWaveWeapon.Selected += BuyWaveWeaponEntrySelected;
            buyExtraLife.Selected += BuyExtraLifeEntrySelected;
            ready.Selected += ReadyEntrySelected;

            // The order added here is the on-screen order. UpdateMenuEntryLocations leaves an
            // extra gap after buyExtraLife, which sets Ready apart.
            MenuEntries.Add(restoreHealth);
            MenuEntries.Add(restoreShield);
            MenuEntries.Add(addBombs);
            MenuEntries.Add(buyFlamethrower);
            MenuEntries.Add(buyWaveWeapon);
            MenuEntries.Add(buyExtraLife);
            MenuEntries.Add(ready);

            playerReady = new bool[4];
        }

        /// <summary>
        /// Hands control to the given slot only if it has a ship. The false result lets
        /// ReadyEntrySelected skip slots without one.
        /// </summary>
        private bool SetControllingPlayer(int player)
        {
            if (Player.Players[player].Ship != null)
            {
                ControllingPlayer = (PlayerIndex)player;
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Cancel is deliberately ignored, so the shop can only be left through Ready.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
        }

        private void BuyExtraLifeEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // e.PlayerIndex is the player who selected the entry, and that player pays. With a
            // score of 35000 the player ends with 5000 and one more life; with 29999 only the
            // error sound plays. There is no cap on lives.
            if (Player.Players[(int)e.PlayerIndex].Score >= EXTRA_LIFE_COST)
            {
                AudioManager.PlaySound(SoundName.HealthUp, 1.00f * Config.MasterVolumeMultiplier, 0.5f, 0f);
                Player.Players[(int)e.PlayerIndex].Score -= EXTRA_LIFE_COST;
                Player.Players[(int)e.PlayerIndex].LivesRemaining++;
            }
            else
            {
                AudioManager.PlaySound(SoundName.MenuError, Config.MasterVolumeMultiplier, 0f, 0f);
            }
        }

        private void BuyFlameThrowerEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Needs the flame thrower not yet bought and at least 15000 score. Buying it also
            // equips it, switching off the single and wave weapons so only one main weapon stays
            // active.
            if (!Player.Players[(int)e.PlayerIndex].Ship.FlameThrower.isAvailable 
                && Player.Players[(int)e.PlayerIndex].Score >= FLAME_THROWER_COST)
            {
                AudioManager.PlaySound(SoundName.ShieldUp, 
                                       1.00f * Config.MasterVolumeMultiplier, -0.5f, 0f);
                Player.Players[(int)e.PlayerIndex].Score -= FLAME_THROWER_COST;
                Player.Players[(int)e.PlayerIndex].Ship.FlameThrower.isAvailable = true;
                if (Player.Players[(int)e.PlayerIndex].Ship.SingleMainWeapon.isActive)
                {
                    Player.Players[(int)e.PlayerIndex].Ship.SingleMainWeapon.isActive = false;
                }
                if (Player.Players[(int)e.PlayerIndex].Ship.WaveMainWeapon.isActive)
                {
                    Player.Players[(int)e.PlayerIndex].Ship.WaveMainWeapon.isActive = false;
                }
                Player.Players[(int)e.PlayerIndex].Ship.FlameThrower.isActive = true;
            }
            else
            {
                AudioManager.PlaySound(SoundName.MenuError, Config.MasterVolumeMultiplier, 0f, 0f);
            }
        }

        private void BuyWaveWeaponEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Mirrors the flame thrower purchase: unlocks and equips the wave weapon, and turns
            // off the single weapon and the flame thrower.
            if (!Player.Players[(int)e.PlayerIndex].Ship.WaveMainWeapon.isAvailable
                && Player.Players[(int)e.PlayerIndex].Score >= WAVE_WEAPON_COST)
            {
                AudioManager.PlaySound(SoundName.ShieldUp, 
                                       1.00f * Config.MasterVolumeMultiplier, -0.5f, 0f);
                Player.Players[(int)e.PlayerIndex].Score -= WAVE_WEAPON_COST;
                Player.Players[(int)e.PlayerIndex].Ship.WaveMainWeapon.isAvailable = true;
                if (Player.Players[(int)e.PlayerIndex].Ship.SingleMainWeapon.isActive)
                {
                    Player.Players[(int)e.PlayerIndex].Ship.SingleMainWeapon.isActive = false;
                }
                if (Player.Players[(int)e.PlayerIndex].Ship.FlameThrower.isActive)
                {
                    Player.Players[(int)e.PlayerIndex].Ship.FlameThrower.isActive = false;
                }
                Player.Players[(int)e.PlayerIndex].Ship.WaveMainWeapon.isActive = true;
            }
            else
            {
                AudioManager.PlaySound(SoundName.MenuError, Config.MasterVolumeMultiplier, 0f, 0f);
            }
        }

        private void RestoreHealthEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Allowed only when the ship is below Config.ShipHealth. It refills to full for the
            // flat 5000, however little health is missing.
            if (Player.Players[(int)e.PlayerIndex].Ship.Health < Config.ShipHealth && 
                Player.Players[(int)e.PlayerIndex].Score >= RESTORE_HEALTH_COST)
            {
                AudioManager.PlaySound(SoundName.HealthUp, Config.MasterVolumeMultiplier, 0f, 0f);
                Player.Players[(int)e.PlayerIndex].Score -= RESTORE_HEALTH_COST;
                Player.Players[(int)e.PlayerIndex].Ship.Health = Config.ShipHealth;
            }
            else
            {
                AudioManager.PlaySound(SoundName.MenuError, Config.MasterVolumeMultiplier, 0f, 0f);
            }
        }

        private void RestoreShieldEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Offered only when the shield's health is below Config.PlayerShieldHealth. The
            // purchase builds a fresh shield rather than topping up the old one.
            if (Player.Players[(int)e.PlayerIndex].Ship.Shield.Health < Config.PlayerShieldHealth && 
                Player.Players[(int)e.PlayerIndex].Score >= RESTORE_SHIELD_COST)
            {
                AudioManager.PlaySound(SoundName.ShieldUp, 
                                       Config.MasterVolumeMultiplier, 0f, 0f);
                Player.Players[(int)e.PlayerIndex].Score -= RESTORE_SHIELD_COST;
                // The old shield is removed before the replacement is assigned, so the two are not
                // attached at once.
                if (Player.Players[(int)e.PlayerIndex].Ship.Shield != null)
                {
                    Player.Players[(int)e.PlayerIndex].Ship.Shield.Remove();
                }
                Player.Players[(int)e.PlayerIndex].Ship.Shield = 
                    new AttachmentPlayerShield(Config.PlayerShieldSpriteSheet);
                // The new shield starts at the ship's current position and is then parented to the
                // ship.
                Player.Players[(int)e.PlayerIndex].Ship.Shield.Position =
                    new Vector2(Player.Players[(int)e.PlayerIndex].Ship.Position.X,
                                Player.Players[(int)e.PlayerIndex].Ship.Position.Y);
                Player.Players[(int)e.PlayerIndex].Ship.Shield.SetParent(
                    Player.Players[(int)e.PlayerIndex].Ship);
            }
            else
            {
                AudioManager.PlaySound(SoundName.MenuError, Config.MasterVolumeMultiplier, 0f, 0f);
            }
        }

        private void AddBombsEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // There is no limit on bombs: each purchase adds NUM_BOMBS_ADDED (2) for 10000.
            if (Player.Players[(int)e.PlayerIndex].Score >= ADD_BOMBS_COST)
            {
                AudioManager.PlaySound(SoundName.ProjectileHit, 
                                       0.50f * Config.MasterVolumeMultiplier, -0.3f, 0f);
                Player.Players[(int)e.PlayerIndex].Ship.BombCount += NUM_BOMBS_ADDED;
                Player.Players[(int)e.PlayerIndex].Score -= ADD_BOMBS_COST;
            }
            else
            {
                AudioManager.PlaySound(SoundName.MenuError, Config.MasterVolumeMultiplier, 0f, 0f);
            }
        }

        /// <summary>
        /// Marks the selecting player ready and walks forward round the four slots to the next one
        /// with a ship. Slots without a ship are marked ready as they are passed. For example, if
        /// player 0 readies, slot 1 has no ship and slot 2 does, slot 1 is marked ready and slot 2
        /// takes control. If only player 0 has a ship, the walk wraps back to 0 with 1–3 marked.
        /// </summary>
        private void ReadyEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            AudioManager.PlaySound(SoundName.MenuConfirm, 
                                   0.50f * Config.MasterVolumeMultiplier, 0f, 0f);

            playerReady[(int)e.PlayerIndex] = true;
            moveToNextLevel = true;
            int nextPlayer = (int)e.PlayerIndex + 1;
            nextPlayer %= 4;
            while (!SetControllingPlayer(nextPlayer))
            {
                playerReady[nextPlayer] = true;
                nextPlayer++;
                nextPlayer %= 4;
            }

            // Only when all four flags are set does the screen move on. Until then the next player
            // shops.
            for (int i = 0; i < playerReady.Length; i++)
            {
                if (!playerReady[i])
                {
                    moveToNextLevel = false;
                }
            }
            if (moveToNextLevel)
            {
                // The next screen is chosen by the static levelNum, so it must already hold the
                // upcoming level number when the last player readies.
                switch (levelNum)
                {
                    case 2:
                        LoadingScreen.Load(ScreenManager, true, ControllingPlayer, new LevelTwoScreen());
                        break;
                    case 3:
                        LoadingScreen.Load(ScreenManager, true, ControllingPlayer, new LevelThreeScreen());
                        break;
                    case 4:
                        LoadingScreen.Load(ScreenManager, true, ControllingPlayer, new LevelFourScreen());
                        break;
                    case 5:
                        LoadingScreen.Load(ScreenManager, true, ControllingPlayer, new LevelFiveScreen());
                        break;
                    case 6:
                        LoadingScreen.Load(ScreenManager, true, ControllingPlayer, new LevelSixScreen());
                        break;
                    default:
                        // An unmatched levelNum leaves the campaign: it loads the main menu with
                        // no controlling player and resets game state.
                        LoadingScreen.Load(ScreenManager, false, null,
                            new BackgroundScreen(),
                            new MainMenuScreen());
                        Game1.ResetGame();
                        break;
                }
            }
        }

        public override void LoadContent()
        {
            // The ContentManager is created once and reused if LoadContent runs again. Its
            // "Content" root is what the relative asset paths below resolve against.
            if (content == null)
            {
                content = new ContentManager(ScreenManager.Game.Services, "Content");
            }
            purchaseScreenTrack = content.Load<Song>("Sound/msc_GalacticThunder_Intro");
            // The track is stored as AudioManager's active song before playback starts at volume
            // 0.3.
            AudioManager.activeSong = purchaseScreenTrack;
            purchaseScreenBackground = content.Load<Texture2D>("Textures/Backgrounds/background_purchaseScreen");
            // Resetting elapsed time after loading keeps the time spent loading from being fed
            // into the next update.
            ScreenManager.Game.ResetElapsedTime();
            AudioManager.PlayMusic(purchaseScreenTrack, 0.3f);
            GC.Collect();
        }

        /// <summary>
        /// Builds each label from the constants. For example, the bombs entry reads "Purchase 2
        /// Bombs ($10000)".
        /// </summary>
        private void SetMenuEntryText()
        {
            restoreHealth.Text = "Restore Health ($" +
                RESTORE_HEALTH_COST.ToString() + ")";
            restoreShield.Text = "Restore Shield ($" +
                RESTORE_SHIELD_COST.ToString() + ")";
            addBombs.Text = "Purchase " + NUM_BOMBS_ADDED.ToString() +
                            " Bombs ($" + ADD_BOMBS_COST.ToString() + ")";
            buyFlamethrower.Text = "Purchase Flame Thrower ($" + 
                FLAME_THROWER_COST.ToString() + ")";
            buyWaveWeapon.Text = "Purchase Wave Weapon ($" + 
                WAVE_WEAPON_COST.ToString() + ")";
            buyExtraLife.Text = "Purchase Extra Life ($" +
                EXTRA_LIFE_COST.ToString() + ")";
            ready.Text = "Ready!";
        }

        public override void UnloadContent()
        {
            // Playback is stopped before the track it may be using is disposed.
            MediaPlayer.Stop();
            purchaseScreenTrack.Dispose();
            purchaseScreenBackground.Dispose();
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
            bool coveredByOtherScreen)
        {
            // The base is always told the screen is not covered. The real coveredByOtherScreen
            // value is still used below to drive pauseAlpha.
            base.Update(gameTime, otherScreenHasFocus, false);

            // Gradually fade in or out depending on whether we are covered by the pause screen.
            if (coveredByOtherScreen)
                pauseAlpha = Math.Min(pauseAlpha + 1f / 32, 1);
            else
                pauseAlpha = Math.Max(pauseAlpha - 1f / 32, 0);

            // While this screen has focus, the HUD is shown, nodes keep updating, and each ship's
            // invincibility is renewed every frame so nothing can harm it in the shop.
            if (IsActive)
            {
                HUD.isVisible = true;
                Node.UpdateNodes(gameTime);

                for (int i = 0; i < Player.Players.Length; i++)
                {
                    if (Player.Players[i].Ship != null)
                    {
                        Player.Players[i].Ship.MakeInvincible(1f);
                    }
                }
            }
            // Needs ControllingPlayer to be set. If no gamer is signed in on that pad, slot 2 is
            // titled "Player 3".
            SignedInGamer gamer = Gamer.SignedInGamers[ControllingPlayer.Value];
            if (gamer != null)
            {
                playerName = gamer.Gamertag;
            }
            else
            {
                playerName = "Player " + ((int)ControllingPlayer.Value + 1).ToString();
            }
            menuTitle = playerName;
        }

        protected override void UpdateMenuEntryLocations()
        {
            // Make the menu slide into place during transitions, using a
            // power curve to make things look more interesting (this makes
            // the movement slow down as it nears the end).
            float transitionOffset = (float)Math.Pow(TransitionPosition, 2);

            // start at Y = 300; each X value is generated per entry
            Vector2 position = new Vector2(0f, 300f);

            // update each menu entry's location in turn
            for (int i = 0; i < MenuEntries.Count; i++)
            {
                MenuEntry menuEntry = MenuEntries[i];

                // each entry is to be centered horizontally
                position.X = ScreenManager.GraphicsDevice.Viewport.Width / 2
                    - menuEntry.GetWidth(this) / 2;

                // A transition position of 0.5 gives an offset of 0.25. An entry coming on then
                // sits 64 px left of centre, and one going off sits 128 px right of it.
                if (ScreenState == ScreenState.TransitionOn)
                    position.X -= transitionOffset * 256;
                else
                    position.X += transitionOffset * 512;

                // set the entry's position
                menuEntry.Position = position;

                // move down for the next entry the size of this entry
                if (menuEntry.Equals(buyExtraLife))
                {
                    // A double-height gap after the extra-life entry separates Ready from the
                    // purchase options.
                    position.Y += menuEntry.GetHeight(this)*2;    
                }
                else
                position.Y += menuEntry.GetHeight(this);
            }
        }

        public override void Draw(GameTime gameTime)
        {
            // The background and HUD nodes are drawn in one non-premultiplied batch, which ends
            // before base.Draw puts the menu entries on top.
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
            spriteBatch.Draw(purchaseScreenBackground, new Vector2(0, 0), Color.White);

            foreach (Node node in Node.Nodes)
            {
                HUD hud = node as HUD;
                if (hud != null)
                {
                    hud.Draw(spriteBatch);
                }
            }

            spriteBatch.End();

            // Draw the menu entries (required).
            base.Draw(gameTime);

            // If the game is transitioning on or off, fade it out to black.
            if (TransitionPosition > 0 || pauseAlpha > 0)
            {
                // Halving pauseAlpha means a covering screen darkens this one to at most half
                // black. For example, when fully on with pauseAlpha 1, Lerp(0, 1, 0.5) gives 0.5.
                float alpha = MathHelper.Lerp(1f - TransitionAlpha, 1f, pauseAlpha / 2);

                ScreenManager.FadeBackBufferToBlack(alpha);
            }
        }
    }
}
