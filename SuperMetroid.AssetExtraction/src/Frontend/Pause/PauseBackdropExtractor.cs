using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;
using SuperMetroid.AssetExtraction.Progression;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.AssetExtraction.Frontend.Pause;

/// <summary>
/// Reads the pause map screen's backdrop (pause-backdrops.json): the frame and button tilemaps,
/// 512 words each, and each area's 12-word name label, found through the bank $82 pointer at the
/// area's number in the label pointer table.
/// </summary>
public static partial class PauseBackdropExtractor
{
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        Dictionary<string, PauseBackdropCell[]> labels = new(StringComparer.Ordinal);
        foreach (AreaId area in AreaIds.All)
        {
            string key = AreaIdKeys.Installed.Of(area);
            int pointer = RomDataReader.ReadWordFixedBank(bus,
                PauseMenuSourceDefinitions.PauseAreaLabelPointers + AreaNumberCodec.Encode(area) * 2);
            labels.Add(key, Cells(bus, PauseMenuSourceDefinitions.PauseAreaLabelBank | pointer,
                PauseBackdropPresentation.LabelCells, $"Label.{key}"));
        }

        using MemoryStream json = new();
        PauseBackdropPresentation.Write(json, new PauseBackdropDocument
        {
            Version = PauseBackdropPresentation.Version,
            Frame = Cells(bus, PauseMenuSourceDefinitions.PauseFrameTilemap, PauseBackdropPresentation.HalfPageCells, "Frame"),
            Buttons = Cells(bus, PauseMenuSourceDefinitions.PauseButtonTilemap, PauseBackdropPresentation.HalfPageCells, "Buttons"),
            AreaLabels = labels,
        });
        return json.ToArray();
    }

    /// <summary>The <paramref name="count"/> tilemap words from <paramref name="address"/> as pause cells.</summary>
    internal static PauseBackdropCell[] Cells(ISnesAddressSpace bus, int address, int count, string name) =>
        [.. Enumerable.Range(0, count).Select(index => PauseTileWords.FromWord(
            RomDataReader.ReadWordFixedBank(bus, SnesAddressMath.AddWithinBank(address, index * 2)), $"{name}.{index}"))];
}
