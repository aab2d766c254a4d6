/*
 * Defines a visitor over a block's collision kind: a reader returns one answer per kind, and kinds
 * that carry a reaction pass their family's reaction. The room reader adds horizontal and vertical
 * extensions to the 14 whole-block kinds, and the two collision enums follow the same split.
 */
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.LevelData;

public interface IWholeBlockReader<out TAnswer>
{
    TAnswer Air();
    TAnswer Slope();
    TAnswer UnrevealedAir();
    TAnswer SolidBlock();
    TAnswer DoorBlock();
    TAnswer SpikeAir(SpikeReaction reaction);
    TAnswer SpikeBlock(SpikeReaction reaction);
    TAnswer SpecialAir(SpecialAirReaction reaction);
    TAnswer SpecialBlock(SpecialBlockReaction reaction);
    TAnswer ShootableAir(ShootableReaction reaction);
    TAnswer ShootableBlock(ShootableReaction reaction);
    TAnswer BombableAir(BombableReaction reaction);
    TAnswer BombableBlock(BombableReaction reaction);
    TAnswer GrappleBlock(GrappleReaction reaction);
}

public interface IRoomBlockReader<out TAnswer> : IWholeBlockReader<TAnswer>
{
    TAnswer HorizontalExtension();
    TAnswer VerticalExtension();
}

/// <summary>
/// Air-like kinds take 0–7 and block kinds take 8–15. For spike, special, shootable, extension and
/// bombable kinds, the block value is the air value plus 8, for example SpikeAir 2 and SpikeBlock
/// 10.
/// </summary>
public enum RoomCollisionType
{
    Air,
    Slope,
    SpikeAir,
    SpecialAir,
    ShootableAir,
    HorizontalExtension,
    UnrevealedAir,
    BombableAir,
    SolidBlock,
    DoorBlock,
    SpikeBlock,
    SpecialBlock,
    ShootableBlock,
    VerticalExtension,
    GrappleBlock,
    BombableBlock,
}

/// <summary>
/// Has the same names as RoomCollisionType minus the two extensions, so values differ from
/// UnrevealedAir onward: UnrevealedAir is 5 here but 6 there.
/// </summary>
internal enum StandingCollisionType
{
    Air,
    Slope,
    SpikeAir,
    SpecialAir,
    ShootableAir,
    UnrevealedAir,
    BombableAir,
    SolidBlock,
    DoorBlock,
    SpikeBlock,
    SpecialBlock,
    ShootableBlock,
    GrappleBlock,
    BombableBlock,
}

internal enum RoomCollisionBehaviorKind
{
    None,
    Reaction,
    Slope,
    Extension,
}

public enum SamusCollisionPose
{
    StandingNormal,
    StandingOther,
    RanIntoWallLeft,
    RanIntoWallRight,
    Other,
}

public interface ISolidEnemy
{
    void ShakeFromWallJumpLaunch();
}
