using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>The complete artwork-file contract for the playable beam colours.
/// Each key identifies a beam combination, and every palette holds its
/// sixteen colours in palette-file order.</summary>
public sealed partial record BeamPaletteDocument : IStateGraphNode
{
    /// <summary>The artwork document version.</summary>
    public required int Version { get; init; }
    /// <summary>
    /// Keyed by BeamPaletteFile.Key of each combination, with each array holding sixteen colours in
    /// palette-file order.
    /// </summary>
    public required Dictionary<string, PaletteRgb5[]> Palettes { get; init; }
}
