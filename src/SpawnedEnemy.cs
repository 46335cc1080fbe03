/*
 * The nine enemy kinds that can be spawned, from pirate ships to fighters.
 */
namespace GalacticThunder
{
    enum SpawnedEnemy
    {
        CommonPirateShip,
        CommonWarShip,
        ElitePirateShip,
        EliteWarShip,
        EnemySphere,
        EnemyFlameColumn,
        EnemyTurret,
        SonicFighter,
        SupremeFighter
    }
}
