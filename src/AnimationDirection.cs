/*
 * Three animation playback states: forward, reverse, or stopped.
 */
namespace GalacticThunder
{
    enum AnimationDirection
    {
        Forward,
        Reverse,
        Stop
    }
}
