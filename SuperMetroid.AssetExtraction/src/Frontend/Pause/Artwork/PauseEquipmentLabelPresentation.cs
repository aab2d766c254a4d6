using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Pause;
using SuperMetroid.Core.Frontend.Pause.Artwork;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;

/// <summary>
/// The equipment page's labels as installed: each label's words and where its row starts, the
/// blank words that stand where nothing was collected, and the palette a label that is not
/// equipped is drawn in.
/// </summary>
public sealed partial class PauseEquipmentLabelPresentation
{
    public const int Version = 1;

    private const int Columns = 32;

    private readonly Dictionary<PauseEquipmentLabelId, (int First, BackgroundTile[] Tiles)> labels;
    private readonly BackgroundTile[] blank;
    private readonly int disabledPalette;

    private PauseEquipmentLabelPresentation(
        Dictionary<PauseEquipmentLabelId, (int First, BackgroundTile[] Tiles)> labels, BackgroundTile[] blank, int disabledPalette)
    {
        this.labels = labels;
        this.blank = blank;
        this.disabledPalette = disabledPalette;
    }

    /// <summary>The page cells the label's words cover, left to right.</summary>
    public IEnumerable<int> PageCells(PauseEquipmentLabelId label)
    {
        var (first, tiles) = Ensure.Listed(labels, label, nameof(label));
        return Enumerable.Range(first, tiles.Length);
    }

    /// <summary>
    /// Lays every upgrade's label: blank where it was never collected, as drawn where it is
    /// equipped, and in the disabled palette where it is collected but not equipped. With the
    /// Hyper Beam the ordinary beams' labels are blank and Hyper's label lies over them.
    /// </summary>
    public void ApplyInventory(
        Span<BackgroundTile> screen,
        SamusBeamFlags everBeams,
        SamusBeamFlags drawnBeams,
        SamusEquipmentFlags everItems,
        SamusEquipmentFlags drawnItems,
        bool hyperBeam)
    {
        foreach (PauseUpgradeControl control in PauseEquipmentControls.Upgrades)
        {
            var (first, tiles) = Ensure.Listed(labels, control.Label, nameof(control.Label));
            bool shown = control.Upgrade.IsIn(everBeams, everItems)
                && !(hyperBeam && PauseEquipmentLabels.IsOrdinaryBeam(control.Label));
            bool equipped = control.Upgrade.IsIn(drawnBeams, drawnItems);
            for (int word = 0; word < tiles.Length; word++)
            {
                screen[first + word] = !shown ? blank[word]
                    : equipped ? tiles[word]
                    : tiles[word] with { ColourVariant = disabledPalette };
            }
        }

        if (hyperBeam)
        {
            var (first, tiles) = labels[PauseEquipmentLabelId.Hyper];
            tiles.CopyTo(screen[first..]);
        }
    }

    public static PauseEquipmentLabelPresentation Load(Stream json)
    {
        var document = JsonAssetDocument.Read<PauseEquipmentLabelDocument>(json, ArtworkJson.Options, "pause equipment labels");
        PauseEquipmentLabelId[] ids = Enum.GetValues<PauseEquipmentLabelId>();
        if (document.Version != Version || document.DisabledPalette is < 0 or > 7
            || document.Blank is null || document.Labels is null || document.Labels.Count != ids.Length)
        {
            throw new InvalidDataException($"Pause equipment labels require version {Version}, a palette 0..7, blank words and every label.");
        }

        BackgroundTile[] blank = PauseTileGrid.Compile(document.Blank, "blank label");
        Dictionary<PauseEquipmentLabelId, (int, BackgroundTile[])> labels = [];
        foreach (PauseEquipmentLabelId id in ids)
        {
            string key = PauseEquipmentLabelKeys.Name(id);
            if (!document.Labels.TryGetValue(key, out PauseEquipmentLabel? label) || label?.Cells is null
                || label.Cells.Length < 1 || label.Cells.Length > blank.Length
                || label.Column < 0 || label.Column + label.Cells.Length > Columns || label.Row is < 0 or > 31)
            {
                throw new InvalidDataException($"Pause equipment label {key} requires words within one row and no more than the blank words.");
            }
            labels.Add(id, (label.Row * Columns + label.Column, PauseTileGrid.Compile(label.Cells, $"label {key}")));
        }
        return new(labels, blank, document.DisabledPalette);
    }

    public static void Write(Stream json, PauseEquipmentLabelDocument document) =>
        Ensure.NotNull(json, nameof(json)).Write(JsonSerializer.SerializeToUtf8Bytes(
            Ensure.NotNull(document, nameof(document)), AssetExtractionJson.Info<PauseEquipmentLabelDocument>(ArtworkJson.Options)));
}
