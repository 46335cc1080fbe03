/*
 * The four states of a bomb drop: opening, closing, idle and firing.
 */
namespace GalacticThunder
{
    enum BombDropState
    {
        Opening,
        Closing,
        Idle,
        Firing
    }
}
