using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.AssetExtraction.Rooms;

internal sealed partial record RoomObjectSetupBlockDefinition(RoomCollisionType WordCollision, bool KeepsStruckMirroring);

internal static partial class RoomObjectSetupBlockDefinitions
{
    private static readonly RoomObjectSetupBlockDefinition Substitute = new(RoomCollisionType.Air, false);
    private static readonly RoomObjectSetupBlockDefinition StruckMirroring = new(RoomCollisionType.Air, true);

    /// <summary>
    /// Every block here collides as Air except SolidFake, which is Treadmill. Only the two
    /// struck-mirroring blocks keep mirroring. A block missing from this map has no definition.
    /// </summary>
    internal static readonly IReadOnlyDictionary<RoomObjectSetupBlock, RoomObjectSetupBlockDefinition> Blocks =
        new Dictionary<RoomObjectSetupBlock, RoomObjectSetupBlockDefinition>
        {
            [RoomObjectSetupBlock.Passable] = Substitute,
            [RoomObjectSetupBlock.StruckMirroringHorizontal] = StruckMirroring,
            [RoomObjectSetupBlock.StruckMirroringVertical] = StruckMirroring,
            [RoomObjectSetupBlock.GoldChozoOrbHorizontal] = Substitute,
            [RoomObjectSetupBlock.GoldChozoOrbVertical] = Substitute,
            [RoomObjectSetupBlock.ClosedBarrier] = Substitute,
            [RoomObjectSetupBlock.RedDoorSides] = Substitute,
            [RoomObjectSetupBlock.NonScrollWithSolidity] = new(RoomCollisionType.Air, false),
            [RoomObjectSetupBlock.SolidFake] = new(RoomCollisionType.SolidBlock, false),
        };
}
