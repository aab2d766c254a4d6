/*
 * Models the eye beam's lifecycle as four stateless singleton stages, each pairing a
 * MorphBallEyeBeamPhase value with the single MorphBallEyeBehavior method that advances the beam
 * in that stage. Callers hold a stage and call Step with the behaviour and the current cast. A
 * stage never chooses its successor, so moving between stages is left to the methods it calls.
 */
using SuperMetroid.Core;
namespace SuperMetroid.Core.Enemies.MorphBallEye;

internal abstract partial class MorphBallEyeBeamStage : IStateGraphNode
{
    /// <summary>
    /// The subclasses keep no fields, so one instance per stage can be shared by every beam and
    /// compared by reference.
    /// </summary>
    internal static MorphBallEyeBeamStage PendingInitialization { get; } = new Requested();
    internal static MorphBallEyeBeamStage Widening { get; } = new Widen();
    internal static MorphBallEyeBeamStage Full { get; } = new Spread();
    internal static MorphBallEyeBeamStage Deactivating { get; } = new Fade();

    internal abstract MorphBallEyeBeamPhase Phase { get; }
    internal abstract void Step(MorphBallEyeBehavior species, MorphBallEyeBeamCast cast);

    private sealed partial class Requested : MorphBallEyeBeamStage
    {
        internal override MorphBallEyeBeamPhase Phase => MorphBallEyeBeamPhase.PendingInitialization;
        internal override void Step(MorphBallEyeBehavior species, MorphBallEyeBeamCast cast) =>
            species.StartMorphBallEyeBeam(cast);
    }

    private sealed partial class Widen : MorphBallEyeBeamStage
    {
        internal override MorphBallEyeBeamPhase Phase => MorphBallEyeBeamPhase.Widening;
        internal override void Step(MorphBallEyeBehavior species, MorphBallEyeBeamCast cast) =>
            species.WidenMorphBallEyeBeam(cast);
    }

    private sealed partial class Spread : MorphBallEyeBeamStage
    {
        internal override MorphBallEyeBeamPhase Phase => MorphBallEyeBeamPhase.Full;
        internal override void Step(MorphBallEyeBehavior species, MorphBallEyeBeamCast cast) =>
            species.StepFullMorphBallEyeBeam(cast);
    }

    private sealed partial class Fade : MorphBallEyeBeamStage
    {
        internal override MorphBallEyeBeamPhase Phase => MorphBallEyeBeamPhase.Deactivating;
        /// <summary>
        /// Fading acts on the behaviour's own beam state, so the cast is accepted but not used
        /// here.
        /// </summary>
        internal override void Step(MorphBallEyeBehavior species, MorphBallEyeBeamCast cast) =>
            species.FadeMorphBallEyeBeam();
    }
}
