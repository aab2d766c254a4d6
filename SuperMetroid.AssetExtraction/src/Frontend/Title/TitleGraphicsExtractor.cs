using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Frontend.Title.Artwork;
using SuperMetroid.Core.Frontend.Title;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.Title;

/// <summary>
/// Reads the title's graphics: the Mode 7 floor's characters and 64 x 64 map, the object and Baby
/// Metroid characters (each compressed), the logo's and copyright's spritemaps and each card's
/// typing frames. A card's text list holds a timer word and a bank $8C spritemap pointer per entry;
/// entries whose timer carries the command bit are commands, and the card's n-th other entry shows
/// its first n letters.
/// </summary>
public static partial class TitleGraphicsExtractor
{
    private const int FloorSide = 64;
    private const int Limit = 0x40_0000;

    public static Dictionary<string, byte[]> Extract(ISnesAddressSpace bus)
    {
        byte[] floorCharacters = RomDataReader.Decompress(bus, TitleSourceDefinitions.FloorCharacters, TitleFloorTileDefinitions.FloorCharacterByteCount, Limit);
        byte[] floorMap = RomDataReader.Decompress(bus, TitleSourceDefinitions.FloorMap, FloorSide * FloorSide, Limit);
        byte[] objectCharacters = RomDataReader.Decompress(bus, TitleSourceDefinitions.ObjectCharacters, 16384, Limit);
        byte[] babyCharacters = RomDataReader.Decompress(bus, TitleSourceDefinitions.BabyMetroidCharacters, TitleFloorTileDefinitions.BabyCharacterByteCount, Limit);
        if (floorMap.Length < FloorSide * FloorSide)
            throw new InvalidDataException("The title's Mode 7 map is shorter than 64 x 64 cells.");
        // Each page is a whole picture: characters the data leaves out stay blank.
        Array.Resize(ref floorCharacters, TitleFloorTileDefinitions.FloorCharacterByteCount);
        Array.Resize(ref objectCharacters, 16384);
        Array.Resize(ref babyCharacters, TitleFloorTileDefinitions.BabyCharacterByteCount);

        int bank = FrontendSourceDefinitions.TitleSpritemapBank << 16;
        TitleSpriteFrame[] sprites =
        [
            new() { Sprite = TitleSprite.SuperMetroidLogo, Parts = Parts(bus,
                bank | RomDataReader.ReadWordFixedBank(bus, FrontendSourceDefinitions.TitleLogoSpritemapOperand)) },
            new() { Sprite = TitleSprite.NintendoCopyright, Parts = Parts(bus,
                bank | FrontendSourceDefinitions.TitleCopyrightSpritemap) },
        ];

        List<TitleCardFrame> cards = [];
        foreach (TitleCardDefinition card in TitleCards.All)
        {
            int list = TitleSourceDefinitions.TextLists[Phase(card.Card)];
            int letters = 0;
            for (int entry = 0; letters < card.Text.Length; entry++)
            {
                // A bank holds at most 0x2000 four-byte entries.
                if (entry == 0x2000)
                    throw new InvalidDataException($"The title's {card.Card} text list ends before its last letter.");
                int address = SnesAddressMath.AddWithinBank(list, entry * TitleSourceDefinitions.TimedEntryByteCount);
                if ((RomDataReader.ReadWordFixedBank(bus, address) & TitleSourceDefinitions.CommandBit) != 0) continue;
                int spritemap = RomDataReader.ReadWordFixedBank(bus, SnesAddressMath.AddWithinBank(address, 2));
                cards.Add(new TitleCardFrame { Card = card.Card, Letters = ++letters, Parts = Parts(bus, bank | spritemap) });
            }
        }

        using MemoryStream map = new();
        TitleGraphicsCharacters.WriteMap(map, new TitleFloorMapDocument
        {
            Version = 4,
            Width = FloorSide,
            Height = FloorSide,
            Tiles = [.. floorMap.Take(FloorSide * FloorSide).Select(tile => (int)tile)],
            Sprites = sprites,
            Cards = [.. cards],
        });

        byte[] objects = SnesGraphics.DecodePlanarTiles(objectCharacters, 4, 32, out Extent16<ImagePixels> objectSize);
        return new(StringComparer.Ordinal)
        {
            ["title-mode7-tiles.png"] = Png(new(128, 128), Mode7Pixels(floorCharacters, 16), 256),
            ["title-mode7-map.json"] = map.ToArray(),
            ["title-object-tiles.png"] = Png(objectSize, objects, 16),
            ["title-baby-tiles.png"] = Png(new(32, 32), Mode7Pixels(babyCharacters, 4), 256),
        };
    }

    /// <summary>
    /// A bank $8C spritemap in the title's terms: characters numbered 32 a row across the object
    /// page, and no palette of the part's own.
    /// </summary>
    private static SpriteVisualPart[] Parts(ISnesAddressSpace bus, int address) =>
        [.. MenuSpriteExtractor.ReadAt(bus, address).Select(part =>
        {
            int character = part.TileRow * 16 + part.TileColumn;
            return part with { TileColumn = character % 32, TileRow = character / 32, Palette = null };
        })];

    private static TitleSequencePhase Phase(TitleCard card) => card switch
    {
        TitleCard.Year => TitleSequencePhase.YearText,
        TitleCard.Nintendo => TitleSequencePhase.NintendoText,
        TitleCard.Presents => TitleSequencePhase.PresentsText,
        TitleCard.MetroidThree => TitleSequencePhase.MetroidThreeText,
        _ => throw new ArgumentOutOfRangeException(nameof(card)),
    };

    /// <summary>Lays consecutive 8 x 8 Mode 7 tiles, one byte a pixel, out row by row; the reverse of SnesMode7TileEncoder.</summary>
    private static byte[] Mode7Pixels(byte[] characters, int tilesWide)
    {
        int width = tilesWide * 8;
        byte[] pixels = new byte[characters.Length];
        for (int index = 0; index < characters.Length; index++)
        {
            int tile = index / 64, y = index % 64 / 8, x = index % 8;
            pixels[(tile / tilesWide * 8 + y) * width + tile % tilesWide * 8 + x] = characters[index];
        }
        return pixels;
    }

    private static byte[] Png(Extent16<ImagePixels> size, byte[] pixels, int colours)
    {
        using MemoryStream png = new();
        IndexedPng.Write(png, size, pixels, SnesGraphics.DiagnosticPalette(colours));
        return png.ToArray();
    }
}
