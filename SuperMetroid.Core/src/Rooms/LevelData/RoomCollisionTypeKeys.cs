/*
 * Pairs each of the sixteen room collision types with a string key equal to its enum member name,
 * wrapped in InstalledKeys, and separately fixes the order in which the types are listed, from Air
 * through BombableBlock. Both tables are static getter-only properties, so each is built once when
 * the class is first used and the same instance is returned afterwards. ListedOrder names the same
 * types in the same sequence as the key table, but the two are kept apart and must be edited
 * together to stay aligned.
 */
using SuperMetroid.Core;
using System.Collections.Generic;

namespace SuperMetroid.Core.Rooms.LevelData;

/// <summary>
/// Typed keys and the list-view order.
/// </summary>
internal static partial class RoomCollisionTypeKeys
{
    /// <summary>
    /// Entries use indexer assignment, so a repeated enum value would replace the earlier string
    /// instead of throwing during type initialization.
    /// </summary>
    internal static InstalledKeys<RoomCollisionType> Installed { get; } =
        new(new Dictionary<RoomCollisionType, string>()
        {
            [RoomCollisionType.Air] = "Air",
            [RoomCollisionType.Slope] = "Slope",
            [RoomCollisionType.SpikeAir] = "SpikeAir",
            [RoomCollisionType.SpecialAir] = "SpecialAir",
            [RoomCollisionType.ShootableAir] = "ShootableAir",
            [RoomCollisionType.HorizontalExtension] = "HorizontalExtension",
            [RoomCollisionType.UnrevealedAir] = "UnrevealedAir",
            [RoomCollisionType.BombableAir] = "BombableAir",
            [RoomCollisionType.SolidBlock] = "SolidBlock",
            [RoomCollisionType.DoorBlock] = "DoorBlock",
            [RoomCollisionType.SpikeBlock] = "SpikeBlock",
            [RoomCollisionType.SpecialBlock] = "SpecialBlock",
            [RoomCollisionType.ShootableBlock] = "ShootableBlock",
            [RoomCollisionType.VerticalExtension] = "VerticalExtension",
            [RoomCollisionType.GrappleBlock] = "GrappleBlock",
            [RoomCollisionType.BombableBlock] = "BombableBlock",
        });

    /// <summary>
    /// The listed order of the collision types.
    /// </summary>
    internal static IReadOnlyList<RoomCollisionType> ListedOrder { get; } =
    [
        RoomCollisionType.Air,
        RoomCollisionType.Slope,
        RoomCollisionType.SpikeAir,
        RoomCollisionType.SpecialAir,
        RoomCollisionType.ShootableAir,
        RoomCollisionType.HorizontalExtension,
        RoomCollisionType.UnrevealedAir,
        RoomCollisionType.BombableAir,
        RoomCollisionType.SolidBlock,
        RoomCollisionType.DoorBlock,
        RoomCollisionType.SpikeBlock,
        RoomCollisionType.SpecialBlock,
        RoomCollisionType.ShootableBlock,
        RoomCollisionType.VerticalExtension,
        RoomCollisionType.GrappleBlock,
        RoomCollisionType.BombableBlock,
    ];
}
