/*
 * Maps each sprite image colour mode to whether its characters use two bits per pixel and how many
 * colours one palette set holds; the table is fixed once built.
 */
using System.Collections.Generic;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Artwork;

#nullable enable

/// <summary>The colour-mode table the game's code holds.</summary>
internal static partial class SpriteImageColourDefinitions
{
    internal static readonly IReadOnlyDictionary<SpriteImageColours, SpriteImageColourDefinition> Colourings =
        new Dictionary<SpriteImageColours, SpriteImageColourDefinition>
        {
            [SpriteImageColours.Sprite] = new(false, FourBitSetColours),
            [SpriteImageColours.Background] = new(false, FourBitSetColours),
            [SpriteImageColours.TwoBppBackground] = new(true, TwoBitSetColours),
            [SpriteImageColours.FullPalette] = new(false, FourBitSetColours)
        };

    /// <summary>
    /// Two bits per pixel give 2^2 = 4 colours per set, and four bits give 2^4 = 16.
    /// </summary>
    private const int TwoBitSetColours = 4;
    private const int FourBitSetColours = 16;
}
