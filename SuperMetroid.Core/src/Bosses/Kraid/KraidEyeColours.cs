namespace SuperMetroid.Core.Bosses.Kraid;

using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

public sealed partial class KraidEyeColours
{
    readonly RgbColor[] hurt;
    readonly Dictionary<KraidHealthBand, RgbColor[]> bands;

    /// <param name="hurt">One colour for each of Kraid's eyes while he
    /// has been touched</param>
    /// <param name="healthBands">One colour for each of Kraid's eyes in
    /// each band of his health</param>
    internal KraidEyeColours(
        IReadOnlyList<RgbColor> hurt,
        IReadOnlyDictionary<KraidHealthBand, IReadOnlyList<RgbColor>> healthBands)
    {
        Ensure.NotNull(hurt);
        Ensure.NotNull(healthBands);

        this.hurt = Eyes(hurt, nameof(hurt));
        // Lookups go by identity, so only the band instances from KraidHealthBandDefinitions find
        // an entry. An equal but separate instance throws.
        bands = new Dictionary<KraidHealthBand, RgbColor[]>(ReferenceEqualityComparer.Instance);

        // Walking the defined bands makes each one required. A missing band throws and names that
        // band.
        foreach (KraidHealthBand band in KraidHealthBandDefinitions.HighestFirst)
        {
            if (!healthBands.TryGetValue(band, out IReadOnlyList<RgbColor> colours))
                throw new ArgumentException(
                    $"Kraid's eye colours hold none for his {band} band.", nameof(healthBands));

            bands[band] = Eyes(colours, nameof(healthBands));
        }

        // Every defined band was found above, so a larger count means the input holds bands beyond
        // the defined ones. These are refused, not ignored.
        if (healthBands.Count != bands.Count)
            throw new ArgumentException(
                $"Kraid has {bands.Count} health bands, not {healthBands.Count}.", nameof(healthBands));
    }

    /// The colours his three eyes show while he has been touched.
    internal ReadOnlySpan<RgbColor> Hurt => hurt;

    /// The colours his three eyes show in his lowest health band.
    internal ReadOnlySpan<RgbColor> Shaded => bands[KraidHealthBandDefinitions.BelowQuarter];

    /// The colours his three eyes show in one band of his health, for him
    /// to show while his health is in that band.
    internal ReadOnlySpan<RgbColor> Of(KraidHealthBand band)
        => bands[Ensure.NotNull(band)];

    /// <param name="colours">One colour for each of his eyes</param>
    private static RgbColor[] Eyes(IReadOnlyList<RgbColor> colours, string parameter)
    {
        Ensure.NotNull(colours);

        // There must be exactly three colours, one per eye. A list of two or four throws.
        if (colours.Count != 3)
            throw new ArgumentException(
                $"Kraid's eye colours hold one colour for each of his 3 eyes, not {colours.Count}.",
                parameter);

        // The copy keeps later changes to the caller's list out of these colours.
        return colours.ToArray();
    }
};
