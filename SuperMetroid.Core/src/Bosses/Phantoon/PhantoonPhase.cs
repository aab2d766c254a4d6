/*
 * Defines the fixed set of Phantoon phase objects. Each one pairs a display name, a per-turn step
 * delegate and a hit response. Run packs the behavior, the enemy state and Samus's state into a
 * PhantoonPhaseTurn and hands it to the phase's delegate. Most delegates forward to the Opening,
 * Patterns or Death helpers: some are instance helpers reached through turn.Phantoon, the others
 * are static methods on those types. A phase object keeps no mutable state of its own, so all
 * progress between turns lives in PhantoonEnemyState and whatever the helpers keep.
 */
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.Bosses.Phantoon;

// Phantoon's named turn phases: the opening flames, the figure-eight rounds, swoops,
// flame rains, rage and the death sequence. Each phase runs its step for the turn and
// decides how a hit on Phantoon is handled.
public sealed partial class PhantoonPhase : IStateGraphNode
{
    /// <summary>
    /// Only ToString reads this, so a phase prints as its name rather than as a type name.
    /// </summary>
    private readonly string _name;
    /// <summary>
    /// Set once in the constructor and called on every Run; each phase below points it at one of
    /// the private static Run methods at the end of the class.
    /// </summary>
    private readonly Action<PhantoonPhaseTurn> _run;

    /// <summary>
    /// The constructor is private, so the static properties below are the only phases that can
    /// exist and can be compared by reference. The hit argument defaults to Hurts, so only phases
    /// that react differently to a hit pass one.
    /// </summary>
    private PhantoonPhase(
        string name,
        Action<PhantoonPhaseTurn> run,
        PhantoonHitResponse hit = PhantoonHitResponse.Hurts)
    {
        _name = name;
        _run = run;
        Hit = hit;
    }

    /// <summary>
    /// Taken from the constructor. Hurts is the default; Passes is used by WaitingOnEye and by the
    /// six phases from DyingFadeInOut through Dead. OpensVulnerableWindow goes to EyeTracksSamus
    /// and TrackSamusDuringFlameRain, and Swooping only to the Swooping phase.
    /// </summary>
    internal PhantoonHitResponse Hit { get; }

    /// <summary>
    /// A new PhantoonPhaseTurn is built on each call, so the delegate receives the behavior, the
    /// state and Samus together as one argument.
    /// </summary>
    internal void Run(
        PhantoonBehavior phantoon,
        PhantoonEnemyState state,
        SamusState samus)
        => _run(new PhantoonPhaseTurn(phantoon, state, samus));

    public override string ToString() => _name;

#pragma warning disable CA1861
    /// <summary>
    /// Does nothing on its turn and lets hits pass, so Phantoon cannot be damaged in this phase.
    /// </summary>
    public static PhantoonPhase WaitingOnEye { get; } = new(
        "WaitingOnEye",
        RunWaitingOnEye,
        PhantoonHitResponse.Passes);

    public static PhantoonPhase SpawnStartingFlames { get; } = new(
        "SpawnStartingFlames",
        RunSpawnStartingFlames);

    public static PhantoonPhase WaitBeforeActivatingStartingFlames { get; } = new(
        "WaitBeforeActivatingStartingFlames",
        RunWaitBeforeActivatingStartingFlames);

    public static PhantoonPhase WaitForStartingFlamesToDisappear { get; } = new(
        "WaitForStartingFlamesToDisappear",
        RunWaitForStartingFlamesToDisappear);

    public static PhantoonPhase WavyFadeIn { get; } = new(
        "WavyFadeIn",
        RunWavyFadeIn);

    public static PhantoonPhase PickFirstRoundPattern { get; } = new(
        "PickFirstRoundPattern",
        RunPickFirstRoundPattern);

    public static PhantoonPhase MoveInFigureEightThenOpenEye { get; } = new(
        "MoveInFigureEightThenOpenEye",
        RunMoveInFigureEightThenOpenEye);

    /// <summary>
    /// One of only two phases whose hit response is OpensVulnerableWindow rather than a plain hurt.
    /// </summary>
    public static PhantoonPhase EyeTracksSamus { get; } = new(
        "EyeTracksSamus",
        RunEyeTracksSamus,
        PhantoonHitResponse.OpensVulnerableWindow);

