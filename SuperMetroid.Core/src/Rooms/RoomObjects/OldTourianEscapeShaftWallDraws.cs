/*
 * Holds the draw family for the escape-shaft wall.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Rooms.RoomObjects;

internal static partial class OldTourianEscapeShaftWallDraws
{
    /// <summary>
    /// The lambda ignores its argument, so every Draw value yields OpenedWall.
    /// </summary>
    [StateGraphCatalog]
    internal static RoomObjectDrawFamily<OldTourianEscapeShaftWallObjectDefinitions.Draw> Family { get; } = new("reveal and wall", draw => OldTourianEscapeShaftWallObjectDefinitions.OpenedWall);
}
