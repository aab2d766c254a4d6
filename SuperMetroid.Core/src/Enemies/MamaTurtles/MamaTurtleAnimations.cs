/*
 * Builds the mama turtle's animation data once, in the static constructor. Each segment gets an
 * ordered list of beats: timed frames, held frames and cue events. Those lists are wrapped in a
 * shared segment table, and each segment is then turned into its own animation. Callers pick an
 * animation with StartingWith. Spinning loops; every other animation is built to hold. Cues are
 * placed at fixed points in the lists: a spinning-sound signal, a rise-to-hover cue carrying the
 * facing, and an enter-shell signal.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.MamaTurtles;

/// <summary>
/// The mama's authored segments.
/// </summary>
internal static partial class MamaTurtleAnimations
{
    /// <summary>
    /// Built from the per-segment beat lists in the static constructor. It is keyed by the same
    /// segments as StartingAt.
    /// </summary>
    internal static AnimationSegments<MamaTurtleSegment, EnemyFrameId, MamaTurtleCue> Segments { get; }

    /// <summary>
    /// Holds six entries, one per authored segment. Each animation contains only the whole of its
    /// own segment.
    /// </summary>
    internal static Dictionary<MamaTurtleSegment, Animation<MamaTurtleSegment>> StartingAt { get; }

    /// <summary>
    /// Reads the dictionary indexer, so a segment with no entry throws KeyNotFoundException.
    /// </summary>
    internal static Animation<MamaTurtleSegment> StartingWith(MamaTurtleSegment segment) =>
        StartingAt[segment];

    /// <summary>
    /// Runs once, before either property is first read. Segments must be assigned before StartingAt
    /// is filled, because every StartingAt entry calls Segments.Whole.
    /// </summary>
    static MamaTurtleAnimations()
    {
        // Spinning spends 1 update in the shell, then sends its sound cue, then runs a 4+5+5+5
        // frame cycle, so one pass lasts 20 updates. Left entry stays out of the shell for 32
        // updates, so the rise-to-hover cue comes after 32+5+5 = 42 updates; right entry stays out
        // for only 1, giving 11 updates. Leaving the shell takes 16+5+5+96 = 122 updates before
        // the enter-shell signal. Asleep has one held frame and no cue.
        Dictionary<MamaTurtleSegment, AnimationBeat<EnemyFrameId, MamaTurtleCue>[]> sequences =
            new()
            {
                // Spinning: one update in the shell, the spinning sound cue, then the shell
                // frames cycle left, toward the viewer, right and toward the viewer again.
                [MamaTurtleSegment.Spinning] =
                [
                    Show(EnemyFrameId.TurtleMamaInShellFacingLeft, 1),
                    Cue(new MamaTurtleCue.Signal(MamaTurtleCueKind.PlaySpinningSound)),
                    Show(EnemyFrameId.TurtleMamaInShellFacingLeft, 4),
                    Show(EnemyFrameId.TurtleMamaInShellFacingViewer, 5),
                    Show(EnemyFrameId.TurtleMamaInShellFacingRight, 5),
                    Show(EnemyFrameId.TurtleMamaInShellFacingViewer, 5),
                ],

                [MamaTurtleSegment.EnterShellLeft] = EnterShell(
                    EnemyFrameId.TurtleMamaOutOfShellFacingLeft,
                    32,
                    EnemyFrameId.TurtleMamaWithdrawingFacingLeft,
                    EnemyFrameId.TurtleMamaWithdrawnFacingLeft,
                    HorizontalDirection.Left,
                    EnemyFrameId.TurtleMamaInShellFacingLeft),

                [MamaTurtleSegment.Asleep] = [Hold(EnemyFrameId.TurtleMamaInShellFacingLeft)],

                [MamaTurtleSegment.LeaveShellLeft] = LeaveShell(
                    EnemyFrameId.TurtleMamaInShellFacingLeft,
                    EnemyFrameId.TurtleMamaWithdrawnFacingLeft,
                    EnemyFrameId.TurtleMamaWithdrawingFacingLeft,
                    EnemyFrameId.TurtleMamaOutOfShellFacingLeft),

                [MamaTurtleSegment.EnterShellRight] = EnterShell(
                    EnemyFrameId.TurtleMamaOutOfShellFacingRight,
                    1,
                    EnemyFrameId.TurtleMamaWithdrawingFacingRight,
                    EnemyFrameId.TurtleMamaWithdrawnFacingRight,
                    HorizontalDirection.Right,
                    EnemyFrameId.TurtleMamaInShellFacingRight),

                [MamaTurtleSegment.LeaveShellRight] = LeaveShell(
                    EnemyFrameId.TurtleMamaInShellFacingRight,
                    EnemyFrameId.TurtleMamaWithdrawnFacingRight,
                    EnemyFrameId.TurtleMamaWithdrawingFacingRight,
                    EnemyFrameId.TurtleMamaOutOfShellFacingRight),
            };
        // Wraps the finished beat lists; StartingAt below reads segments back through this object.
        Segments = new AnimationSegments<MamaTurtleSegment, EnemyFrameId, MamaTurtleCue>(sequences);

        // Only Spinning uses Looping; the other five are built with AnimationEnd.Holds.
        StartingAt = new Dictionary<MamaTurtleSegment, Animation<MamaTurtleSegment>>
        {
            [MamaTurtleSegment.Spinning] = Animation<MamaTurtleSegment>.Looping(
                [Segments.Whole(MamaTurtleSegment.Spinning)]),

            [MamaTurtleSegment.EnterShellLeft] = new Animation<MamaTurtleSegment>(
                [Segments.Whole(MamaTurtleSegment.EnterShellLeft)], AnimationEnd.Holds),

            [MamaTurtleSegment.Asleep] = new Animation<MamaTurtleSegment>(
                [Segments.Whole(MamaTurtleSegment.Asleep)], AnimationEnd.Holds),

            [MamaTurtleSegment.LeaveShellLeft] = new Animation<MamaTurtleSegment>(
                [Segments.Whole(MamaTurtleSegment.LeaveShellLeft)], AnimationEnd.Holds),

            [MamaTurtleSegment.EnterShellRight] = new Animation<MamaTurtleSegment>(
                [Segments.Whole(MamaTurtleSegment.EnterShellRight)], AnimationEnd.Holds),

            [MamaTurtleSegment.LeaveShellRight] = new Animation<MamaTurtleSegment>(
                [Segments.Whole(MamaTurtleSegment.LeaveShellRight)], AnimationEnd.Holds),
        };
    }

    // Entering the shell: out of the shell for the given updates, withdrawing, withdrawn,
    // then the rise-to-hover cue for the facing and a held in-shell frame.
    private static AnimationBeat<EnemyFrameId, MamaTurtleCue>[] EnterShell(
        EnemyFrameId mamaOutOfShell,
        int outOfShellUpdates,
        EnemyFrameId mamaWithdrawing,
        EnemyFrameId mamaWithdrawn,
        HorizontalDirection facing,
        EnemyFrameId mamaInShell) =>
    [
        Show(mamaOutOfShell, outOfShellUpdates),
        Show(mamaWithdrawing, 5),
        Show(mamaWithdrawn, 5),
        Cue(new MamaTurtleCue.RiseToHover(facing)),
        Hold(mamaInShell),
    ];

    // Leaving the shell: in the shell, withdrawn, withdrawing, out of the shell for a while,
    // then the enter-shell cue and a held out-of-shell frame.
    private static AnimationBeat<EnemyFrameId, MamaTurtleCue>[] LeaveShell(
        EnemyFrameId mamaInShell,
        EnemyFrameId mamaWithdrawn,
        EnemyFrameId mamaWithdrawing,
        EnemyFrameId mamaOutOfShell) =>
    [
        Show(mamaInShell, 16),
        Show(mamaWithdrawn, 5),
        Show(mamaWithdrawing, 5),
        Show(mamaOutOfShell, 96),
        Cue(new MamaTurtleCue.Signal(MamaTurtleCueKind.EnterShell)),
        Hold(mamaOutOfShell),
    ];

    /// <summary>
    /// A timed frame beat. Its duration is counted in updates, matching the counts used above.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, MamaTurtleCue> Show(
        EnemyFrameId frame,
        int duration) => new AnimationBeat<EnemyFrameId, MamaTurtleCue>.Frame(frame, duration);

    /// <summary>
    /// A frame beat with no duration; each non-spinning beat list ends on one of these.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, MamaTurtleCue> Hold(
        EnemyFrameId frame) => new AnimationBeat<EnemyFrameId, MamaTurtleCue>.HeldFrame(frame);

    /// <summary>
    /// An event beat that carries only the cue and no frame.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, MamaTurtleCue> Cue(
        MamaTurtleCue cue) => new AnimationBeat<EnemyFrameId, MamaTurtleCue>.Event(cue);
}
