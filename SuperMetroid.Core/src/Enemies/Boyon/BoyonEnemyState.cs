using SuperMetroid.Core.Animation;
namespace SuperMetroid.Core.Enemies.Boyon;

/// <summary>
/// The per-Boyon runtime state.
/// </summary>
public sealed partial class BoyonEnemyState
{
    /// <summary>
    /// It must be assigned before anything reads it.
    /// </summary>
    internal AnimationPlayback<BoyonSegment> Playback { get; set; }

    public BoyonCurvePlace CurvePlace { get; internal set; } = BoyonCurvePlace.Top;

    /// <summary>Steps one entry down the curve this Boyon rides.</summary>
    internal void FallOneEntry() => CurvePlace = CurvePlace.Lower;

    /// <summary>Steps one entry up the curve this Boyon rides, reporting whether it stands past its top.</summary>
    internal bool RiseOneEntry()
    {
        // Throws if already past the top, so a rise must not follow one that returned true.
        CurvePlace = CurvePlace.Higher;
        return CurvePlace.IsPastTheTop;
    }

    public BoyonPhase Phase { get; internal set; }

    public BoyonCurvePlace BaselineCurvePlace { get; internal set; } = BoyonCurvePlace.Top;
}
