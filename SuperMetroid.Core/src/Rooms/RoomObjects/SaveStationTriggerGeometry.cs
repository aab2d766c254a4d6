namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// Where the straight shots on a save station's axis are probed.
/// </summary>
internal static partial class SaveStationTriggerGeometry
{
    /// <summary>
    /// The offset of a horizontal shot's probe. Left-facing shots share this
    /// number through negation.
    /// </summary>
    public const int HorizontalProbeOffset = 8;
}
