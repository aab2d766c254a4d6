using System.Collections.Generic;
using SuperMetroid.Core.Frontend.Intro;

namespace SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;

/// <summary>
/// The IntroMotherBrain family's frames: Mother Brain's three pulses, low to high.
/// </summary>
internal static partial class IntroMotherBrainSpriteDefinitions
{
    /// <summary>
    /// Listing order is the frame sequence. The stock part counts are data the repository lacks:
    /// each frame takes one.
    /// </summary>
    internal static IReadOnlyList<CinematicSpriteFrameDefinition> Frames { get; } =
    [
        new("mother-brain-pulse-low", CinematicSpritePose.MotherBrainPulseLow, 1),
        new("mother-brain-pulse-middle", CinematicSpritePose.MotherBrainPulseMiddle, 1),
        new("mother-brain-pulse-high", CinematicSpritePose.MotherBrainPulseHigh, 1),
    ];
}
