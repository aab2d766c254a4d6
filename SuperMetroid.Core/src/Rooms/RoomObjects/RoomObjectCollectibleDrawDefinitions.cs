/*
 * Holds fixed lookup data for drawing collectibles in a room: a grouping enum, three shared frame
 * draws taken from the collectible draw family, and two tables that give each tank kind and each
 * block pair a pair of looks. All of it is set up in static initializers, so it is built once when
 * the class is first used and only read afterwards.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Rooms.RoomObjects;

internal static partial class RoomObjectCollectibleDrawDefinitions
{
    /// <summary>
    /// Members take the values 0 through 5 in declaration order, so inserting or reordering a
    /// member changes the numbers of those after it.
    /// </summary>
    internal enum DrawGroup
    {
        /// <summary>
        /// As value 0, Empty is also what a DrawGroup field holds before anything is assigned to
        /// it.
        /// </summary>
        Empty,
        Orb,
        OrbBurst,
        Tank,
        OwnPicture,
        ShotReveal
    }

    /// <summary>
    /// Shared frame draws, built once from the collectible draw family.
    /// </summary>
    internal static RoomObjectFrameDraw<CollectibleDraw> Empty { get; } =
        CollectibleObjectDraws.Family.Of(CollectibleDraw.Empty);
    internal static RoomObjectFrameDraw<CollectibleDraw> OrbBurst { get; } =
        CollectibleObjectDraws.Family.Of(CollectibleDraw.ChozoOrbBurst);
    internal static RoomObjectFrameDraw<CollectibleDraw> ShotBlockIntact { get; } =
        CollectibleObjectDraws.Family.Of(CollectibleDraw.ShotBlockIntact);

    /// <summary>
    /// Only these four kinds have entries. Looking up any other kind throws KeyNotFoundException.
    /// </summary>
    internal static readonly IReadOnlyDictionary<InWorldCollectibleKind, CollectibleLookDraws> TankLooks =
        new Dictionary<InWorldCollectibleKind, CollectibleLookDraws>
        {
            [InWorldCollectibleKind.EnergyTank] = new(CollectibleDraw.EnergyTankBright, CollectibleDraw.EnergyTankDim),
            [InWorldCollectibleKind.MissileTank] = new(CollectibleDraw.MissileTankDim, CollectibleDraw.MissileTankBright),
            [InWorldCollectibleKind.SuperMissileTank] = new(CollectibleDraw.SuperMissileTankDim, CollectibleDraw.SuperMissileTankBright),
            [InWorldCollectibleKind.PowerBombTank] = new(CollectibleDraw.PowerBombTankBright, CollectibleDraw.PowerBombTankDim)
        };

    /// <summary>
    /// Each block pair maps to its primary and alternate looks.
    /// </summary>
    internal static readonly IdentityTable<CollectibleBlockPairs.Pair, CollectibleLookDraws> BlockPairLooks =
        new(new Dictionary<CollectibleBlockPairs.Pair, CollectibleLookDraws>
        {
            [CollectibleBlockPairs.Pair.Solid] = new(CollectibleDraw.SolidPairPrimaryLook, CollectibleDraw.SolidPairAlternateLook),
            [CollectibleBlockPairs.Pair.FirstDoor] = new(CollectibleDraw.FirstDoorPairPrimaryLook, CollectibleDraw.FirstDoorPairAlternateLook),
            [CollectibleBlockPairs.Pair.SecondDoor] = new(CollectibleDraw.SecondDoorPairPrimaryLook, CollectibleDraw.SecondDoorPairAlternateLook),
            [CollectibleBlockPairs.Pair.ThirdDoor] = new(CollectibleDraw.ThirdDoorPairPrimaryLook, CollectibleDraw.ThirdDoorPairAlternateLook)
        });
}
