using SuperMetroid.AssetExtraction.Artwork;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>Stored form of the enemy auxiliary colours: each palette's rows, keyed by the
/// palette's name.</summary>
public sealed partial record EnemyAuxiliaryColorDocument
{
    public required int Version { get; init; }

    public required Dictionary<string, PaletteRgb5[][]> Families { get; init; }
}
