/*
 * Keeps Draygon's colour rows and returns one colour at a time, picked by row and index. The
 * three-colour rows (intro, body background, sprite and white flash) are held as arrays, and the
 * health-band rows sit in a map keyed by DraygonHealthBand. Every lookup checks the index against
 * the length of the row it reads, so the rows may differ in length without any change here.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.Draygon;

namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>
/// Draygon's colours as her palette data stores them: the intro's 25, the body background's,
/// sprite's and white flash's 16 each, and four per health band.
/// </summary>
public sealed partial class DraygonColorCatalog
{
    private readonly RgbColor[] intro;
    private readonly RgbColor[] background;
    private readonly RgbColor[] sprite;
    private readonly RgbColor[] whiteFlash;
    private readonly Dictionary<DraygonHealthBand, RgbColor[]> healthBands;

    internal DraygonColorCatalog(RgbColor[] intro, RgbColor[] background, RgbColor[] sprite, RgbColor[] whiteFlash,
        IReadOnlyDictionary<DraygonHealthBand, RgbColor[]> healthBands)
    {
        this.intro = Ensure.NotNull(intro);
        this.background = Ensure.NotNull(background);
        this.sprite = Ensure.NotNull(sprite);
        this.whiteFlash = Ensure.NotNull(whiteFlash);
        // The band map is copied into a new Dictionary, so later changes to the caller's map don't
        // reach the catalog. The colour arrays inside it are still shared with the caller.
        this.healthBands = new(Ensure.NotNull(healthBands));
    }

    /// <summary>
    /// Each row's index is bounded to 0 through Length - 1 before it is used. For a 16-colour row,
    /// 15 is the last index accepted and 16 is refused.
    /// </summary>
    public RgbColor ResolveIntro(int colour) => intro[Ensure.BetweenInclusive(0, intro.Length - 1, colour)];
    public RgbColor ResolveBackground(int colour) => background[Ensure.BetweenInclusive(0, background.Length - 1, colour)];
    public RgbColor ResolveSprite(int colour) => sprite[Ensure.BetweenInclusive(0, sprite.Length - 1, colour)];
    public RgbColor ResolveWhiteFlash(int colour) => whiteFlash[Ensure.BetweenInclusive(0, whiteFlash.Length - 1, colour)];

    public RgbColor ResolveHealthBand(DraygonHealthBand band, int colour)
    {
        // Ensure.Listed fetches the band's own row. The index is then checked against that row's
        // length, not a fixed count.
        RgbColor[] colours = Ensure.Listed(healthBands, band);
        return colours[Ensure.BetweenInclusive(0, colours.Length - 1, colour)];
    }
}
