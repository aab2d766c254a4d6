namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The sixteen-bit draw state; each step yields a fresh value.
///
/// SuperMetroid/bank80.asm:8273-8327 (GetRandomNumber, Generate_your_next_random_number)
/// </summary>
public readonly partial record struct SharedRandomState : IStateGraphNode
{
    private const int HalfBits = 8;
    private const int HalfSpan = 1 << HalfBits;
    private const int StateSpan = 1 << 16;

    /// <summary>
    /// The largest value the sixteen-bit draw state can hold.
    /// </summary>
    public const int LargestValue = StateSpan - 1;
    private const int Multiplier = 5;
    private const int Increment = 0x11;

    /// <summary>
    /// Values outside 0 to 65535 throw, so every state fits in sixteen bits.
    /// </summary>
    public SharedRandomState(int value) => Value = RequireSample(value);

    /// <summary>
    /// The state's sixteen-bit value.
    /// SuperMetroid/bank80.asm:8273-8284 (GetRandomNumber)
    /// </summary>
    public int Value { get; }

    /// <summary>
    /// With the value known to be non-negative, the modulo keeps the low byte.
    /// </summary>
    private static int LowerHalf(int value) => RequireSample(value) % HalfSpan;

    private static int UpperHalf(int value) => RequireSample(value) >> HalfBits;

    /// <summary>
    /// The successor state: the low half and the upper half's product low byte,
    /// each multiplied by the multiplier, one added to the upper half, then the
    /// increment plus any carry out of sixteen bits.
    /// SuperMetroid/bank80.asm:8297-8327 (Generate_your_next_random_number)
    /// </summary>
    public SharedRandomState Next()
    {
        var low = LowerHalf(Value);
        // Only the low byte of upper times five survives. Shifted up a byte, it adds to low times
        // five, which may spill into the upper byte, and HalfSpan adds one more to the upper half.
        var carried = low * Multiplier
            + LowerHalf(UpperHalf(Value) * Multiplier) * HalfSpan
            + HalfSpan;
        // Carried can exceed sixteen bits: 255*5 + 255*256 + 256 = 66811.
        var carry = carried > LargestValue ? 1 : 0;
        // From 0x61: carried is 97*5 + 0 + 256 = 741, with no carry, so the next value is 741 + 17
        // = 758.
        return new SharedRandomState((carried + Increment + carry) % StateSpan);
    }

    /// <summary>
    /// The state with its two halves swapped, as the liquid-height stir uses it.
    /// SuperMetroid/compatibility/liquid-level-loop-randomization.asm:201-211 (MRLDHSL_sminus1)
    /// </summary>
    public SharedRandomState WithHalvesSwapped() =>
        new((LowerHalf(Value) << HalfBits) | UpperHalf(Value));

    private static int RequireSample(int sample) => Ensure.BetweenInclusive(0, LargestValue, sample);
}
