using SuperMetroid.AssetExtraction.Assets;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.Samus.Death;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SuperMetroid.AssetExtraction.Samus.Artwork;

/// <summary>The death artwork's installed palette rows and colors.</summary>
public sealed partial class InstalledSamusDeathPalettes : IStateGraphNode
{
    /// <summary>
    /// Ten palette rows per table, sixteen colours per row; the constructor and lookups both use
    /// ColorCount.
    /// </summary>
    public const int SuitCount = 3, ColorCount = 16;
    private readonly Dictionary<SamusSuit, RgbColor[][]> suited;
    private readonly RgbColor[][] suitless;
    private readonly RgbColor[] whiteout;
    private readonly Dictionary<SamusDeathExplosionFrame, int> explosionSteps;

    public InstalledSamusDeathPalettes(
        IReadOnlyDictionary<SamusSuit, RgbColor[][]> suited,
        RgbColor[][] suitless,
        RgbColor[] whiteout,
        IReadOnlyDictionary<SamusDeathExplosionFrame, int> explosionSteps)
    {
        Ensure.NotNull(suited, nameof(suited));
        Ensure.NotNull(suitless, nameof(suitless));
        Ensure.NotNull(whiteout, nameof(whiteout));
        Ensure.NotNull(explosionSteps, nameof(explosionSteps));
        var grid = new FixedGridShape(10, ColorCount);
        // Every suit in SamusSuitListLayout.Order must be present. Every distinct explosion frame
        // needs a step from 0 to 9, the same bound as the ten rows. Since the counts must also
        // match, no extra keys can pass.
        if (suited.Count != SuitCount ||
            SamusSuitListLayout.Order.Any(suit => !suited.TryGetValue(suit, out var rows) || !grid.Fits(rows)) ||
            !grid.Fits(suitless) || whiteout.Length != 22 ||
            explosionSteps.Count != SamusDeathSheetDefinitions.Explosion.Distinct().Count() ||
            SamusDeathSheetDefinitions.Explosion
                .Any(frame => !explosionSteps.TryGetValue(frame, out var colourStep) || colourStep is < 0 or >= 10))
            throw new InvalidDataException("Samus death-palette artwork has an invalid shape or RGB5 color.");
        // The dictionary is rebuilt from Order, and each array is copied, so later changes to the
        // caller's arrays do not reach this instance.
        this.suited = SamusSuitListLayout.Order.ToDictionary(suit => suit, suit => Copy(suited[suit]));
        this.suitless = Copy(suitless);
        this.whiteout = (RgbColor[])whiteout.Clone();
        this.explosionSteps = new Dictionary<SamusDeathExplosionFrame, int>(explosionSteps);
    }

    public RgbColor SuitedColor(SamusSuit suit, int palette, int color)
    {
        if (!suited.TryGetValue(suit, out var steps)) throw new System.ArgumentOutOfRangeException(nameof(suit), suit, "Samus has no such suit.");
        return Step(steps, palette, color);
    }

    public RgbColor SuitlessColor(int palette, int color) => Step(suitless, palette, color);
    public RgbColor WhiteoutColor(int index)
    {
        // The unsigned cast also rejects negatives: -1 becomes 4294967295, which is at least 22.
        if ((uint)index >= whiteout.Length) throw new System.ArgumentOutOfRangeException(nameof(index));
        return whiteout[index];
    }

    /// <summary>
    /// This builds new dictionaries on every read. A whiteout shade whose Step is outside 0..21
    /// throws here.
    /// </summary>
    public SamusDeathSteps Steps => new(
        explosionSteps.ToDictionary(entry => entry.Key, entry => new SamusDeathShade(entry.Value)),
        SamusWhiteoutShade.All.ToDictionary(shade => shade, shade => WhiteoutColor(shade.Step)));

    private static RgbColor Step(RgbColor[][] steps, int palette, int color)
    {
        // The palette bound comes from the table's own row count.
        if ((uint)palette >= steps.Length) throw new System.ArgumentOutOfRangeException(nameof(palette));
        // Rows are taken to hold ColorCount colours, as the constructor check requires.
        if ((uint)color >= ColorCount) throw new System.ArgumentOutOfRangeException(nameof(color));
        return steps[palette][color];
    }

    private static RgbColor[][] Copy(RgbColor[][] steps) => steps.Select(step => (RgbColor[])step.Clone()).ToArray();
}
