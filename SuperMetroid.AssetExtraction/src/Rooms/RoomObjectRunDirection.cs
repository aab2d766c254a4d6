namespace SuperMetroid.AssetExtraction.Rooms;
/// <summary>
/// Horizontal is zero, so an unset direction runs horizontally.
/// </summary>
internal enum RoomObjectRunDirection { Horizontal, Vertical }
