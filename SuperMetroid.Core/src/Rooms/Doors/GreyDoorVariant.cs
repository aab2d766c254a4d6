namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>
/// Record struct: equal orientation and closing means equal variants.
/// </summary>
internal readonly partial record struct GreyDoorVariant(
    ColoredDoorOrientation Orientation,
    GreyDoorClosing Closing);
