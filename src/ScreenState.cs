namespace GalacticThunder
{
    /// <summary>
    /// Helper class helps determine which state a specific game screen is in.
    /// </summary>
    public enum ScreenState
    {
        /// <summary>
        /// A screen moves on, is active, moves off, and is then hidden.
        /// </summary>
        TransitionOn,
        Active,
        TransitionOff,
        Hidden,
    }
}