    public static PhantoonPhase BecomeSolidAndSwoop { get; } = new(
        "BecomeSolidAndSwoop",
        RunBecomeSolidAndSwoop);

    /// <summary>
    /// The only phase with the Swooping hit response; the phases on either side of it keep the
    /// default Hurts.
    /// </summary>
    public static PhantoonPhase Swooping { get; } = new(
        "Swooping",
        RunSwooping,
        PhantoonHitResponse.Swooping);

    public static PhantoonPhase FadeOutWhileSwooping { get; } = new(
        "FadeOutWhileSwooping",
        RunFadeOutWhileSwooping);

    public static PhantoonPhase WaitAfterFadeOut { get; } = new(
        "WaitAfterFadeOut",
        RunWaitAfterFadeOut);

    public static PhantoonPhase PickNextAppearance { get; } = new(
        "PickNextAppearance",
        RunPickNextAppearance);

    public static PhantoonPhase FadeInBeforeFigureEight { get; } = new(
        "FadeInBeforeFigureEight",
        RunFadeInBeforeFigureEight);

    public static PhantoonPhase BecomeSolidAfterFlameRain { get; } = new(
        "BecomeSolidAfterFlameRain",
        RunBecomeSolidAfterFlameRain);

    public static PhantoonPhase FadeInDuringFlameRain { get; } = new(
        "FadeInDuringFlameRain",
        RunFadeInDuringFlameRain);

    public static PhantoonPhase TrackSamusDuringFlameRain { get; } = new(
        "TrackSamusDuringFlameRain",
        RunTrackSamusDuringFlameRain,
        PhantoonHitResponse.OpensVulnerableWindow);

    public static PhantoonPhase FadeOutDuringFlameRain { get; } = new(
        "FadeOutDuringFlameRain",
        RunFadeOutDuringFlameRain);

    public static PhantoonPhase SpawnFlameRain { get; } = new(
        "SpawnFlameRain",
        RunSpawnFlameRain);

    public static PhantoonPhase FadeOutBeforeFirstFlameRain { get; } = new(
        "FadeOutBeforeFirstFlameRain",
        RunFadeOutBeforeFirstFlameRain);

    public static PhantoonPhase FadeOutBeforeRage { get; } = new(
        "FadeOutBeforeRage",
        RunFadeOutBeforeRage);

    public static PhantoonPhase MoveToTopCenterForRage { get; } = new(
        "MoveToTopCenterForRage",
        RunMoveToTopCenterForRage);

    public static PhantoonPhase FadeInForRage { get; } = new(
        "FadeInForRage",
        RunFadeInForRage);

    public static PhantoonPhase Enraged { get; } = new(
        "Enraged",
        RunEnraged);

    public static PhantoonPhase FadeOutAfterRage { get; } = new(
        "FadeOutAfterRage",
        RunFadeOutAfterRage);

    /// <summary>
    /// Keeps the default Hurts, unlike every phase from DyingFadeInOut onward, which all let hits
    /// pass.
    /// </summary>
    public static PhantoonPhase FinishFatalSwoop { get; } = new(
        "FinishFatalSwoop",
        RunFinishFatalSwoop);

    /// <summary>
    /// From here to Dead every phase passes hits through, so nothing done during the death sequence
    /// counts as a hit.
    /// </summary>
    public static PhantoonPhase DyingFadeInOut { get; } = new(
        "DyingFadeInOut",
        RunDyingFadeInOut,
        PhantoonHitResponse.Passes);

    public static PhantoonPhase DyingExplosions { get; } = new(
        "DyingExplosions",
        RunDyingExplosions,
        PhantoonHitResponse.Passes);

    public static PhantoonPhase BeginFinalWavyDeath { get; } = new(
        "BeginFinalWavyDeath",
        RunBeginFinalWavyDeath,
        PhantoonHitResponse.Passes);

    public static PhantoonPhase DyingFadeOut { get; } = new(
        "DyingFadeOut",
        RunDyingFadeOut,
        PhantoonHitResponse.Passes);

    public static PhantoonPhase AlmostDead { get; } = new(
        "AlmostDead",
        RunAlmostDead,
        PhantoonHitResponse.Passes);

    public static PhantoonPhase Dead { get; } = new(
        "Dead",
        RunDead,
        PhantoonHitResponse.Passes);
#pragma warning restore CA1861

