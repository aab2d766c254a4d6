/*
 * Holds Crocomire's two melt illustrations: the flesh and bare-skull character atlases, and a BG2
 * tilemap for each. Load is the only way to build one. It checks each atlas's byte count against
 * CrocomireMeltingArtworkFormat, then reads each tilemap stream through ReadTilemap, which checks
 * the version, the cell count and every cell. Characters and Tilemap then hand back one
 * illustration's data by CrocomireMeltingIllustration and throw for an undefined value.
 * WriteTilemap serialises with the same options ReadTilemap parses with, so written tilemaps load
 * back.
 */
namespace SuperMetroid.AssetExtraction.Enemies;

using System.IO;
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Rooms.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Bosses.Crocomire.Artwork;

/// <summary>
/// The two illustrations of Crocomire's melt: each one's characters, and the BG2 tilemap that
/// places them.
/// </summary>
public sealed partial class CrocomireMeltingArtwork : IStateGraphNode
{
    private readonly RoomCharacterAtlas flesh;
    private readonly RoomCharacterAtlas bareSkull;
    private readonly BackgroundTile[] fleshTilemap;
    private readonly BackgroundTile[] bareSkullTilemap;

    /// <summary>
    /// The constructor is private, so every instance has passed Load's checks.
    /// </summary>
    private CrocomireMeltingArtwork(RoomCharacterAtlas flesh, RoomCharacterAtlas bareSkull,
        BackgroundTile[] fleshTilemap, BackgroundTile[] bareSkullTilemap)
    {
        this.flesh = flesh;
        this.bareSkull = bareSkull;
        this.fleshTilemap = fleshTilemap;
        this.bareSkullTilemap = bareSkullTilemap;
    }

    /// <summary>
    /// Throws InvalidDataException where a picture has other than its illustration's byte count,
    /// or a tilemap another version or other than its 256 cells.
    /// </summary>
    internal static CrocomireMeltingArtwork Load(RoomCharacterAtlas flesh, RoomCharacterAtlas bareSkull,
        Stream fleshTilemap, Stream bareSkullTilemap)
    {
        Ensure.NotNull(flesh);
        Ensure.NotNull(bareSkull);
        // Atlas sizes are checked before either stream is read, so a wrong-size picture throws
        // without touching the tilemaps.
        if (flesh.Characters.Length != CrocomireMeltingArtworkFormat.FleshByteCount ||
            bareSkull.Characters.Length != CrocomireMeltingArtworkFormat.BareSkullByteCount)
            throw new InvalidDataException("Crocomire melt pictures have the wrong size.");
        // The flesh tilemap is read first. If it fails, the bare-skull stream is never read.
        return new CrocomireMeltingArtwork(flesh, bareSkull,
            ReadTilemap(fleshTilemap, "flesh"), ReadTilemap(bareSkullTilemap, "bare-skull"));
    }

    /// <summary>Uses the same ArtworkJson options as Load so that written tilemaps load back.</summary>
    internal static byte[] WriteTilemap(CrocomireMeltingTilemapDocument document) =>
        JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<CrocomireMeltingTilemapDocument>(ArtworkJson.Options));

    /// <summary>The illustration's characters, as the picture holds them.</summary>
    internal ReadOnlyMemory<byte> Characters(CrocomireMeltingIllustration illustration) => illustration switch
    {
        CrocomireMeltingIllustration.Flesh => flesh.Characters,
        CrocomireMeltingIllustration.BareSkull => bareSkull.Characters,
        _ => throw new ArgumentOutOfRangeException(nameof(illustration), illustration, "Undefined melting illustration."),
    };

    /// <summary>The illustration's 256 tilemap cells, row after row.</summary>
    internal ReadOnlySpan<BackgroundTile> Tilemap(CrocomireMeltingIllustration illustration) => illustration switch
    {
        CrocomireMeltingIllustration.Flesh => fleshTilemap,
        CrocomireMeltingIllustration.BareSkull => bareSkullTilemap,
        _ => throw new ArgumentOutOfRangeException(nameof(illustration), illustration, "Undefined melting illustration."),
    };

    private static BackgroundTile[] ReadTilemap(Stream json, string name)
    {
        Ensure.NotNull(json);
        // The label names the illustration, so errors say which tilemap is at fault.
        var document = JsonAssetDocument.Read<CrocomireMeltingTilemapDocument>(json, ArtworkJson.Options, $"Crocomire {name} melt tilemap");
        if (document.Version != CrocomireMeltingArtworkFormat.TilemapVersion)
            throw new InvalidDataException($"Crocomire {name} melt tilemap requires the supported version.");
        // Null cells and a wrong count fail alike, for example 255 cells where TilemapCellCount is
        // 256.
        if (document.Cells is null || document.Cells.Length != CrocomireMeltingArtworkFormat.TilemapCellCount)
            throw new InvalidDataException(
                $"Crocomire {name} melt tilemap requires {CrocomireMeltingArtworkFormat.TilemapCellCount} cells.");
        var tiles = new BackgroundTile[document.Cells.Length];
        for (int cell = 0; cell < tiles.Length; cell++)
        {
            // A null entry throws with its cell index.
            CrocomireMeltingTilemapCell stored = document.Cells[cell]
                ?? throw new InvalidDataException($"Crocomire {name} melt tilemap cell {cell} is null.");
            // An ArgumentOutOfRangeException from BackgroundTile's constructor is rethrown as
            // InvalidDataException with the cell index, keeping the original as the inner
            // exception. Bad tile fields then surface like the other format errors.
            try
            {
                tiles[cell] = new BackgroundTile(stored.TileIndex, stored.Palette, stored.FlipX, stored.FlipY, stored.Priority);
            }
            catch (ArgumentOutOfRangeException exception)
            {
                throw new InvalidDataException($"Crocomire {name} melt tilemap cell {cell}: {exception.Message}", exception);
            }
        }
        // Cells keep the file's order, which Tilemap hands out as rows one after another.
        return tiles;
    }
}
