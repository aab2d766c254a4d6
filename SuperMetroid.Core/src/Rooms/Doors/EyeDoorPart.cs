namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>
/// For SetupEyeDoorPart, BodyPart must be Middle or Bottom.
/// </summary>
internal readonly partial record struct EyeDoorPart(
    EyeDoorBodyPart BodyPart,
    EyeDoorOrientation Orientation);