    /// <summary>
    /// The body is empty on purpose: a turn in this phase changes nothing, and the phase lasts
    /// until the current phase is replaced from outside this method.
    /// </summary>
    private static void RunWaitingOnEye(PhantoonPhaseTurn turn)
    {
    }

    private static void RunSpawnStartingFlames(PhantoonPhaseTurn turn)
        => turn.Phantoon.Opening.RunPhantoonStartingFlameSpawner(turn.State);

    /// <summary>
    /// Calls a static helper, so only the enemy state is passed and the behavior's Opening instance
    /// is not used.
    /// </summary>
    private static void RunWaitBeforeActivatingStartingFlames(PhantoonPhaseTurn turn)
        => PhantoonOpening.RunPhantoonStartingFlamePause(turn.State);

    private static void RunWaitForStartingFlamesToDisappear(PhantoonPhaseTurn turn)
        => turn.Phantoon.Opening.RunPhantoonStartingFlameOrbitWait(turn.State);

    /// <summary>
    /// Passes the state's Body separately alongside the whole state, a pattern most of the movement
    /// and fade helpers below follow.
    /// </summary>
    private static void RunWavyFadeIn(PhantoonPhaseTurn turn)
        => turn.Phantoon.Opening.RunPhantoonWavyFadeIn(turn.State.Body, turn.State);

    private static void RunPickFirstRoundPattern(PhantoonPhaseTurn turn)
        => turn.Phantoon.Patterns.RunPhantoonPickFirstRoundPattern(turn.State);

    private static void RunMoveInFigureEightThenOpenEye(PhantoonPhaseTurn turn)
        => turn.Phantoon.Patterns.RunPhantoonFirstRoundFigureEight(turn.State.Body, turn.State);

    /// <summary>
    /// Static, and unlike the opening helpers it also receives Samus's state.
    /// </summary>
    private static void RunEyeTracksSamus(PhantoonPhaseTurn turn)
        => PhantoonPatterns.RunPhantoonEyeTracking(turn.State.Body, turn.State, turn.Samus);

    /// <summary>
    /// Hands over the same three inputs as RunEyeTracksSamus, but calls the helper that begins the
    /// vulnerable swoop instead of tracking.
    /// </summary>
    private static void RunBecomeSolidAndSwoop(PhantoonPhaseTurn turn)
        => PhantoonPatterns.BeginPhantoonVulnerableSwoop(turn.State.Body, turn.State, turn.Samus);

    private static void RunSwooping(PhantoonPhaseTurn turn)
        => PhantoonPatterns.RunPhantoonSwoop(turn.State.Body, turn.State, turn.Samus);

    /// <summary>
    /// The only swoop step reached through the behavior's Patterns instance; RunBecomeSolidAndSwoop
    /// and RunSwooping use static helpers.
    /// </summary>
    private static void RunFadeOutWhileSwooping(PhantoonPhaseTurn turn)
        => turn.Phantoon.Patterns.RunPhantoonFadeOutWhileSwooping(turn.State.Body, turn.State, turn.Samus);

    private static void RunWaitAfterFadeOut(PhantoonPhaseTurn turn)
        => PhantoonPatterns.RunPhantoonHiddenWait(turn.State);

    private static void RunPickNextAppearance(PhantoonPhaseTurn turn)
        => turn.Phantoon.Patterns.PlacePhantoonForNextFigureEight(turn.State.Body, turn.State);

    private static void RunFadeInBeforeFigureEight(PhantoonPhaseTurn turn)
        => turn.Phantoon.Patterns.RunPhantoonFadeInBeforeFigureEight(turn.State.Body, turn.State);

    /// <summary>
    /// Receives only the state; the tracking step that follows in TrackSamusDuringFlameRain gets
    /// the Body as well, but not Samus.
    /// </summary>
    private static void RunBecomeSolidAfterFlameRain(PhantoonPhaseTurn turn)
        => PhantoonPatterns.BeginPhantoonFlameRainVulnerableWindow(turn.State);

    private static void RunFadeInDuringFlameRain(PhantoonPhaseTurn turn)
        => turn.Phantoon.Patterns.RunPhantoonFlameRainFadeIn(turn.State.Body, turn.State);

