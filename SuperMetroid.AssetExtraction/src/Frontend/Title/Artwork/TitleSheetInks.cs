/*
 * Maps title sprite colourings to sheet set numbers, and colour-effect colours to ink ranges for
 * floor lights and fades, through three private lookup tables. Each lookup method throws
 * ArgumentOutOfRangeException for a key missing from its table. FloorLights and Fades expose the
 * table keys, so callers can enumerate exactly the colours that will resolve.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core.Frontend.Title.Artwork;
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.AssetExtraction.Frontend.Title.Artwork;
 internal   static 

  partial class TitleSheetInks
{
   internal const int GroupColours = 16;

  private static readonly Dictionary<TitleSpriteColouring, int> Sets =
      new()
    {
           [TitleSpriteColouring.Text] = 1,
           [TitleSpriteColouring.Logo    ] = 2,
           [TitleSpriteColouring.Copyright    ] = 4
    };

  /// <summary>
  /// Only Purple and Yellow have floor inks, so FloorLight accepts no other colour.
  /// </summary>
  private static readonly Dictionary<ColourEffectColours, InkRange> FloorInks =
      new()
    {
                [ColourEffectColours.Purple ] = new(42, 48),
                [ColourEffectColours.Yellow] = new(46, 48)
    };

  /// <summary>
  /// Only Red and Power have fade inks; Fade throws for every other colour.
  /// </summary>
  private static readonly Dictionary<ColourEffectColours, InkRange> FadeInks =
      new()
    {
                [ColourEffectColours.Red    ] = new(33, 48),
                [ColourEffectColours.Power] = new(73, 80)
    };

   internal const int CopyrightWhiteColour = 9;
   internal const int CopyrightRedColour   = 10;

    /// <summary>
    /// Calling FloorLight on each value enumerated here never throws, because both read the same
    /// dictionary; the same holds for Fades and Fade.
    /// </summary>
    internal static IEnumerable<ColourEffectColours> FloorLights => FloorInks.Keys;

    internal static IEnumerable<ColourEffectColours> Fades => FadeInks.Keys;

        

    internal static InkRange Fade( ColourEffectColours colours)
    {

        if (!FadeInks.TryGetValue(colours, out InkRange colourEffectRange))

        {
            throw new ArgumentOutOfRangeException(nameof(colours), colours,
                  "No title fade animates such colours.");
        }

        return colourEffectRange;
    }

    internal static int SpriteSet(TitleSpriteColouring colouring)
    {
        if (!Sets.TryGetValue(colouring, out int spriteSet))

            throw new ArgumentOutOfRangeException(nameof(colouring), colouring,
                "Not a title colouring.");

        return spriteSet;
    }

    internal static InkRange FloorLight(
        ColourEffectColours light)
    {
        if (!FloorInks.TryGetValue(light, out InkRange colourEffectRange))

            throw new ArgumentOutOfRangeException(nameof(light), light,
                "The title floor shows no such light.");

        return colourEffectRange;
    }
}
