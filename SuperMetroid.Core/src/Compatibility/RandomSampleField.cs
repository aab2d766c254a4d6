using System.Numerics;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// A run of bits in the game's shared 16-bit random number, read as the value it takes among the
/// 2<sup><see cref="Width"/></sup> outcomes it may.
/// </summary>
public readonly partial record struct RandomSampleField(
    // The shift the number is shifted right to expose this field's bits.
    int Shift,
    // The number of bits the field reads.
    int Width)
{
    /// <summary>
    /// The outcomes of the number's upper eight bits. SecondOf stops here so that a field starting
    /// at bit 8 never reads past bit 15.
    /// </summary>
    const int HalfOutcomes = 256;

    /// <summary>The whole 16-bit number.</summary>
    public static RandomSampleField Whole { get; } = new(0, 16);

    /// <summary>A field of no bits, with a single outcome.</summary>
    public static RandomSampleField Nothing { get; } = new(0, 0);

    /// <summary>
    /// Eight, the shift that starts a field at the number's upper half.
    /// </summary>
    static int HalfWidth => Whole.Width / 2;

    /// <summary>
    /// A field of the given number of outcomes starting at the number's upper half, for at most 256 outcomes.
    /// </summary>
    public static RandomSampleField SecondOf(int outcomes) =>
        new(HalfWidth, WidthOf(outcomes, HalfOutcomes));

    /// <summary>A field of the given number of outcomes starting at the number's lowest bit.</summary>
    public static RandomSampleField OneOf(int outcomes) => new(0, WidthOf(outcomes, Whole.Outcomes));

    /// <summary>The field of a number divided into the given number of parts, read from the number's top bits.</summary>
    public static RandomSampleField RangePart(int parts) =>
        new(RandomSampleField.Whole.Width - WidthOf(parts, RandomSampleField.Whole.Outcomes), WidthOf(parts, RandomSampleField.Whole.Outcomes));

    /// <summary>The value, from 0 through <see cref="Outcomes"/> - 1, that the number takes here.</summary>
    public int Of(int sample) => (sample >> Shift) & (Outcomes - 1);

    /// <summary>
    /// The value the number takes here once advanced <paramref name="steps"/> times, wrapping within the field's
    /// outcomes.
    /// </summary>
    public int OfAdvancedBy(int sample, int steps) =>
        (Of(sample) + Ensure.AtLeastZero(steps, nameof(steps))) & (Outcomes - 1);

    /// <summary>The number of values the number takes here.</summary>
    public int Outcomes => 1 << Width;

    /// <summary>The bits a field of the given outcomes takes: a power of two from 2 through <paramref name="most"/>.</summary>
    static int WidthOf(int outcomes, int most)
    {
        // Only powers of two map to a whole number of bits. 8 outcomes gives width 3, read by
        // masking with 7. Fewer than two outcomes would leave a field of no bits.
        if (outcomes < 2 || outcomes > most || !BitOperations.IsPow2(outcomes))
            throw new ArgumentOutOfRangeException(nameof(outcomes), outcomes,
                $"A roll takes a power of two from 2 through {most} values.");

        // Exact here because outcomes is a power of two. RangePart(4) then takes width 2 at shift
        // 14, the number's top two bits.
        return BitOperations.Log2((uint)outcomes);
    }
}
