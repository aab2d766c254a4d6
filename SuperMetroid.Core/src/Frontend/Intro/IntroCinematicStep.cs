/*
 * Models the intro cinematic as a closed set of immutable record steps, each naming one
 * IntroCinematicPhase value through Phase. Early steps carry no data. From
 * WaitForFirstPageMusicQueue on, steps derive from Narrated and carry narration actors.
 * BabyDiscoveryCrossfade also carries discovery state. CeresFlight carries only flight state. Each
 * payload is passed through Ensure.NotNull as the record is constructed, and records compare by
 * value, so two steps are equal only when their types and payloads match.
 */
namespace SuperMetroid.Core.Frontend.Intro;

internal abstract partial record IntroCinematicStep
{
    /// <summary>
    /// The constructor is private, so only types nested inside IntroCinematicStep can derive from
    /// it. Code elsewhere cannot add steps outside this hierarchy.
    /// </summary>
    private IntroCinematicStep()
    {
    }

    /// <summary>
    /// Each concrete step overrides this with a fixed value. Callers can then read a step's phase
    /// without type tests, for example to compare or report progress.
    /// </summary>
    internal abstract IntroCinematicPhase Phase { get; }

    /// <summary>
    /// This is the shared base for steps that need the narration actors. It stays abstract so it is
    /// never a step on its own.
    /// </summary>
    internal abstract record Narrated(IntroNarrationActors Narration)
        : IntroCinematicStep
    {
        /// <summary>
        /// Declaring the property explicitly as get-only replaces the generated init accessor.
        /// Narration is therefore set only through the constructor, where it passes Ensure.NotNull,
        /// and a with-expression cannot assign it.
        /// </summary>
        internal IntroNarrationActors Narration { get; } = Ensure.NotNull(Narration);
    }

    internal sealed partial record Initial
        : IntroCinematicStep
    {
        /// <summary>
        /// Initial and the steps that follow it up to SetupFirstPage hold no payload. Instances of
        /// the same type are therefore equal to each other.
        /// </summary>
        internal override IntroCinematicPhase Phase => IntroCinematicPhase.Initial;
    }

    internal sealed partial record WaitForInitialMusicQueue
        : IntroCinematicStep
    {
        /// <summary>
        /// This phase is named for waiting on a music queue. The step itself holds no timer or
        /// counter, so any wait state lives outside this record.
        /// </summary>
        internal override IntroCinematicPhase Phase => IntroCinematicPhase.WaitForInitialMusicQueue;
    }

    internal sealed partial record FadeInFirstNarration
        : IntroCinematicStep
    {
        internal override IntroCinematicPhase Phase => IntroCinematicPhase.FadeInFirstNarration;
    }

    internal sealed partial record LastMetroidIsInCaptivity
        : IntroCinematicStep
    {
        internal override IntroCinematicPhase Phase => IntroCinematicPhase.LastMetroidIsInCaptivity;
    }

    internal sealed partial record GalaxyIsAtPeace
        : IntroCinematicStep
    {
        internal override IntroCinematicPhase Phase => IntroCinematicPhase.GalaxyIsAtPeace;
    }

    internal sealed partial record WaitForSecondMusicQueue
        : IntroCinematicStep
    {
        internal override IntroCinematicPhase Phase => IntroCinematicPhase.WaitForSecondMusicQueue;
    }

    internal sealed partial record HoldFirstNarration
        : IntroCinematicStep
    {
        internal override IntroCinematicPhase Phase => IntroCinematicPhase.HoldFirstNarration;
    }

    internal sealed partial record FadeOutFirstNarration
        : IntroCinematicStep
    {
        internal override IntroCinematicPhase Phase => IntroCinematicPhase.FadeOutFirstNarration;
    }

    internal sealed partial record SetupFirstPage
        : IntroCinematicStep
    {
        /// <summary>
        /// This is the last payload-free step before the narration actors appear on
        /// WaitForFirstPageMusicQueue.
        /// </summary>
        internal override IntroCinematicPhase Phase => IntroCinematicPhase.SetupFirstPage;
    }

    internal sealed partial record WaitForFirstPageMusicQueue(IntroNarrationActors Narration)
        : IntroCinematicStep.Narrated(Narration)
    {
        /// <summary>
        /// This is the first step built on Narrated. Every later step except CeresFlight carries
        /// the narration actors as well.
        /// </summary>
        internal override IntroCinematicPhase Phase => IntroCinematicPhase.WaitForFirstPageMusicQueue;
    }

    internal sealed partial record FadeInFirstPage(IntroNarrationActors Narration)
        : IntroCinematicStep.Narrated(Narration)
    {
        internal override IntroCinematicPhase Phase => IntroCinematicPhase.FadeInFirstPage;
    }

