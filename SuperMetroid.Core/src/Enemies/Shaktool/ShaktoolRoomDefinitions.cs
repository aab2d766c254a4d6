using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Shaktool;

/// <summary>
/// Room-specific constants for the Shaktool chamber.
/// </summary>
internal static partial class ShaktoolRoomDefinitions
{
    /// <summary>Whole-pixel X coordinate past which Samus has cleared the path.</summary>
    public const int ClearedPathXBoundary = 840;
}
