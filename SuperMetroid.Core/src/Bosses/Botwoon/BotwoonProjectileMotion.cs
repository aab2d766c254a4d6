namespace SuperMetroid.Core.Bosses.Botwoon;

/// <summary>How a Botwoon projectile moves: as a body segment following the head, or as a spit in flight.</summary>
internal enum BotwoonProjectileMotion
{
    BodySegment,
    SpitFlying,
}
