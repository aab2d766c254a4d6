using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;
using SuperMetroid.Core.Frontend.Pause;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.Pause;

/// <summary>
/// Reads the equipment page's selector (pause-selector-artwork.json). Each selector column's bank
/// $82 pointer leads to an X word and a Y word per control in column order; the animation table
/// holds a hold word and a spritemap step word per phase (a zero hold ends it), each phase showing
/// every category's selector spritemap moved on by that step; the palette is the low three bits
/// of the palette byte.
/// </summary>
public static partial class PauseSelectorExtractor
{
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        Dictionary<string, Offset16<ScreenPixels>> anchors = new(StringComparer.Ordinal);
        for (int column = 0; column < PauseMenuSourceDefinitions.SelectorColumns.Length; column++)
        {
            int list = PauseMenuSourceDefinitions.PauseSelectorBank
                | RomDataReader.ReadWordFixedBank(bus, PauseMenuSourceDefinitions.PauseSelectorPositionPointers + column * 2);
            var controls = PauseMenuSourceDefinitions.SelectorColumns[column];
            for (int place = 0; place < controls.Length; place++)
            {
                anchors.Add(controls[place].Anchor, new(
                    RomDataReader.ReadWordFixedBank(bus, SnesAddressMath.AddWithinBank(list, place * 4)),
                    RomDataReader.ReadWordFixedBank(bus, SnesAddressMath.AddWithinBank(list, place * 4 + 2))));
            }
        }

        Dictionary<string, SpriteVisualPart[]> frames = new(StringComparer.Ordinal);
        List<PauseSelectorPhase> animation = [];
        int phases = (PauseMenuSourceDefinitions.PauseSelectorPalette - PauseMenuSourceDefinitions.PauseSelectorAnimation) / 4;
        for (int phase = 0; phase < phases; phase++)
        {
            int entry = PauseMenuSourceDefinitions.PauseSelectorAnimation + phase * 4;
            int hold = RomDataReader.ReadWordFixedBank(bus, entry);
            if (hold == 0) break;
            int step = RomDataReader.ReadWordFixedBank(bus, entry + 2);
            animation.Add(new PauseSelectorPhase
            {
                DurationTicks = hold,
                Reserve = Frame(PauseEquipmentCategory.Reserves),
                Beam = Frame(PauseEquipmentCategory.Beams),
                Equipment = Frame(PauseEquipmentCategory.Suits),
            });

            string Frame(PauseEquipmentCategory category)
            {
                int spritemap = PauseMenuSourceDefinitions.SelectorSpritemaps[category] + step;
                string name = $"Spritemap{spritemap:X2}";
                if (!frames.ContainsKey(name)) frames.Add(name, MenuSpriteExtractor.Read(bus, spritemap));
                return name;
            }
        }

        using MemoryStream json = new();
        PauseSelectorSourcePresentation.Write(json, new PauseSelectorDocument
        {
            Version = PauseSelectorFormat.Version,
            InitialDurationTicks = RomDataReader.ReadWordFixedBank(bus, PauseMenuSourceDefinitions.PauseSelectorInitialTimer),
            Anchors = anchors,
            Animation = [.. animation],
            Palette = bus.ReadCartridgeByte(PauseMenuSourceDefinitions.PauseSelectorPalette) & 7,
            Frames = frames,
        });
        return json.ToArray();
    }
}
