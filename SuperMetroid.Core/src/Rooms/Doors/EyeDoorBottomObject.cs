namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>
/// Only the middle part implements closing behind Samus, so the bottom part never handles it
/// itself.
/// </summary>
internal sealed partial class EyeDoorBottomObject(
    EyeDoorOrientation orientation,
    PlacedDoor door
) : EyeDoorPartObject(new EyeDoorPart(EyeDoorBodyPart.Bottom, orientation), door);
