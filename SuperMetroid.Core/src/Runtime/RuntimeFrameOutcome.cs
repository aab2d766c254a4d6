using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Saves;

namespace SuperMetroid.Core.Runtime;

/// <summary>
/// Typed record of what one fixed-rate frame boundary produced, in order.
/// </summary>
/// <remarks>
/// The runtime's time-up cut consumes this as its source of truth: time-up request exactly when the
/// transition writes <see cref="GameplayUpdateTransition.TimeUp"/> this frame. The save-completion fact is carried for
/// callers that project their own adapter-owned effects; it is never defaulted.
/// </remarks>
/// <param name="Transition">The owner-authored transition written this frame.</param>
/// <param name="OutOfHealth">The Samus out-of-health verdict consumed by the frame.</param>
public readonly partial record struct RuntimeFrameOutcome(
    GameplayUpdateTransition Transition,
    SamusOutOfHealthRoute OutOfHealth)
{
    /// <summary>Whether this frame wrote a new time-up transition.</summary>
    public bool StartsTimeUp => Transition is GameplayUpdateTransition.TimeUp;

    /// <summary>The completed save report named by the runtime edge; no adapter fallback may invent it.</summary>
    public SaveStationPersistenceRequest? CompletedSave { get; init; }
}
