#pragma warning disable CS0105
namespace SuperMetroid.Core.Samus.Movement;

using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core;


/// <summary>
/// Movement's view of a <see cref="StandingBlock"/> — the variant already
/// carries the <see cref="StandingBlock"/> and the <see cref="StandingCollisionType"/>
/// that downstream actions read. The two extra properties forward the common
/// fields so consumers don't need extra indirection.
/// </summary>
internal readonly partial record struct MetBlock(StandingBlock Standing,
                                         ReactingBlock? Reacting)
{
    /// <summary>
    /// Both forward to Standing, so they read the same whether or not a reaction is attached.
    /// </summary>
    internal RoomCollisionBlock Block => Standing.Block;
    internal StandingCollisionType CollisionType => Standing.CollisionType;
}
