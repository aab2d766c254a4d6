using System.Collections.Generic;
using SuperMetroid.Core.Frontend.Intro;

namespace SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;

/// <summary>The installed opening cinematic's artwork layout.</summary>
internal static partial class IntroCinematicArtworkFormat
{
    /// <summary>
    /// Where each scene page stands among the four background pages the installation holds, in the
    /// order the pages are listed.
    /// </summary>
    internal static IReadOnlyDictionary<IntroScenePage, int> BackgroundPageOf { get; } =
        new Dictionary<IntroScenePage, int>
        {
            [IntroScenePage.MotherBrainRoom] = 0,
            [IntroScenePage.BabyDiscoveryRoom] = 1,
            [IntroScenePage.ScientistDelivery] = 2,
            [IntroScenePage.ScientistExamination] = 3,
        };
}
