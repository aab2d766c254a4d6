/*
 * Builds the animation tables for the Tourian sidehopper and corpses. A dictionary maps each
 * segment to its beats, which three helpers create as held frames, timed frames and cue events.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Corpses;

/// <summary>
/// Tourian's sidehopper, alive until the baby Metroid drains it, and the corpses lying about
/// Tourian: each corpse holds one pose; the sidehopper stands, squats on landing and ends its hop.
/// </summary>
internal static partial class DeadTourianAnimations
{
    /// <summary>
    /// Only SidehopperHopping has more than one beat. It shows the crouched frame for 6, the bent
    /// frame for 6, raises the EndHop cue, then holds the straight-legged pose. Every other segment
    /// is a single held frame.
    /// </summary>
    internal static AnimationSegments<DeadTourianSegment, EnemyFrameId, DeadTourianCue> Segments { get; } = new(
        new Dictionary<DeadTourianSegment, AnimationBeat<EnemyFrameId, DeadTourianCue>[]>
        {
            [DeadTourianSegment.SidehopperIdle] = [Hold(EnemyFrameId.LargeSidehopperLegsStraight)],
            [DeadTourianSegment.SidehopperHopping] =
            [
                Show(EnemyFrameId.LargeSidehopperLegsCrouched, 6),
                Show(EnemyFrameId.LargeSidehopperLegsBent, 6),
                Cue(new DeadTourianCue(DeadTourianCueKind.EndHop)),
                Hold(EnemyFrameId.LargeSidehopperLegsStraight)
            ],
            [DeadTourianSegment.SidehopperCorpse] = [Hold(EnemyFrameId.DeadSidehopperSprawledLegsUp)],
            [DeadTourianSegment.SidehopperInitiallyDead] = [Hold(EnemyFrameId.DeadSidehopperSprawled)],
            [DeadTourianSegment.ZoomerCorpseOnItsBack] = [Hold(EnemyFrameId.DeadZoomerCorpseOnItsBack)],
            [DeadTourianSegment.ZoomerCorpseUpright] = [Hold(EnemyFrameId.DeadZoomerCorpseUpright)],
            [DeadTourianSegment.RipperCorpseLevel] = [Hold(EnemyFrameId.DeadRipperCorpseLevel)],
            [DeadTourianSegment.RipperCorpseTilted] = [Hold(EnemyFrameId.DeadRipperCorpseTilted)],
            [DeadTourianSegment.SkreeCorpse] = [Hold(EnemyFrameId.DeadSkreeCorpse)]
        });

    /// <summary>Every segment plays once and holds its last pose.</summary>
    internal static Dictionary<DeadTourianSegment, Animation<DeadTourianSegment>> StartingAt { get; } =
        Enum.GetValues<DeadTourianSegment>().ToDictionary(
            segment => segment,
            segment => new Animation<DeadTourianSegment>([Segments.Whole(segment)], AnimationEnd.Holds));

    /// <summary>
    /// Looks up a prebuilt animation. StartingAt has one entry for each value returned by
    /// Enum.GetValues, so every defined segment is found, but a value outside the enum throws
    /// KeyNotFoundException.
    /// </summary>
    internal static Animation<DeadTourianSegment> StartingWith(DeadTourianSegment segment) => StartingAt[segment];

    /// <summary>
    /// Wraps a frame as a HeldFrame beat, which is the last beat of every segment.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, DeadTourianCue> Hold(EnemyFrameId frame) =>
        new AnimationBeat<EnemyFrameId, DeadTourianCue>.HeldFrame(frame);

    /// <summary>
    /// Passes the duration through unchanged. The hop uses 6 for each of its two timed frames.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, DeadTourianCue> Show(EnemyFrameId frame, int duration) =>
        new AnimationBeat<EnemyFrameId, DeadTourianCue>.Frame(frame, duration);

    /// <summary>
    /// This event beat carries a cue instead of a frame.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, DeadTourianCue> Cue(DeadTourianCue cue) =>
        new AnimationBeat<EnemyFrameId, DeadTourianCue>.Event(cue);
}
