using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>
/// Camera and Samus positions use different types: a 16-bit position for the camera, a fixed-point
/// one for Samus.
/// </summary>
internal readonly partial record struct DoorTransitionPlacement(
    Position16<RoomPixels> CameraPosition,
    FixedPosition<RoomPixels> SamusPosition
);
