/*
 * Plays the helmet turn once through a single animation segment built from the Turn frame list,
 * holding each picture for frameDuration updates. Because the animation ends with Holds, the
 * player stays on the final picture. Step advances one update, Frame reports the picture shown and
 * HasFinished reports when the player rests. Rebind swaps in segments with a new duration on the
 * same player, and Restart replays whatever animation the player currently has.
 */
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Frontend.FileSelect;

/// <summary>
/// Plays the file-select helmet's turn through its <see cref="Turn"/> frames,
/// holding the last one when it finishes.
/// </summary>
internal sealed partial class FileSelectHelmetAnimation : IStateGraphNode
{
    /// <summary>
    /// The segment plays these in list order, so the last entry is the picture held once the turn
    /// finishes.
    /// </summary>
    internal static IReadOnlyList<FileSelectHelmetFrame> Turn { get; }
        = [
            FileSelectHelmetFrame.TurnedAway,
            FileSelectHelmetFrame.Turning,
            FileSelectHelmetFrame.ShineLeft,
            FileSelectHelmetFrame.ShineLeftOfMiddle,
            FileSelectHelmetFrame.ShineRightOfMiddle,
            FileSelectHelmetFrame.ShineRight,
            FileSelectHelmetFrame.SparkleTall,
            FileSelectHelmetFrame.SparkleWide
        ];

    readonly ShowingAnimationPlayer<FileSelectHelmetSegment, FileSelectHelmetFrame, NoAnimationCue> player;

    internal FileSelectHelmetAnimation(int frameDuration)
    {
        AnimationSegments<FileSelectHelmetSegment, FileSelectHelmetFrame, NoAnimationCue> segments = Segments(frameDuration);
        player = ShowingAnimationPlayer<FileSelectHelmetSegment, FileSelectHelmetFrame, NoAnimationCue>.StartShowing(
            segments,
            Turning(segments),
            1);
    }

    internal FileSelectHelmetFrame Frame => player.Showing;

    internal bool HasFinished => player.IsResting;

    /// <summary>
    /// Restart reuses player.Playback.Animation, so after a Rebind it replays the rebound animation
    /// rather than the one from construction.
    /// </summary>
    internal void Restart() => player.Show(player.Playback.Animation, 1);

    internal void Step() => player.Step();

    internal void Rebind(int frameDuration)
    {
        AnimationSegments<FileSelectHelmetSegment, FileSelectHelmetFrame, NoAnimationCue> segments = Segments(frameDuration);
        player.Rebind(segments, Turning(segments));
    }

    static AnimationSegments<FileSelectHelmetSegment, FileSelectHelmetFrame, NoAnimationCue> Segments(int frameDuration)
    {
        // Both the constructor and Rebind build their segments here, so a duration of zero or less
        // throws before the player is created or changed.
        if (frameDuration < 1)
            throw new ArgumentOutOfRangeException(nameof(frameDuration), frameDuration, "The helmet holds each picture for at least one update.");

        IReadOnlyList<FileSelectHelmetFrame> frames = Turn;
        return new AnimationSegments<FileSelectHelmetSegment, FileSelectHelmetFrame, NoAnimationCue>(
            new Dictionary<FileSelectHelmetSegment, AnimationBeat<FileSelectHelmetFrame, NoAnimationCue>[]>
            {
                [FileSelectHelmetSegment.Turn] = [.. frames.Select(frame => new AnimationBeat<FileSelectHelmetFrame, NoAnimationCue>.Frame(frame, frameDuration))]
            });
    }

    static Animation<FileSelectHelmetSegment> Turning(AnimationSegments<FileSelectHelmetSegment, FileSelectHelmetFrame, NoAnimationCue> segments) => new(
        [segments.Whole(FileSelectHelmetSegment.Turn)],
        AnimationEnd.Holds);
}
