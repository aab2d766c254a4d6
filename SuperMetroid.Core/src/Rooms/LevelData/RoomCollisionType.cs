/*
 * Describes what each collision block type does and gives a quick test for the solid ones. A
 * definition record pairs a behaviour kind with an optional reaction family and two bomb flags. A
 * static table gives one such definition to each of the sixteen collision types listed in it.
 * IsSolidKind answers by comparing enum values, so it depends on the declared order of
 * RoomCollisionType: SolidBlock through BombableBlock must stay together at the end, or moving a
 * member in or out of that span changes which types count as solid.
 */
using SuperMetroid.Core;
using System.Collections.Generic;

namespace SuperMetroid.Core.Rooms.LevelData;

/// <summary>What a type of collision block does.</summary>
internal sealed partial record RoomCollisionTypeDefinition(
    RoomCollisionBehaviorKind Behavior,
    BlockReactionFamily? Reactions,
    bool BombsPass,
    bool BombLeavesAlone);

/// <summary>The game's collision types, with what each does.</summary>
internal static partial class RoomCollisionTypeDefinitions
{
    /// <summary>
    /// Reactions is set only for entries whose kind is Reaction and is null for None, Slope and
    /// Extension. BombsPass is true for every air type except ShootableAir and false for every
    /// block. The two bomb flags vary separately: BombableAir lets bombs pass yet is not left
    /// alone, while SpikeBlock stops bombs and is left alone.
    /// </summary>
    internal static readonly IdentityTable<RoomCollisionType, RoomCollisionTypeDefinition> Types = new(
        new Dictionary<RoomCollisionType, RoomCollisionTypeDefinition>
        {
            [RoomCollisionType.Air] = new(RoomCollisionBehaviorKind.None, null, BombsPass: true,
                BombLeavesAlone: true),

            [RoomCollisionType.Slope] = new(RoomCollisionBehaviorKind.Slope, null, BombsPass: false,
                BombLeavesAlone: true),

            [RoomCollisionType.SpikeAir] = new(RoomCollisionBehaviorKind.Reaction, BlockReactionFamily.Spike,
                BombsPass: true, BombLeavesAlone: true),

            [RoomCollisionType.SpecialAir] = new(RoomCollisionBehaviorKind.Reaction, BlockReactionFamily.SpecialAir,
                BombsPass: true, BombLeavesAlone: true),

            [RoomCollisionType.ShootableAir] = new(RoomCollisionBehaviorKind.Reaction,
                BlockReactionFamily.Shootable, BombsPass: false, BombLeavesAlone: false),

            [RoomCollisionType.HorizontalExtension] = new(RoomCollisionBehaviorKind.Extension, null,
                BombsPass: false, BombLeavesAlone: false),

            [RoomCollisionType.UnrevealedAir] = new(RoomCollisionBehaviorKind.None, null, BombsPass: true,
                BombLeavesAlone: true),

            [RoomCollisionType.BombableAir] = new(RoomCollisionBehaviorKind.Reaction, BlockReactionFamily.Bombable,
                BombsPass: true, BombLeavesAlone: false),

            [RoomCollisionType.SolidBlock] = new(RoomCollisionBehaviorKind.None, null, BombsPass: false,
                BombLeavesAlone: true),

            [RoomCollisionType.DoorBlock] = new(RoomCollisionBehaviorKind.None, null, BombsPass: false,
                BombLeavesAlone: true),

            [RoomCollisionType.SpikeBlock] = new(RoomCollisionBehaviorKind.Reaction, BlockReactionFamily.Spike,
                BombsPass: false, BombLeavesAlone: true),

            [RoomCollisionType.SpecialBlock] = new(RoomCollisionBehaviorKind.Reaction, BlockReactionFamily.Special,
                BombsPass: false, BombLeavesAlone: false),

            [RoomCollisionType.ShootableBlock] = new(RoomCollisionBehaviorKind.Reaction,
                BlockReactionFamily.Shootable, BombsPass: false, BombLeavesAlone: false),

            [RoomCollisionType.VerticalExtension] = new(RoomCollisionBehaviorKind.Extension, null,
                BombsPass: false, BombLeavesAlone: false),

            [RoomCollisionType.GrappleBlock] = new(RoomCollisionBehaviorKind.Reaction,
                BlockReactionFamily.Grapple, BombsPass: false, BombLeavesAlone: true),

            [RoomCollisionType.BombableBlock] = new(RoomCollisionBehaviorKind.Reaction, BlockReactionFamily.Bombable,
                BombsPass: false, BombLeavesAlone: false),
        });
}

/// <summary>What a collision type does to a body or projectile meeting it.</summary>
public static partial class RoomCollisionTypeExtensions
{
    /// <summary>
    /// Whether the type is one of the solid kinds: from the solid block through the bombable block.
    /// </summary>
    public static bool IsSolidKind(this RoomCollisionType type)
        => type is >= RoomCollisionType.SolidBlock and <= RoomCollisionType.BombableBlock;
}
