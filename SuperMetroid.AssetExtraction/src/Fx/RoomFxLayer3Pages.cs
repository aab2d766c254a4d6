using System.Collections.Frozen;
using System.IO;
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Fx;

namespace SuperMetroid.AssetExtraction.Fx;

/// <summary>
/// The installed layer 3 pages of the room effects that draw one (the liquids, spores, rain and
/// fog), each a page of BG3 tiles.
/// </summary>
public sealed partial class RoomFxLayer3Pages
{
    private readonly FrozenDictionary<RoomFxType, BackgroundTile[]> pages;

    private RoomFxLayer3Pages(FrozenDictionary<RoomFxType, BackgroundTile[]> pages) => this.pages = pages;

    /// <summary>The effect types with a page, in declared order: those whose overlay moves.</summary>
    internal static IEnumerable<RoomFxType> Types => Enum.GetValues<RoomFxType>()
        .Where(type => RoomFxTypes.Of(type).Overlay is not (RoomFxOverlayMotion.None or RoomFxOverlayMotion.Absent));

    /// <summary>The tiles of <paramref name="type"/>'s page.</summary>
    /// <exception cref="InvalidDataException">The type draws no page.</exception>
    internal ReadOnlyMemory<BackgroundTile> Resolve(RoomFxType type) => pages.TryGetValue(type, out var page)
        ? page
        : throw new InvalidDataException($"Room effect {type} has no layer 3 page.");

    /// <summary>Reads the installed pages; every type of <see cref="Types"/> needs a whole page.</summary>
    public static RoomFxLayer3Pages Load(Stream json)
    {
        Ensure.NotNull(json, nameof(json));
        var document = JsonAssetDocument.Read<RoomFxLayer3TilemapDocument>(json, ArtworkJson.Options, "room-FX layer 3 tilemaps");
        if (document.Version != RoomFxLayer3TilemapFormat.Version || document.Pages == null || document.Pages.Count != Types.Count())
            throw new InvalidDataException("Room-FX layer 3 tilemaps require the supported version and a page for each effect that draws one.");
        return new(Types.ToFrozenDictionary(type => type, type =>
            document.Pages.TryGetValue(type.ToString(), out var words) && words?.Length == RoomFxLayer3TilemapFormat.PageWords
                ? BackgroundTileWords.ToTiles(words)
                : throw new InvalidDataException($"Room-FX layer 3 page {type} requires {RoomFxLayer3TilemapFormat.PageWords} tile words.")));
    }

    /// <summary>Write does no validation, so a document that Load would reject can still be written.</summary>
    public static byte[] Write(RoomFxLayer3TilemapDocument document)
        => JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<RoomFxLayer3TilemapDocument>(ArtworkJson.Options));
}
