using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;

namespace GalacticThunder
{
    /// <summary>
    /// The first menu: Play, Options, Help and Exit, with the menu music.
    /// </summary>
    class MainMenuScreen : MenuScreen
    {
        #region Initialization

        public MainMenuScreen()
            : base("Main Menu")
        {
            MenuEntry playGameMenuEntry = new MenuEntry("Play");
            MenuEntry optionsMenuEntry = new MenuEntry("Options");
            MenuEntry helpMenuEntry = new MenuEntry("Help");
            MenuEntry exitMenuEntry = new MenuEntry("Exit");

            playGameMenuEntry.Selected += PlayGameMenuEntrySelected;
            optionsMenuEntry.Selected += OptionsMenuEntrySelected;
            helpMenuEntry.Selected += HelpMenuEntrySelected;
            // Exit shares the cancel path, so both ask to confirm.
            exitMenuEntry.Selected += OnCancel;

            MenuEntries.Add(playGameMenuEntry);
            MenuEntries.Add(optionsMenuEntry);
            MenuEntries.Add(helpMenuEntry);
            MenuEntries.Add(exitMenuEntry);
        }

        /// <summary>
        /// Back at the menu from a level, the shop or the ending, the menu music starts again
        /// where it is not already playing. At the game's start the song is not loaded yet here:
        /// Game1.LoadContent starts it.
        /// </summary>
        public override void LoadContent()
        {
            if (Game1.MainMenuSong == null)
                return;

            if (AudioManager.activeSong != Game1.MainMenuSong || MediaPlayer.State != MediaState.Playing)
            {
                AudioManager.activeSong = Game1.MainMenuSong;
                AudioManager.PlayMusic(Game1.MainMenuSong, Config.MusicVolume);
            }
        }

        #endregion

        #region Handle Input

        /// <summary>
        /// Level one loads with the player who chose Play as the controlling player.
        /// </summary>
        void PlayGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            AudioManager.PlaySound(SoundName.MenuConfirm, Config.MasterVolumeMultiplier);
            LoadingScreen.Load(ScreenManager, true, e.PlayerIndex, new LevelOneScreen());
        }

        void OptionsMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            AudioManager.PlaySound(SoundName.MenuConfirm, Config.MasterVolumeMultiplier);
            ScreenManager.AddScreen(new OptionsMenuScreen(), e.PlayerIndex);
        }

        void HelpMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            AudioManager.PlaySound(SoundName.MenuConfirm, Config.MasterVolumeMultiplier);
            ScreenManager.AddScreen(new HelpScreen(), e.PlayerIndex);
        }

        /// <summary>
        /// Leaving the main menu means leaving the game, so it asks first.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            MessageBoxScreen confirmExitMessageBox =
                new MessageBoxScreen("Are you sure you want to exit?");

            confirmExitMessageBox.Accepted += ConfirmExitMessageBoxAccepted;

            ScreenManager.AddScreen(confirmExitMessageBox, playerIndex);
        }

        void ConfirmExitMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.Game.Exit();
        }

        #endregion
    }
}
