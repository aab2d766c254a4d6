namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The X-ray screen's reveal of the connected room.
/// </summary>
/// <remarks>The countdown runs eight updates; from the second spent update on, the special-room blend shows.</remarks>
public readonly partial record struct XrayWarmUp : IStateGraphNode
{
    internal const int Updates = 8;
    public const int UpdatesBeforeBlend = 2;

    /// <summary>
    /// 0 is the finished count, so default equals Over; Started begins at 8.
    /// </summary>
    private readonly int updatesLeft;

    private XrayWarmUp(int updatesLeft)
    {
        this.updatesLeft = updatesLeft;
    }

    /// <summary>
    /// The countdown at the first X-ray update.
    /// </summary>
    public static XrayWarmUp Started { get; } = new(Updates);

    /// <summary>
    /// The value already at 0.
    /// </summary>
    public static XrayWarmUp Over => default;

    /// <summary>
    /// Example: after two Spend calls from Started, 6 updates are left, 2 are spent, and the blend
    /// shows.
    /// </summary>
    internal int UpdatesLeft => updatesLeft;

    /// <summary>
    /// How many updates have happened.
    /// </summary>
    public int UpdatesSpent => Updates - UpdatesLeft;

    /// <summary>
    /// Whether this update was the countdown's last.
    /// </summary>
    public bool IsOver => UpdatesLeft == 0;

    /// <summary>
    /// Whether this update shows the special-room blend.
    /// </summary>
    public bool ShowsBlendedRoom => UpdatesSpent >= UpdatesBeforeBlend;

    /// <summary>
    /// Runs the update the room screen has already decided.
    /// </summary>
    /// <exception cref="InvalidOperationException">The countdown is already over.</exception>
    public XrayWarmUp Spend()
    {
        // Refusing here keeps the count from going below 0, which would push UpdatesSpent past 8.
        if (IsOver) throw new InvalidOperationException("X-ray's warm-up is already over.");
        return new XrayWarmUp(UpdatesLeft - 1);
    }
}
