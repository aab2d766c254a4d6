namespace SuperMetroid.Core.Spatial;

/// <summary>
/// Marker type that tags background-space values so they cannot be mixed with display space.
/// </summary>
public sealed partial class BackgroundPixels : ISpatialSpace;
