/*
 * Wraps three colour arrays, the tube cracks and the Wrecked Ship and Lower Norfair statue
 * palettes, in InstalledColourRows sized by ChozoAndTubeColorDefinitions.ColorCount, then answers
 * single-colour lookups by index.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Enemies.Artwork;

/// <summary>
/// The colours of the Chozo statues' two palettes and of Tourian's cracking glass tube, each as its
/// palette data stores them.
/// </summary>
public sealed partial class ChozoAndTubeColorCatalog : IStateGraphNode
{
    private readonly InstalledColourRows tubeCracks;
    private readonly Dictionary<ChozoStatuePalette, InstalledColourRows> statues;

    internal ChozoAndTubeColorCatalog(RgbColor[] tubeCracks, RgbColor[] wreckedShip, RgbColor[] lowerNorfair)
    {
        this.tubeCracks = new(tubeCracks, ChozoAndTubeColorDefinitions.ColorCount, "Tube cracks");
        statues = new()
        {
            [ChozoStatuePalette.WreckedShip] = new(wreckedShip, ChozoAndTubeColorDefinitions.ColorCount, "Wrecked Ship Chozo statue"),
            [ChozoStatuePalette.LowerNorfair] = new(lowerNorfair, ChozoAndTubeColorDefinitions.ColorCount, "Lower Norfair Chozo statue"),
        };
    }

    /// <summary>
    /// The dictionary holds only WreckedShip and LowerNorfair, so Ensure.Listed finds no entry for
    /// any other palette value before Colour picks the index.
    /// </summary>
    internal RgbColor ResolveStatue(ChozoStatuePalette palette, int colour) => Ensure.Listed(statues, palette).Colour(colour);

    /// <summary>
    /// Tube cracks need no palette key, so the index goes straight to their rows.
    /// </summary>
    internal RgbColor ResolveTubeCracks(int colour) => tubeCracks.Colour(colour);
}
