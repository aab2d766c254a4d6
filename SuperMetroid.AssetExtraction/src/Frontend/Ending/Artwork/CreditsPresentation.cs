using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

/// <summary>
/// The staff credits' rows as installed: the credits tilemap, a row of 32 tiles for each eight
/// pixels of the roll.
/// </summary>
public sealed partial class CreditsPresentation
{
    /// <summary>The installed document's revision; any other is refused.</summary>
    public const int Version = 1;

    /// <summary>The tiles of one row.</summary>
    public const int RowTiles = 32;

    /// <summary>The pixels of one row.</summary>
    private const int RowPixels = 8;

    private readonly BackgroundTile[] tiles;

    internal CreditsPresentation(BackgroundTile[] tiles) => this.tiles = tiles;

    /// <summary>The rows the tilemap holds.</summary>
    public int RowCount => tiles.Length / RowTiles;

    /// <summary>The rows <paramref name="pixels"/> of the roll take; 24 pixels are three rows.</summary>
    public static int RowsOf(int pixels) => pixels / RowPixels;

    /// <summary>The tiles of one row.</summary>
    public ReadOnlySpan<BackgroundTile> GetRow(int row)
    {
        ArgumentOutOfRangeException.ThrowIfNegative(row);
        ArgumentOutOfRangeException.ThrowIfGreaterThanOrEqual(row, RowCount);
        return tiles.AsSpan(row * RowTiles, RowTiles);
    }

    /// <summary>Reads the installed credits document.</summary>
    public static CreditsPresentation Load(Stream json)
    {
        CreditsPresentationDocument document = JsonAssetDocument.Read<CreditsPresentationDocument>(Ensure.NotNull(json), ArtworkJson.Options, "staff credits");
        if (document.Version != Version)
        {
            throw new InvalidDataException($"Staff credits version must be {Version}.");
        }

        if (document.Tilemap is not { Length: > 0 } words || words.Length % RowTiles != 0)
        {
            throw new InvalidDataException($"Staff credits must hold whole rows of {RowTiles} tiles.");
        }

        return new(BackgroundTileWords.ToTiles(words));
    }
}
