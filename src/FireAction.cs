using Microsoft.Xna.Framework;

namespace GalacticThunder
{
    // Define a fire action so classes can fire their weapons.
    delegate void FireAction(Vector2 direction, Vector2 position);
}
