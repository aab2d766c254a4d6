namespace SuperMetroid.Core.Spatial;

/// <summary>The plane's pixel space, in whole pixels.</summary>
public sealed partial class PlanePixels : ISpatialSpace;
