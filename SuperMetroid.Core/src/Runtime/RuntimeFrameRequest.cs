namespace SuperMetroid.Core.Runtime;

/// <summary>
/// The checked-in fixed-rate runtime request that bundles Owner authority with the timer boundary.
/// </summary>
/// <remarks>
/// The runtime consumes the <see cref="Owner"/> it was given — reading its clock for battery arming and
/// threading it into the out-of-health route — then hands the completed boundary owner to
/// <see cref="AfterFrameBoundary"/> so observation and later consumers read exactly one boundary snapshot.
/// </remarks>
public sealed partial record RuntimeFrameRequest
{
    /// <summary>The authoritative Owner state consumed by this frame.</summary>
    /// <remarks>
    /// Defaults to the runtime host owner; a session-selected owner of a different kind (save slot, attract demo) is
    /// invalid authority and fails closed before the battery branch — a runtime bundle cannot leak a non-runtime
    /// owner into frames, arming, or persistence.
    /// </remarks>
    public GameplayUpdateOwner Owner { get; init; } = GameplayUpdateOwner.RuntimeOnlyHost;

    /// <summary>
    /// Runs at the frame timer boundary, after every step has staged its transitions and before out-of-health
    /// routing — the old cut point that atomically realized time-up and state start together.
    /// </summary>
    /// <remarks>
    /// Returns the boundary-advanced Owner. The runtime threads exactly that result into the out-of-health
    /// route and hands it unchanged as <see cref="RuntimeFrameResult.OwnerAfterFrameBoundary"/>, so the route
    /// never reads an Owner the boundary did not produce from the pre-boundary snapshot.
    /// </remarks>
    public Func<GameplayUpdateOwner, GameplayUpdateOwner> AfterFrameBoundary { get; init; } = owner => owner;
}
