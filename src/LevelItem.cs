using Microsoft.Xna.Framework;

namespace GalacticThunder
{
    // Define a level item to be used in level script.
    struct LevelItem
    {
        // Time when the item should be created.
        public double Time;

        // The type of game object.
        public ItemType Type;

        // Position on the y-axis where game object should be spawned on.
        public float PositionY;

        // Projectile speed
        // (only a few specific items that can use a modified speed)
        public float Speed;

        // Projectile movement direction
        // (only a few specific items that can use a modified direction)
        public Vector2 Direction;
    }
}
