using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Phantoon;

/// <summary>
///     Phantoon's figure-eight approach state — in which direction and at which speed the eight-shaped flight
///     turns, which stage it has reached, and its current position entry along the path.
/// </summary>
public sealed partial class PhantoonFigureEightState {
    /// <summary>Which path direction the eight-shaped flight heads out in.</summary>
    public PhantoonPathDirection Direction { get; internal set; }

    public PhantoonPathSpeed Speed { get; internal set; }

    public PhantoonFigureEightStage Stage { get; internal set; }

    /// <summary>The current position entry along the eight-shaped path.</summary>
    public ListStep<Offset16<RoomPixels>> PathPlace { get; internal set; } = PhantoonPath.At(0);
}
