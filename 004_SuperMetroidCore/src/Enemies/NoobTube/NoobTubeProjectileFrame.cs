using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Enemies.NoobTube;

/// <summary>
/// Animation frames assigned to a Noobtube projectile.
/// </summary>
/// <param name="Shown">The frame copied to the projectile's current animation frame.</param>
/// <param name="Mirrored">
/// The frame copied to the separate mirrored frame when vanilla data provides one.
/// </param>
internal readonly record struct NoobTubeProjectileFrame(
    [property: StateArgument] EnemyProjectileFrameId Shown,
    [property: StateArgument] EnemyProjectileFrameId? Mirrored = null) : IStateGraphNode;
