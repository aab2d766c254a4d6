/*
 * Packs room-object run data into 16-bit words and finds a cell's position within a run.
 */
using SuperMetroid.AssetExtraction.Cartridge;
using System;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Rooms;

internal static partial class RoomObjectRunHeaderCodec
{
    internal const int VerticalBit = 0x8000;
    internal const int CountBits = 0x7FFF;

    /// <summary>
    /// The top bit marks a vertical run and the low 15 bits hold the count. For example, a vertical
    /// run of 3 encodes as 0x8003. A count outside 0 to 0x7FFF is rejected.
    /// </summary>
    internal static ushort Encode(RoomObjectRunDirection direction, int count)
    {
        return checked((ushort)(
            (direction switch
            {
                RoomObjectRunDirection.Horizontal => 0,
                RoomObjectRunDirection.Vertical => VerticalBit,
                _ => throw new ArgumentOutOfRangeException(nameof(direction), direction, "Undefined PLM run direction."),
            })
            | Ensure.BetweenInclusive(0, CountBits, count, nameof(count))));
    }
}

internal static partial class RoomObjectRunContinuationCodec
{
    /// <summary>
    /// Each axis of the next run's start must fit in a signed byte. It is stored two's-complement,
    /// so X = -1 becomes 0xFF.
    /// </summary>
    internal static ushort Encode(RoomObjectFrameLayout layout, int run)
    {
        Offset16<RoomBlocks> next = layout.NextStart(run);
        return LittleEndianBytes.Word(
            (byte)checked((sbyte)Ensure.BetweenInclusive(sbyte.MinValue, sbyte.MaxValue, next.X, "next.X")),
            (byte)checked((sbyte)Ensure.BetweenInclusive(sbyte.MinValue, sbyte.MaxValue, next.Y, "next.Y")));
    }
}

internal static partial class RoomObjectRuns
{
    internal static Offset16<RoomBlocks> CellAt(
        this RoomObjectDrawLists.Run run,
        int index)
    {
        // The unsigned cast rejects negative indexes and indexes of Count or more with a single
        // comparison.
        if ((uint) index >= (uint) run.Count)
        {
            throw new ArgumentOutOfRangeException(nameof(index));
        }

        // For example, a vertical run starting at (2,5) gives (2,6) for index 1.
        return run.Start + (run.Direction == RoomObjectRunDirection.Vertical
            ? new Offset16<RoomBlocks>(0, index)
            : new Offset16<RoomBlocks>(index, 0));
    }
}
