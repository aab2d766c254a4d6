using static global::SuperMetroid.Core.Ensure;

using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.Core.Rooms.Scrolling;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// The "room-scroll-overreads.json" file.
///
/// One layout per explicit scroll table, keyed by its name in <c>RoomScrollDefinitions.Explicit</c>,
/// holding the cartridge bytes that follow the table's cells up to 50 cells, as scroll states.
///
/// Version 1: every explicit layout must be present, each with exactly its remaining cells.
/// </summary>
internal static partial class RoomScrollOverreadFormat
{
    /// <summary>
    /// Load rejects every other version, so changing the file's shape needs a new number here.
    /// </summary>
    internal const int Version = 1;

    internal const string FileName = "room-scroll-overreads.json";

    /// <summary>
    /// Reading accepts any casing of the camelCase names it writes. Disallow makes an unknown
    /// property a read error instead of being ignored.
    /// </summary>
    internal static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions
    {
        PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
        PropertyNameCaseInsensitive = true,
        WriteIndented = false,
        UnmappedMemberHandling = JsonUnmappedMemberHandling.Disallow,
        Converters = { new RoomScrollStateJsonConverter() },
    };
}
