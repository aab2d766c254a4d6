/*
 * Carries the settings of one tile pass as an init-only record, so variants are made with `with`.
 * Unset values default to zero-transparent pixels, level 0xF, scanlines 0 to 224, no window and no
 * pixelation.
 */
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Rendering.Direct3D11.Frames;

internal sealed record D3D11TileDispatch
{
    public uint Table { get; init; }

    public Position16<PlanePixels> Scroll { get; init; }

    public uint DrawnDepth { get; init; }

    public uint TransparentZero { get; init; } = 1;

    public uint Level { get; init; } = 0xF;

    public uint Red { get; init; }

    public uint Green { get; init; }

    public uint Blue { get; init; }

    public D3D11RoomSource RoomSource { get; init; }

    public uint FirstScanline { get; init; }

    public uint EndScanline { get; init; } = 224;

    public ScreenWindow? Window { get; init; }

    public BackgroundPixelation Pixelation { get; init; } = BackgroundPixelation.Unpixelated;
}
