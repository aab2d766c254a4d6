/*
 * Builds one downward gate projectile's flight: the starting segment picks its animation from the
 * shared StartingAt table, and a runner built from the owner takes the cues the base class plays.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies.Projectiles;

/// <summary>
/// A downward gate projectile's flight animation, walking its shared
/// segments.
/// </summary>
[StateGraph]
internal sealed partial class DownwardGateProjectileAnimation(
    IEnemyProjectileCues<DownwardGateProjectileCue> owner,
    Rooms.RoomObjects.DownwardGateProjectileSegment segment)
    : EnemyProjectileFrameAnimation<Rooms.RoomObjects.DownwardGateProjectileSegment, DownwardGateProjectileCue>(
        segment,
        DownwardGateProjectileAnimations.StartingAt[segment],
        EnemyProjectileCueRunner<
                Rooms.RoomObjects.DownwardGateProjectileSegment,
                DownwardGateProjectileCue>
            .By(owner))
{
    /// <summary>
    /// All instances share this static table, so the beats are not rebuilt for each projectile.
    /// </summary>
    private protected override Animation.IUnpausedAnimationPlay<
            Rooms.RoomObjects.DownwardGateProjectileSegment,
            EnemyProjectileFrameId,
            DownwardGateProjectileCue>
        Segments => DownwardGateProjectileAnimations.Segments;
}
