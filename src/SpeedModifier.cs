/*
 * Three speed settings: slow, normal and fast.
 */
namespace GalacticThunder
{
    enum SpeedModifier
    {
        Slow,
        Normal,
        Fast
    }
}
