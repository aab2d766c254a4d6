/*
 * Defines the elevatube's single draw kind, its frame draw taken from the draw family, and the
 * solid-block collision shape that family reports.
 */
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Rooms.RoomObjects;

internal static partial class MaridiaElevatubeObjectDefinitions
{
    internal enum Draw
    {
        Block = 0
    }

    internal static RoomObjectFrameDraw<Draw> BlockDraw { get; }
        = MaridiaElevatubeObjectDraws.Family.Of(Draw.Block);

    internal static RoomBlockShape Shape { get; } =
        RoomBlockShapes.Block(RoomCollisionType.SolidBlock);
}
