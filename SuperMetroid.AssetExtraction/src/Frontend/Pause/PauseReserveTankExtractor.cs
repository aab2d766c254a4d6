using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;
using SuperMetroid.Core.Frontend.Pause;
using SuperMetroid.Core.Frontend.Pause.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.Pause;

/// <summary>
/// Reads the equipment page's reserve tanks (pause-reserve-tank-artwork.json): the six tanks' X
/// words and their shared Y word, and each tank look's menu spritemap. The sheet's palette is the
/// one the full tank's first part is drawn in.
/// </summary>
public static partial class PauseReserveTankExtractor
{
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        int y = RomDataReader.ReadWordFixedBank(bus, PauseMenuSourceDefinitions.ReserveTankYPosition);
        Offset16<ScreenPixels>[] anchors = [.. Enumerable.Range(0, PauseReserveTankDefinitions.AnchorCount)
            .Select(tank => new Offset16<ScreenPixels>(
                RomDataReader.ReadWordFixedBank(bus, PauseMenuSourceDefinitions.ReserveTankXPositions + tank * 2), y))];
        Dictionary<string, SpriteVisualPart[]> frames = new(StringComparer.Ordinal);
        foreach (PauseReserveTankFrame frame in PauseReserveTankParts.Frames())
            frames.Add(frame.Name, MenuSpriteExtractor.Read(bus, PauseReserveTankVisualWords.Ordinals.Word(frame.Id)));

        using MemoryStream json = new();
        PauseReserveTankSourcePresentation.Write(json, new PauseReserveTankDocument
        {
            Version = PauseReserveTankLayoutFile.Version,
            Palette = frames[nameof(PauseReserveTankVisual.Full)].FirstOrDefault()?.Palette ?? 0,
            Anchors = anchors,
            Frames = frames,
        });
        return json.ToArray();
    }
}
