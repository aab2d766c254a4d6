/*
 * Walks the game's room tileset pointer table once per graphics set, follows each entry to its
 * three bank-prefixed long pointers, and gathers them into frozen maps keyed by the character,
 * block and palette identities that set projects to. Several graphics sets share an identity, so
 * every sharing set must name the same address or reading fails. One character table outside the
 * tileset table is then added by fixed address.
 */
using System.Collections.Frozen;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Records where a cartridge stores each room character, block, and palette table.
/// </summary>
internal sealed partial record RoomTilesetSourceMap(
    FrozenDictionary<RoomCharacterSet, SnesAddress> Characters,
    FrozenDictionary<RoomBlockSet, SnesAddress> Blocks,
    FrozenDictionary<RoomPaletteSet, SnesAddress> Palettes);

/// <summary>
/// Reads room tile sources from room tileset entries.
/// </summary>
internal static partial class RoomTilesetSources
{
    /// <summary>Reads character, block, and palette pointers for every loadable room graphics set.</summary>
    internal static RoomTilesetSourceMap Read(IImportCartridgeSource cartridge)
    {
        Ensure.NotNull(cartridge);
        Dictionary<RoomCharacterSet, SnesAddress> characters = [];
        Dictionary<RoomBlockSet, SnesAddress> blocks = [];
        Dictionary<RoomPaletteSet, SnesAddress> palettes = [];
        var tableEntry = RoomTilesetSourceDefinitions.TilesetTable;

        for (int tilesetIndex = 0; tilesetIndex < RoomGraphicsSetCodec.Count; tilesetIndex++)
        {
            var tileset = RoomTilesets.Get(RoomGraphicsSetCodec.Decode(tilesetIndex));
            // The table holds one 16-bit word per index, and each word is an entry address inside
            // the table's own bank; for example, index 3 reads the word at 0xe7a7 + 6 = 0xe7ad in
            // bank 0x8f.
            var tableAddress = new SnesAddress(tableEntry.Bank, RomDataReader.ReadWordFixedBank(cartridge, tableEntry.AddWithinBank(tilesetIndex * sizeof(ushort))));
            // The offsets 0, 3 and 6 each select one 3-byte long pointer within the entry.
            Add(blocks, tileset.Blocks, Source(cartridge, tableAddress, RoomTilesetSourceDefinitions.BlocksPointerOffset));
            Add(characters, tileset.Characters, Source(cartridge, tableAddress, RoomTilesetSourceDefinitions.CharactersPointerOffset));
            Add(palettes, tileset.Palette, Source(cartridge, tableAddress, RoomTilesetSourceDefinitions.PalettePointerOffset));
        }

        characters.Add(RoomCharacterSet.TourianStatueGhost, SnesAddress.FromBusAddress(0x87ad64));
        return new(
            characters.ToFrozenDictionary(),
            blocks.ToFrozenDictionary(),
            palettes.ToFrozenDictionary());
    }

    private static SnesAddress Source(IImportCartridgeSource cartridge, SnesAddress entry, int offset)
    {
        return SnesAddress.FromBusAddress(RomDataReader.ReadLongFixedBank(cartridge, entry.AddWithinBank(offset)));
    }

    private static void Add<TSet>(Dictionary<TSet, SnesAddress> sources, TSet set, SnesAddress source)
        where TSet : struct, Enum
    {
        // Shared identities reach this repeatedly; the same address again is accepted, while a
        // different one means two graphics sets disagree.
        if (sources.TryGetValue(set, out var existing) && existing != source)
        {
            throw new InvalidDataException($"Graphics sets name both {existing} and {source} for {set}.");
        }

        sources[set] = source;
    }
}
