namespace SuperMetroid.Core.Enemies.Projectiles;

using SuperMetroid.Core.Spatial;

/// <summary>Immutable authored projectile behavior.</summary>
internal readonly partial record struct EnemyProjectileDefinition(
    Extent16<RoomPixels> Radius,
    int Damage,
    EnemyProjectilePropertyFlags Properties,
    EnemyProjectileDepth Depth,
    EnemyProjectileSamusTouch SamusTouch = EnemyProjectileSamusTouch.KeepsAnimation)
{
    /// <summary>Creates a non-damaging decorative projectile prototype.</summary>
    internal static EnemyProjectileDefinition Decorative(
        EnemyProjectilePropertyFlags properties,
        EnemyProjectileDepth depth) =>
        new(default, 0, properties, depth);

    /// <summary>Whether ordinary contact can damage Samus.</summary>
    internal bool CanDamageSamus =>
        !Properties.HasFlag(EnemyProjectilePropertyFlags.HarmlessToSamus);

    /// <summary>Whether contact begins a persistence window.</summary>
    internal bool PersistsOnSamusContact =>
        Properties.HasFlag(EnemyProjectilePropertyFlags.PersistsOnContact);

    /// <summary>Whether Samus projectiles must hit this projectile's body.</summary>
    internal bool BlocksSamusProjectiles =>
        Properties.HasFlag(EnemyProjectilePropertyFlags.BlocksShots);
}
