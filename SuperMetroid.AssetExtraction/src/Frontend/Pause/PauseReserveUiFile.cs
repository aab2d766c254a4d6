/*
 * Reads and writes the reserve panel document that PauseReserveUiExtractor produces. Read
 * deserialises the JSON and rejects any file with the wrong version, a missing or extra label, a
 * digit count other than ten, an empty arrow, or an arrow palette outside 0 to 7. It then turns
 * every anchor into a flat cell index on a 32-by-32 page through Cell, which also rejects runs
 * that would leave their row. Finally it compiles the tile words and RGB5 colours into a
 * PauseReserveUiPresentation. Write only serialises with the shared artwork options and does no
 * validation.
 */
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Pause.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Pause;

/// <summary>Reads and writes the reserve panel (pause-reserve-ui.json).</summary>
public static partial class PauseReserveUiFile
{
    /// <summary>
    /// Read throws InvalidDataException for any document whose Version differs from this value.
    /// </summary>
    public const int Version = 1;

    /// <summary>
    /// Page width in cells; it must match the extractor's Columns, because Cell computes row * 32 +
    /// column.
    /// </summary>
    private const int Columns = 32;

    public static PauseReserveUiPresentation Read(Stream json)
    {
        var document = JsonAssetDocument.Read<PauseReserveUiDocument>(json, ArtworkJson.Options, "reserve UI presentation");
        PauseReserveLabel[] labels = [.. PauseReserveLabelKeys.Installed.ByIdentity.Keys];
        // Requiring the count to equal the installed label count, together with the per-key lookup
        // below, means the file cannot pass with an extra or renamed key.
        if (document.Version != Version || document.Labels is null || document.Labels.Count != labels.Length
            || document.Digits?.Anchor is null || document.Digits.Cells is not { Length: 10 }
            || document.Arrow?.Cells is null || document.Arrow.Cells.Length < 1 || document.Arrow.Frames is null
            || document.Arrow.EnabledPalette is < 0 or > 7 || document.Arrow.DisabledPalette is < 0 or > 7)
        {
            throw new InvalidDataException($"Reserve UI requires version {Version}, every label, ten digits and the arrow.");
        }

        Dictionary<PauseReserveLabel, int> labelCells = [];
        Dictionary<PauseReserveLabel, BackgroundTile[]> labelTiles = [];
        foreach (PauseReserveLabel label in labels)
        {
            string key = PauseReserveLabelKeys.Installed.Of(label);
            if (!document.Labels.TryGetValue(key, out PauseReserveLabelVisual? visual) || visual?.Anchor is null
                || visual.Cells is null || visual.Cells.Length < 1)
            {
                throw new InvalidDataException($"Reserve UI label {key} requires an anchor and its words.");
            }
            // The label's width is its word count, so an anchor at column 28 with five words would
            // reach column 33 and be rejected.
            labelCells.Add(label, Cell(visual.Anchor, visual.Cells.Length, key));
            labelTiles.Add(label, PauseTileGrid.Compile(visual.Cells, $"reserve label {key}"));
        }

        PauseReserveArrowVisual arrow = document.Arrow;
        // A null Frames array was already rejected, but an empty one passes this check and gives
        // an arrow with no pulse frames.
        if (arrow.SolidShade is null || arrow.SolidLight is null || arrow.Frames.Any(frame => frame?.Shade is null || frame.Light is null))
            throw new InvalidDataException("Reserve UI arrow requires its solid and pulse colours.");
        return new PauseReserveUiPresentation(new PauseReserveUiSelection
        {
            LabelCells = labelCells,
            LabelTiles = labelTiles,
            DigitCell = Cell(document.Digits.Anchor, 3, "digits"),
            Digits = PauseTileGrid.Compile(document.Digits.Cells, "reserve digits"),
            ArrowCells = [.. arrow.Cells.Select(point => Cell(point, 1, "arrow"))],
            EnabledPalette = arrow.EnabledPalette,
            DisabledPalette = arrow.DisabledPalette,
            ArrowColours = new PauseReserveArrowColours(
                Rgb5Rows.Compile([arrow.SolidShade], 1, "reserve arrow shade")[0],
                Rgb5Rows.Compile([arrow.SolidLight], 1, "reserve arrow light")[0],
                [.. arrow.Frames.Select((frame, index) => new ReserveArrowColors(
                    Rgb5Rows.Compile([frame.Shade], 1, $"reserve arrow frame {index}")[0],
                    Rgb5Rows.Compile([frame.Light], 1, $"reserve arrow frame {index}")[0]))]),
        });
    }

    /// <summary>
    /// The bytes are written at the stream's current position; both arguments are checked with
    /// Ensure.NotNull before serialising.
    /// </summary>
    public static void Write(Stream json, PauseReserveUiDocument document) =>
        Ensure.NotNull(json, nameof(json)).Write(JsonSerializer.SerializeToUtf8Bytes(
            Ensure.NotNull(document, nameof(document)), AssetExtractionJson.Info<PauseReserveUiDocument>(ArtworkJson.Options)));

    /// <summary>The page cell of a point whose run of <paramref name="width"/> cells stays on its row.</summary>
    private static int Cell(PauseGridPoint point, int width, string name) =>
        point.Column >= 0 && point.Column + width <= Columns && point.Row is >= 0 and <= 31
            ? point.Row * Columns + point.Column
            : throw new InvalidDataException($"Reserve UI {name} lies outside the page.");
}
