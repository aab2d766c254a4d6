/*
 * Describes the JSON shape of the Crystal Flash palettes: a version plus two jagged arrays of RGB5
 * colours, one array of body fade stages and one of bubble fade stages. The file reader requires
 * 10 stages of 10 colours for the body and 6 stages of 6 colours for the bubble.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>Stored source: RGB5 body and bubble fade-stage palettes.</summary>
[StateGraph(Name = "SuperMetroid.AssetExtraction.Samus.CrystalFlashColorDocument")]
[StateGraph(Mode = StateArrayMode.ChildElements)]
public sealed partial record CrystalFlashColorDocument
{
    public required int Version { init; get; }
    public required PaletteRgb5[][] Body { init; get; }
    public required PaletteRgb5[][] Bubble { init; get; }
}
