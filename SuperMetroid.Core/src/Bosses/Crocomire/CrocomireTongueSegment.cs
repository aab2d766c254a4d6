namespace SuperMetroid.Core.Bosses.Crocomire;

/// <summary>The segments of Crocomire's tongue animation.</summary>
internal enum CrocomireTongueSegment
{
    Hidden,
    Fight,
    Melting,
}
