/*
 * Marks which weapon, top or bottom, is the active one.
 */
namespace GalacticThunder
{

    enum BossFiveMainActiveWeapon
    {
        Top,
        Bottom
    }
}
