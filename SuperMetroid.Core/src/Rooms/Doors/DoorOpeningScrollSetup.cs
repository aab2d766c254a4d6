using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>
/// Setup owned by the door-opening child transfer.
/// </summary>
internal sealed partial record DoorOpeningScrollSetup
{
    public required DoorDirection Direction { get; init; }

    /// <summary>
    /// Samus's scroll movement for each update, kept together with ScrollUpdates so that a restored
    /// setup has both the per-update step and the update count.
    /// </summary>
    public required FixedVector<RoomPixels> SamusScrollStep { get; init; }

    public required int ScrollUpdates { get; init; }

    /// <summary>
    /// The displayed camera decomposition, including active quake motion.
    /// </summary>
    public required Position16<RoomPixels> CameraPosition { get; init; }

    public required Position16<BackgroundPixels> BackgroundPosition { get; init; }

    public required FixedPosition<RoomPixels> SamusPosition { get; init; }

    /// <summary>
    /// The end-of-transfer camera target; distinct from the transient quake-applied
    /// <see cref="CameraPosition"/>.
    /// </summary>
    public required Position16<RoomPixels> FinalCameraPosition { get; init; }
}
