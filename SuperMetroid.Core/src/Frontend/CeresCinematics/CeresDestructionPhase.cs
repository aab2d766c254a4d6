/*
 * Defines a closed set of named cinematic phases, each one instance that pairs a display name with
 * a delegate calling the matching Run method on a CeresDestructionCinematicState. Holding a phase
 * and calling Run is one delegate call, so no switch over phases is needed. The private
 * constructor limits the set to the static properties declared here. The class does not override
 * Equals, so phases compare by reference, which is what lets the phase groups keep them in sets.
 * Finished runs an empty delegate.
 */
namespace SuperMetroid.Core.Frontend.CeresCinematics;

internal sealed partial class CeresDestructionPhase
{
    private readonly string _name;
    /// <summary>
    /// The lambdas are static and capture nothing, so the cinematic state passed to Run is the
    /// delegate's only input.
    /// </summary>
    private readonly Action<CeresDestructionCinematicState> _run;

    /// <summary>
    /// Private, so no phase can exist beyond the static properties, and reference comparisons
    /// between phases stay meaningful.
    /// </summary>
    private CeresDestructionPhase(string name, Action<CeresDestructionCinematicState> run)
    {
        _name = name;
        _run = run;
    }

    /// <summary>
    /// Get-only initialized properties are created once, so every read returns the same instance.
    /// </summary>
    internal static CeresDestructionPhase WaitForMusicQueue { get; } = new(
        nameof(WaitForMusicQueue),
        static cinematic => cinematic.RunWaitForMusicQueue());

    internal static CeresDestructionPhase FadeInAndDrift { get; } = new(
        nameof(FadeInAndDrift),
        static cinematic => cinematic.RunFadeInAndDrift());

    internal static CeresDestructionPhase ApproachExplosion { get; } = new(
        nameof(ApproachExplosion),
        static cinematic => cinematic.RunApproachExplosion());

    internal static CeresDestructionPhase FlyingAwayFromExplosion { get; } = new(
        nameof(FlyingAwayFromExplosion),
        static cinematic => cinematic.RunFlyingAwayFromExplosion());

    internal static CeresDestructionPhase HoldAfterExplosion { get; } = new(
        nameof(HoldAfterExplosion),
        static cinematic => cinematic.RunHoldAfterExplosion());

    internal static CeresDestructionPhase FadeOutCeres { get; } = new(
        nameof(FadeOutCeres),
        static cinematic => cinematic.RunFadeOutCeres());

    internal static CeresDestructionPhase FlyToZebesInitial { get; } = new(
        nameof(FlyToZebesInitial),
        static cinematic => cinematic.RunFlyToZebesInitial());

    internal static CeresDestructionPhase FadeInZebes { get; } = new(
        nameof(FadeInZebes),
        static cinematic => cinematic.RunFadeInZebes());

    internal static CeresDestructionPhase RemoveZebesPixelation { get; } = new(
        nameof(RemoveZebesPixelation),
        static cinematic => cinematic.RunRemoveZebesPixelation());

    internal static CeresDestructionPhase PlanetZebesTitle { get; } = new(
        nameof(PlanetZebesTitle),
        static cinematic => cinematic.RunPlanetZebesTitle());

    internal static CeresDestructionPhase FlyingTowardZebes { get; } = new(
        nameof(FlyingTowardZebes),
        static cinematic => cinematic.RunFlyingTowardZebes());

    internal static CeresDestructionPhase TurningTowardZebes { get; } = new(
        nameof(TurningTowardZebes),
        static cinematic => cinematic.RunTurningTowardZebes());

    internal static CeresDestructionPhase ClosingInOnZebes { get; } = new(
        nameof(ClosingInOnZebes),
        static cinematic => cinematic.RunClosingInOnZebes());

    internal static CeresDestructionPhase HoldCloseZebes { get; } = new(
        nameof(HoldCloseZebes),
        static cinematic => cinematic.RunHoldCloseZebes());

    internal static CeresDestructionPhase SlideZebesSceneAway { get; } = new(
        nameof(SlideZebesSceneAway),
        static cinematic => cinematic.RunSlideZebesSceneAway());

    /// <summary>
    /// Terminal phase whose delegate ignores its argument, so running it any number of times
    /// changes nothing.
    /// </summary>
    internal static CeresDestructionPhase Finished { get; } = new(nameof(Finished), static _ => { });

    /// <summary>
    /// Forwards the cinematic straight to the stored delegate, with no check of its own.
    /// </summary>
    internal void Run(CeresDestructionCinematicState cinematic) => _run(cinematic);

    /// <summary>
    /// Returns the nameof text, so logs and debugger views show the property name, for example
    /// "FadeOutCeres".
    /// </summary>
    public override string ToString() => _name;
}
