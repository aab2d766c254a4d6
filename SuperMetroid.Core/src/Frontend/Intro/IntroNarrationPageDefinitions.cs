using SuperMetroid.Core.Frontend.Intro.Artwork;

namespace SuperMetroid.Core.Frontend.Intro;

/// <summary>
/// The authoritative owner of the ordered narration pages and how each page begins and ends.
/// </summary>
internal static partial class IntroNarrationPageDefinitions
{
    /// <summary>The page the narration starts on.</summary>
    internal const IntroNarrationPageId FirstPage = IntroNarrationPageId.ZebesBattle;

    /// <summary>The page that ends the intro.</summary>
    internal const IntroNarrationPageId FinalPage = IntroNarrationPageId.CeresUnderAttack;

    /// <summary>Each page's origin and continuation behavior.</summary>
    internal static System.Collections.Generic.IReadOnlyDictionary<IntroNarrationPageId, IntroNarrationPageDefinition> Pages { get; } =
        new System.Collections.Generic.Dictionary<IntroNarrationPageId, IntroNarrationPageDefinition>
        {
            [IntroNarrationPageId.ZebesBattle] = new(
                IntroNarrationPageOpening.KeepsSetupCaret,
                IntroNarrationPageClosing.AwaitsInput,
                IntroIllustration.MotherBrainFlashback),
            [IntroNarrationPageId.HatchedLarva] = new(
                IntroNarrationPageOpening.RestoresCaret,
                IntroNarrationPageClosing.AwaitsSecondSubtitle,
                IntroIllustration.BabyDiscovery),
            [IntroNarrationPageId.DeliveryToCeres] = new(
                IntroNarrationPageOpening.RestoresCaret,
                IntroNarrationPageClosing.AwaitsSecondSubtitle,
                IntroIllustration.BabyDelivery),
            [IntroNarrationPageId.ScientistsFindings] = new(
                IntroNarrationPageOpening.RestoresCaret,
                IntroNarrationPageClosing.AwaitsSecondSubtitle,
                IntroIllustration.BabyExamination),
            [IntroNarrationPageId.DistressSignal] = new(
                IntroNarrationPageOpening.RestoresCaret,
                IntroNarrationPageClosing.AwaitsSecondSubtitle,
                null),
            [IntroNarrationPageId.CeresUnderAttack] = new(
                IntroNarrationPageOpening.ReplacesEarlierPages,
                IntroNarrationPageClosing.EndsIntro,
                null),
        };

    /// <summary>
    /// The page that begins after each illustration.
    /// </summary>
    internal static System.Collections.Generic.IReadOnlyDictionary<IntroIllustration, IntroNarrationPageId> PageAfter { get; } =
        new System.Collections.Generic.Dictionary<IntroIllustration, IntroNarrationPageId>
        {
            [IntroIllustration.MotherBrainFlashback] = IntroNarrationPageId.HatchedLarva,
            [IntroIllustration.BabyDiscovery] = IntroNarrationPageId.DeliveryToCeres,
            [IntroIllustration.BabyDelivery] = IntroNarrationPageId.ScientistsFindings,
            [IntroIllustration.BabyExamination] = IntroNarrationPageId.DistressSignal,
        };
}
