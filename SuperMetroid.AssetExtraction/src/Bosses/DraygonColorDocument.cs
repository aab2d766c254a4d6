/*
 * Holds Draygon's colour data as a version number plus palette arrays, all required and set once
 * at construction; health bands map string keys to their own palette arrays.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using System.Collections.Generic;

namespace SuperMetroid.AssetExtraction.Bosses;

public sealed partial record DraygonColorDocument : IStateGraphNode
{
    public required int Version { get; init; }

    public required PaletteRgb5[] Intro { get; init; }

    public required PaletteRgb5[] Background { get; init; }

    public required PaletteRgb5[] Sprite { get; init; }

    public required PaletteRgb5[] WhiteFlash { get; init; }

    /// <summary>
    /// Keys are compared with the default ordinal string comparer.
    /// </summary>
    public required Dictionary<string, PaletteRgb5[]> HealthBands { get; init; }
}
