namespace GalacticThunder
{
    /// <summary>
    /// Stage two: plays the LevelTwo timeline over its own background and music.
    /// </summary>
    class LevelTwoScreen : LevelScreen
    {
        /// <summary>
        /// This is the constructor for our Level 2 screen
        /// </summary>
        public LevelTwoScreen()
        {
            level = new LevelTwo();
            levelSongName = "Sound/msc_StageTwo";
            levelBackgroundName = "Textures/Backgrounds/background_stageTwo";

            this.levelNumber = 2;
        }
    }
}
