/*
 * Names the Phantoon door draw family and builds each frame from the shape that
 * PhantoonDoorObjectDrawDefinitions.Shapes holds for that draw.
 */
namespace SuperMetroid.Core.Bosses.Phantoon;

using SuperMetroid.Core.Rooms.RoomObjects;

internal static partial class PhantoonDoorDraws
{
    internal static RoomObjectDrawFamily<PhantoonDoorDraw> Family { get; }
        = new("Phantoon door", frame =>
            RoomObjectDrawFamily<PhantoonDoorDraw>.Defined(
                PhantoonDoorObjectDrawDefinitions.Shapes,
                frame
            )
        );
}
