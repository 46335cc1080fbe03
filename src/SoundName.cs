/*
 * Names each sound effect; AudioManager.PlaySound casts a member to int to index its sound array,
 * so this order must match the load order in LoadSounds.
 */
namespace GalacticThunder
{
    enum SoundName
    {
        BombLaunch,
        BombShardFire,
        BulletFire,
        ScorePickup,
        MenuSelection,
        HealthUp,
        ShieldUp,
        MenuError,
        LargeExplosionOne,
        LargeExplosionTwo,
        LargeExplosionThree,
        LargeExplosionFour,
        LargeExplosionFive,
        NormalExplosionOne,
        NormalExplosionTwo,
        NormalExplosionThree,
        NormalExplosionFour,
        ProjectileHit,
        MenuConfirm,
        FlameThrower,
        BossThreeLaserFire,
        BossThreeLaserCharge,
        NovaBombShockwave,
        CometExplosion,
        GateThud
    }
}
