/*
 * Provides the hand's images as a named room-object draw family.
 */
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>The hand's images as a room-object draw family.</summary>
internal static partial class BombTorizoHandDraws
{
    /// <summary>
    /// Created once; each frame is resolved by Defined against the hand's shared Shapes table.
    /// </summary>
    internal static RoomObjectDrawFamily<BombTorizoHandDraw> Family { get; } =
        new("Bomb Torizo hand",
            frame => RoomObjectDrawFamily<BombTorizoHandDraw>.Defined(
                BombTorizoHandObjectDrawDefinitions.Shapes, frame));
}
