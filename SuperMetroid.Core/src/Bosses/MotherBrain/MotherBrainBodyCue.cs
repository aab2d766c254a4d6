using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// A declared consequence carried by a body instruction: changes body state,
/// moves the room-local origin, creates setup-scoped effects, or emits an outgoing
/// signal. Cue state is immutable and independent of the mutable body; consumers
/// dispatch the closed union through <see cref="React{TContext}"/> handlers.
/// </summary>
internal abstract partial record MotherBrainBodyCue
{
    /// <summary>
    /// The private constructor closes the union: only the records nested here can derive from it,
    /// so the set of cases below is the complete set.
    /// </summary>
    private MotherBrainBodyCue()
    {
    }

    /// <summary>
    /// Each case forwards itself to its own handler member, so adding a case also means adding a
    /// member to the reactions type. The context is passed through unchecked.
    /// </summary>
    internal abstract void React<TContext>(
        MotherBrainBodyCueReactions<TContext> reactions, TContext context);

    /// <summary>Assign the visible pose without moving the origin.</summary>
    internal sealed partial record SetPose(
        MotherBrainBodyPose Pose) : MotherBrainBodyCue
    {
        internal override void React<TContext>(
            MotherBrainBodyCueReactions<TContext> reactions, TContext context)
        {
            Ensure.NotNull(reactions, nameof(reactions)).SetPose(this, context);
        }
    }

    /// <summary>Add a signed room-pixel offset to the body origin.</summary>
    internal sealed partial record Move(
        Offset16<RoomPixels> Offset) : MotherBrainBodyCue
    {
        internal override void React<TContext>(
            MotherBrainBodyCueReactions<TContext> reactions, TContext context)
        {
            Ensure.NotNull(reactions, nameof(reactions)).Move(this, context);
        }
    }

    /// <summary>
    /// Declared gait advance plus authored movement.
    /// </summary>
    internal sealed partial record StepAndMove(
        Offset16<RoomPixels> Offset) : MotherBrainBodyCue
    {
        /// <summary>
        /// This has the same payload as Move, but it is a separate record type. Record equality
        /// includes the runtime type, so Move(x) never equals StepAndMove(x).
        /// </summary>
        internal override void React<TContext>(
            MotherBrainBodyCueReactions<TContext> reactions, TContext context)
        {
            Ensure.NotNull(reactions, nameof(reactions)).StepAndMove(this, context);
        }
    }

    /// <summary>Create one setup-scoped dust explosion.</summary>
    internal sealed partial record SpawnHandDust(
        Offset16<RoomPixels> Offset,
        DustExplosionAnimation Dust) : MotherBrainBodyCue
    {
        internal override void React<TContext>(
            MotherBrainBodyCueReactions<TContext> reactions, TContext context)
        {
            Ensure.NotNull(reactions, nameof(reactions)).SpawnHandDust(this, context);
        }
    }

    /// <summary>Outgoing body signal.</summary>
    internal sealed partial record Signal(
        MotherBrainBodyCueKind Kind) : MotherBrainBodyCue
    {
        internal override void React<TContext>(
            MotherBrainBodyCueReactions<TContext> reactions, TContext context)
        {
            Ensure.NotNull(reactions, nameof(reactions)).Signal(this, context);
        }
    }

    /// <summary>
    /// These are shared instances. A new Signal with the same Kind compares equal to them by value.
    /// </summary>
    internal static MotherBrainBodyCue FireHandBeam { get; } =
        new Signal(MotherBrainBodyCueKind.FireHandBeam);

    internal static MotherBrainBodyCue AdvanceHandBeamPhase { get; } =
        new Signal(MotherBrainBodyCueKind.AdvanceHandBeamPhase);
}
