namespace SuperMetroid.Core.Rooms.LevelData;

internal readonly partial record struct StandingBlock(RoomCollisionBlock Block, StandingCollisionType CollisionType) : IStateGraphNode;

[StateGraphEnum]
internal enum StandingCollisionType
{
    /// <summary>
    /// First member, so default(StandingCollisionType) is Pass.
    /// </summary>
    Pass,
    Solid,
    Deadly,
    SlowSandfall,
    FastSandfall,
    Ice,
}
