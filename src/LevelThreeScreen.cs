namespace GalacticThunder
{
    /// <summary>
    /// Stage three: plays the LevelThree timeline over its own background and music.
    /// </summary>
    class LevelThreeScreen : LevelScreen
    {
        /// <summary>
        /// This is the constructor for our Level 3 screen
        /// </summary>
        public LevelThreeScreen()
        {
            level = new LevelThree();
            levelSongName = "Sound/msc_StageThree";
            levelBackgroundName = "Textures/Backgrounds/background_stageThree";

            this.levelNumber = 3;
        }
    }
}
