using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Map.Artwork;

/// <summary>Generated map-presentation binary format version.</summary>
public static partial class MapPresentationFormat
{
    /// <summary>Current format version.</summary>
    public const int Version = 2;
}
