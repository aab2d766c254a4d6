namespace SuperMetroid.Core.Rooms.RoomObjects;

using SuperMetroid.Core.Areas;

/// <summary>
/// Every draw element a collectible kind can contribute to a room sprite
/// (<see cref="SpriteContent" />). The room table installs one
/// recorded picture per element here.
/// </summary>
internal static partial class CollectibleDrawKeys {
    /// <summary>
    /// Each draw element maps to a string equal to its own enum member name, and the room table
    /// installs one recorded picture for each element listed here. Renaming a member therefore
    /// needs the same change to its string to keep the two equal. The indexer initializer lets a
    /// repeated element replace an earlier entry without error.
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
                [CollectibleDraw.CrystalFlashPickupProcessing] = "CrystalFlashPickupProcessing",
                [CollectibleDraw.HiddenLargeMissilePickupProcessing] = "HiddenLargeMissilePickupProcessing",
                [CollectibleDraw.HiddenLargeMissilePickupSetup] = "HiddenLargeMissilePickupSetup",
                [CollectibleDraw.HiddenPowerBombPickupProcessing] = "HiddenPowerBombPickupProcessing",
                [CollectibleDraw.HiddenPowerBombPickupSetup] = "HiddenPowerBombPickupSetup",
                [CollectibleDraw.HiddenSmallMissilePickupProcessing] = "HiddenSmallMissilePickupProcessing",
                [CollectibleDraw.HiddenSmallMissilePickupSetup] = "HiddenSmallMissilePickupSetup",
                [CollectibleDraw.HiddenSuperMissilePickupProcessing] = "HiddenSuperMissilePickupProcessing",
                [CollectibleDraw.HiddenSuperMissilePickupSetup] = "HiddenSuperMissilePickupSetup",
                [CollectibleDraw.Item1ETank] = "Item1ETank",
                [CollectibleDraw.Item1Super] = "Item1Super",
                [CollectibleDraw.Item25Missile] = "Item25Missile",
                [CollectibleDraw.Item2ETank] = "Item2ETank",
                [CollectibleDraw.Item2Missile] = "Item2Missile",
                [CollectibleDraw.Item3ETank] = "Item3ETank",
                [CollectibleDraw.Item3Missile] = "Item3Missile",
                [CollectibleDraw.Item4ETank] = "Item4ETank",
                [CollectibleDraw.Item4Missile] = "Item4Missile",
                [CollectibleDraw.Item5ETank] = "Item5ETank",
                [CollectibleDraw.Item5Missile] = "Item5Missile",
                [CollectibleDraw.Item6ETank] = "Item6ETank",
                [CollectibleDraw.ItemBit1] = "ItemBit1",
                [CollectibleDraw.ItemBit10] = "ItemBit10",
                [CollectibleDraw.ItemBit100] = "ItemBit100",
                [CollectibleDraw.ItemBit2] = "ItemBit2",
                [CollectibleDraw.ItemBit20] = "ItemBit20",
                [CollectibleDraw.ItemBit200] = "ItemBit200",
                [CollectibleDraw.ItemBit21] = "ItemBit21",
                [CollectibleDraw.ItemBit40] = "ItemBit40",
                [CollectibleDraw.ItemBit400] = "ItemBit400",
                [CollectibleDraw.ItemBit80] = "ItemBit80",
                [CollectibleDraw.ItemBitTableStart] = "ItemBitTableStart",
                [CollectibleDraw.LoneLargeEnergyPickupProcessing] = "LoneLargeEnergyPickupProcessing",
                [CollectibleDraw.LoneLargeEnergyPickupSetup] = "LoneLargeEnergyPickupSetup",
                [CollectibleDraw.LoneLargeMissilePickupProcessing] = "LoneLargeMissilePickupProcessing",
                [CollectibleDraw.LoneLargeMissilePickupSetup] = "LoneLargeMissilePickupSetup",
                [CollectibleDraw.LonePowerBombPickupProcessing] = "LonePowerBombPickupProcessing",
                [CollectibleDraw.LonePowerBombPickupSetup] = "LonePowerBombPickupSetup",
                [CollectibleDraw.LoneSmallEnergyPickupProcessing] = "LoneSmallEnergyPickupProcessing",
                [CollectibleDraw.LoneSmallEnergyPickupSetup] = "LoneSmallEnergyPickupSetup",
                [CollectibleDraw.LoneSmallMissilePickupProcessing] = "LoneSmallMissilePickupProcessing",
                [CollectibleDraw.LoneSmallMissilePickupSetup] = "LoneSmallMissilePickupSetup",
                [CollectibleDraw.LoneSuperMissilePickupProcessing] = "LoneSuperMissilePickupProcessing",
                [CollectibleDraw.LoneSuperMissilePickupSetup] = "LoneSuperMissilePickupSetup",
                [CollectibleDraw.ReserveTank] = "ReserveTank",
                [CollectibleDraw.TallLargeEnergyDropSetup] = "TallLargeEnergyDropSetup",
                [CollectibleDraw.TallLargeMissileDropSetup] = "TallLargeMissileDropSetup",
                [CollectibleDraw.TallPowerBombDropSetup] = "TallPowerBombDropSetup",
                [CollectibleDraw.TallSmallEnergyDropSetup] = "TallSmallEnergyDropSetup",
                [CollectibleDraw.TallSmallMissileDropSetup] = "TallSmallMissileDropSetup",
                [CollectibleDraw.TallSuperMissileDropSetup] = "TallSuperMissileDropSetup",
            });
}
