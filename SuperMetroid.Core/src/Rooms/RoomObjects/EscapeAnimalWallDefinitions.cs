/*
 * Public constants for escape animal setup 0's wall: a shootable origin block at (15,10) and two
 * vertical extension blocks.
 */
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>Wall geometry and block behaviors of escape animal setup 0: block (15,10) plus two vertical extensions.</summary>
public static partial class EscapeAnimalWallDefinitions
{
    public const int WallX = 15;
    public const int WallY = 10;
    /// <summary>
    /// Three blocks: the origin plus two extensions, matching the three-cell column in
    /// EscapeAnimalObjectDrawDefinitions.
    /// </summary>
    public const int HeightInBlocks = 3;
    public const RoomCollisionType OriginCollisionType = RoomCollisionType.ShootableBlock;
    public const RoomCollisionType ExtensionCollisionType = RoomCollisionType.VerticalExtension;

    /// <summary>
    /// The origin block reacts with AnimalEscape.
    /// </summary>
    public static readonly RoomBlockBehavior ReactionBehavior = RoomBlockBehavior.Reacting(ShootableReaction.AnimalEscape);
    public static readonly RoomBlockBehavior ExtensionBehavior = RoomBlockBehavior.Extending(-1);
}
