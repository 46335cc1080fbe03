/*
 * Four diagonal facing directions, pairing up or down with left or right.
 */
namespace GalacticThunder
{
    enum FacingDirection
    {
        UpLeft,
        UpRight,
        DownLeft,
        DownRight
    }
}
