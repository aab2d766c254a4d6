namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>The installed file names of Kraid's BG2 artwork.</summary>
internal static partial class KraidBackgroundArtworkFormat
{
    internal const string UpperFileName = "kraid-upper-bg2.json";
    internal const string LowerFileName = "kraid-lower-bg2.json";
    internal const string RoomBackgroundFileName = "kraid-room-background.png";

    /// <summary>A head frame's tilemap file, named like the upper and lower halves':
    /// "head-mouth-open" gives "kraid-head-mouth-open-bg2.json".</summary>
    internal static string HeadFileName(string importKey) => $"kraid-{importKey}-bg2.json";
}
