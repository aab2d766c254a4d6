using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Fx.PaletteFx;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Fx;

/// <summary>
/// The palette-fx colour tables, read from bank $8D of the cartridge: each frame's colour
/// words in ascending index order, each word's top bit ignored by Video's colour word codec.
/// </summary>
[StateGraph]
internal static partial class PaletteFxColorExtraction
{
    /// <summary>Each frame's colours, in ascending index order.</summary>
    internal static PaletteRgb5[][] ReadFrames(ISnesAddressSpace bus, PaletteFxColorFrames colorFrames)
    {
        // Every frame gets ColorsPerFrame entries, so the result is rectangular; a FrameCount of
        // zero gives an empty array.
        var frames = new PaletteRgb5[colorFrames.FrameCount][];
        for (var frame = 0; frame < colorFrames.FrameCount; frame++)
        {
            frames[frame] = new PaletteRgb5[colorFrames.ColorsPerFrame];
            for (var index = 0; index < colorFrames.ColorsPerFrame; index++)
            {
                // ColorAddress must stay below 0x10000, because the OR only places it in bank $8D;
                // a larger value would change the bank bits.
                var word = RomDataReader.ReadWordFixedBank(bus, 0x8D0000 | PaletteFxRecordSources.ColorAddress(colorFrames.Color(frame, index)));
                frames[frame][index] = PaletteRgb5.From(ColourWordCodec.FromWordIgnoringTopBit(word));
            }
        }
        return frames;
    }
}
