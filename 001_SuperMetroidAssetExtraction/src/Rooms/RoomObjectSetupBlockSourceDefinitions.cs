using System.Collections.Generic;

using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.AssetExtraction.Rooms;

internal static partial class RoomObjectSetupBlockSourceDefinitions
{
    private const byte Bank = 0x84;

    /// <summary>
    /// Setup data addresses for each block kind, all in bank 0x84. A kind may list several
    /// addresses (Space three, SpeedBlock two), and each list keeps the order written here.
    /// </summary>
    internal static IReadOnlyDictionary<RoomObjectSetupBlock, IReadOnlyList<SnesAddress>> Words { get; } = new Dictionary<RoomObjectSetupBlock, IReadOnlyList<SnesAddress>>()
    {
        [RoomObjectSetupBlock.Space] = [new SnesAddress(Bank, 0xCECC), new SnesAddress(Bank, 0xCEFF), new SnesAddress(Bank, 0xCF21)],
        [RoomObjectSetupBlock.Platform] = [new SnesAddress(Bank, 0xCE4D)],
        [RoomObjectSetupBlock.SlideShotBlock] = [new SnesAddress(Bank, 0xCE29)],
        [RoomObjectSetupBlock.HorizontalExtension] = [new SnesAddress(Bank, 0xCE76)],
        [RoomObjectSetupBlock.VerticalExtension] = [new SnesAddress(Bank, 0xCF53)],
        [RoomObjectSetupBlock.ShallowIce] = [new SnesAddress(Bank, 0xCF8C)],
        [RoomObjectSetupBlock.StepDown] = [new SnesAddress(Bank, 0xB995)],
        [RoomObjectSetupBlock.SandFall] = [new SnesAddress(Bank, 0xB04E)],
        [RoomObjectSetupBlock.SpeedBlock] = [new SnesAddress(Bank, 0xAD46), new SnesAddress(Bank, 0xAD5B)],
    };
}
