/*
 * Converts the game's packed progress tables to and from a PersistentProgress and back again. Each
 * Read method checks the table length and then sets every known member to true or false from its
 * bit. Each Write method clears the table and then sets bits only for the members that are
 * present. The Of and Prefix methods decode a copy that may be short into BitTablePrefix or
 * DecidedFlags values, where members whose bit lies past the copied length stay undecided rather
 * than false. IsBitSet and SetBit give all flag tables one numbering: bit n sits in byte n / 8
 * under mask 1 << (n % 8).
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Progression;

/// <summary>
/// The emulator's combined-progress tables, symmetric over their decoded forms.
/// Decides on these — not on a WRAM name's length.
/// </summary>
public static partial class ProgressionTableCodec
{
    public const int EventByteCount = 8;
    public const int AreaBossByteCount = 8;
    public const int RoomFlagByteCount = 64;
    public const int UsedStationByteCount = 16;
    public const int MapStationByteCount = 12;
    public const int ExploredPlaneByteCount = 256;
    /// <summary>
    /// Written for every area that has its map; ReadAreaMaps and AreaMapsPrefix accept any nonzero
    /// byte as acquired.
    /// </summary>
    private const byte AcquiredMap = 255;
    private const int BitsPerByte = 8;
    /// <summary>
    /// The Zebetite counter uses event bits 3, 4 and 5, with bit 3 as the least significant.
    /// </summary>
    private const int FirstZebetiteCounterEvent = 3;
    private const int ZebetiteCounterBits = 3;

    public static void ReadCollectedItems(
        ReadOnlySpan<byte> table,
        PersistentProgress progress)
    {
        Ensure.NotNull(progress, nameof(progress));
        Ensure.LengthEqual(table, RoomFlagByteCount, nameof(table));
        // Every defined location is assigned, so a location whose bit is clear is reset even if
        // the progress held it before.
        foreach (ItemLocation location in ItemLocationDefinitions.All)
        {
            progress.CollectedItems.Set(
                location,
                IsBitSet(table, RoomPlacementNumbers.Number(location)));
        }
    }

    public static void WriteCollectedItems(
        PersistentProgress progress,
        Span<byte> table)
    {
        Ensure.NotNull(progress, nameof(progress));
        Ensure.LengthEqual(table, RoomFlagByteCount, nameof(table));
        // Bits are only ORed in below, so clearing first keeps stale bits from an earlier write
        // out of the result.
        table.Clear();
        foreach (ItemLocation location in progress.CollectedItems.Members)
        {
            SetBit(table, RoomPlacementNumbers.Number(location));
        }
    }

    public static void ReadOpenedDoors(
        ReadOnlySpan<byte> table,
        PersistentProgress progress)
    {
        Ensure.NotNull(progress, nameof(progress));
        Ensure.LengthEqual(table, RoomFlagByteCount, nameof(table));
        foreach (LockedDoor door in LockedDoorDefinitions.All)
        {
            progress.OpenedDoors.Set(door, IsBitSet(table, RoomPlacementNumbers.Number(door)));
        }
    }

    public static void WriteOpenedDoors(
        PersistentProgress progress,
        Span<byte> table)
    {
        Ensure.NotNull(progress, nameof(progress));
        Ensure.LengthEqual(table, RoomFlagByteCount, nameof(table));
        table.Clear();
        foreach (LockedDoor door in progress.OpenedDoors.Members)
        {
            SetBit(table, RoomPlacementNumbers.Number(door));
        }
    }

    /// <summary>
    /// Items and doors share RoomPlacementNumbers but are decoded from separate tables, so each
    /// caller passes the prefix of its own table.
    /// </summary>
    public static DecidedFlags<ItemLocation> CollectedItemsOf(BitTablePrefix itemTable)
    {
        return Decided(
            Ensure.NotNull(itemTable, nameof(itemTable)),
            ItemLocationDefinitions.All,
            (ItemLocation location) => RoomPlacementNumbers.Number(location));
    }

    public static DecidedFlags<LockedDoor> OpenedDoorsOf(BitTablePrefix doorTable)
    {
        return Decided(
            Ensure.NotNull(doorTable, nameof(doorTable)),
            LockedDoorDefinitions.All,
            (LockedDoor door) => RoomPlacementNumbers.Number(door));
    }

    private static DecidedFlags<T> Decided<T>(
        BitTablePrefix table,
        IReadOnlyList<T> kind,
        Func<T, int> number)
    {
        // A member is decided only when its bit number is below table.Decided. For example, with
        // Decided 16, number 20 lands in neither set, while number 5 is always decided and is set
        // only if 5 is in table.Set.
        T[] kindCopied = kind.Where(member => number(member) < table.Decided).ToArray();
        return new DecidedFlags<T>(
            kindCopied.ToHashSet(),
            kindCopied.Where(member => table.Set.Contains(number(member))).ToHashSet());
    }

    private static void SetBit(Span<byte> table, int number)
    {
        // Example: number 13 gives byte 1 and mask 1 << 5, which is 0x20.
        table[number / BitsPerByte] |= (byte)(1 << (number % BitsPerByte));
    }

    /// <summary>An overwrite decides exactly <paramref name="copied"/>'s bits, set or not.</summary>
    public static BitTablePrefix PrefixOverwrite(ReadOnlySpan<byte> copied)
    {
        // Example: the bytes 0x01 and 0x80 give Decided 16 and Set {0, 15}, so bits 1 to 14 are
        // decided as clear.
        List<int> set = [];
        for (int bit = 0; bit < copied.Length * BitsPerByte; bit++)
        {
            if (IsBitSet(copied, bit))
            {
                set.Add(bit);
            }
        }

        return new BitTablePrefix(copied.Length * BitsPerByte, set);
    }

    public static void ReadEvents(
        ReadOnlySpan<byte> table,
        PersistentProgress progress)
    {
        Ensure.NotNull(progress, nameof(progress));
        Ensure.LengthEqual(table, EventByteCount, nameof(table));
        // Events without a number have no bit and keep whatever value they already had.
        foreach (StoryEvent storyEvent in Enum.GetValues<StoryEvent>().Where(StoryEventNumbers.HasNumber))
        {
            progress.Events.Set(storyEvent, IsBitSet(table, StoryEventNumbers.Number(storyEvent)));
        }

        // Rebuilds the counter from bits 3 to 5. For example, bits 3 and 5 set give 1 + 4 = 5,
        // which ZebetitesDestroyed then saturates to 4.
        int encoded = 0;
        for (int i = 0; i < ZebetiteCounterBits; i++)
        {
            if (IsBitSet(table, FirstZebetiteCounterEvent + i))
            {
                encoded |= 1 << i;
            }
        }

        progress.ZebetitesDestroyed = ZebetitesDestroyed(encoded);
    }

    public static void WriteEvents(
        PersistentProgress progress,
        Span<byte> table)
    {
        Ensure.NotNull(progress, nameof(progress));
        Ensure.LengthEqual(table, EventByteCount, nameof(table));
        table.Clear();
        foreach (StoryEvent storyEvent in progress.Events.Members.Where(StoryEventNumbers.HasNumber))
        {
            int number = StoryEventNumbers.Number(storyEvent);
            table[number / BitsPerByte] |= (byte)(1 << (number % BitsPerByte));
        }

        // Only the low three bits of the count are written. For example, a count of 4 sets bit 5
        // alone.
        for (int i = 0; i < ZebetiteCounterBits; i++)
        {
            if ((progress.ZebetitesDestroyed & (1 << i)) != 0)
            {
                int number = FirstZebetiteCounterEvent + i;
                table[number / BitsPerByte] |= (byte)(1 << (number % BitsPerByte));
            }
        }
    }

    public static DecidedFlags<StoryEvent> StoryEventsOf(BitTablePrefix eventTable)
    {
        Ensure.NotNull(eventTable, nameof(eventTable));
        // Uses the same rule as Decided: an event is decided only if it has a number below
        // eventTable.Decided.
        StoryEvent[] decided = Enum.GetValues<StoryEvent>()
            .Where(storyEvent => storyEvent.HasNumber() && StoryEventNumbers.Number(storyEvent) < eventTable.Decided)
            .ToArray();
        return new DecidedFlags<StoryEvent>(
            decided.ToHashSet(),
            decided.Where(storyEvent => eventTable.Set.Contains(StoryEventNumbers.Number(storyEvent)))
                .ToHashSet());
    }

    /// <summary>Null while no bit of the counter is decided.</summary>
    public static int? ZebetitesDestroyedOf(BitTablePrefix eventTable)
    {
        Ensure.NotNull(eventTable, nameof(eventTable));
        // With Decided at 3 or below, none of bits 3 to 5 was copied, so the counter is unknown
        // rather than zero.
        if (eventTable.Decided <= FirstZebetiteCounterEvent)
        {
            return null;
        }

        // Decided at 4 or 5 covers only some of the counter's bits, and a partial value cannot be
        // read. Any prefix of a whole byte or more covers all three bits.
        if (eventTable.Decided < FirstZebetiteCounterEvent + ZebetiteCounterBits)
        {
            throw new InvalidDataException(
                "The overwrite decides only part of the Zebetite counter.");
        }

        int encoded = 0;
        for (int i = 0; i < ZebetiteCounterBits; i++)
        {
            if (eventTable.Set.Contains(FirstZebetiteCounterEvent + i))
            {
                encoded |= 1 << i;
            }
        }

        return ZebetitesDestroyed(encoded);
    }

    /// <summary>The saturating read of the counter.</summary>
    public static int ZebetitesDestroyed(int counter)
    {
        // Values outside 0 to 7 are rejected, and values from 5 to 7 read as 4. For example, 6
        // becomes 4 while 3 stays 3.
        return Math.Min(
            Ensure.BetweenInclusive(0, (1 << ZebetiteCounterBits) - 1, counter, nameof(counter)),
            4);
    }

    public static void ReadAreaBosses(
        ReadOnlySpan<byte> table,
        PersistentProgress progress)
    {
        Ensure.NotNull(progress, nameof(progress));
        Ensure.LengthEqual(table, AreaBossByteCount, nameof(table));
        // The table holds one byte per area at the area's codec number. The length check
        // guarantees eight bytes, so every area up to min(8, Count) gets its bosses assigned.
        foreach (KeyValuePair<AreaId, DefeatedBosses> pair in AreaBossesPrefix(table))
        {
            progress.SetDefeatedBosses(pair.Key, pair.Value);
        }
    }

    public static void WriteAreaBosses(
        PersistentProgress progress,
        Span<byte> table)
    {
        Ensure.NotNull(progress, nameof(progress));
        Ensure.LengthEqual(table, AreaBossByteCount, nameof(table));
        table.Clear();
        // Writes a byte for each coded area, including areas with no defeats, so those bytes stay
        // zero.
        for (int area = 0; area < AreaNumberCodec.Count; area++)
        {
            table[area] = EncodeBossMask(progress.BossesDefeatedIn(AreaNumberCodec.At(area)));
        }
    }

    public static IReadOnlyDictionary<AreaId, DefeatedBosses> AreaBossesPrefix(ReadOnlySpan<byte> copied)
    {
        Dictionary<AreaId, DefeatedBosses> decoded = [];
        // A short copy decodes only the areas its bytes reach. Later areas are left out of the
        // dictionary instead of being reported as DefeatedBosses.None.
        for (int area = 0; area < Math.Min(copied.Length, AreaNumberCodec.Count); area++)
        {
            decoded.Add(AreaNumberCodec.At(area), StoredBosses(copied[area]));
        }

        return decoded;
    }

    /// <summary>Accepts any stored byte; only the known boss bits are decoded.</summary>
    internal static DefeatedBosses StoredBosses(int value)
    {
        // Bits above the ones in BossFlagBits are ignored. For example, 0x05 gives AreaBoss |
        // AreaTorizo, and 0x08 gives None.
        Ensure.BetweenInclusive(0, 255, value, nameof(value));
        DefeatedBosses bosses = DefeatedBosses.None;
        for (int bit = 0; bit < BossFlagBits.Length; bit++)
        {
            if ((value & (1 << bit)) != 0)
            {
                bosses |= BossFlagBits[bit];
            }
        }

        return bosses;
    }

    internal static byte EncodeBossMask(DefeatedBosses bosses)
    {
        int value = 0;
        // This is the inverse of StoredBosses, and flags missing from BossFlagBits are dropped.
        // With three entries the value is at most 7, so the checked cast fits.
        for (int bit = 0; bit < BossFlagBits.Length; bit++)
        {
            if ((bosses & BossFlagBits[bit]) != 0)
            {
                value |= 1 << bit;
            }
        }

        return checked((byte)value);
    }

    /// <summary>
    /// An entry's index is its stored bit position. StoredBosses and EncodeBossMask both depend on
    /// this order.
    /// </summary>
    private static readonly DefeatedBosses[] BossFlagBits =
        [DefeatedBosses.AreaBoss, DefeatedBosses.AreaMiniBoss, DefeatedBosses.AreaTorizo];

    public static void ReadUsedStations(
        ReadOnlySpan<byte> table,
        PersistentProgress progress)
    {
        Ensure.NotNull(progress, nameof(progress));
        Ensure.LengthEqual(table, UsedStationByteCount, nameof(table));
        // Only usable stations are read, and each is assigned from its area-offset bit given by
        // StationBit.
        foreach (LoadStation station in LoadStationDefinitions.Usable)
        {
            progress.UsedStations.Set(station, IsBitSet(table, StationBit(station)));
        }
    }

    public static void WriteUsedStations(
        PersistentProgress progress,
        Span<byte> table)
    {
        Ensure.NotNull(progress, nameof(progress));
        Ensure.LengthEqual(table, UsedStationByteCount, nameof(table));
        table.Clear();
        foreach (LoadStation station in progress.UsedStations.Members)
        {
            SetBit(table, StationBit(station));
        }
    }

    public static DecidedFlags<LoadStation> UsedStationsOf(
        IReadOnlyDictionary<AreaId, BitTablePrefix> areas)
    {
        Ensure.NotNull(areas, nameof(areas));
        // A station is decided only if its area has a prefix and its number is below that prefix's
        // Decided count.
        LoadStation[] decided = LoadStationDefinitions.Usable
            .Where(station =>
                areas.TryGetValue(station.Area, out BitTablePrefix? tablePrefix)
                && LoadStationNumberCodec.Number(station) < tablePrefix.Decided)
            .ToArray();
        return new DecidedFlags<LoadStation>(
            decided.ToHashSet(),
            decided.Where(station => areas[station.Area].Set
                    .Contains(LoadStationNumberCodec.Number(station)))
                .ToHashSet());
    }

    private static int StationBit(LoadStation station)
    {
        // Each area owns 16 bits. For example, area 2 with station number 3 gives 2 * 16 + 3 = 35,
        // which is byte 4 under mask 1 << 3.
        return AreaNumberCodec.Encode(station.Area) * 2 * BitsPerByte
            + LoadStationNumberCodec.Number(station);
    }

    /// <summary>Two bytes per area; a short copy leaves the remainder undecided, never false.</summary>
    public static IReadOnlyDictionary<AreaId, BitTablePrefix> UsedStationsPrefix(
        ReadOnlySpan<byte> copied)
    {
        Dictionary<AreaId, BitTablePrefix> decoded = [];
        // Stops at the first area whose two-byte slot starts past the copy. For example, a
        // five-byte copy gives areas 0 and 1 a Decided of 16 and area 2 a Decided of 8, and leaves
        // area 3 out.
        for (int area = 0; area < AreaNumberCodec.Count && area * 2 < copied.Length; area++)
        {
            int offset = area * 2;
            decoded.Add(
                AreaNumberCodec.At(area),
                PrefixOverwrite(copied.Slice(offset, Math.Min(2, copied.Length - offset))));
        }

        return decoded;
    }

    public static void ReadAreaMaps(
        ReadOnlySpan<byte> table,
        PersistentProgress progress)
    {
        Ensure.NotNull(progress, nameof(progress));
        Ensure.LengthEqual(table, MapStationByteCount, nameof(table));
        // Only the first Count bytes of the twelve are read, through AreaMapsPrefix.
        foreach (KeyValuePair<AreaId, bool> pair in AreaMapsPrefix(table))
        {
            progress.SetAreaMap(pair.Key, pair.Value);
        }
    }

    public static void WriteAreaMaps(
        PersistentProgress progress,
        Span<byte> table)
    {
        Ensure.NotNull(progress, nameof(progress));
        Ensure.LengthEqual(table, MapStationByteCount, nameof(table));
        table.Clear();
        // Bytes past Count stay zero after the clear above.
        for (int area = 0; area < AreaNumberCodec.Count; area++)
        {
            if (progress.HasAreaMap(AreaNumberCodec.At(area)))
            {
                table[area] = AcquiredMap;
            }
        }
    }

    public static IReadOnlyDictionary<AreaId, bool> AreaMapsPrefix(ReadOnlySpan<byte> copied)
    {
        Dictionary<AreaId, bool> decoded = [];
        for (int area = 0; area < Math.Min(copied.Length, AreaNumberCodec.Count); area++)
        {
            decoded.Add(AreaNumberCodec.At(area), copied[area] != 0);
        }

        return decoded;
    }

    public static void ReadExploredPlane(
        ReadOnlySpan<byte> plane,
        AreaId area,
        PersistentProgress progress)
    {
        Ensure.NotNull(progress, nameof(progress));
        Ensure.LengthEqual(plane, ExploredPlaneByteCount, nameof(plane));
        // A grid of 64 by 32 cells gives 2048 bits, which is the 256 bytes checked above. Every
        // cell is assigned, so explored state not in the plane is cleared.
        for (int y = 0; y < 32; y++)
        {
            for (int x = 0; x < 64; x++)
            {
                Position16<MapTiles> cell = new((ushort)x, (ushort)y);
                progress.SetExplored(
                    area,
                    cell,
                    (plane[AreaMapPages.GetBitByteIndex(cell)]
                        & AreaMapPages.GetBitMask(x)) != 0);
            }
        }
    }

    public static void WriteExploredPlane(
        PersistentProgress progress,
        AreaId area,
        Span<byte> plane)
    {
        Ensure.NotNull(progress, nameof(progress));
        Ensure.LengthEqual(plane, ExploredPlaneByteCount, nameof(plane));
        plane.Clear();
        foreach (Position16<MapTiles> cell in progress.ExploredCells(area))
        {
            // The checked cast throws if AreaMapPages returns a mask that does not fit in a byte,
            // instead of silently truncating it.
            plane[AreaMapPages.GetBitByteIndex(cell)] |=
                checked((byte)AreaMapPages.GetBitMask(cell.X));
        }
    }

    private static bool IsBitSet(ReadOnlySpan<byte> table, int number)
    {
        // Uses the same numbering as SetBit. A number at or past Length * 8 throws from the span
        // index instead of reading as clear.
        return (table[number / BitsPerByte] & (1 << (number % BitsPerByte))) != 0;
    }
}
