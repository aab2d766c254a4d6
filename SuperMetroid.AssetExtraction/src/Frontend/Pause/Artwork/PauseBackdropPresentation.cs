using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;

/// <summary>
/// The pause map screen's backdrop as installed: the frame tilemap fills rows 0 to 15, the button
/// tilemap rows 16 to 31, and the area's name label lies on the frame.
/// </summary>
public sealed partial class PauseBackdropPresentation
{
    public const int Version = 1;

    /// <summary>Each half-page tilemap: 16 rows of 32 cells.</summary>
    public const int HalfPageCells = 512;

    /// <summary>An area label's words.</summary>
    public const int LabelCells = 12;

    /// <summary>
    /// Where the area label starts: row 1, centred. Where the game draws it is data the
    /// repository lacks.
    /// </summary>
    public const int AreaLabelCell = 32 + (32 - LabelCells) / 2;

    private readonly BackgroundTile[] frame;
    private readonly BackgroundTile[] buttons;
    private readonly Dictionary<AreaId, BackgroundTile[]> labels;

    private PauseBackdropPresentation(BackgroundTile[] frame, BackgroundTile[] buttons, Dictionary<AreaId, BackgroundTile[]> labels)
    {
        this.frame = frame;
        this.buttons = buttons;
        this.labels = labels;
    }

    /// <summary>Lays the area's whole backdrop page into the first 1024 cells.</summary>
    public void LoadTo(BackgroundTile[] cells, AreaId area)
    {
        Ensure.NotNull(cells, nameof(cells));
        frame.CopyTo(cells, 0);
        buttons.CopyTo(cells, HalfPageCells);
        Ensure.Listed(labels, area, nameof(area)).CopyTo(cells, AreaLabelCell);
    }

    /// <summary>A fresh copy of the button tilemap.</summary>
    public BackgroundTile[] CreateButtonTilemap() => [.. buttons];

    public static PauseBackdropPresentation Load(Stream json)
    {
        var document = JsonAssetDocument.Read<PauseBackdropDocument>(json, ArtworkJson.Options, "pause backdrop");
        if (document.Version != Version
            || document.Frame is not { Length: HalfPageCells }
            || document.Buttons is not { Length: HalfPageCells }
            || document.AreaLabels is null || document.AreaLabels.Count != AreaIds.All.Count)
        {
            throw new InvalidDataException(
                $"Pause backdrop requires version {Version}, two pages of {HalfPageCells} cells and every area's label.");
        }

        Dictionary<AreaId, BackgroundTile[]> labels = [];
        foreach (AreaId area in AreaIds.All)
        {
            string key = AreaIdKeys.Installed.Of(area);
            if (!document.AreaLabels.TryGetValue(key, out PauseBackdropCell[]? label) || label is not { Length: LabelCells })
                throw new InvalidDataException($"Pause backdrop requires {LabelCells} label cells for {key}.");
            labels.Add(area, PauseTileGrid.Compile(label, $"label {key}"));
        }
        return new(PauseTileGrid.Compile(document.Frame, "frame"), PauseTileGrid.Compile(document.Buttons, "buttons"), labels);
    }

    public static void Write(Stream json, PauseBackdropDocument document) =>
        Ensure.NotNull(json, nameof(json)).Write(JsonSerializer.SerializeToUtf8Bytes(
            Ensure.NotNull(document, nameof(document)), AssetExtractionJson.Info<PauseBackdropDocument>(ArtworkJson.Options)));
}
