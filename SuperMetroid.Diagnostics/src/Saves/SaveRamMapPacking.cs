using System.IO;

using SuperMetroid.AssetExtraction.Progression;
using SuperMetroid.Core;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Map;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Diagnostics.Saves;

/// <summary>
/// The packed explored-map block of the save-RAM layout: each of the six Zebes areas' kept plane bytes,
/// in ascending byte order, packed contiguously one area after another.
/// </summary>
/// <remarks>
/// Packing and unpacking share one rule through <c>SavedMapExplorationRuns</c>: a plane
/// byte belongs to the packed list exactly when the saved exploration-run gate keeps it.
/// </remarks>
public static class SaveRamMapPacking
{
    /// <summary>Only the six Zebes areas ever carry explored-map planes.</summary>
    internal const int PackedAreaCount = 6;

    private const int CellsPerByte = 8;
    private const int BytesPerPageRow = 4;

    /// <summary>
    /// One area's position in the packed explored-map block: its offset in the block, then the
    /// plane bytes it lists, in ascending order.
    /// </summary>
    internal static SaveRamPackedArea Area(int area, IAreaMapSource maps)
    {
        // Only areas 0 to 5 have a place in the block. Other areas are never packed.
        if ((uint)area >= PackedAreaCount)
            throw new ArgumentOutOfRangeException(nameof(area), area, "Only the six Zebes areas' explored maps are packed.");
        Ensure.NotNull(maps, nameof(maps));

        // An area's offset is the count of kept bytes in all earlier areas. Packing and unpacking
        // must use the same map source, or every later area's offset shifts.
        var offset = 0;
        for (var earlier = 0; earlier < area; earlier++)
            offset += OccupiedBytes(maps.Get(AreaNumberCodec.At(earlier))).Count;
        return new SaveRamPackedArea(offset, OccupiedBytes(maps.Get(AreaNumberCodec.At(area))));
    }

    /// <summary>
    /// Packs each area's saved exploration counters into the block's 1280 bytes: every area's
    /// kept plane bytes, in ascending byte order.
    /// </summary>
    public static byte[] Pack(PersistentProgress progress, IAreaMapSource maps)
    {
        Ensure.NotNull(progress, nameof(progress));

        // Bytes past the last area's list stay zero.
        var field = new byte[SaveRamLayout.PackedFieldByteCount];
        Span<byte> plane = stackalloc byte[256];
        for (var index = 0; index < PackedAreaCount; index++)
        {
            var packed = Area(index, maps);
            ProgressionTableCodec.WriteExploredPlane(progress, AreaNumberCodec.At(index), plane);
            // Only bytes the gate keeps are stored. A dropped byte's explored state is not saved
            // and comes back clear.
            for (var entry = 0; entry < packed.PlaneBytes.Count; entry++)
                field[FieldIndex(packed, entry)] = plane[packed.PlaneBytes[entry]];
        }
        return field;
    }

    /// <summary>
    /// Rebuilds each area's explored counters from the packed block: every plane byte the saved
    /// exploration-run gate keeps takes its listed saved value, every byte it drops — and every byte
    /// outside the block — starts clear.
    /// </summary>
    public static void Unpack(ReadOnlySpan<byte> field, IAreaMapSource maps, PersistentProgress progress)
    {
        Ensure.LengthEqual(field, SaveRamLayout.PackedFieldByteCount, nameof(field));
        Ensure.NotNull(progress, nameof(progress));

        Span<byte> plane = stackalloc byte[256];
        for (var index = 0; index < AreaNumberCodec.Count; index++)
        {
            // The plane is cleared for every area, so dropped bytes and areas past the six get
            // zeros, not the previous area's values.
            plane.Clear();
            if (index < PackedAreaCount)
            {
                var packed = Area(index, maps);
                for (var entry = 0; entry < packed.PlaneBytes.Count; entry++)
                    plane[packed.PlaneBytes[entry]] = field[FieldIndex(packed, entry)];
            }
            ProgressionTableCodec.ReadExploredPlane(plane, AreaNumberCodec.At(index), progress);
        }
    }

    private static int FieldIndex(SaveRamPackedArea packed, int index)
    {
        var fieldIndex = packed.SaveOffset + index;
        // Throws if the kept-byte lists of all packed areas together exceed PackedFieldByteCount.
        if (fieldIndex >= SaveRamLayout.PackedFieldByteCount)
            throw new InvalidDataException("The packed explored-map lists escape the saved map field.");
        return fieldIndex;
    }

    private static List<int> OccupiedBytes(IAreaMapView stockRules)
    {
        var bytes = new List<int>();
        for (var planeByte = 0; planeByte < 256; planeByte++)
        {
            // Only the first cell of each byte is tested against the gate.
            if (SavedMapExplorationRuns.IsKept(stockRules.IsDiscoverable, FirstCell(planeByte)))
                bytes.Add(planeByte);
        }
        return bytes;
    }

    /// <summary>
    /// The first map cell one plane byte covers: 128 bytes per 32-tile-wide page, four bytes of
    /// eight cells each per row.
    /// </summary>
    private static Position16<MapTiles> FirstCell(int planeByte)
    {
        // Plane bytes 0 to 127 cover page 0 and 128 to 255 cover page 1. For example, byte 133 is
        // page 1, byte-in-row 5, column 1, row 1, so its first cell is x = 32 + 8 = 40, y = 1.
        var row = planeByte / 128;
        var byteInRow = planeByte % 128;
        var column = byteInRow % BytesPerPageRow;
        // The largest byte, 255, gives x = 56, y = 31, so the 256 bytes span 64 by 32 cells.
        return checked(new Position16<MapTiles>((ushort)(row * 32 + column * CellsPerByte), (ushort)(byteInRow / BytesPerPageRow)));
    }
}
