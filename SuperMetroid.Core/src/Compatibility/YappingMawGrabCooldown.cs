namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The grabbed Samus's cooldown before she may grab again.
/// </summary>
public readonly partial record struct YappingMawGrabCooldown : IStateGraphNode, IEquatable<YappingMawGrabCooldown>
{
    private readonly WrappingCountdown countdown;

    private YappingMawGrabCooldown(WrappingCountdown countdown)
    {
        this.countdown = countdown;
    }

    /// <summary>
    /// A cooldown at 0.
    /// </summary>
    public static YappingMawGrabCooldown Spent => default;

    /// <summary>
    /// A cooldown started at <paramref name="updates" /> count.
    /// </summary>
    public static YappingMawGrabCooldown Started(int updates)
    {
        // 32,767 is the largest positive signed 16-bit count, and AllowsGrab reads only the
        // count's sign.
        Ensure.BetweenInclusive(0, 32_767, updates, nameof(updates));
        // Counted steps this once an update, and grabs resume only once the count has gone below
        // 0.
        return new(WrappingCountdown.Start(updates));
    }

    /// <summary>
    /// Whether her next update's grab trigger may grab again.
    /// </summary>
    public bool AllowsGrab => countdown.IsNegative;

    /// <summary>
    /// One update across which nothing restarts it.
    /// </summary>
    public YappingMawGrabCooldown Counted() => new(countdown.Decrement().Remaining);

    /// <inheritdoc />
    public override string ToString() => AllowsGrab ? $"allows grab ({countdown})" : $"refuses grab ({countdown})";
}
