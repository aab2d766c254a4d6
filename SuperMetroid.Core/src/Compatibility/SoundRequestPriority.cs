using SuperMetroid.Core;
namespace SuperMetroid.Core.Compatibility;

/// <summary>An event's declared importance, which the game coerces into a request count.</summary>
public readonly partial record struct SoundRequestPriority : IStateGraphNode
{
    /// <summary>
    /// Private, so the presets below are the only values; each must lie in 1 to 15 or the type
    /// initializer throws.
    /// </summary>
    SoundRequestPriority(int requests) => Requests = Ensure.BetweenInclusive(1, 15, requests, nameof(requests));

    /// <summary>Nothing may wait behind the event; others may cut in line.</summary>
    public static SoundRequestPriority WhenIdle { get; } = new(1);
    /// <summary>
    /// Presets are spaced three apart.
    /// </summary>
    public static SoundRequestPriority Low { get; } = new(3);
    public static SoundRequestPriority Normal { get; } = new(6);
    public static SoundRequestPriority High { get; } = new(9);

    /// <summary>Joins an already uninterruptible conversation.</summary>
    public static SoundRequestPriority Essential { get; } = new(15);

    public int Requests { get; }
    public override string ToString() => $"joins below {Requests} queued";
}
