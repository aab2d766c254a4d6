using System.Collections.Generic;

using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.AssetExtraction.Rooms;

internal static partial class RoomObjectSetupBlockSourceDefinitions
{
    private const byte Bank = 0x84;

    /// <summary>
    /// Setup data addresses for each block kind, all in bank 0x84. A kind may list several
    /// addresses (BombBlockParent three, TreadmillRunning two), and each list keeps the order written here.
    /// </summary>
    internal static IReadOnlyDictionary<RoomObjectSetupBlock, IReadOnlyList<SnesAddress>> Words { get; } = new Dictionary<RoomObjectSetupBlock, IReadOnlyList<SnesAddress>>()
    {
        [RoomObjectSetupBlock.BombBlockParent] = [new SnesAddress(Bank, 0xCECC), new SnesAddress(Bank, 0xCEFF), new SnesAddress(Bank, 0xCF21)],
        [RoomObjectSetupBlock.CrumbleBlockParent] = [new SnesAddress(Bank, 0xCE4D)],
        [RoomObjectSetupBlock.SpeedBoosterBlockParent] = [new SnesAddress(Bank, 0xCE29)],
        [RoomObjectSetupBlock.ShotBlockParent] = [new SnesAddress(Bank, 0xCE76)],
        [RoomObjectSetupBlock.PowerBombBlockParent] = [new SnesAddress(Bank, 0xCF53)],
        [RoomObjectSetupBlock.SuperMissileBlockParent] = [new SnesAddress(Bank, 0xCF8C)],
        [RoomObjectSetupBlock.CritterWallStruck] = [new SnesAddress(Bank, 0xB995)],
        [RoomObjectSetupBlock.TreadmillIdle] = [new SnesAddress(Bank, 0xB04E)],
        [RoomObjectSetupBlock.TreadmillRunning] = [new SnesAddress(Bank, 0xAD46), new SnesAddress(Bank, 0xAD5B)],
    };
}
