/*
 * Whether a sprite sheet is used normally or without a damage texture.
 */
namespace GalacticThunder
{
    enum SpriteSheetMode
    {
        Normal,
        NoDamageTexture
    }
}
