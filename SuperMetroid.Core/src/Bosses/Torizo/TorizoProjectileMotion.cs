namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>
/// How a Torizo projectile moves from one update to the next. A kind starts in its StartingMotions
/// entry, or in none, and its cues switch it to another.
/// </summary>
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
