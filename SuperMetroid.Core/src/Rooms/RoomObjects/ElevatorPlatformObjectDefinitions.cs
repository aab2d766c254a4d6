/*
 * Supplies the elevator platform's fixed content: a four-stage glow cycle (Dim, Glowing, Bright,
 * Glowing) of 4 updates per stage, so one pass takes 16 updates before the sequence restarts, and
 * a single block footprint that every draw state shares.
 */
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;
using System.Collections.Generic;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// Elevator-platform content in leaf form: the cycle timing and the solid block footprint.
/// RTL: <c>NormalElevatorPlatformFunction</c>.
/// </summary>
internal static partial class ElevatorPlatformObjectDefinitions
{
    /// <summary>RTL: each glow stage holds 4 UPDATES; the cycle repeats.</summary>
    internal static IReadOnlyList<ElevatorPlatformFrame> Cycle { get; } =
    [
        new ElevatorPlatformFrame(ElevatorPlatformDraws.Family.Of(ElevatorPlatformDraw.Dim), 4),
        new ElevatorPlatformFrame(ElevatorPlatformDraws.Family.Of(ElevatorPlatformDraw.Glowing), 4),
        new ElevatorPlatformFrame(ElevatorPlatformDraws.Family.Of(ElevatorPlatformDraw.Bright), 4),
        new ElevatorPlatformFrame(ElevatorPlatformDraws.Family.Of(ElevatorPlatformDraw.Glowing), 4),
    ];

    /// <summary>
    /// Six solid cells: offsets (0,0) and (3,0), then (0,1) through (3,1), so (1,0) and (2,0) are
    /// left without a solid block.
    /// </summary>
    private static readonly RoomBlockShape Platform = new(
    [
        new(new Offset16<RoomBlocks>(0, 0), RoomCollisionType.SolidBlock),
        new(new Offset16<RoomBlocks>(3, 0), RoomCollisionType.SolidBlock),
        new(new Offset16<RoomBlocks>(0, 1), RoomCollisionType.SolidBlock),
        new(new Offset16<RoomBlocks>(1, 1), RoomCollisionType.SolidBlock),
        new(new Offset16<RoomBlocks>(2, 1), RoomCollisionType.SolidBlock),
        new(new Offset16<RoomBlocks>(3, 1), RoomCollisionType.SolidBlock),
    ]);

    /// <summary>
    /// All three draws map to the same Platform instance, so the solid footprint does not change as
    /// the glow cycles.
    /// </summary>
    internal static readonly Dictionary<ElevatorPlatformDraw, RoomBlockShape> Shapes = new()
    {
        [ElevatorPlatformDraw.Dim] = Platform,
        [ElevatorPlatformDraw.Glowing] = Platform,
        [ElevatorPlatformDraw.Bright] = Platform,
    };
}
