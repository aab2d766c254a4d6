/*
 * Writes, then reads back, the cartridge bytes that follow each explicit scroll layout's cells.
 * Extract reads those bytes from the bus, maps each one to a scroll state through CellOf, and
 * serializes them to JSON. Load reads that JSON, checks the version, the layout set, the cell
 * counts and the enum values, and builds the per-layout result. Both sides share the file name,
 * version and JSON options from RoomScrollOverreadFormat, so Extract must have written into the
 * same directory before Load can succeed.
 */
using static global::SuperMetroid.Core.Ensure;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms.Scrolling;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Reads the cartridge and writes the overread cells (<c>room-scroll-overreads.json</c>): for each
/// explicit layout, the bytes that follow its table's cells (<see cref="RoomScrollTableSourceDefinitions"/>)
/// up to 50 cells, as scroll states (see <see cref="ScrollCellsPastRoomScreens{TState}"/>).
/// </summary>
public static partial class RoomScrollOverreadFiles
{
    public static void Extract(ISnesAddressSpace bus, string directory)
    {
        Ensure.NotNull(bus, nameof(bus));
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);

        IImportCartridgeSource source = bus;
        // This call does nothing if the directory already exists.
        Directory.CreateDirectory(directory);

        // Add throws on a repeated key, so every explicit layout name must be distinct.
        Dictionary<string, IReadOnlyList<RoomScrollState>> layouts = [];
        foreach (RoomScrollDefinition.ExplicitLayout scroll in RoomScrollDefinitions.Explicit)
        {
            int address = Ensure.Listed(RoomScrollTableSourceDefinitions.Tables, scroll, "layout");
            // A layout with 32 cells gets 18 overread cells. A layout with 50 cells gets an empty
            // array. More than 50 cells gives a negative length, which throws an
            // OverflowException.
            RoomScrollState[] cells = new RoomScrollState[50 - scroll.Cells.Count];
            for (int offset = 0; offset < cells.Length; offset++)
            {
                // Offset 0 is the first byte after the table's last cell, so with 32 cells this
                // loop reads from address+32 through address+49.
                cells[offset] = CellOf(source.ReadCartridgeByte(address + scroll.Cells.Count + offset));
            }

            layouts.Add(scroll.Name, cells);
        }

        byte[] json = JsonSerializer.SerializeToUtf8Bytes(new RoomScrollOverreadDocument(RoomScrollOverreadFormat.Version, layouts), AssetExtractionJson.Info<RoomScrollOverreadDocument>(RoomScrollOverreadFormat.JsonOptions));
        // Any earlier file at this path is overwritten.
        File.WriteAllBytes(Path.Combine(directory, RoomScrollOverreadFormat.FileName), json);
    }

    /// <summary>
    /// Reads a snapshot's overread cells keyed by layout name.
    /// </summary>
    public static ScrollCellsPastRoomScreens<RoomScrollState> Load(string directory)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        using MemoryStream stream = new MemoryStream(File.ReadAllBytes(Path.Combine(directory, RoomScrollOverreadFormat.FileName)), false);
        RoomScrollOverreadDocument document = JsonAssetDocument.Read<RoomScrollOverreadDocument>(stream, RoomScrollOverreadFormat.JsonOptions, "room scroll overread");
        // A version mismatch is rejected before any of the content is examined.
        if (document.Version != RoomScrollOverreadFormat.Version)
        {
            throw new InvalidDataException("Room scroll overread file has an unsupported version.");
        }

        // A missing or JSON-null cellsPastScreens property deserializes to null.
        IReadOnlyDictionary<string, IReadOnlyList<RoomScrollState>> cellsPastScreens = document.CellsPastScreens ?? throw new InvalidDataException("Room scroll overread file holds no cells.");
        // Together with the per-name lookup below, an equal count means the file holds no extra
        // layouts beyond the explicit ones.
        if (cellsPastScreens.Count != RoomScrollDefinitions.Explicit.Count)
        {
            throw new InvalidDataException($"Room scroll overread file holds {cellsPastScreens.Count} layouts, not the {RoomScrollDefinitions.Explicit.Count} explicit ones.");
        }

        Dictionary<string, IReadOnlyList<RoomScrollState>> byLayout = [];
        foreach (RoomScrollDefinition.ExplicitLayout scroll in RoomScrollDefinitions.Explicit)
        {
            if (!cellsPastScreens.TryGetValue(scroll.Name, out IReadOnlyList<RoomScrollState>? cells) || cells == null)
            {
                throw new InvalidDataException("Room scroll overread file has no cells for " + scroll.Name + ".");
            }

            int expected = 50 - scroll.Cells.Count;
            // IsDefined rejects any numeric value that is outside RoomScrollState. For example, a
            // 32-cell layout must hold exactly 18 defined states.
            if (cells.Count != expected || cells.Any(state => !Enum.IsDefined(state)))
            {
                throw new InvalidDataException($"Room scroll overread file holds {cells.Count} cells for {scroll.Name}, not {expected} scroll states.");
            }

            // The spread copies the cells, so the result does not share the deserialized list.
            byLayout.Add(scroll.Name, [.. cells]);
        }

        return new ScrollCellsPastRoomScreens<RoomScrollState>(byLayout);
    }

    /// <summary>
    /// Any stored byte other than 0 or 1 reads as Open, so every byte maps to some state.
    /// </summary>
    private static RoomScrollState CellOf(byte stored) => stored switch
    {
        0 => RoomScrollState.Closed,
        1 => RoomScrollState.OpenAlignedToTop,
        _ => RoomScrollState.Open,
    };
}
