using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;
using SuperMetroid.Core.Frontend.Pause.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Pause;

/// <summary>
/// Reads the equipment page's wireframes (pause-wireframes.json): the wireframe pointer table holds
/// one bank $82 pointer per wireframe, in PauseSheetFrameOrder.Wireframes order, each to its 8 x 17
/// tilemap words row by row.
/// </summary>
public static partial class PauseWireframeExtractor
{
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        Dictionary<string, PauseBackdropCell[]> frames = new(StringComparer.Ordinal);
        for (int index = 0; index < PauseSheetFrameOrder.Wireframes.Count; index++)
        {
            string key = PauseWireframeKeys.Of(PauseSheetFrameOrder.Wireframes[index]);
            int pointer = RomDataReader.ReadWordFixedBank(bus, PauseMenuSourceDefinitions.PauseWireframePointers + index * 2);
            frames.Add(key, PauseBackdropExtractor.Cells(bus, PauseMenuSourceDefinitions.PauseWireframeBank | pointer,
                PauseWireframePresentation.CellCount, $"Wireframe.{key}"));
        }

        using MemoryStream json = new();
        PauseWireframePresentation.Write(json, new PauseWireframeDocument { Version = PauseWireframePresentation.Version, Frames = frames });
        return json.ToArray();
    }
}
