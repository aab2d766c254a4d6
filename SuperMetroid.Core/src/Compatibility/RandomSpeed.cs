using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// An enemy speed picked by the random number: the <see cref="Slowest"/> speed plus the <see cref="Step"/> times the
/// value the <see cref="Field"/> reads.
/// </summary>
public readonly partial record struct RandomSpeed(
    RandomSampleField Field,
    SignedEightEight Slowest,
    SignedEightEight Step)
{
    /// <summary>The speed the random number selects — the slowest plus the step times the field's value.</summary>
    public SignedEightEight Of(int sample) => Slowest + Step * Field.Of(sample);
}
