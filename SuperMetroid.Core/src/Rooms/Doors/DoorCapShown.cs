namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>
/// Pairs an image with a paint, so a look can show another colour.
/// </summary>
[StateGraph]
internal readonly partial record struct DoorCapShown(DoorCapLook Look, DoorCapShownPaint Paint);
