/*
 * Defines the data for the escape-shaft wall: its opened shape, its frame draw from the shared
 * family, a block position and a Samus trigger point.
 */
using SuperMetroid.Core.Spatial;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using static SuperMetroid.Core.Rooms.LevelData.RoomCollisionType;

namespace SuperMetroid.Core.Rooms.RoomObjects;

internal static partial class OldTourianEscapeShaftWallObjectDefinitions
{
    internal const int BlockX = 16;

    internal const int BlockY = 135;

    /// <summary>
    /// This resolves through the draw family's lambda, so it also maps to OpenedWall.
    /// </summary>
    [StateGraphCatalog]
    internal static RoomObjectFrameDraw<Draw> OpenWallDraw { get; } = OldTourianEscapeShaftWallDraws.Family.Of(Draw.OpenWall);

    /// <summary>
    /// Six cells span two columns by three rows from the origin, and each is set to the Air
    /// collision type.
    /// </summary>
    [StateGraphCatalog]
    internal static RoomBlockShape OpenedWall { get; } =
        new(
        [
            new RoomBlockShapeCell(new(0, 0), Air),
            new RoomBlockShapeCell(new(0, 1), Air),
            new RoomBlockShapeCell(new(0, 2), Air),
            new RoomBlockShapeCell(new(1, 0), Air),
            new RoomBlockShapeCell(new(1, 1), Air),
            new RoomBlockShapeCell(new(1, 2), Air),
        ]);

    /// <summary>
    /// Given in room pixels, unlike the block constants above.
    /// </summary>
    internal static SamusTriggerPoint WakePoint { get; } = new(new Position16<RoomPixels>(240, 2080));

    internal enum Draw
    {
        OpenWall
    }
}
