namespace SuperMetroid.Core.Spatial;

/// <summary>The room&#x27;s pixel grid, whose natural unit is one pixel.</summary>
public sealed partial class RoomPixels : ISpatialSpace;
