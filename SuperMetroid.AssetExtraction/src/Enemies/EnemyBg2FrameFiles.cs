using System.Collections.Immutable;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// Reads a boss's BG2 frames from the cartridge: each frame's VRAM write list, as its owner's
/// routine hands it to the enemy tilemap writes, becomes the frame's installed rows.
/// </summary>
/// <remarks>
/// A write list is a word giving its entry count, then each entry: its X field (the first cell in
/// the row), its Y field (the row), a word giving its tile count and that many tilemap words.
/// </remarks>
internal static partial class EnemyBg2FrameFiles
{
    /// <summary>
    /// The installed file of <paramref name="owner"/>'s frames, each read from the write list its
    /// frame's location names. Each list holds one to <paramref name="maximumEntries"/> entries;
    /// unless <paramref name="rowsMayOverlap"/>, no two entries of a frame write the same cell.
    /// </summary>
    internal static byte[] Extract(
        ISnesAddressSpace bus, ImmutableArray<EnemyFrameName> frames, int version, int maximumEntries, string owner, bool rowsMayOverlap)
    {
        Ensure.NotNull(bus, nameof(bus));
        Ensure.BetweenInclusive(1, int.MaxValue, maximumEntries, nameof(maximumEntries));
        var documents = new List<EnemyBg2FrameDocument>(frames.Length);
        foreach (EnemyFrameName frame in frames)
        {
            IReadOnlyList<EnemyBg2TilemapWrite> writes = Read(bus, EnemyFrameCartridgeLookup.Of(frame.Frame), maximumEntries, $"{owner} BG2 frame {frame.Name}");
            if (!rowsMayOverlap)
            {
                var cells = new HashSet<int>();
                foreach (EnemyBg2TilemapWrite write in writes)
                    for (int index = 0; index < write.Tiles.Length; index++)
                        if (!cells.Add(write.FirstCell + index))
                            throw new InvalidDataException($"{owner} BG2 frame {frame.Name} writes cell {write.FirstCell + index} twice.");
            }

            documents.Add(new EnemyBg2FrameDocument { Name = frame.Name, Writes = [.. writes.Select(EnemyBg2Frames.Document)] });
        }

        return EnemyBg2Frames.Write(version, documents);
    }

    /// <summary>The entries of the write list at <paramref name="address"/>.</summary>
    internal static IReadOnlyList<EnemyBg2TilemapWrite> Read(IImportCartridgeSource bus, SnesAddress address, int maximumEntries, string what)
    {
        int entries = bus.ReadWordFixedBank(address);
        if (entries < 1 || entries > maximumEntries)
            throw new InvalidDataException($"{what} at {address} lists {entries} writes, not 1 to {maximumEntries}.");
        var writes = new EnemyBg2TilemapWrite[entries];
        int at = 2;
        for (int entry = 0; entry < entries; entry++)
        {
            int x = bus.ReadWordFixedBank(address.AddWithinBank(at));
            int y = bus.ReadWordFixedBank(address.AddWithinBank(at + 2));
            int count = bus.ReadWordFixedBank(address.AddWithinBank(at + 4));
            at += 6;
            if (x >= EnemyBg2Frames.RowCells || count < 1 || x + count > EnemyBg2Frames.RowCells)
                throw new InvalidDataException($"{what} at {address} writes {count} cells from ({x}, {y}), past its {EnemyBg2Frames.RowCells}-cell row.");
            var tiles = new BackgroundTile[count];
            for (int tile = 0; tile < count; tile++, at += 2)
                tiles[tile] = BackgroundTileWords.ToTile(bus.ReadWordFixedBank(address.AddWithinBank(at)));
            writes[entry] = new EnemyBg2TilemapWrite(y * EnemyBg2Frames.RowCells + x, tiles);
        }

        return writes;
    }
}
