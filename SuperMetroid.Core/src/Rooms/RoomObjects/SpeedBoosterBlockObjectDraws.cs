/*
 * Provides the Speed Booster block's drawings. Crumble stages reuse the single-block shot-block
 * breakup art, and the bomb-reveal family gives every draw the same special-block shape.
 */
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>A Speed Booster block's tile-breakup drawing.</summary>
internal static partial class SpeedBoosterBlockObjectDraws
{
    internal static RoomObjectDraw Crumble(BlockBreakupStage stage) =>
        ShotBlockObjectDraws.Breakup(BlockArrangement.Single, stage);

    internal static RoomObjectDrawFamily<SpeedBoosterBlockObjectDrawDefinitions.Draw> BombRevealFamily { get; } =
        new("Speed Booster", _ => SpeedBoosterBlockObjectDrawDefinitions.BombRevealShape);
}
