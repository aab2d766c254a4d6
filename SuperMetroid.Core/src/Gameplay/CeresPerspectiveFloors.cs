using System.Collections.Immutable;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Gameplay;

/// <summary>
/// The Ceres rooms drawn as one perspective floor: Ridley's getaway, flown on the floor the escape
/// shows with its walls as scenery, and the elevator shaft, the room itself turned about the
/// elevator.
/// </summary>
public static partial class CeresPerspectiveFloors
{
    public static PerspectiveFloor RidleyGetaway(FloorView floor, ImmutableArray<PerspectiveFloorScenery> walls) =>
        new(floor, walls);

    /// <summary>The room at its own size, turned by the elevator's angle about its centre, seen from the foreground scroll.</summary>
    public static PerspectiveFloor ElevatorShaft(TurningFloorTransform elevator, Offset16<RoomPixels> foregroundScroll) =>
        new(new FloorView(
            elevator.Angle,
            FloorView.OwnSize,
            new Offset16<FloorPixels>(elevator.Center.X, elevator.Center.Y),
            new Offset16<FloorPixels>(foregroundScroll.X, foregroundScroll.Y)));
}
