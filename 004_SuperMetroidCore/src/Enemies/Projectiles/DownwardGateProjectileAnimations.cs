using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Projectiles;

/// <summary>
/// The downward spike gate projectile's flight segments and the tables
/// built from them.
/// </summary>
[StateGraph]
internal static partial class DownwardGateProjectileAnimations
{
    /// <summary>
    /// The segment in which the projectile slides down.
    /// </summary>
    internal const Rooms.RoomObjects.DownwardGateProjectileSegment SlidingDownStage =
        Rooms.RoomObjects.DownwardGateProjectileSegment.Moving;

    /// <summary>
    /// The segment in which the projectile stops.
    /// </summary>
    internal const Rooms.RoomObjects.DownwardGateProjectileSegment ClosedStage =
        Rooms.RoomObjects.DownwardGateProjectileSegment.Stopping;

    /// <summary>
    /// Each flight segment's animation.
    /// </summary>
    internal static UnpausedAnimationSegments<
            Rooms.RoomObjects.DownwardGateProjectileSegment,
            EnemyProjectileFrameId,
            DownwardGateProjectileCue>
        Segments { get; } = new DownwardGateProjectileMovementSegments().Segments;

    /// <summary>
    /// Each flight segment's animation, keyed by the segment it starts at.
    /// </summary>
    internal static IReadOnlyDictionary<
            Rooms.RoomObjects.DownwardGateProjectileSegment,
            Animation.Animation<Rooms.RoomObjects.DownwardGateProjectileSegment>>
        StartingAt { get; } = Segments.StartingAt;

    /// <summary>
    /// Which segment follows each flight segment.
    /// </summary>
    internal static IReadOnlyDictionary<
            Rooms.RoomObjects.DownwardGateProjectileSegment,
            Rooms.RoomObjects.DownwardGateProjectileSegment>
        NextStage { get; } = Rooms.RoomObjects.DownwardGateNonProjectile.NextStageInProjectile;

    /// <summary>
    /// A beat that holds its current frame without cueing anything.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, DownwardGateProjectileCue>.Unpaused Hold(
        EnemyProjectileFrameId frame) =>
        new AnimationBeat<EnemyProjectileFrameId, DownwardGateProjectileCue>.HeldFrame(frame);

    /// <summary>
    /// A beat that cues something the flight carries out.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, DownwardGateProjectileCue>.Unpaused Cue(
        DownwardGateProjectileCue cue) =>
        new AnimationBeat<EnemyProjectileFrameId, DownwardGateProjectileCue>.Event(cue);
}
