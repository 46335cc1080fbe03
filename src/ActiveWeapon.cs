/*
 * Lists the three weapons that can be active: cannon, missile and flame.
 */
namespace GalacticThunder
{
    enum ActiveWeapon
    {
        Cannon,
        Missile,
        Flame
    }
}
