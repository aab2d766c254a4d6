namespace SuperMetroid.Core.Enemies.Corpses;

/// <summary>
/// One row of a rotting corpse's schedule: the row it is shown on and the time left
/// before it may begin to fall. Both change as the body decays, and both are saved
/// with the state.
/// </summary>
internal sealed partial class CorpseRowFall : IStateGraphNode
{
    internal CorpseRowFall(int pixelRow, int delayUpdates)
    {
        // Only CorpseRotSchedule.Step changes PixelRow afterward. It moves it down
        // FallPixelsPerUpdate at a time until it reaches the last row.
        PixelRow = pixelRow;
        Delay = UpdateCountdown.For(delayUpdates);
    }

    /// <summary>The row of the picture shown on it, measured from the body's top.</summary>
    public int PixelRow { get; internal set; }

    /// <summary>The time left before the row may begin to fall.</summary>
    public UpdateCountdown Delay { get; }

    /// <summary>Whether the row has reached the bottom of its fall.</summary>
    public bool HasFallen { get; internal set; }
}
