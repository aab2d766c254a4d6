/*
 * Imports title-screen artwork from three indexed PNGs and a JSON floor map, turning it into SNES
 * character data and compiled sprite and card compositions that the title code later turns into
 * frames by name. Read decodes the pictures and checks their palette sizes. It encodes the floor
 * and baby pictures as Mode 7 tiles and the object picture as four-bit planar tiles, then has
 * ReadMap validate the map before the private constructor compiles the compositions. WriteMap
 * serializes a map, reads it back and runs the same checks and compilation before writing any
 * bytes, so a rejected document leaves the output stream unwritten. A second constructor restores
 * the six fields from a state graph reader.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Title.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Title;
using SuperMetroid.Core.Spatial;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace SuperMetroid.AssetExtraction.Frontend.Title;

/// <summary>Three imported artwork pages consumed by the title driver.</summary>
[StateGraph]
public sealed partial class TitleGraphicsCharacters
{
    /// <summary>
    /// CompileSprites has checked that every entry of TitleGraphicsFormat.Sprites is a key here, so
    /// Frame for those sprites finds a composition.
    /// </summary>
    private readonly Dictionary<TitleSprite, SpriteComposition> sprites;
    /// <summary>
    /// Holds one entry per card frame, each keyed by a member of TitleGraphicsFormat.Typings, with
    /// no key repeated.
    /// </summary>
    private readonly Dictionary<TitleCardTyping, SpriteComposition> cards;
    private readonly byte[] floorMap;
    private readonly byte[] floorCharacters;
    private readonly byte[] babyCharacters;

    private TitleGraphicsCharacters(TitleFloorMapDocument map, byte[] floorCharacters, byte[] objectCharacters, byte[] babyCharacters)
    {
        // The checked cast cannot overflow here because ReadMap has already rejected any tile
        // outside 0 to 255, so this yields exactly 4096 bytes.
        this.floorMap = [.. map.Tiles.Select(static tile => checked((byte)tile))];
        this.sprites = CompileSprites(map.Sprites);
        this.cards = CompileCards(map.Cards);
        this.floorCharacters = floorCharacters;
        this.babyCharacters = babyCharacters;
        // A 256x128 picture at four bits per pixel takes 256*128*4/8 = 16384 bytes. Min caps the
        // span at that page size and still accepts shorter encoder output.
        this.ObjectPage = new(new(SpriteArtworkKind.TitleObjects), objectCharacters.AsSpan(0, Math.Min(16384, objectCharacters.Length)));
    }

    public ReadOnlySpan<byte> FloorMap => this.floorMap;
    public ReadOnlySpan<byte> FloorCharacters => this.floorCharacters;
    public ReadOnlySpan<byte> BabyCharacters => this.babyCharacters;
    public SpriteArtwork ObjectPage { get; }

    /// Whole title composition frames resolved to hardware sprite records in the staging image.
    internal SpriteFrame Frame(TitleSprite sprite, string name) =>
        this.sprites.TryGetValue(sprite, out var composition)
            ? composition.ToFrame(name)
            : throw new InvalidDataException($"Title composition {sprite} is missing from the title artwork the import read.");

    /// A whole typing card resolved to hardware sprite records in the staging image.
    internal SpriteFrame Frame(TitleCardTyping typed, string name) =>
        this.cards.TryGetValue(typed, out var composition)
            ? composition.ToFrame(name)
            : throw new InvalidDataException($"Title card typing {typed} is missing from the title artwork the import read.");

    public static TitleGraphicsCharacters Read(Stream floorTilesPng, Stream floorMapJson, Stream objectTilesPng, Stream babyTilesPng)
    {
        var floor = IndexedPng.Read(floorTilesPng, new(128, 128));
        var objects = IndexedPng.Read(objectTilesPng, new(256, 128));
        var baby = IndexedPng.Read(babyTilesPng, new(32, 32));
        // Mode 7 pixels are eight-bit indexes, so the floor and baby palettes need 256 entries.
        // The four-bit object tiles need exactly 16.
        if (floor.Colours.Length != 256 || baby.Colours.Length != 256 || objects.Colours.Length != 16)
            throw new InvalidDataException("Title graphics require 256-color Mode 7/Baby PNGs and a 16-color OBJ PNG.");
        var floorCharacters = SnesMode7TileEncoder.Encode(floor.Pixels, floor.Size);
        var objectCharacters = SnesPlanarTileEncoder.Encode(objects.Pixels, objects.Size, 4);
        var babyCharacters = SnesMode7TileEncoder.Encode(baby.Pixels, baby.Size);
        // The map is parsed only after all three pictures have decoded and passed the palette
        // checks, so picture errors are reported first.
        return new(ReadMap(floorMapJson), floorCharacters, objectCharacters, babyCharacters);
    }

    private static TitleFloorMapDocument ReadMap(Stream floorMapJson)
    {
        TitleFloorMapDocument document;
        try { document = JsonAssetDocument.Read<TitleFloorMapDocument>(floorMapJson, ArtworkJson.Options); }
        catch (JsonException exception) { throw new InvalidDataException("Invalid title Mode 7 map JSON.", exception); }
        // Casting to uint turns negatives into huge values, so one comparison rejects both ends.
        // For example, -1 becomes 4294967295. A 64x64 grid gives the required 4096 tiles.
        if (document.Version != 4 || document.Width != 64 || document.Height != 64 ||
            document.Tiles == null || document.Tiles.Length != 4096 || document.Tiles.Any(static tile => (uint)tile > byte.MaxValue))
            throw new InvalidDataException("Title Mode 7 map requires version 4, 64x64 cells, and eight-bit tile indexes.");
        return document;
    }
    public static void WriteMap(Stream json, TitleFloorMapDocument document)
    {
        // The document is serialized first so that the checks below run on exactly the bytes that
        // will be written and later read by ReadMap.
        var bytes = JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<TitleFloorMapDocument>(ArtworkJson.Options));
        TitleFloorMapDocument decoded;
        try { decoded = JsonAssetDocument.Read<TitleFloorMapDocument>(bytes, ArtworkJson.Options); }
        catch (JsonException exception) { throw new InvalidDataException("Invalid title Mode 7 map JSON.", exception); }
        if (decoded.Version != 4 || decoded.Width != 64 || decoded.Height != 64 ||
            decoded.Tiles == null || decoded.Tiles.Length != 4096 || decoded.Tiles.Any(static tile => (uint)tile > byte.MaxValue))
            throw new InvalidDataException("Invalid title Mode 7 map document.");
        // The compiled dictionaries are discarded; these calls run only so that invalid frames
        // throw before anything is written.
        CompileSprites(decoded.Sprites);
        CompileCards(decoded.Cards);
        json.Write(bytes);
    }

    // Composition frames come from the title map document; a missing frame or card
    // typing fails the import.
    private static Dictionary<TitleSprite, SpriteComposition> CompileSprites(TitleSpriteFrame[]? frames)
    {
        // Exactly two frames are accepted. The duplicate check then forces two distinct names, and
        // the loop below forces them to be the required ones.
        if (frames == null || frames.Length != 2)
            throw new InvalidDataException("Title composition requires all 2 whole title sprite frames.");
        var compiled = new Dictionary<TitleSprite, SpriteComposition>();
        foreach (var item in frames)
        {
            if (item is null || !Enum.IsDefined(item.Sprite))
                throw new InvalidDataException("Title composition has an undefined frame name.");
            if (!compiled.TryAdd(item.Sprite, Compile(item.Parts, item.Sprite.ToString())))
                throw new InvalidDataException($"Duplicate title frame {item.Sprite}.");
        }
        // This catches frames whose names are defined enum values but are not among the required
        // sprites.
        foreach (var required in TitleGraphicsFormat.Sprites)
            if (!compiled.ContainsKey(required))
                throw new InvalidDataException($"Title composition is missing required frame {required}; " +
                    "keep the frame names when editing visual parts.");
        return compiled;
    }

    private static Dictionary<TitleCardTyping, SpriteComposition> CompileCards(TitleCardFrame[]? frames)
    {
        // Only the count is checked up front. Membership and duplicates are checked per item in
        // the loop.
        if (frames == null || frames.Length != TitleGraphicsFormat.Typings.Count)
            throw new InvalidDataException($"Title cards require all {TitleGraphicsFormat.Typings.Count} typing frames.");
        var compiled = new Dictionary<TitleCardTyping, SpriteComposition>();
        foreach (var item in frames)
        {
            if (item is null || !TitleGraphicsFormat.Typings.Contains(item.Typed))
                throw new InvalidDataException("Title card frame names no card's typing step.");
            if (!compiled.TryAdd(item.Typed, Compile(item.Parts, item.Typed.ToString())))
                throw new InvalidDataException($"Duplicate title card frame {item.Typed}.");
        }
        return compiled;
    }

    private static SpriteComposition Compile(SpriteVisualPart[]? editable, string frame)
    {
        // An empty parts array passes and compiles to a composition with no parts. Null or more
        // than 128 parts fails.
        if (editable == null || editable.Length > 128)
            throw new InvalidDataException($"Title frame {frame} has an invalid part count.");
        var parts = new CompiledSpritePart[editable.Length];
        for (var index = 0; index < parts.Length; index++)
        {
            var part = editable[index];
            // The object page is 32 columns by 16 rows of 8x8 characters, and a part covers Size/8
            // cells each way. A 16-pixel part therefore needs a column within its 16-column half
            // no greater than 14, and a row no greater than 14. For example, column 15 gives 15 >
            // 14 and is rejected, while column 16 gives 16 % 16 = 0 and passes. Palette must be
            // left null.
            if (part is not { OffsetX: >= -256 and <= 255, OffsetY: >= -128 and <= 127, Size: 8 or 16, Palette: null, TileColumn: >= 0 and < 32, TileRow: >= 0 and < 16 } || part.TileColumn % 16 > 16 - part.Size / 8 || part.TileRow > 16 - part.Size / 8)
                throw new InvalidDataException($"Title frame {frame} part {index} is invalid.");
            // Row-major index over 32 columns. For example, row 2, column 5 gives 2*32+5 = 69.
            var character = part.TileRow * 32 + part.TileColumn;
            // Every part is built with palette 0, since a per-part palette is rejected above. Both
            // flip flags combine into one PictureFlip value.
            parts[index] = new(SpritePart.Create(Offset16<ScreenPixels>.Of(part.OffsetX, part.OffsetY), part.Size == 16, character, 0, part.Depth,
                (part.FlipX ? PictureFlip.Horizontal : PictureFlip.None) | (part.FlipY ? PictureFlip.Vertical : PictureFlip.None)), true);
        }
        return new(parts);
    }

    /// <summary>
    /// Rebuilds an instance from a state graph reader instead of from artwork, so no validation or
    /// compilation runs here.
    /// </summary>
    [StateGraphRestoreOrder] private TitleGraphicsCharacters(IStateGraphReader __reader, StateGraphRestore __restore) {
        __reader.Created(this);
        // The reader is told six fields follow. Each Field marker and Read pair must stay in this
        // order and match the stored state.
        __reader.Fields(6);
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Title_TitleGraphicsCharacters_0);
        sprites = __reader.Read<Dictionary<global::SuperMetroid.Core.Frontend.Title.TitleSprite, global::SuperMetroid.AssetExtraction.Artwork.SpriteComposition>>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Title_TitleGraphicsCharacters_1);
        cards = __reader.Read<Dictionary<global::SuperMetroid.Core.Frontend.Title.TitleCardTyping, global::SuperMetroid.AssetExtraction.Artwork.SpriteComposition>>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Title_TitleGraphicsCharacters_2);
        floorMap = __reader.Read<byte[]>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Title_TitleGraphicsCharacters_3);
        floorCharacters = __reader.Read<byte[]>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Title_TitleGraphicsCharacters_4);
        babyCharacters = __reader.Read<byte[]>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Title_TitleGraphicsCharacters_5);
        // ObjectPage is assigned from the stored state rather than rebuilt from the object
        // characters, which are not kept as a field.
        ObjectPage = __reader.Read<global::SuperMetroid.AssetExtraction.Artwork.SpriteArtwork>();
    }
}
