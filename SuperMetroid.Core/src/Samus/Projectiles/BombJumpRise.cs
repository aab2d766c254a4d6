namespace SuperMetroid.Core.Samus.Projectiles;

using SuperMetroid.Core.Rooms;

using SuperMetroid.Core.Rooms.LevelData;

/// <summary>
/// Pairs a block move result with whether that move went downward.
/// </summary>
public readonly partial record struct BombJumpRise(BlockMoveResult Result, bool MovedDown);
