/*
 * Decompresses each room tileset's block table from the bus and decodes every 8-byte block into
 * four cells, one per quadrant, each read from a little-endian 16-bit tilemap word. Each table is
 * then written as a version-1 metatile document through RoomMetatileAtlas and stored under its
 * file name. The CRE table is written first under a fixed name. Each tileset's block set follows,
 * written once per distinct name, so tilesets sharing a name reuse the first result.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>Reads the post-asm-mods room tileset metatile sources.</summary>
public static partial class RoomMetatileExtractor
{
    /// <summary>
    /// Extracts every room tileset's metatile blocks as portable metatile
    /// documents keyed by file name.
    /// </summary>
    public static IReadOnlyDictionary<string, byte[]> Extract(
        ISnesAddressSpace bus)
    {
        Ensure.NotNull(bus, nameof(bus));

        Dictionary<string, byte[]> files = new();
        RoomTilesetSourceMap sources = RoomTilesetSources.Read(bus);
        // Written before the loop, so if a tileset's block set ever maps to this same name, the
        // ContainsKey check skips it instead of decoding it twice.
        Write(
            "room-blocks-cre.json",
            RoomTilesetSourceDefinitions.CreBlocks);
        foreach (TilesetDefinition tileset in RoomTilesets.All)
        {
            RoomBlockSet blocks = tileset.Blocks;
            string name = RoomMetatileFormat.FileName(blocks);
            // Skipping names already present avoids repeat decompression, and it also matters
            // because files.Add throws on a duplicate key.
            if (!files.ContainsKey(name))
            {
                Write(name, sources.Blocks[blocks]);
            }
        }
        return files;

        void Write(string name, SnesAddress source)
        {
            ReadOnlySpan<byte> bytes = RomDataReader.Decompress(
                bus,
                source,
                uncompressedLimit: 0x8000,
                compressedLimit: 0x40_0000);
            // The loop below reads 8 bytes per block (four 2-byte words), so the returned count
            // must not exceed length / 8; for example, 0x800 bytes allow at most 256 blocks.
            int count = RoomMetatileFormat.ValidateBlockCount(bytes.Length);
            RoomMetatileDefinition[] blocks = new RoomMetatileDefinition[count];
            for (int block = 0; block < count; block++)
            {
                // The slice runs to the end of the data, but Cell reads only the first 8 bytes of
                // it.
                ReadOnlySpan<byte> sourceBlock = bytes.Slice(block * 8);
                blocks[block] = new RoomMetatileDefinition
                {
                    TopLeft = Cell(sourceBlock, 0),
                    TopRight = Cell(sourceBlock, 1),
                    BottomLeft = Cell(sourceBlock, 2),
                    BottomRight = Cell(sourceBlock, 3),
                };
            }
            using MemoryStream stream = new();
            RoomMetatileAtlas.Write(
                stream,
                new RoomMetatileDocument { Version = 1, Blocks = blocks });
            files.Add(name, stream.ToArray());
        }
    }

    /// <summary>
    /// Quadrant 0–3 selects the word at byte offset 0, 2, 4 or 6. The character index is split over
    /// a 32-tile-wide grid, so index 70 gives column 6, row 2.
    /// </summary>
    static RoomMetatileCell Cell(ReadOnlySpan<byte> sourceBlock, int quadrant)
    {
        SnesBgTilemapWord word = new(
            System.Buffers.Binary.BinaryPrimitives.ReadUInt16LittleEndian(
                sourceBlock.Slice(quadrant * 2)));
        return new RoomMetatileCell
        {
            TileColumn = word.CharacterIndex % 32,
            TileRow = word.CharacterIndex / 32,
            Palette = word.PaletteIndex,
            Priority = word.HasPriority,
            FlipX = word.FlipHorizontally,
            FlipY = word.FlipVertically,
        };
    }
}
