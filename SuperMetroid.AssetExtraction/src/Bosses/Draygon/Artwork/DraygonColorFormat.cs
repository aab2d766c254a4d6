namespace SuperMetroid.AssetExtraction.Bosses.Draygon.Artwork;

/// <summary>The installed Draygon colour file (<see cref="DraygonColorFile"/>): its name and version.</summary>
public static partial class DraygonColorFormat
{
    public const string FileName = "draygon-colors.json";

    /// <summary>The only version <see cref="DraygonColorFile.Read"/> accepts.</summary>
    public const int Version = 2;
}
