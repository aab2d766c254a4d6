using System.Collections.Immutable;
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// The installed file of a boss's BG2 frames: every frame its definitions name, each with the
/// tilemap rows it writes; rows are placed on a 32-cell-wide tilemap, a row's first cell being
/// <c>Y * 32 + X</c>.
/// </summary>
internal static partial class EnemyBg2Frames
{
    /// <summary>Cells in one tilemap row.</summary>
    internal const int RowCells = 32;

    /// <summary>The installed file.</summary>
    internal sealed record FileDocument(int Version, EnemyBg2FrameDocument[] Frames);

    internal static JsonSerializerOptions Options => ArtworkJson.Options;

    /// <summary>Writes the frames' documents as the installed file.</summary>
    internal static byte[] Write(int version, IEnumerable<EnemyBg2FrameDocument> frames) =>
        JsonSerializer.SerializeToUtf8Bytes(new FileDocument(version, [.. frames]), AssetExtractionJson.Info<FileDocument>(Options));

    /// <summary>
    /// Reads the installed file of <paramref name="owner"/>'s frames: it must be at
    /// <paramref name="version"/> and hold exactly the frames <paramref name="frames"/> names.
    /// </summary>
    internal static EnemyBg2FrameCatalog Load(Stream json, ImmutableArray<EnemyFrameName> frames, int version, string owner)
    {
        Ensure.NotNull(json, nameof(json));
        ArgumentException.ThrowIfNullOrWhiteSpace(owner);
        FileDocument document = JsonAssetDocument.Read<FileDocument>(json, Options, owner + " BG2 frames");
        if (document.Version != version)
            throw new InvalidDataException($"{owner} BG2 frames are at version {document.Version}, not {version}.");
        if (document.Frames is null || document.Frames.Length != frames.Length)
            throw new InvalidDataException($"{owner} BG2 frames hold {document.Frames?.Length ?? 0} frames, not {frames.Length}.");

        var byName = new Dictionary<string, EnemyBg2FrameDocument>(StringComparer.Ordinal);
        foreach (EnemyBg2FrameDocument frame in document.Frames)
            if (frame?.Name is null || !byName.TryAdd(frame.Name, frame))
                throw new InvalidDataException($"{owner} BG2 frames name a frame twice or leave one unnamed.");

        var catalog = new Dictionary<EnemyFrameId, IReadOnlyList<EnemyBg2TilemapWrite>>(frames.Length);
        foreach (EnemyFrameName frame in frames)
        {
            if (!byName.TryGetValue(frame.Name, out EnemyBg2FrameDocument? written))
                throw new InvalidDataException($"{owner} BG2 frames lack frame {frame.Name}.");
            catalog.Add(frame.Frame, [.. (written.Writes ?? []).Select((row, index) => Write(row, $"{owner} BG2 frame {frame.Name} row {index}"))]);
        }

        return new EnemyBg2FrameCatalog(catalog);
    }

    /// <summary>The write one installed row describes.</summary>
    internal static EnemyBg2TilemapWrite Write(EnemyBg2WriteDocument row, string what)
    {
        if (row is null || row.Tiles is null)
            throw new InvalidDataException($"{what} is empty.");
        if (row.X is < 0 or >= RowCells || row.Y < 0 || row.X + row.Tiles.Length > RowCells)
            throw new InvalidDataException($"{what} at ({row.X}, {row.Y}) leaves its {RowCells}-cell row.");
        return new EnemyBg2TilemapWrite(row.Y * RowCells + row.X, row.Tiles.Select((cell, index) => cell.Placement($"{what} cell {index}")).ToArray());
    }

    /// <summary>The installed row of one write.</summary>
    internal static EnemyBg2WriteDocument Document(EnemyBg2TilemapWrite write) => new()
    {
        X = write.FirstCell % RowCells,
        Y = write.FirstCell / RowCells,
        Tiles = [.. write.Tiles.ToArray().Select(Rooms.RoomBackgroundTilemapCell.Of)],
    };
}
