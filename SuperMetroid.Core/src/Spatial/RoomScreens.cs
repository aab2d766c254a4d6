namespace SuperMetroid.Core.Spatial;

/// <summary>The room's screen grid, whose natural unit is one screen, which
/// <see cref="RoomGridConversions.ScreenToPixels"/> converts to pixels.</summary>
public sealed partial class RoomScreens : ISpatialSpace;
