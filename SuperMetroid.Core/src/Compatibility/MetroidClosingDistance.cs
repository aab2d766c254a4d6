namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// A signed closing distance, computed across a wrap of 256: the distance
/// reads forward below half the span and backward from half the span on.
/// </summary>
public static partial class MetroidClosingDistance
{
    private const int Span = 256;

    public static int Between(int target, int current)
    {
        // C# % keeps the sign of the dividend, so adding Span and taking % again keeps the result
        // in 0..255 when target is below current.
        int distance = ((target - current) % Span + Span) % Span;
        // Target 10 and current 250 give 16; target 250 and current 10 give -16. A gap of exactly
        // 128 reads as -128.
        return distance < Span / 2 ? distance : distance - Span;
    }
}
