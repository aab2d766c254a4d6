namespace SuperMetroid.AssetExtraction.Frontend.Ending;

/// <summary>One VRAM upload in an ending post-shot transfer.</summary>
/// <param name="Length">Upload length in bytes.</param>
/// <param name="Offset">Byte offset within the source.</param>
/// <param name="Source">The byte source that owns this range.</param>
internal readonly partial record struct EndingPostShotUploadDefinition(
    int Length,
    int Offset,
    EndingPostShotUploadSource Source);

/// <summary>Identities for the typed ending post-shot VRAM uploads.</summary>
internal static partial class EndingPostShotUploadDefinitions
{
    /// <summary>The VRAM byte offset for the subtitle font tile data.</summary>
    public const int SubtitleFontOffset = 0x0800 * 2;

    /// <summary>Exact post-shot transfer count.</summary>
    public const int Count = 6;

    /// <summary>
    /// 0x20 * 8 * 4 = 1024 bytes, which must stay within ushort range.
    /// </summary>
    internal const ushort SubtitleLength = 0x20 * 8 * 4;
    /// <summary>
    /// Four chunks of 2048 bytes start at offsets 0, 2048, 4096 and 6144, covering 8192 bytes of
    /// logo tiles.
    /// </summary>
    internal const ushort LogoTileChunkLength = 2048;
    internal const ushort LogoMapLength = 2048;
}

/// <summary>Production ending post-shot upload recipes.</summary>
internal static partial class EndingPostShotUploads
{
    /// <summary>The subtitle font upload.</summary>
    internal static EndingPostShotUploadDefinition Subtitle { get; } = new(
        EndingPostShotUploadDefinitions.SubtitleLength,
        0,
        EndingPostShotUploadSource.Subtitle);

    /// <summary>The four logo tile chunk uploads.</summary>
    internal static IReadOnlyList<EndingPostShotUploadDefinition> LogoTileChunks
    {
        get;
    } = [.. Enumerable.Range(0,
            4)
        .Select(chunk => new EndingPostShotUploadDefinition(
            EndingPostShotUploadDefinitions.LogoTileChunkLength,
            chunk * EndingPostShotUploadDefinitions.LogoTileChunkLength,
            EndingPostShotUploadSource.LogoTiles)),];

    /// <summary>The logo tilemap upload.</summary>
    internal static EndingPostShotUploadDefinition LogoMap { get; } = new(
        EndingPostShotUploadDefinitions.LogoMapLength,
        0,
        EndingPostShotUploadSource.LogoMap);

    /// <summary>The exact post-shot production sequence.</summary>
    public static IReadOnlyList<EndingPostShotUploadDefinition> InOrder
    {
        // Static initializers run in text order, so this must stay below Subtitle, LogoTileChunks
        // and LogoMap or it would read unset values. Its six entries must match Count.
        get;
    }
    = [
        Subtitle,
        .. LogoTileChunks,
        LogoMap
        ];
}
