using System.Collections.Generic;

using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>
/// Phantoon's colours as they appear in the build's editable subtree: the health palettes the game
/// cross-fades between death scenes and the idle breath built on, the fade-out the mini-boss opens
/// on, and the two power-on colours that take over until the hurt flash ends.
/// </summary>
public sealed partial record PhantoonColorDocument
{
    /// <summary>
    /// Read accepts only 2.
    /// </summary>
    public required int Version { get; init; }

    /// <summary>
    /// Keyed by each health band's Key; Read expects exactly eight entries.
    /// </summary>
    public required Dictionary<string, PaletteRgb5[]> HealthBands { get; init; }

    public required PaletteRgb5[] FadeOut { get; init; }

    /// <summary>
    /// Keyed by the powered-part names in PhantoonColorFormat.PoweredPartKeys, one entry per part.
    /// </summary>
    public required Dictionary<string, PaletteRgb5[]> PowerOn { get; init; }
}
