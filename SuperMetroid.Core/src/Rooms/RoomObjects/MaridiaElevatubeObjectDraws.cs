/*
 * Names the elevatube draw family; its lambda ignores the draw kind, so every kind maps to the one
 * solid-block shape.
 */
namespace SuperMetroid.Core.Rooms.RoomObjects;

internal static partial class MaridiaElevatubeObjectDraws
{
    internal static RoomObjectDrawFamily<MaridiaElevatubeObjectDefinitions.Draw> Family { get; } = new(
        "Maridia elevatube",
        _ => MaridiaElevatubeObjectDefinitions.Shape);
}
