namespace SuperMetroid.Core.Spatial;

/// <summary>
/// A coordinate space, such as the room's pixels or the screen's: a marker that positions, offsets
/// and extents carry as their type argument, so values of two spaces never mix.
/// </summary>
public interface ISpatialSpace;
