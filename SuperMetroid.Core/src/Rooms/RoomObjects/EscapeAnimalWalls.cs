/*
 * Provides one shared draw family, labelled "reveal and wall", whose frames are resolved through
 * the defined escape-animal shapes.
 */
namespace SuperMetroid.Core.Rooms.RoomObjects;

static partial class EscapeAnimalWalls
{
    internal static RoomObjectDrawFamily<EscapeAnimalDraw> Family { get; } = new("reveal and wall", frame => RoomObjectDrawFamily<EscapeAnimalDraw>.Defined(EscapeAnimalObjectDrawDefinitions.Shapes, frame));
}
