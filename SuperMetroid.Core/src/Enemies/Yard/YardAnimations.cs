using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;
using static SuperMetroid.Core.Enemies.Artwork.EnemyFrameId;

namespace SuperMetroid.Core.Enemies.Yard;

/// <summary>
/// The yard's animation — which looping sequence of frames plays at which part of
/// its circuit — kept as the segments of one table, <see cref="Segments" />, and
/// the animations that start at them, <see cref="StartingAt" />.
/// </summary>
/// <remarks>
/// <c>CrawlingOn…</c> loops its three leg frames forever until the yard reaches a
/// corner and turns: its <c>OutsideTurnOn…</c> plays the turned frames and then
/// moves the yard by the corner's offset onto the next wall, or its
/// <c>InsideTurnOn…</c> plays the turned frames in the hollow; either leads into
/// the next wall's <c>CrawlingOn…</c>. <c>Hiding…</c> tucks the legs in, then
/// <c>ShellClosed…</c> and <c>Hidden…</c> follow, whose emerging legs lead back
/// into <c>CrawlingOn…</c>. <c>Airborne…</c> leads into <c>…Tumbling</c>, which
/// turns the closed shell while the yard is in flight.
/// </remarks>
internal static partial class YardAnimations
{
    /// <summary>The animation that starts at <paramref name="segment" /> and plays
    /// on into whatever follows it.</summary>
    internal static Animation<YardSegment> StartingWith(YardSegment segment) => StartingAt[segment];

    /// <summary>
    /// An outside corner's turn: the inside turn's beats over the three turned
    /// frames — <paramref name="turned22" />/<paramref name="turned45" />/<paramref
    /// name="turned67" /> are the 22.5°/45°/67.5° rotations — then a move by
    /// <paramref name="corner" /> that carries the yard onto the next edge.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, YardCue>[] OutsideTurn(EnemyFrameId turned22, EnemyFrameId turned45, EnemyFrameId turned67, Offset16<RoomPixels> corner)
    {
        AnimationBeat<EnemyFrameId, YardCue>[] inside = InsideTurn(turned22, turned45, turned67);
        int index = 0;
        // The move cue takes the one slot after the copied turn beats, so the yard shifts by the
        // corner offset only after the 67.5° frame has played.
        AnimationBeat<EnemyFrameId, YardCue>[] beats = new AnimationBeat<EnemyFrameId, YardCue>[1 + inside.Length];
        inside.CopyTo(beats, index);
        index += inside.Length;
        beats[index] = Cue(new YardCue.MoveBy(corner));
        return beats;
    }

    /// <summary>
    /// The cues run before the first frame, so direction and hiding target are in place before any
    /// leg frame shows. One pass of frames lasts 9 + 13 + 9 = 31.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, YardCue>[] Crawl(YardDirection direction, YardSegment hiding, EnemyFrameId legsTucked, EnemyFrameId legsSpread, EnemyFrameId legsStepping) =>
    [
        Cue(new YardCue.BeginCrawling(direction)),
        Cue(new YardCue.SetHidingAnimation(hiding)),
        Cue(new YardCue.SetDirection(direction)),
        Show(legsTucked, 9),
        Show(legsSpread, 13),
        Show(legsStepping, 9),
    ];

    /// <summary>
    /// Clears the hiding target that Crawl set, so no hiding segment is recorded while the yard
    /// turns. The frames last 7 + 4 + 7 = 18.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, YardCue>[] InsideTurn(EnemyFrameId turned22, EnemyFrameId turned45, EnemyFrameId turned67) =>
    [
        Cue(new YardCue.Signal(YardCueKind.BeginTurn)),
        Cue(new YardCue.SetHidingAnimation(null)),
        Show(turned22, 7),
        Show(turned45, 4),
        Show(turned67, 7),
    ];

    private static AnimationBeat<EnemyFrameId, YardCue>[] Hiding(EnemyFrameId legsTucking) =>
    [
        Cue(new YardCue.Signal(YardCueKind.BeginHiding)),
        Show(legsTucking, 5),
    ];

    /// <summary>
    /// The signal comes after the single one-length frame, so the closed shell is already showing
    /// when it fires.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, YardCue>[] ShellClosed(EnemyFrameId shellClosed) =>
    [
        Show(shellClosed, 1),
        Cue(new YardCue.Signal(YardCueKind.ShellClosedUpdateEnds)),
    ];

    /// <summary>
    /// The shell stays closed for 48 before the 16-long emerging frame, 64 in all.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, YardCue>[] Hidden(EnemyFrameId shellClosed, EnemyFrameId legsEmerging) =>
    [
        Show(shellClosed, 48),
        Show(legsEmerging, 16),
    ];

    /// <summary>
    /// The landing segment is a Hidden segment, and the flight cue runs before the shell frame
    /// shows.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, YardCue>[] Airborne(EnemyFrameId shell, YardSegment landing) =>
    [
        Cue(new YardCue.BeginFlight(landing)),
        Show(shell, 3),
    ];

    private static AnimationBeat<EnemyFrameId, YardCue>[] Tumbling(EnemyFrameId quarterTurned, EnemyFrameId halfTurned, EnemyFrameId shell) =>
    [
        Show(quarterTurned, 3),
        Show(halfTurned, 3),
        Show(shell, 3),
    ];

    private static AnimationBeat<EnemyFrameId, YardCue> Show(EnemyFrameId frame, int duration) => new AnimationBeat<EnemyFrameId, YardCue>.Frame(frame, duration);

    private static AnimationBeat<EnemyFrameId, YardCue> Cue(YardCue cue) => new AnimationBeat<EnemyFrameId, YardCue>.Event(cue);
}
