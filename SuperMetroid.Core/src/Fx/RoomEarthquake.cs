using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Earthquakes;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Fx;

/// <summary>
/// An earthquake in the room is just a clock plus a list of screen positions to step
/// through: every frame it shows the next one, and runs out once it has shown as
/// many frames as it was started for.
/// </summary>
internal sealed partial class RoomEarthquake : IStateGraphNode
{
    /// <summary>
    /// How far along its list of screen positions an earthquake is, and how it ends.
    /// <list type="bullet">
    ///   <item><see cref="ForLength" />: it passes along the positions it's still owed and then goes still.</item>
    ///   <item><see cref="Continuous" />: it keeps running the same positions round and round until something else starts.</item>
    /// </list>
    /// </summary>
    private abstract partial record Run
    {
        internal sealed partial record ForLength(WrappingCountdown Remaining) : Run;

        internal sealed partial record Continuous(CyclingSequence<EarthquakeSide> Sides) : Run;
    }

    /// <summary>
    /// A zero-length timed run is the still state. IsShaking stays false until Start, RunFor or
    /// ShakeIndefinitely, and Stop returns here through RunFor(0).
    /// </summary>
    private Run _run = new Run.ForLength(default);

    public bool IsShaking => _run is Run.Continuous or Run.ForLength { Remaining.IsZero: not true };

    /// <summary>
    /// Only a timed run has a count, so reading this during a continuous run throws.
    /// </summary>
    public int RemainingFrames =>
        _run is Run.ForLength remaining
            ? remaining.Remaining.RemainingFrames
            : throw new InvalidOperationException("A continuously shaking room has no frames left to read.");

    public EarthquakeShake Shake { get; private set; } = RoomEarthquakeDefinitions.UnshakenRoomShake;

    public RoomShakeFrameResult LastRoomShake { get; private set; }

    /// <summary>
    /// This never matches a continuous run, even when it has the same shake.
    /// </summary>
    internal bool IsShakingWith(EarthquakeShake shake, int framesLeft) =>
        _run is Run.ForLength remaining && Shake == shake && remaining.Remaining.IsAt(framesLeft);

    internal void Start(EarthquakeShake shake, int frames)
    {
        Shake = shake;
        RunFor(frames);
    }

    internal void RunFor(int frames) => _run = new Run.ForLength(WrappingCountdown.Start(frames));

    internal void Stop() => RunFor(0);

    /// <summary>
    /// The run is left untouched, so the frames left or the cycle position carry over to the new
    /// shake.
    /// </summary>
    internal void ChangeShake(EarthquakeShake shake) => Shake = shake;

    internal void Sustain(EarthquakeShake shake)
    {
        Shake = shake;
        // A continuous run keeps cycling unchanged, and only its shake is replaced.
        if (_run is Run.ForLength remaining)
        {
            // Sustain passes this to Sustained when it is called on a timed run.
            _run = new Run.ForLength(remaining.Remaining.Sustained(
                RoomEarthquakeDefinitions.SustainedShakeFrames));
        }
    }

    internal void ShakeIndefinitely(EarthquakeShake shake)
    {
        Shake = shake;
        _run = new Run.Continuous(
            CyclingSequence<EarthquakeSide>.StartOf(RoomEarthquakeDefinitions.ShakeSides));
    }

    internal void KeepShaking()
    {
        if (_run is Run.ForLength remaining)
        {
            // ShownSide uses the same PlaceIn mapping, so the cycle picks up on the side the timed
            // run was showing. A run that is already continuous is left alone.
            _run = new Run.Continuous(remaining.Remaining.PlaceIn(
                RoomEarthquakeDefinitions.ShakeSides));
        }
    }

    private EarthquakeSide ShownSide =>
        _run switch
        {
            Run.Continuous continuous => continuous.Sides.Current,
            Run.ForLength remaining => remaining.Remaining
                .PlaceIn(RoomEarthquakeDefinitions.ShakeSides)
                .Current,
            _ => throw new InvalidOperationException($"Undefined earthquake run {_run}.")
        };

    /// <summary>
    /// Zero while still or while time is frozen, matching Advance.
    /// </summary>
    internal Offset16<RoomPixels> GetEnemyProjectileShake(bool timeIsFrozen) =>
        !IsShaking || timeIsFrozen
            ? default
            : EarthquakeSides.Showing(ShownSide, Shake.Displacement.Projectile);

    internal bool Advance(bool timeIsFrozen)
    {
        // Cleared first so that a still or frozen frame reports no offset instead of the previous
        // frame's.
        LastRoomShake = default;
        if (!IsShaking || timeIsFrozen)
        {
            return false;
        }

        var shake = Shake;
        var displacement = shake.Displacement;
        var foreground = displacement.Foreground;
        var background = displacement.Background;
        // The side is read before the run steps below, so this frame shows the side of the state
        // before the step.
        var onSide = ShownSide;
        foreground = EarthquakeSides.Showing(onSide, foreground);
        background = EarthquakeSides.Showing(onSide, background);

        _run = _run switch
        {
            Run.Continuous continuous => new Run.Continuous(continuous.Sides.Next),
            Run.ForLength remaining => new Run.ForLength(remaining.Remaining
                .Decrement()
                .Remaining),
            _ => throw new InvalidOperationException($"Undefined earthquake run {_run}.")
        };

        LastRoomShake = new RoomShakeFrameResult(foreground, background);
        // Tells the caller whether this shake also moves enemies. Still and frozen frames return
        // false.
        return shake.ShakesEnemies;
    }
}
