/*
 * Direction of a wires pulse: forward, backward, or paused.
 */
namespace GalacticThunder
{
    enum WiresPulseDirection
    {
        Forward,
        Backward,
        Paused,
    }
}
