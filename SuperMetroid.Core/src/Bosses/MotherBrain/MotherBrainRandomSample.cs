/*
 * Holds one generator sample, range-checked on creation to 0 through 0x10000 - 1. Takes and Read
 * pass its raw value to a chance or field to interpret.
 */
namespace SuperMetroid.Core.Bosses.MotherBrain;

using SuperMetroid.Core.Compatibility;

public readonly partial record struct MotherBrainRandomSample: IStateGraphNode
{
    private const int ValueCount = 0x10000;

    private readonly int value;

    private MotherBrainRandomSample(int value)
    {
        this.value = value;
    }

    private int Value =>
        value;

    /// <summary>
    /// FromGenerator is the only creation path besides default, which holds 0 and is still in
    /// range.
    /// </summary>
    public static MotherBrainRandomSample FromGenerator(int value) =>
        new(Ensure.BetweenInclusive(0, ValueCount - 1, value, nameof(value)));

    internal bool Takes(RandomChance chance) =>
        chance.IsTakenBy(Value);

    internal int Read(RandomSampleField field) =>
        field.Of(Value);
}
