using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

internal static partial class RainWindRandomRoll
{
    internal static RandomSampleField Wind { get; } = new(Shift: 2, Width: 2);
}

/// <summary>
/// A restorable sample source and the angle derived from it.
/// </summary>
public readonly partial record struct RandomAngle(
    RandomSampleField Field,
    RotationAngle Least,
    RotationAngle Step) : IStateGraphNode
{
    /// <summary>
    /// The angle starts at Least and turns by Step according to the field's value for the sample.
    /// </summary>
    public RotationAngle Of(int sample) => Least.TurnedBy(Step, Field.Of(sample));
}
