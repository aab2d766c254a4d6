namespace SuperMetroid.Core.Frontend.Ending.Artwork;

/// <summary>A credit-roll line: the SMILE role its picture comes from, the way it is drawn, and
/// the blank space above it.</summary>
public readonly partial record struct CreditsLineDefinition(string Role, CreditsLineStyle Style, int SpaceBefore);

/// <summary>The credit roll's geometry: three line heights and the space laid around them, in pixels.</summary>
public static partial class CreditsRollDefinitions
{
    /// <summary>
    /// Heights are in pixel rows. A large line is two small lines tall (16 = 2 × 8), and
    /// InterLineSpace equals one small line.
    /// </summary>
    public const int SmallLineHeight = 8;
    public const int LargeLineHeight = 16;
    public const int InitialSpace = 64;
    public const int SectionSpace = 128;
    public const int InterLineSpace = 8;
    public const int TrailingSpace = 280;
    public const int Length = 4160;
    public const int ScrollPastEnd = 8;
}
