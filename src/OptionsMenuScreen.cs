using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace GalacticThunder
{
    /// <summary>
    /// Config's options: difficulty, music, rumble and the HUD position. Each entry's text shows
    /// its current value. Choosing HUD Position shows the four HUD panels and lets the arrows move
    /// them until A or B is pressed.
    /// </summary>
    class OptionsMenuScreen : MenuScreen
    {
        #region Fields

        MenuEntry difficultyMenuEntry;
        MenuEntry musicMenuEntry;
        MenuEntry rumbleMenuEntry;
        MenuEntry hudPositionMenuEntry;

        /// <summary>
        /// Static, so the menu opens on the difficulty last chosen.
        /// </summary>
        static DifficultyMultiplier currentDifficulty = DifficultyMultiplier.Normal;

        /// <summary>
        /// True while the arrows move the HUD instead of the selection.
        /// </summary>
        bool movingHud;

        /// <summary>
        /// Pixels the HUD moves for each arrow press; ChangeHudOffset keeps it between 0 and 75.
        /// </summary>
        const float HUD_STEP = 5;

        #endregion

        #region Initialization

        public OptionsMenuScreen()
            : base("Options")
        {
            difficultyMenuEntry = new MenuEntry(string.Empty);
            musicMenuEntry = new MenuEntry(string.Empty);
            rumbleMenuEntry = new MenuEntry(string.Empty);
            hudPositionMenuEntry = new MenuEntry(string.Empty);
            MenuEntry backMenuEntry = new MenuEntry("Back");

            SetMenuEntryText();

            difficultyMenuEntry.Selected += DifficultyMenuEntrySelected;
            musicMenuEntry.Selected += MusicMenuEntrySelected;
            rumbleMenuEntry.Selected += RumbleMenuEntrySelected;
            hudPositionMenuEntry.Selected += HudPositionMenuEntrySelected;
            backMenuEntry.Selected += OnCancel;

            MenuEntries.Add(difficultyMenuEntry);
            MenuEntries.Add(musicMenuEntry);
            MenuEntries.Add(rumbleMenuEntry);
            MenuEntries.Add(hudPositionMenuEntry);
            MenuEntries.Add(backMenuEntry);
        }

        void SetMenuEntryText()
        {
            difficultyMenuEntry.Text = "Difficulty: " + currentDifficulty;
            musicMenuEntry.Text = "Music: " + (Config.MusicOn ? "on" : "off");
            rumbleMenuEntry.Text = "Rumble: " + (Config.RumbleOn ? "on" : "off");
            hudPositionMenuEntry.Text = "HUD Position: " + Config.HUDOffset.X + ", " + Config.HUDOffset.Y;
        }

        #endregion

        #region Handle Input

        /// <summary>
        /// Easy, Normal, Hard, then Easy again.
        /// </summary>
        void DifficultyMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            currentDifficulty++;

            if (currentDifficulty > DifficultyMultiplier.Hard)
                currentDifficulty = DifficultyMultiplier.Easy;

            Config.SetDifficultyMultiplier(currentDifficulty);
            Config.ResetDifficulty();

            SetMenuEntryText();
        }

        /// <summary>
        /// Off stops the music; on plays the song last chosen.
        /// </summary>
        void MusicMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            Config.MusicOn = !Config.MusicOn;

            if (Config.MusicOn)
                AudioManager.PlayMusic(AudioManager.activeSong, Config.MusicVolume);
            else
                MediaPlayer.Stop();

            SetMenuEntryText();
        }

        void RumbleMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            Config.RumbleOn = !Config.RumbleOn;

            SetMenuEntryText();
        }

        void HudPositionMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            movingHud = true;
        }

        /// <summary>
        /// While the HUD is being moved the arrows move it, as they would move player one's panel
        /// in the top-left corner (the other panels mirror it), and A or B puts the selection back
        /// in charge.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            if (!movingHud)
            {
                base.HandleInput(input);
                return;
            }

            PlayerIndex playerIndex;

            if (input.IsMenuUp(ControllingPlayer))
                Config.ChangeHudOffset(0, -HUD_STEP);
            if (input.IsMenuDown(ControllingPlayer))
                Config.ChangeHudOffset(0, HUD_STEP);
            if (input.IsNewButtonPress(Buttons.DPadLeft, ControllingPlayer, out playerIndex) ||
                input.IsNewButtonPress(Buttons.LeftThumbstickLeft, ControllingPlayer, out playerIndex))
                Config.ChangeHudOffset(-HUD_STEP, 0);
            if (input.IsNewButtonPress(Buttons.DPadRight, ControllingPlayer, out playerIndex) ||
                input.IsNewButtonPress(Buttons.LeftThumbstickRight, ControllingPlayer, out playerIndex))
                Config.ChangeHudOffset(HUD_STEP, 0);

            if (input.IsMenuSelect(ControllingPlayer, out playerIndex) ||
                input.IsMenuCancel(ControllingPlayer, out playerIndex))
                movingHud = false;

            SetMenuEntryText();
        }

        #endregion

        #region Draw

        /// <summary>
        /// While the HUD is being moved its four panels are drawn where they now sit.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            if (movingHud)
            {
                SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

                spriteBatch.Begin();
                foreach (HUD hud in HUD.HUDs)
                {
                    hud.Sprite.Draw(spriteBatch, hud.Position, 0.0f);
                }
                spriteBatch.End();
            }
        }

        #endregion
    }
}
