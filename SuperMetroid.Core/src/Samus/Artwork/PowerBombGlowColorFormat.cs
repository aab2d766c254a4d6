namespace SuperMetroid.Core.Samus.Artwork;

/// <summary>The vanilla frame counts of the two power-bomb glow sequences.</summary>
public static partial class PowerBombGlowColorFormat
{
    private static IdentityTable<PowerBombGlowSequence, int>? countBySequence;
    /// <summary>
    /// Built on first lookup. An undefined sequence value fails the indexer rather than returning a
    /// count.
    /// </summary>
    private static IdentityTable<PowerBombGlowSequence, int> CountBySequence => countBySequence ??= new(
        new Dictionary<PowerBombGlowSequence, int>
        {
            [PowerBombGlowSequence.PreExplosion] = 16,
            [PowerBombGlowSequence.Explosion] = 32,
        });

    /// <summary>Returns the vanilla frame count of one power-bomb glow sequence.</summary>
    public static int Count(PowerBombGlowSequence sequence)
        => CountBySequence[sequence];
}
