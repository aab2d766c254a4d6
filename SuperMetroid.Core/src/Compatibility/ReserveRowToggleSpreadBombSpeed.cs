namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// Example: 0x2510 keeps its 0x2000 base, gains 0xC00 and its 0x110 remainder, giving 0x2D10.
/// </summary>
public static partial class ReserveRowToggleSpreadBombSpeed
{
    private const int KeptBelow = 0x400;
    private const int SetWithin = 0x2000;
    private const int SetPart = 0xC00;

    // Within its 0x2000 span the speed becomes 0xC00 plus its remainder below 0x400.
    public static int SpeedAfterToggle(int wholeSpeed)
        => wholeSpeed - FloorRemainder(wholeSpeed, SetWithin) + SetPart + FloorRemainder(wholeSpeed, KeptBelow);

    /// <summary>
    /// Never negative: -1 over a span of 0x400 gives 0x3FF.
    /// </summary>
    private static int FloorRemainder(int value, int span) => (value % span + span) % span;
}
