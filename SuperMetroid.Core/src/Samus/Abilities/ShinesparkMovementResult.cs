using System.Collections.Concurrent;
using System.Collections.Immutable;
using SuperMetroid.Core.Samus.Poses;

namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// What a physics frame produced of the shinespark charge:
/// whether the windup ran out, whether the crash sequence completed, and whether a launch
/// arms on the next frame.
/// </summary>
public readonly partial record struct ShinesparkMovementResult : IStateGraphNode
{
    /// <summary>
    /// True when the windup timer ran out.
    /// </summary>
    public bool WindupTimedOut { get; init; }

    /// <summary>True when the crash sequence finished on this frame.</summary>
    /// <remarks>Initialised false: the common case is no crash pose this frame.</remarks>
    public bool CrashSequenceFinished { get; init; }

    /// <summary>
    /// The launch pose that arms on the next frame, if any.
    /// </summary>
    /// <remarks>
    /// Initialised null: the common case is that nothing arms.
    /// </remarks>
    public SamusPoseId? PendingLaunchPose { get; init; }

    /// <summary>Creates a shinespark movement result, defaulting <see cref="CrashSequenceFinished"/> to false for callers that omit it.</summary>
    public ShinesparkMovementResult(bool WindupTimedOut, bool CrashSequenceFinished = false, SamusPoseId? PendingLaunchPose = null)
    {
        // The parameters share the property names, so this. is needed to reach the properties
        // instead of reassigning the parameters.
        this.WindupTimedOut = WindupTimedOut;
        // Left false and null for callers that omit them, which matches
        // default(ShinesparkMovementResult): a frame where nothing happened.
        this.CrashSequenceFinished = CrashSequenceFinished;
        this.PendingLaunchPose = PendingLaunchPose;
    }

    /// <summary>Splits the result into its three outcomes.</summary>
    public void Deconstruct(out bool WindupTimedOut, out bool CrashSequenceFinished, out SamusPoseId? PendingLaunchPose)
    {
        // Outputs follow the constructor's parameter order, so a positional deconstruction reads
        // the same fields as a positional construction.
        WindupTimedOut = this.WindupTimedOut;
        CrashSequenceFinished = this.CrashSequenceFinished;
        PendingLaunchPose = this.PendingLaunchPose;
    }
}
