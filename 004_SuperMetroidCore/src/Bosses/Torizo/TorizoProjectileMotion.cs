namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>How a Torizo projectile moves.</summary>
internal enum TorizoProjectileMotion
{
    StatueFragmentFalling,
    BombOrbFalling,
    GoldenOrbBouncing,
    SonicBoomFlying,
    DroolFalling,
    EggBouncing,
    EggCharging,
    EggDropping,
    SuperMissileHeld,
    SuperMissileThrown,
    EyeBeamFlying,
}
