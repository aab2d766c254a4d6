namespace SuperMetroid.AssetExtraction.Rooms;

using SuperMetroid.Core.Rooms.Scrolling;

/// <summary>
/// Picks which sky page each chunk of a scrolling sky uses.
/// </summary>
/// <remarks>
/// The land sky cycles through five pages; the ocean sky cycles through six, skipping page 4.
/// </remarks>
internal static partial class ScrollingSkyChunks
{
    /// <summary>Chunks in each sky's span.</summary>
    internal const int ChunkCount = 8;

    /// <summary>Pages the land sky cycles through.</summary>
    private const int LandChunks = 5;

    /// <summary>Pages the ocean sky cycles through.</summary>
    private const int OceanChunks = 6;

    /// <summary>The page the ocean sky's cycle skips.</summary>
    private const int OceanSkippedPage = 4;

    internal static int PageOf(ScrollingSky sky, int chunk)
    {
        if (sky != ScrollingSky.Land && sky != ScrollingSky.Ocean)
            throw new ArgumentOutOfRangeException(nameof(sky), sky, "Unknown scrolling sky.");
        // The unsigned cast makes a negative chunk a large value, so this one test rejects both
        // ends of the 0 to 7 range.
        if ((uint)chunk >= ChunkCount)
            throw new ArgumentOutOfRangeException(nameof(chunk), chunk,
                "The chunk lies outside the scrolling sky's span.");

        // Example: chunk 7 gives land page 2 (7 % 5), and ocean page 1 (7 % 6 is 1, which lies
        // below the skipped page).
        return sky switch
        {
            ScrollingSky.Land => chunk % LandChunks,
            ScrollingSky.Ocean => OceanPageOf(chunk % OceanChunks),
            _ => throw new ArgumentOutOfRangeException(nameof(sky), sky, "Unknown scrolling sky."),
        };
    }

    /// <summary>
    /// Pages 0 to 3 stay as they are and 4 and 5 move up by one, so the six ocean pages are 0, 1,
    /// 2, 3, 5 and 6.
    /// </summary>
    private static int OceanPageOf(int own) => own < OceanSkippedPage ? own : own + 1;
}
