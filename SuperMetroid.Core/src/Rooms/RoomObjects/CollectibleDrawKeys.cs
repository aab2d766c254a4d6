/*
 * Pairs each collectible draw element with a text key equal to its enum member name and hands that
 * table to an InstalledKeys wrapper. The wrapper is built once, when the class is first used, and
 * every read of Installed returns that same instance.
 */
namespace SuperMetroid.Core.Rooms.RoomObjects;

using SuperMetroid.Core.Areas;

/// <summary>
/// Every draw element a collectible kind can contribute to a room sprite
/// (<see cref="SpriteContent" />). The room table installs one
/// recorded picture per element here.
/// </summary>
internal static partial class CollectibleDrawKeys {
    /// <summary>
    /// The dictionary holds 24 entries: Empty, four Chozo orb stages, a bright and a dim look for
    /// each of the four tank kinds, primary and alternate looks for the solid pair and three door
    /// pairs, and three shot block stages. Because the initializer assigns through the indexer, a
    /// repeated key would overwrite the earlier entry instead of throwing. A new CollectibleDraw
    /// value needs its own entry here, with its name written exactly.
    /// </summary>
    internal static InstalledKeys<CollectibleDraw> Installed { get; } =
        new InstalledKeys<CollectibleDraw>(
            new Dictionary<CollectibleDraw, string> {
                [CollectibleDraw.Empty] = "Empty",
                [CollectibleDraw.ChozoOrbDim] = "ChozoOrbDim",
                [CollectibleDraw.ChozoOrbGlowing] = "ChozoOrbGlowing",
                [CollectibleDraw.ChozoOrbBright] = "ChozoOrbBright",
                [CollectibleDraw.ChozoOrbBurst] = "ChozoOrbBurst",
                [CollectibleDraw.EnergyTankBright] = "EnergyTankBright",
                [CollectibleDraw.EnergyTankDim] = "EnergyTankDim",
                [CollectibleDraw.MissileTankDim] = "MissileTankDim",
                [CollectibleDraw.MissileTankBright] = "MissileTankBright",
                [CollectibleDraw.SuperMissileTankDim] = "SuperMissileTankDim",
                [CollectibleDraw.SuperMissileTankBright] = "SuperMissileTankBright",
                [CollectibleDraw.PowerBombTankBright] = "PowerBombTankBright",
                [CollectibleDraw.PowerBombTankDim] = "PowerBombTankDim",
                [CollectibleDraw.SolidPairPrimaryLook] = "SolidPairPrimaryLook",
                [CollectibleDraw.SolidPairAlternateLook] = "SolidPairAlternateLook",
                [CollectibleDraw.FirstDoorPairPrimaryLook] = "FirstDoorPairPrimaryLook",
                [CollectibleDraw.FirstDoorPairAlternateLook] = "FirstDoorPairAlternateLook",
                [CollectibleDraw.SecondDoorPairPrimaryLook] = "SecondDoorPairPrimaryLook",
                [CollectibleDraw.SecondDoorPairAlternateLook] = "SecondDoorPairAlternateLook",
                [CollectibleDraw.ThirdDoorPairPrimaryLook] = "ThirdDoorPairPrimaryLook",
                [CollectibleDraw.ThirdDoorPairAlternateLook] = "ThirdDoorPairAlternateLook",
                [CollectibleDraw.ShotBlockIntact] = "ShotBlockIntact",
                [CollectibleDraw.ShotBlockCracking] = "ShotBlockCracking",
                [CollectibleDraw.ShotBlockDust] = "ShotBlockDust",
            });
}
