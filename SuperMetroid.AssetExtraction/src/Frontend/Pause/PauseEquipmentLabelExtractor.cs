/*
 * Builds the equipment page's label document from the cartridge. For each category it pairs the
 * category's controls with the place and pointer tables and reads each label's tilemap words. It
 * then adds Hyper at Charge's place, plus a blank label, before serializing.
 */
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;
using SuperMetroid.Core.Frontend.Pause;
using SuperMetroid.Core.Frontend.Pause.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Pause;

/// <summary>
/// Reads the equipment page's labels (pause-equipment-labels.json). Each category's first table
/// holds, per control in its column order, the label's place as a byte offset into the page's
/// tilemap; its second table the bank $82 pointer to the label's words. Hyper's label lies where
/// the first beam's does.
/// </summary>
public static partial class PauseEquipmentLabelExtractor
{
    /// <summary>
    /// The page tilemap's width in cells, used to split a cell index into a row and a column.
    /// </summary>
    private const int Columns = 32;

    public static byte[] Extract(ISnesAddressSpace bus)
    {
        Dictionary<string, PauseEquipmentLabel> labels = new(StringComparer.Ordinal);
        foreach (var (category, tables) in PauseMenuSourceDefinitions.EquipmentLabelTables)
        {
            int words = PauseEquipmentLabelKeys.WordCount(category);
            // Controls keep their order from Upgrades, and that order indexes both tables.
            PauseUpgradeControl[] column = [.. PauseEquipmentControls.Upgrades.Where(control => control.Category == category)];
            for (int place = 0; place < column.Length; place++)
            {
                // The place is a byte offset at two bytes per cell: offset 400 gives cell 200,
                // which Label splits into row 6, column 8.
                int cell = RomDataReader.ReadWordFixedBank(bus, tables.Places + place * 2) / 2;
                // A 16-bit pointer, which Label ORs with the label bank to form the full address.
                int pointer = RomDataReader.ReadWordFixedBank(bus, tables.Labels + place * 2);
                labels.Add(PauseEquipmentLabelKeys.Name(column[place].Label),
                    Label(bus, cell, pointer, words, PauseEquipmentLabelKeys.Name(column[place].Label)));
            }
        }

        // Charge's label must already have been read, so this runs after the category loop. Hyper
        // reuses Charge's row and column and the beam word count, with its own pointer.
        PauseEquipmentLabel first = labels[PauseEquipmentLabelKeys.Name(PauseEquipmentLabelId.Charge)];
        int hyper = RomDataReader.ReadWordFixedBank(bus, PauseMenuSourceDefinitions.HyperBeamLabels);
        labels.Add(PauseEquipmentLabelKeys.Name(PauseEquipmentLabelId.Hyper), Label(bus,
            first.Row * Columns + first.Column, hyper, PauseEquipmentLabelKeys.WordCount(PauseEquipmentCategory.Beams),
            PauseEquipmentLabelKeys.Name(PauseEquipmentLabelId.Hyper)));

        using MemoryStream json = new();
        // The blank label is read at the suits' word count.
        PauseEquipmentLabelPresentation.Write(json, new PauseEquipmentLabelDocument
        {
            Version = PauseEquipmentLabelPresentation.Version,
            DisabledPalette = PauseEquipmentLabelArtworkDefinitions.DisabledPalette,
            Blank = PauseBackdropExtractor.Cells(bus, PauseMenuSourceDefinitions.PauseAreaLabelBank | PauseMenuSourceDefinitions.BlankEquipmentLabel,
                PauseEquipmentLabelKeys.WordCount(PauseEquipmentCategory.Suits), "Blank"),
            Labels = labels,
        });
        return json.ToArray();
    }

    private static PauseEquipmentLabel Label(ISnesAddressSpace bus, int cell, int pointer, int words, string name) => new()
    {
        Column = cell % Columns,
        Row = cell / Columns,
        Cells = PauseBackdropExtractor.Cells(bus, PauseMenuSourceDefinitions.PauseAreaLabelBank | pointer, words, name),
    };
}
