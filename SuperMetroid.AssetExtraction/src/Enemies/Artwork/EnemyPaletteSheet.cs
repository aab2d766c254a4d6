/*
 * Stores the RgbColor array given to the constructor by reference and exposes it through Colours
 * as a read-only span over that same array, without copying.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

using System;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.AssetExtraction.Enemies.Artwork;

[StateGraph]
public sealed partial class EnemyPaletteSheet
{
    internal readonly RgbColor[] colors;

    internal EnemyPaletteSheet(RgbColor[] colors) =>
        this.colors = colors;

    public ReadOnlySpan<RgbColor> Colours =>
        colors;
}
