/*
 * Pause menu offering Resume or Quit. Opening it stops pad vibration, music and sounds, and forces
 * a garbage collection while play is halted. Resume goes through OnCancel, which restarts audio
 * before the base cancel handling. Quit first opens a confirmation box, and only its acceptance
 * loads the main menu and resets the game.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System;

namespace GalacticThunder
{
    internal class PauseMenuScreen : MenuScreen
    {
        public PauseMenuScreen()
            : base("Paused")
        {
            MenuEntry resumeGameMenuEntry = new MenuEntry("Resume");
            MenuEntry quitGameMenuEntry = new MenuEntry("Quit");

            // Resume is wired straight to OnCancel, so picking it and pressing cancel behave the
            // same way.
            resumeGameMenuEntry.Selected += OnCancel;
            quitGameMenuEntry.Selected += QuitGameMenuEntrySelected;

            MenuEntries.Add(resumeGameMenuEntry);
            MenuEntries.Add(quitGameMenuEntry);

            // Casting 0–3 to PlayerIndex covers all four pad slots, whether or not a player is
            // using them.
            for (int i = 0; i < 4; i++)
            {
                GamePad.SetVibration((PlayerIndex)i, 0, 0);
            }
            MediaPlayer.Pause();
            AudioManager.PauseAllSounds();
            GC.Collect();
        }

        protected override void OnCancel(PlayerIndex playerIndex)
        {
            // Music only restarts when Config.MusicOn is set, but sounds paused in the constructor
            // are always resumed.
            if (Config.MusicOn)
            {
                AudioManager.ResumeMusic();
            }
            AudioManager.ResumeAllSounds();
            base.OnCancel(playerIndex);
        }

        private void QuitGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {         
            MessageBoxScreen confirmQuitMessageBox =
                new MessageBoxScreen("Are you sure you want to quit?");

            confirmQuitMessageBox.Accepted += ConfirmQuitMessageBoxAccepted;

            ScreenManager.AddScreen(confirmQuitMessageBox, ControllingPlayer);
        }

        private void ConfirmQuitMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            // The main menu is loaded with no controlling player, so any pad can drive it.
            LoadingScreen.Load(ScreenManager, false, null,
                new BackgroundScreen(),
                new MainMenuScreen());

            // This loop is bounded by Player.Players.Length, not by the fixed 4 used in the
            // constructor.
            for (int i = 0; i < Player.Players.Length; i++)
            {
                GamePad.SetVibration((PlayerIndex)i, 0, 0);
            }
            Game1.ResetGame();
        }
    }
}
