namespace GalacticThunder
{
    /// <summary>
    /// Stage four: plays the LevelFour timeline over its own background and music.
    /// </summary>
    class LevelFourScreen : LevelScreen
    {
        /// <summary>
        /// This is the constructor for our Level 4 screen
        /// </summary>
        public LevelFourScreen()
        {
            level = new LevelFour();
            levelSongName = "Sound/msc_StageFour";
            levelBackgroundName = "Textures/Backgrounds/background_stageFour";

            this.levelNumber = 4;
        }
    }
}
