namespace SuperMetroid.Core.Spatial;

/// <summary>The room's block grid, whose natural unit is <see cref="RoomGridConversions.BlockPixels"/>
/// pixels.</summary>
public sealed partial class RoomBlocks : ISpatialSpace;
