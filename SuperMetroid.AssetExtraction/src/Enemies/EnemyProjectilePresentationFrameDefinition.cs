using SuperMetroid.Core;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// One projectile art frame identified by name; <see cref="Frame"/> resolves the typed frame identity.
/// </summary>
internal readonly partial record struct EnemyProjectilePresentationFrameDefinition(string Name) {
    /// <summary>
    /// Resolved from Name on every access; the struct stores only the name.
    /// </summary>
    internal EnemyProjectileFrameId Frame => EnemyProjectileFrames.Identity(Name);
}
