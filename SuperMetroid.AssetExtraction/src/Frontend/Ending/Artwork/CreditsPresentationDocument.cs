namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

/// <summary>
/// The staff credits as installed: the credits tilemap the roll draws its rows from, SNES tilemap
/// words 32 to a row.
/// </summary>
public sealed partial class CreditsPresentationDocument
{
    public required int Version { get; init; }

    public required ushort[] Tilemap { get; init; }
}
