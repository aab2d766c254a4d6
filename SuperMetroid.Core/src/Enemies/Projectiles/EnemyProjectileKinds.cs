namespace SuperMetroid.Core.Enemies.Projectiles;

/// <summary>Every room enemy projectile kind and its fixed gameplay behavior.</summary>
internal static partial class EnemyProjectileKinds
{
    /// <summary>
    /// Looks up the fixed catalog entry; every kind passed here needs one.
    /// </summary>
    internal static EnemyProjectileDefinition Get(RoomEnemyProjectileKind kind)
        => EnemyProjectileDefinitionCatalog.Definitions[kind];
}
