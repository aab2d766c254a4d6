namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// Declarative projectile timing values for the current equipped-beam phases.
/// </summary>
internal static partial class ProjectileTimingDefinitions
{
    internal const int TrailInterval = 4;
    internal const int UnchargedWaveTrailInterval = 3;
    internal const int SuperMissileTrailInterval = 2;
    /// <summary>
    /// Missile immunity lasts twice as long as beam immunity: 20 against 10, in the same units.
    /// </summary>
    internal const int BeamInteractionImmunity = 10;
    internal const int MissileInteractionImmunity = 20;
}
