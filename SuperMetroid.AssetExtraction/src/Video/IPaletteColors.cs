/*
 * Exposes palette colours as a read-only span, while letting callers set one colour by index.
 */
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Video;

public interface IPaletteColors
{
    ReadOnlySpan<RgbColor> Colors { get; }
    void SetColor(int index, RgbColor color);
}
