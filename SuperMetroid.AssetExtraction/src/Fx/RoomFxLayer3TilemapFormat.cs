namespace SuperMetroid.AssetExtraction.Fx;

/// <summary>The installed room-FX layer 3 tilemap document's revision and page size.</summary>
public static partial class RoomFxLayer3TilemapFormat
{
    /// <summary>Read rejects any other revision.</summary>
    public const int Version = 1;

    /// <summary>
    /// One page is 33 rows of 32 tile words: 1056 words, 0x840 bytes in the cartridge.
    /// </summary>
    public const int PageWords = 1056;
}
