using System.Collections.Generic;

using SuperMetroid.Core.Frontend.Map.Artwork;

namespace SuperMetroid.Core.Frontend.Map;

/// <summary>The set of colourings used to describe map sprites, including alternatives that must also be resolved.</summary>
/// <param name="Standard">Primary colouring for the drawn feature.</param>
/// <param name="Others">Additional colourings referenced by the same drawn feature.</param>
internal sealed partial record MapSpriteDrawnColourings(MapSpriteColouring Standard, params IReadOnlyList<MapSpriteColouring> Others)
{
    /// <summary>Gets the standard and alternate colourings that must be resolved together.</summary>
    internal IReadOnlyList<MapSpriteColouring> All { get; } = [Standard, .. Others];
}
