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

    /// <summary>How fast the gate travels, in whole pixels an update; each block takes 16 steps of it.</summary>
    private const int TravelPixels = 2;

    /// <summary>
    /// Each flight segment's animation. The gate slides down one block per stage, stops closed,
    /// and on waking rises four blocks and goes. Every stage shows the closed gate.
    /// </summary>
    internal static UnpausedAnimationSegments<
            Rooms.RoomObjects.DownwardGateProjectileSegment,
            EnemyProjectileFrameId,
            DownwardGateProjectileCue>
        Segments { get; } = new(Enum.GetValues<Rooms.RoomObjects.DownwardGateProjectileSegment>().Distinct().ToDictionary(
            segment => segment,
            segment => segment switch
            {
                Rooms.RoomObjects.DownwardGateProjectileSegment.Moving or Rooms.RoomObjects.DownwardGateProjectileSegment.Rising =>
                [
                    Cue(new DownwardGateProjectileCue.SetYVelocity(SignedEightEight.FromPixels(
                        segment == Rooms.RoomObjects.DownwardGateProjectileSegment.Rising ? -TravelPixels : TravelPixels))),
                    Cue(new DownwardGateProjectileCue.Signal(Rooms.RoomObjects.DownwardGateProjectileCueKind.StartSliding)),
                    Hold(EnemyProjectileFrameId.CloseBlueGateEvent)
                ],
                Rooms.RoomObjects.DownwardGateProjectileSegment.Stopping =>
                [
                    Cue(new DownwardGateProjectileCue.Signal(Rooms.RoomObjects.DownwardGateProjectileCueKind.StopSliding)),
                    Hold(EnemyProjectileFrameId.CloseBlueGateEvent)
                ],
                Rooms.RoomObjects.DownwardGateProjectileSegment.Vanishing =>
                [
                    Cue(new DownwardGateProjectileCue.Signal(Rooms.RoomObjects.DownwardGateProjectileCueKind.Delete))
                ],
                _ => new[] { Hold(EnemyProjectileFrameId.CloseBlueGateEvent) }
            }));

    /// <summary>
    /// Each flight segment's animation, keyed by the segment it starts at.
    /// </summary>
    internal static IReadOnlyDictionary<
            Rooms.RoomObjects.DownwardGateProjectileSegment,
            Animation.Animation<Rooms.RoomObjects.DownwardGateProjectileSegment>>
        StartingAt { get; } = Enum.GetValues<Rooms.RoomObjects.DownwardGateProjectileSegment>().Distinct().ToDictionary(
            segment => segment,
            segment => new Animation.Animation<Rooms.RoomObjects.DownwardGateProjectileSegment>(
                [Segments.Whole(segment)], AnimationEnd.Holds));

    /// <summary>
    /// Which segment follows each flight segment: a block's travel or a wake moves the gate on.
    /// A stopped or closed gate wakes into its rise; a vanishing one stays vanishing.
    /// </summary>
    internal static IReadOnlyDictionary<
            Rooms.RoomObjects.DownwardGateProjectileSegment,
            Rooms.RoomObjects.DownwardGateProjectileSegment>
        NextStage { get; } = new Dictionary<Rooms.RoomObjects.DownwardGateProjectileSegment, Rooms.RoomObjects.DownwardGateProjectileSegment>
        {
            [Rooms.RoomObjects.DownwardGateProjectileSegment.Moving] = Rooms.RoomObjects.DownwardGateProjectileSegment.MovedOneBlock,
            [Rooms.RoomObjects.DownwardGateProjectileSegment.MovedOneBlock] = Rooms.RoomObjects.DownwardGateProjectileSegment.MovedTwoBlocks,
            [Rooms.RoomObjects.DownwardGateProjectileSegment.MovedTwoBlocks] = Rooms.RoomObjects.DownwardGateProjectileSegment.MovedThreeBlocks,
            [Rooms.RoomObjects.DownwardGateProjectileSegment.MovedThreeBlocks] = Rooms.RoomObjects.DownwardGateProjectileSegment.Stopping,
            [Rooms.RoomObjects.DownwardGateProjectileSegment.Stopping] = Rooms.RoomObjects.DownwardGateProjectileSegment.Rising,
            [Rooms.RoomObjects.DownwardGateProjectileSegment.Closed] = Rooms.RoomObjects.DownwardGateProjectileSegment.Rising,
            [Rooms.RoomObjects.DownwardGateProjectileSegment.Rising] = Rooms.RoomObjects.DownwardGateProjectileSegment.RisenOneBlock,
            [Rooms.RoomObjects.DownwardGateProjectileSegment.RisenOneBlock] = Rooms.RoomObjects.DownwardGateProjectileSegment.RisenTwoBlocks,
            [Rooms.RoomObjects.DownwardGateProjectileSegment.RisenTwoBlocks] = Rooms.RoomObjects.DownwardGateProjectileSegment.RisenThreeBlocks,
            [Rooms.RoomObjects.DownwardGateProjectileSegment.RisenThreeBlocks] = Rooms.RoomObjects.DownwardGateProjectileSegment.Vanishing,
            [Rooms.RoomObjects.DownwardGateProjectileSegment.Vanishing] = Rooms.RoomObjects.DownwardGateProjectileSegment.Vanishing
        };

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
