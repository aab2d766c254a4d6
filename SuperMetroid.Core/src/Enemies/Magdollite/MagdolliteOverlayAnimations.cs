/*
 * Builds the overlay's timelines from named beat segments. A left or right throw plays its opening
 * segment, then its fling segment LavaFlings (three) times, then its finish segment, and holds.
 * The fling and finish segments have no StartingAt entry, so they are reached only inside a throw,
 * which raises SpawnLava three times and whose frame durations add to 26 + 8 + 3 × 5 + 5 = 54. The
 * origin shift fires at the end of the opening segment and again at the start of the finish, at
 * (-8, -4) on the left and (8, -4) on the right. Segments must stay above StartingAt, which reads
 * it during static initialization.
 */
namespace SuperMetroid.Core.Enemies.Magdollite;

using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

/// <summary>
/// The magdollite's overlay timelines, one per throw direction plus the
/// pillar cap, each with the identity its segment names.
/// </summary>
internal static partial class MagdolliteOverlayAnimations
{
    // The number of lava flings in one throw.
    private const int LavaFlings = 3;

    /// <summary>Each segment in full, on its own timeline.</summary>
    internal static AnimationSegments<MagdolliteOverlaySegment, EnemyFrameId, MagdolliteOverlayCue> Segments { get; } = new(
        new Dictionary<MagdolliteOverlaySegment, AnimationBeat<EnemyFrameId, MagdolliteOverlayCue>[]>
        {
            [MagdolliteOverlaySegment.LeftThrow] =
            [
                Cue(new MagdolliteOverlayCue.PlaySoundIfOnScreen(MagdolliteSoundDefinitions.Throw)),
                Cue(new MagdolliteOverlayCue.Signal(MagdolliteOverlayCueKind.StartCooldown)),
                Show(EnemyFrameId.MagdolliteRearingFacingLeft, 26),
                Show(EnemyFrameId.MagdolliteLeaningFacingLeft, 8),
                Cue(new MagdolliteOverlayCue.ShiftFromThrowOrigin(new(-8, -4))),
            ],
            [MagdolliteOverlaySegment.LeftLavaFling] =
            [
                Show(EnemyFrameId.MagdolliteReachingFacingLeft, 5),
                Cue(new MagdolliteOverlayCue.Signal(MagdolliteOverlayCueKind.SpawnLava)),
            ],
            [MagdolliteOverlaySegment.LeftThrowFinish] =
            [
                Cue(new MagdolliteOverlayCue.ShiftFromThrowOrigin(new(-8, -4))),
                Show(EnemyFrameId.MagdolliteThrowingFacingLeft, 5),
                Cue(new MagdolliteOverlayCue.Signal(MagdolliteOverlayCueKind.FinishThrow)),
            ],
            [MagdolliteOverlaySegment.RightThrow] =
            [
                Cue(new MagdolliteOverlayCue.PlaySoundIfOnScreen(MagdolliteSoundDefinitions.Throw)),
                Cue(new MagdolliteOverlayCue.Signal(MagdolliteOverlayCueKind.StartCooldown)),
                Show(EnemyFrameId.MagdolliteRearingFacingRight, 26),
                Show(EnemyFrameId.MagdolliteLeaningFacingRight, 8),
                Cue(new MagdolliteOverlayCue.ShiftFromThrowOrigin(new(8, -4))),
            ],
            [MagdolliteOverlaySegment.RightLavaFling] =
            [
                Show(EnemyFrameId.MagdolliteReachingFacingRight, 5),
                Cue(new MagdolliteOverlayCue.Signal(MagdolliteOverlayCueKind.SpawnLava)),
            ],
            [MagdolliteOverlaySegment.RightThrowFinish] =
            [
                Cue(new MagdolliteOverlayCue.ShiftFromThrowOrigin(new(8, -4))),
                Show(EnemyFrameId.MagdolliteThrowingFacingRight, 5),
                Cue(new MagdolliteOverlayCue.Signal(MagdolliteOverlayCueKind.FinishThrow)),
            ],
            [MagdolliteOverlaySegment.PillarCap] = [ Hold(EnemyFrameId.MagdollitePillarCap) ],
        });

    /// <summary>The throws and the pillar cap, each starting at its own segment.</summary>
    internal static Dictionary<MagdolliteOverlaySegment, Animation<MagdolliteOverlaySegment>> StartingAt { get; } = new()
    {
        [MagdolliteOverlaySegment.LeftThrow] = new(
            [
                Segments.Whole(MagdolliteOverlaySegment.LeftThrow),
                Segments.Repeated(MagdolliteOverlaySegment.LeftLavaFling, LavaFlings),
                Segments.Whole(MagdolliteOverlaySegment.LeftThrowFinish),
            ],
            AnimationEnd.Holds),
        [MagdolliteOverlaySegment.RightThrow] = new(
            [
                Segments.Whole(MagdolliteOverlaySegment.RightThrow),
                Segments.Repeated(MagdolliteOverlaySegment.RightLavaFling, LavaFlings),
                Segments.Whole(MagdolliteOverlaySegment.RightThrowFinish),
            ],
            AnimationEnd.Holds),
        [MagdolliteOverlaySegment.PillarCap] = new([Segments.Whole(MagdolliteOverlaySegment.PillarCap)], AnimationEnd.Holds),
    };

    /// <summary>
    /// Makes a timed Frame beat that is shown for the given duration. The rearing and leaning
    /// frames use 26 and 8, and each fling and the throwing frame use 5. Changing any of these
    /// values, or LavaFlings, changes the total length of a throw.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, MagdolliteOverlayCue> Show(
        EnemyFrameId frame,
        int duration) => new AnimationBeat<EnemyFrameId, MagdolliteOverlayCue>.Frame(frame, duration);

    /// <summary>
    /// Makes a HeldFrame beat, which carries no duration. Only the pillar cap uses it, and its
    /// StartingAt entry holds on that frame.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, MagdolliteOverlayCue> Hold(EnemyFrameId frame) => new AnimationBeat<EnemyFrameId, MagdolliteOverlayCue>.HeldFrame(frame);

    /// <summary>
    /// Wraps a cue as an Event beat with no frame. In each throw, the sound cue and the
    /// StartCooldown cue are listed before the first frame, and the SpawnLava cue comes after each
    /// fling's frame.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, MagdolliteOverlayCue> Cue(MagdolliteOverlayCue cue) => new AnimationBeat<EnemyFrameId, MagdolliteOverlayCue>.Event(cue);
}
