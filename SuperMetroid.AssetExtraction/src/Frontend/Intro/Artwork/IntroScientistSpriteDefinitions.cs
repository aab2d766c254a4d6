/*
 * Lists the intro scientist sprite frames, each pairing a string key with a cinematic pose and a
 * number.
 */
using System.Collections.Generic;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Intro;

namespace SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;
internal static partial class IntroScientistSpriteDefinitions
{
    /// <summary>
    /// The three baby-pulse frames come first with 6, then the three examined-baby frames with 1;
    /// each key is the kebab-case form of its pose name.
    /// </summary>
    internal static IReadOnlyList<CinematicSpriteFrameDefinition> Frames { get; } =
    [
        new("delivered-baby-pulse-low", CinematicSpritePose.DeliveredBabyPulseLow, 6),
        new("delivered-baby-pulse-middle", CinematicSpritePose.DeliveredBabyPulseMiddle, 6),
        new("delivered-baby-pulse-high", CinematicSpritePose.DeliveredBabyPulseHigh, 6),
        new("examined-baby-wide", CinematicSpritePose.ExaminedBabyWide, 1),
        new("examined-baby-narrowing", CinematicSpritePose.ExaminedBabyNarrowing, 1),
        new("examined-baby-narrow", CinematicSpritePose.ExaminedBabyNarrow, 1),
    ];
}
