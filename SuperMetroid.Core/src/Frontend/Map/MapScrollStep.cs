namespace SuperMetroid.Core.Frontend.Map;

/// <summary>
///     A single map scroll step in a direction, lasting 8 updates.
/// </summary>
public sealed partial class MapScrollStep
{
    /// <summary>
    /// Each step owns its own countdown, lasting 8 updates from creation.
    /// </summary>
    internal UpdateCountdown Updates { get; } = UpdateCountdown.Lasting(8);

    internal MapScrollStep(MapScrollDirection direction)
    {
        Direction = direction;
    }

    public MapScrollDirection Direction { get; }
}
