/*
 * Holds the passage's fixed block position, its one clear-pair draw and the air shape that draw
 * produces.
 */
using System.Collections.Immutable;

using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.RoomObjects;

internal static partial class CrateriaMainstreetEscapePassageObjectDefinitions
{
    internal const int BlockX = 61;
    internal const int BlockY = 11;
    /// <summary>
    /// Comes from the draw family, which maps this draw to OpenPassage.
    /// </summary>
    internal static RoomObjectFrameDraw<Draw> ClearPairDraw { get; } = CrateriaMainstreetEscapePassageDraws.Family.Of(Draw.ClearPair);
    /// <summary>
    /// Two cells side by side, at (0,0) and (1,0), both set to air.
    /// </summary>
    internal static RoomBlockShape OpenPassage { get; } = new([
        new RoomBlockShapeCell(new(0, 0), RoomCollisionType.Air),
        new RoomBlockShapeCell(new(1, 0), RoomCollisionType.Air)
    ]);

    internal enum Draw
    {
        ClearPair,
    }
}
