/*
 * Loads each equipment wireframe's 136 cells from JSON, keyed by wireframe, and copies one onto
 * the 32-column equipment page on demand. Write serializes a document with the same options.
 */
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Pause.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;

/// <summary>
/// The equipment page's wireframes as installed: each is 8 columns by 17 rows, laid from column
/// 12 of row 7.
/// </summary>
public sealed partial class PauseWireframePresentation
{
    public const int Version = 1;
    public const int Columns = 8;
    public const int Rows = 17;
    /// <summary>
    /// Cell 236 on the 32-column page.
    /// </summary>
    public const int FirstCell = 7 * 32 + 12;
    public const int CellCount = Columns * Rows;

    /// <summary>
    /// Each array holds one wireframe's cells row by row, 8 to a row.
    /// </summary>
    private readonly Dictionary<PauseWireframe, BackgroundTile[]> frames;

    private PauseWireframePresentation(Dictionary<PauseWireframe, BackgroundTile[]> frames) => this.frames = frames;

    /// <summary>Lays the wireframe over its box of the 32-column page.</summary>
    public void ApplyTo(Span<BackgroundTile> screen, PauseWireframe wireframe)
    {
        // Row r copies cells r × 8 through r × 8 + 7 onto screen cells from 236 + 32r. The last
        // row, 16, starts at 748, so the screen must hold at least 756 cells or CopyTo throws.
        BackgroundTile[] cells = Ensure.Listed(frames, wireframe, nameof(wireframe));
        for (int row = 0; row < Rows; row++)
            cells.AsSpan(row * Columns, Columns).CopyTo(screen[(FirstCell + row * 32)..]);
    }

    public static PauseWireframePresentation Load(Stream json)
    {
        var document = JsonAssetDocument.Read<PauseWireframeDocument>(json, ArtworkJson.Options, "pause wireframes");
        // The count check together with the key lookups below leaves no room for extra or missing
        // wireframes.
        if (document.Version != Version || document.Frames is null || document.Frames.Count != PauseSheetFrameOrder.Wireframes.Count)
            throw new InvalidDataException($"Pause wireframes require version {Version} and every wireframe.");
        Dictionary<PauseWireframe, BackgroundTile[]> frames = [];
        foreach (PauseWireframe wireframe in PauseSheetFrameOrder.Wireframes)
        {
            string key = PauseWireframeKeys.Of(wireframe);
            // Each wireframe needs exactly Columns × Rows = 136 cells.
            if (!document.Frames.TryGetValue(key, out PauseBackdropCell[]? cells) || cells is not { Length: CellCount })
                throw new InvalidDataException($"Pause wireframe {key} requires {CellCount} cells.");
            frames.Add(wireframe, PauseTileGrid.Compile(cells, $"wireframe {key}"));
        }
        return new(frames);
    }

    public static void Write(Stream json, PauseWireframeDocument document) =>
        Ensure.NotNull(json, nameof(json)).Write(JsonSerializer.SerializeToUtf8Bytes(
            Ensure.NotNull(document, nameof(document)), AssetExtractionJson.Info<PauseWireframeDocument>(ArtworkJson.Options)));
}
