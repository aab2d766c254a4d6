using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Enemies.NoobTube;

/// <summary>
/// Animation frames assigned to a Noobtube projectile.
/// </summary>
/// <param name="Shown">The frame copied to the projectile's current animation frame.</param>
/// <param name="Mirrored">
/// The frame copied to the separate mirrored frame when vanilla data provides one.
/// </param>
internal readonly partial record struct NoobTubeProjectileFrame(
    [property: StateGraphArgument] EnemyProjectileFrameId Shown,
    [property: StateGraphArgument] EnemyProjectileFrameId? Mirrored = null) : IStateGraphNode;
