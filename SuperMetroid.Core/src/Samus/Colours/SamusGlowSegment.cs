/*
 * A glow key that may be tied to a suit. Record equality makes Of(glow) and In(glow, suit)
 * different keys.
 */
namespace SuperMetroid.Core.Samus.Colours;

public readonly partial record struct SamusGlowSegment
{
    private SamusGlowSegment(SamusGlow glow, SamusSuit? suit)
    {
        Glow = glow;
        Suit = suit;
    }

    public SamusGlow Glow { get; }

    public SamusSuit? Suit { get; }

    /// <summary>
    /// Suit-independent form, printed as the glow alone.
    /// </summary>
    public static SamusGlowSegment Of(SamusGlow glow) => new(glow, null);

    public static SamusGlowSegment In(SamusGlow glow, SamusSuit suit) => new(glow, suit);

    public override string ToString() =>
        Suit is { } suit ? $"{Glow} in {suit}" : Glow.ToString();
}
