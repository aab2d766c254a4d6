/*
 * Holds five artwork sources, each built by a caller-supplied factory wrapped in a Lazy, so a
 * factory runs only when its property is first read and every later read returns that same
 * instance.
 */
using System;
using SuperMetroid.AssetExtraction.Frontend.Ending;
using SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Map;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend;

/// <summary>Tile arrangements that come from a source outside any one screen. Each source loads only when
/// it is first asked for.</summary>
internal sealed partial class ScreenTileSources
{
    private readonly Lazy<EndingFloorCharacters> endingMode7;
    private readonly Lazy<ImportEndingObjectArtwork> endingObjects;
    private readonly Lazy<EndingPaletteSet> endingPalettes;
    private readonly Lazy<ImportAreaMapPresentation> maps;
    private readonly Lazy<ImportIntroCinematicArtwork> intro;

    /// <summary>
    /// The factories are only stored here, not called, so building this object costs nothing until
    /// a source is read.
    /// </summary>
    public ScreenTileSources(Func<ImportAreaMapPresentation> maps, Func<ImportIntroCinematicArtwork> intro,
                             Func<ImportEndingObjectArtwork> endingObjects, Func<EndingPaletteSet> endingPalettes,
                             Func<EndingFloorCharacters> endingMode7)
    {
        this.endingMode7 = new Lazy<EndingFloorCharacters>(endingMode7);
        this.endingObjects = new Lazy<ImportEndingObjectArtwork>(endingObjects);
        this.endingPalettes = new Lazy<EndingPaletteSet>(endingPalettes);
        this.maps = new Lazy<ImportAreaMapPresentation>(maps);
        this.intro = new Lazy<ImportIntroCinematicArtwork>(intro);
    }

    /// <summary>
    /// Each Lazy uses the default thread-safe mode, so its factory runs at most once even under
    /// concurrent reads; if the factory throws, the exception is cached and rethrown on every later
    /// read.
    /// </summary>
    internal EndingFloorCharacters EndingMode7 => endingMode7.Value;
    internal ImportEndingObjectArtwork EndingObjects => endingObjects.Value;
    internal EndingPaletteSet EndingPalettes => endingPalettes.Value;
    internal ImportAreaMapPresentation Maps => maps.Value;
    internal ImportIntroCinematicArtwork Intro => intro.Value;
}
