/*
 * Loads one area's map from the cartridge. Two per-area pointer tables in bank $82 give the
 * address of a 4096-byte tilemap and the low word of a 256-byte block. The tilemap's 2048
 * little-endian words are then copied into a 64-by-32 row-major tile array for the returned map.
 */
#nullable enable
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Progression;
using SuperMetroid.Core;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

public static partial class AreaMapImporter
{
    public static ImportedAreaMap Load(ISnesAddressSpace bus, AreaId area) {
        Ensure.NotNull(bus);
        int encoded = AreaNumberCodec.Encode(area);
        // Entries in this table are 3 bytes apart and in the next table 2 bytes apart, so encoded
        // area 2 reads 0x829650 and 0x82971B.
        int header = RomDataReader.ReadLongFixedBank(bus, 0x82964A + encoded * 3);
        int tableOffset = RomDataReader.ReadWordFixedBank(bus, 0x829717 + encoded * 2);
        int roomHeaders = 0x820000 | tableOffset;
        byte[] tilemaps = RomDataReader.ReadFixedBank(bus, header, 4096);
        byte[] mapplant = RomDataReader.ReadFixedBank(bus, roomHeaders, 256);

        MapTileWord[] tiles = new MapTileWord[2048];

        for (int y = 0; y < 32; y++)
        for (int x = 0; x < 64; x++) {
            // Tile (x,y) is not simply word y*64+x: AreaMapPages decides which tilemap word holds
            // it, and doubling that gives the byte offset.
            int byteOffset = AreaMapPages.GetTilemapWordIndex(new Position16<MapTiles>(x, y)) * 2;
            tiles[y * 64 + x] = new MapTileWord(System.Buffers.Binary.BinaryPrimitives.ReadUInt16LittleEndian(tilemaps.AsSpan(byteOffset, 2)));
        }

        return new ImportedAreaMap(area, header, roomHeaders, tilemaps, mapplant, tiles);
    }
}
