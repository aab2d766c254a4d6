using SuperMetroid.Core.Rooms;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>The retail game's rooms (RoomDefinitions.All).</summary>
internal static partial class RetailRooms
{
    /// <summary>
    /// Reads RoomDefinitions.All on every access. Nothing is cached here.
    /// </summary>
    internal static IReadOnlyList<RoomDefinition> All => RoomDefinitions.All;
}
