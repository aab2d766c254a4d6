namespace SuperMetroid.Core.Spatial;

/// <summary>
/// Marker type that tags screen-space values so they cannot be mixed with background space.
/// </summary>
public sealed partial class DisplayPixels : ISpatialSpace;
