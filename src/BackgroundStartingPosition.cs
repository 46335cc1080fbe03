/*
 * Whether a background begins on screen or off screen.
 */
namespace GalacticThunder
{
    enum BackgroundStartingPosition
    {
        OnScreen,
        OffScreen
    }
}
