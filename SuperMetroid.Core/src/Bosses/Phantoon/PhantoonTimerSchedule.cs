using System.Collections.Immutable;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Bosses.Phantoon;

/// <summary>
/// A Phantoon timer's schedule: the durations of its short, medium and long stints and the eight picks
/// among them. A pick is chosen either from a frame counter or through the RNG, against the same
/// durations and the same eight picks.
/// </summary>
public sealed partial class PhantoonTimerSchedule : IStateGraphNode
{
    internal const int PickCount = 8;

    private IdentityTable<PhantoonTimerLength, int>? durationByLength;

    internal PhantoonTimerSchedule(
        PhantoonTimerDurations durations, ImmutableArray<PhantoonTimerLength> picks)
    {
        Durations = durations;
        // A wrong pick count fails here at construction, not at a later choice.
        if (picks.Length != PickCount)
            throw new ArgumentException(
                $"A Phantoon timer has {PickCount} picks, not {picks.Length}.", nameof(picks));
        Picks = picks;
    }

    /// <summary>
    /// The ticks a Phantoon stint lasts for at each length.
    /// </summary>
    public PhantoonTimerDurations Durations { get; }

    /// <summary>
    /// Built on first use. Durations never changes after construction, so the cached table cannot
    /// go stale.
    /// </summary>
    private IdentityTable<PhantoonTimerLength, int> DurationByLength =>
        durationByLength ??= new IdentityTable<PhantoonTimerLength, int>(new Dictionary<PhantoonTimerLength, int>
        {
            [PhantoonTimerLength.Short] = Durations.Short,
            [PhantoonTimerLength.Medium] = Durations.Medium,
            [PhantoonTimerLength.Long] = Durations.Long,
        });

    private int DurationOf(PhantoonTimerLength length) => DurationByLength[length];

    internal ImmutableArray<PhantoonTimerLength> Picks { get; }

    /// <summary>
    /// The duration picked by the frame counter at the given cadence.
    /// </summary>
    internal int ChosenOn(UpdateCycle cadence, int counter)
    {
        // Checked before indexing: Picks always holds exactly PickCount entries, so no cadence of
        // more steps is accepted.
        if (cadence.Steps > PickCount)
            throw new ArgumentException(
                $"A Phantoon timer's choice reads at most {PickCount} values.", nameof(cadence));
        return DurationOf(Picks[cadence.StepAt(counter)]);
    }

    /// <summary>
    /// The same choice made through the RNG, drawing from the given sample field.
    /// </summary>
    internal WeightedRandomChoice<int> ChosenBy(RandomSampleField field)
    {
        // The draw needs one outcome per pick, so the field and the duration array handed to
        // InTurn match in length.
        if (field.Outcomes != PickCount)
            throw new ArgumentException(
                $"A Phantoon timer's draw reads {PickCount} values, not {field.Outcomes}.", nameof(field));
        // Durations stay in pick order, so the i-th outcome yields the i-th pick's duration.
        return WeightedRandomChoice<int>.InTurn(field, Picks.Select(DurationOf).ToArray());
    }
}
