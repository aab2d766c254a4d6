/*
 * Defines the single bomb-reveal draw identity, its frame draw, and the solid special-block shape
 * that every member of its draw family uses.
 */
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>The identities of Speed Booster breakup graphics.</summary>
internal static partial class SpeedBoosterBlockObjectDrawDefinitions
{
    internal enum Draw
    {
        BombReveal,
    }

    internal static RoomObjectFrameDraw<Draw> BombRevealDraw { get; } =
        SpeedBoosterBlockObjectDraws.BombRevealFamily.Of(Draw.BombReveal);
    internal static RoomBlockShape BombRevealShape { get; } =
        RoomBlockShapes.Block(RoomCollisionType.SpecialBlock);
}
