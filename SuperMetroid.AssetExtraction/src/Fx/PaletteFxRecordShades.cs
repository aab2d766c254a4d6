using System.Collections.Generic;
using System.IO;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Fx.Artwork;
using SuperMetroid.AssetExtraction.Fx.PaletteFx;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.AssetExtraction.Fx;

/// <summary>
/// Palette-fx frames shown as sheet shades: the source's layout and colours,
/// laid over the sheet's inks.
/// </summary>
[StateGraph]
internal static partial class PaletteFxRecordShades
{
    /// <summary>The effect objects' frames, shown on the sheet in object order.</summary>
    internal static ShownColourEffectFrame[] ShownBy(IEnumerable<ColourEffectId> objects) => ColourEffectShownFrames.ShownBy(objects);

    /// <summary>
    /// One frame as a sheet shade: the inks of <paramref name="group" />
    /// replaced by the frame's colours laid by the source's layout.
    /// </summary>
    internal static SheetShade Shade(ColourEffectColours group, ColourEffectFrame frame, InkRange inks, IPaletteFxColorSource colours)
    {
        Ensure.NotNull(colours);
        var colourKey = PaletteFxRecord.Of(frame);
        var ink = inks.First;
        var overrides = new Dictionary<int, RgbColor>();
        // Counts only written colours, so skips never use a colour key. For Writes3Skips9Writes1
        // this reads colours 0 to 3 onto inks First to First+2 and First+12.
        var colour = 0;
        foreach (var part in PaletteFxRecords.Layout(colourKey))
        {
            if (part.Skip)
            {
                // Skipped inks get no override. Nothing checks them against End, so only a later
                // write past End throws.
                ink += part.Count;
                continue;
            }
            for (var written = 0; written < part.Count; written++)
            {
                // Checked before each write, so a layout ending in a skip that runs past End does
                // not throw.
                if (ink >= inks.End)
                {
                    throw new InvalidDataException($"Palette-FX frame {frame} writes {group} past its colour group.");
                }
                if (!colours.TryReadColor(new PaletteFxColorKey(colourKey, colour), out var value))
                {
                    throw new InvalidDataException($"Palette-FX colour {colour} of frame {frame} is missing from the import's palette-effect colours.");
                }
                overrides.Add(ink, value);
                ink++;
                colour++;
            }
        }
        return SheetShade.Of(ColourEffectShades.Of(group, frame), overrides);
    }
}
