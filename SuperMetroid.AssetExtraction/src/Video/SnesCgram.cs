using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Video;

/// <summary>
/// Colour palette RAM: all 256 colours a screen may use, one RgbColor
/// per colour index.
/// </summary>
public sealed partial class SnesCgram : IPaletteColors
{
    /// <summary>CGRAM entries: each colour index 0..255.</summary>
    public const int ColorCount = ScreenColourImage.ColorCount;

    private readonly RgbColor[] _colors = new RgbColor[ColorCount];

    /// <summary>
    /// This is a read-only view of the live array, so later SetColor calls show through it.
    /// </summary>
    public ReadOnlySpan<RgbColor> Colors => _colors;

    public void SetColor(int index, RgbColor color)
    {
        // One unsigned comparison rejects both negative indices and those past 255.
        if ((uint)index >= ColorCount)
        {
            throw new ArgumentOutOfRangeException(nameof(index));
        }
        _colors[index] = color;
    }
}
