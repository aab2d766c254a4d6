namespace SuperMetroid.Core.Bosses.Ridley;

using SuperMetroid.Core.Bosses.Ridley.Artwork;

/// <summary>Ridley's wing beat: the pose he shows and what to show next, with the pace looked up for that beat.</summary>
public sealed partial class RidleyWingBeat : IStateGraphNode
{
    internal RidleyWingBeat(RidleyWingPose firstPose) => Pose = PlaceOf(firstPose);

    /// <summary>The countdown running toward his next beat, its pace chosen afresh for each one.</summary>
    public PacedCountdown Countdown { get; } = new();

    /// <summary>The pose he shows now.</summary>
    public ListStep<RidleyWingPose> Pose { get; internal set; }

    /// <summary>Counts off at this pace and moves on to the next pose when the countdown runs out.</summary>
    internal void Beat(int pace)
    {
        // The pose stays unchanged until the countdown runs out at this pace.
        if (!Countdown.CountOff(pace))
        {
            return;
        }

        // The countdown restarts before the pose advances. The pace is given on every call, so
        // each beat can count off at a different one.
        Countdown.Restart(RidleyWingDefinitions.BeatCountdown);
        Pose = Pose.NextInCycle;
    }

    private static ListStep<RidleyWingPose> PlaceOf(RidleyWingPose pose)
    {
        IReadOnlyList<RidleyWingPose> beat = RidleySupplementalVisualDefinitions.WingBeat;
        // The starting pose must appear exactly once in the cycle. A pose that is absent or
        // repeated throws, since it would give no single place to start from.
        int[] places = [.. Enumerable.Range(0, beat.Count).Where(place => beat[place] == pose)];
        if (places.Length != 1)
        {
            throw new ArgumentException($"Ridley's wing beat shows {pose} {places.Length} times, not once.", nameof(pose));
        }

        return ListStep<RidleyWingPose>.At(beat, places[0]);
    }
}