    internal sealed partial record PageText(IntroNarrationActors Narration)
        : IntroCinematicStep.Narrated(Narration)
    {
        internal override IntroCinematicPhase Phase => IntroCinematicPhase.PageText;
    }

    internal sealed partial record PageAwaitingInput(IntroNarrationActors Narration)
        : IntroCinematicStep.Narrated(Narration)
    {
        internal override IntroCinematicPhase Phase => IntroCinematicPhase.PageAwaitingInput;
    }

    internal sealed partial record MotherBrainCrossfade(IntroNarrationActors Narration)
        : IntroCinematicStep.Narrated(Narration)
    {
        /// <summary>
        /// The crossfade and scene steps from here to IntroFadeOut share the same shape, differing
        /// only in type and Phase.
        /// </summary>
        internal override IntroCinematicPhase Phase => IntroCinematicPhase.MotherBrainCrossfade;
    }

    internal sealed partial record MotherBrainFlashback(IntroNarrationActors Narration)
        : IntroCinematicStep.Narrated(Narration)
    {
        internal override IntroCinematicPhase Phase => IntroCinematicPhase.MotherBrainFlashback;
    }

    internal sealed partial record PageCrossfade(IntroNarrationActors Narration)
        : IntroCinematicStep.Narrated(Narration)
    {
        internal override IntroCinematicPhase Phase => IntroCinematicPhase.PageCrossfade;
    }

    internal sealed partial record BabyDiscovery(IntroNarrationActors Narration)
        : IntroCinematicStep.Narrated(Narration)
    {
        internal override IntroCinematicPhase Phase => IntroCinematicPhase.BabyDiscovery;
    }

    internal sealed partial record BabyMetroidDeliveryCrossfade(IntroNarrationActors Narration)
        : IntroCinematicStep.Narrated(Narration)
    {
        internal override IntroCinematicPhase Phase => IntroCinematicPhase.BabyMetroidDeliveryCrossfade;
    }

    internal sealed partial record BabyMetroidDelivery(IntroNarrationActors Narration)
        : IntroCinematicStep.Narrated(Narration)
    {
        internal override IntroCinematicPhase Phase => IntroCinematicPhase.BabyMetroidDelivery;
    }

    internal sealed partial record BabyMetroidExaminationCrossfade(IntroNarrationActors Narration)
        : IntroCinematicStep.Narrated(Narration)
    {
        internal override IntroCinematicPhase Phase => IntroCinematicPhase.BabyMetroidExaminationCrossfade;
    }

    internal sealed partial record BabyMetroidExamination(IntroNarrationActors Narration)
        : IntroCinematicStep.Narrated(Narration)
    {
        internal override IntroCinematicPhase Phase => IntroCinematicPhase.BabyMetroidExamination;
    }

    internal sealed partial record StartFinalPage(IntroNarrationActors Narration)
        : IntroCinematicStep.Narrated(Narration)
    {
        internal override IntroCinematicPhase Phase => IntroCinematicPhase.StartFinalPage;
    }

    internal sealed partial record IntroFadeOut(IntroNarrationActors Narration)
        : IntroCinematicStep.Narrated(Narration)
    {
        /// <summary>
        /// IntroFadeOut carries the narration actors even though it is named as a fade-out step.
        /// </summary>
        internal override IntroCinematicPhase Phase => IntroCinematicPhase.IntroFadeOut;
    }

    internal sealed partial record BabyDiscoveryCrossfade(IntroNarrationActors Narration, IntroBabyDiscoveryState Discovery)
        : IntroCinematicStep.Narrated(Narration)
    {
        /// <summary>
        /// BabyDiscoveryCrossfade is the only step with two payloads. Discovery follows the same
        /// get-only, Ensure.NotNull pattern as Narration.
        /// </summary>
        internal IntroBabyDiscoveryState Discovery { get; } = Ensure.NotNull(Discovery);

        internal override IntroCinematicPhase Phase => IntroCinematicPhase.BabyDiscoveryCrossfade;
    }

    internal sealed partial record CeresFlight(IntroCeresFlightState Flight)
        : IntroCinematicStep
    {
        /// <summary>
        /// CeresFlight derives directly from IntroCinematicStep rather than Narrated. It holds
        /// flight state but no narration actors, and Flight can be set only through the
        /// constructor.
        /// </summary>
        internal IntroCeresFlightState Flight { get; } = Ensure.NotNull(Flight);

        internal override IntroCinematicPhase Phase => IntroCinematicPhase.CeresFlight;
    }
}