    private static void RunTrackSamusDuringFlameRain(PhantoonPhaseTurn turn)
        => PhantoonPatterns.RunPhantoonFlameRainVulnerableWindow(turn.State.Body, turn.State);

    private static void RunFadeOutDuringFlameRain(PhantoonPhaseTurn turn)
        => turn.Phantoon.Patterns.RunPhantoonFlameRainFadeOut(turn.State);

    /// <summary>
    /// Passes BodyOccupant, Body and state; RunFadeOutBeforeFirstFlameRain passes the same three
    /// but calls the initial flame rain helper instead of the hidden one.
    /// </summary>
    private static void RunSpawnFlameRain(PhantoonPhaseTurn turn)
        => turn.Phantoon.Patterns.RunPhantoonHiddenFlameRain(
            turn.State.BodyOccupant,
            turn.State.Body,
            turn.State);

    private static void RunFadeOutBeforeFirstFlameRain(PhantoonPhaseTurn turn)
        => turn.Phantoon.Patterns.RunPhantoonInitialFlameRain(
            turn.State.BodyOccupant,
            turn.State.Body,
            turn.State);

    private static void RunFadeOutBeforeRage(PhantoonPhaseTurn turn)
        => turn.Phantoon.Patterns.RunPhantoonFadeOutBeforeRage(turn.State);

    /// <summary>
    /// Despite the phase name, this calls the static rage hidden-wait helper with the Body and
    /// state.
    /// </summary>
    private static void RunMoveToTopCenterForRage(PhantoonPhaseTurn turn)
        => PhantoonPatterns.RunPhantoonRageHiddenWait(turn.State.Body, turn.State);

    private static void RunFadeInForRage(PhantoonPhaseTurn turn)
        => turn.Phantoon.Patterns.RunPhantoonRageFadeIn(turn.State.Body, turn.State);

    private static void RunEnraged(PhantoonPhaseTurn turn)
        => turn.Phantoon.Patterns.RunPhantoonRage(turn.State);

    private static void RunFadeOutAfterRage(PhantoonPhaseTurn turn)
        => turn.Phantoon.Patterns.RunPhantoonRageFadeOut(turn.State);

    /// <summary>
    /// The fatal swoop helper is static on PhantoonDeath and, like the other swoop steps, takes
    /// Samus's state.
    /// </summary>
    private static void RunFinishFatalSwoop(PhantoonPhaseTurn turn)
        => PhantoonDeath.RunPhantoonFatalSwoop(turn.State.Body, turn.State, turn.Samus);

    /// <summary>
    /// This and the next three steps use the behavior's Death instance, while RunAlmostDead and
    /// RunFinishFatalSwoop call static PhantoonDeath methods.
    /// </summary>
    private static void RunDyingFadeInOut(PhantoonPhaseTurn turn)
        => turn.Phantoon.Death.RunPhantoonDyingFadeCycles(turn.State.Body, turn.State);

    private static void RunDyingExplosions(PhantoonPhaseTurn turn)
        => turn.Phantoon.Death.RunPhantoonDyingExplosions(turn.State.Body, turn.State);

    /// <summary>
    /// Receives only the state; RunDyingFadeOut then calls the matching Run helper for the same
    /// wavy pixelated death.
    /// </summary>
    private static void RunBeginFinalWavyDeath(PhantoonPhaseTurn turn)
        => turn.Phantoon.Death.BeginPhantoonWavyPixelatedDeath(turn.State);

    private static void RunDyingFadeOut(PhantoonPhaseTurn turn)
        => turn.Phantoon.Death.RunPhantoonWavyPixelatedDeath(turn.State);

    /// <summary>
    /// A static call that only clears the death graphics held in the state.
    /// </summary>
    private static void RunAlmostDead(PhantoonPhaseTurn turn)
        => PhantoonDeath.ClearPhantoonDeathGraphics(turn.State);

    /// <summary>
    /// The last phase calls the Death instance's Wrecked Ship activation with the Body, state and
    /// Samus; like every Run method, it calls it again on each Run while Dead is the phase.
    /// </summary>
    private static void RunDead(PhantoonPhaseTurn turn)
        => turn.Phantoon.Death.ActivateWreckedShipAfterPhantoon(
            turn.State.Body,
            turn.State,
            turn.Samus);
}
