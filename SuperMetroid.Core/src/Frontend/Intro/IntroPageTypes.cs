/*
 * Declares the intro's cinematic and Ceres flight phases, together with the enums for narration
 * pages, typing cues, eye frames, illustrations and scene pages. Members take implicit values from
 * zero, so declaration order fixes every value.
 */
namespace SuperMetroid.Core.Frontend.Intro;

enum IntroSamusDisplay
{
    Hidden,
    BehindActors,
    InFrontOfActors,
}

/// <summary>
/// Initial, SetupFirstPage and StartFinalPage come last, so Initial is 22 and an unset phase is
/// WaitForInitialMusicQueue rather than Initial. Any ordered comparison of phases also puts these
/// three after CeresFlight.
/// </summary>
public enum IntroCinematicPhase
{
    WaitForInitialMusicQueue,
    FadeInFirstNarration,
    LastMetroidIsInCaptivity,
    GalaxyIsAtPeace,
    WaitForSecondMusicQueue,
    HoldFirstNarration,
    FadeOutFirstNarration,
    WaitForFirstPageMusicQueue,
    FadeInFirstPage,
    PageText,
    PageAwaitingInput,
    MotherBrainCrossfade,
    MotherBrainFlashback,
    PageCrossfade,
    BabyDiscoveryCrossfade,
    BabyDiscovery,
    BabyMetroidDeliveryCrossfade,
    BabyMetroidDelivery,
    BabyMetroidExaminationCrossfade,
    BabyMetroidExamination,
    IntroFadeOut,
    CeresFlight,
    Initial,
    SetupFirstPage,
    StartFinalPage,
}

/// <summary>
/// Here too Initial (6) follows Finished (5), so an unset flight phase is WaitForMusicQueue.
/// </summary>
enum IntroCeresFlightPhase
{
    WaitForMusicQueue,
    FlyingIntoCamera,
    FlyingTowardCeres,
    SpaceColonyTitle,
    FadeOut,
    Finished,
    Initial,
    StartGameAtCeres,
}

enum IntroNarrationPageOpening
{
    KeepsSetupCaret,
    RestoresCaret,
    ReplacesEarlierPages,
}

enum IntroNarrationPageClosing
{
    AwaitsInput,
    AwaitsSecondSubtitle,
    EndsIntro,
}

enum IntroNarrationAnimation
{
    Caret,
    CaretBlinking,
    NextPageArrow,
    NextPageArrowDelayed,
}

enum IntroNarrationTypingCue
{
    ShowSubtitle,
    BlinkCaret,
    FinishPage,
}

enum IntroEyeSegment
{
    Blinking,
    FinalPageClosing,
}

public enum IntroEyeFrame
{
    Open,
    HalfOpen,
    Closed,
    Deadpan,
}

enum IntroIllustration
{
    MotherBrainFlashback,
    BabyDiscovery,
    BabyDelivery,
    BabyExamination,
}

enum IntroScenePage
{
    MotherBrainRoom,
    BabyDiscoveryRoom,
    ScientistDelivery,
    ScientistExamination,
}

enum IntroTextGlowSegment
{
    Glowing,
}
