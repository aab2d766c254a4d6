/*
 * Holds the lava blob's animation tables as two static lookups. Segments maps each segment to its
 * beats. StartingAt maps each segment to an animation built from that one segment whole, so
 * starting at Left, Right or Shot plays only that segment and then holds.
 */
namespace SuperMetroid.Core.Enemies.Magdollite;

using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

/// <summary>
/// The lava blob's animation: a held frame for each direction, and when
/// shot it spawns its drops and deletes itself.
/// </summary>
internal static partial class MagdolliteLavaAnimations
{
    /// <summary>
    /// This must stay above StartingAt in this file, because static initializers run in textual
    /// order and StartingAt calls Segments.Whole while it is being built. Shot has no frame, only
    /// its two cues, listed spawn drops first and delete second.
    /// </summary>
    internal static UnpausedAnimationSegments<MagdolliteLavaSegment, EnemyProjectileFrameId, MagdolliteLavaCue> Segments { get; } = new(
        new Dictionary<MagdolliteLavaSegment, AnimationBeat<EnemyProjectileFrameId, MagdolliteLavaCue>.Unpaused[]>
        {
            [MagdolliteLavaSegment.Left] = [ Hold(EnemyProjectileFrameId.MagdolliteLavaLeft) ],
            [MagdolliteLavaSegment.Right] = [ Hold(EnemyProjectileFrameId.MagdolliteLavaRight) ],
            [MagdolliteLavaSegment.Shot] =
            [
                Cue(new MagdolliteLavaCue(MagdolliteLavaCueKind.SpawnDrops)),
                Cue(new MagdolliteLavaCue(MagdolliteLavaCueKind.Delete)),
            ],
        });

    internal static IReadOnlyDictionary<MagdolliteLavaSegment, Animation<MagdolliteLavaSegment>> StartingAt { get; } =
        new Dictionary<MagdolliteLavaSegment, Animation<MagdolliteLavaSegment>>
        {
            [MagdolliteLavaSegment.Left] = new([Segments.Whole(MagdolliteLavaSegment.Left)], AnimationEnd.Holds),
            [MagdolliteLavaSegment.Right] = new([Segments.Whole(MagdolliteLavaSegment.Right)], AnimationEnd.Holds),
            [MagdolliteLavaSegment.Shot] = new([Segments.Whole(MagdolliteLavaSegment.Shot)], AnimationEnd.Holds),
        };

    private static AnimationBeat<EnemyProjectileFrameId, MagdolliteLavaCue>.Unpaused Hold(EnemyProjectileFrameId frame) => new AnimationBeat<EnemyProjectileFrameId, MagdolliteLavaCue>.HeldFrame(frame);

    /// <summary>
    /// Wraps a cue as an Event beat with no frame; the Shot segment is built only from these.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, MagdolliteLavaCue>.Unpaused Cue(MagdolliteLavaCue cue) => new AnimationBeat<EnemyProjectileFrameId, MagdolliteLavaCue>.Event(cue);
}
