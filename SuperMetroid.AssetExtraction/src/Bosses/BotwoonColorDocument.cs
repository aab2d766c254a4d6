using SuperMetroid.Core;
using SuperMetroid.AssetExtraction.Artwork;
using System.Runtime.CompilerServices;

namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>On-disk shape for Botwoon's color table.</summary>
[StateGraph]
public sealed partial record BotwoonColorDocument
{
    /// <summary>Version.</summary>
    public required int Version { get; init; }

    /// <summary>Health values.</summary>
    public required Dictionary<string, PaletteRgb5[]> Health { get; init; }
}
