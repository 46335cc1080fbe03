/*
 * Three difficulty levels: easy, normal and hard.
 */
namespace GalacticThunder
{
    enum DifficultyMultiplier
    {
        Easy,
        Normal,
        Hard
    }
}
