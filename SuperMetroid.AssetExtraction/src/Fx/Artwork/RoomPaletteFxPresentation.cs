/*
 * Exposes the extracted room palette colours as a read-only lookup by PaletteFxColorKey.
 */
using System.Collections.Generic;
using SuperMetroid.AssetExtraction.Fx.PaletteFx;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Fx.Artwork;

/// <summary>Read-only room-FX colour source extracted from the selected region's retail palette.</summary>
public sealed partial class RoomPaletteFxPresentation : IPaletteFxColorSource, IStateGraphNode
{
    internal readonly Dictionary<PaletteFxColorKey, RgbColor> colors;

    internal RoomPaletteFxPresentation(Dictionary<PaletteFxColorKey, RgbColor> colors)
    {
        // Keeps the caller's dictionary itself, not a copy, so later changes to it show through
        // TryReadColor.
        this.colors = colors;
    }

    /// <summary>
    /// An absent key returns false with a default colour.
    /// </summary>
    public bool TryReadColor(PaletteFxColorKey key, out RgbColor color) => colors.TryGetValue(key, out color);
}
