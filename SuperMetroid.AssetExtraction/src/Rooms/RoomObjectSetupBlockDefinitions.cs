/*
 * Maps each room-object setup block to a definition pairing the collision type it gets with a flag
 * for keeping struck mirroring. Lookups go through the Blocks dictionary, and several blocks share
 * one definition instance.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.AssetExtraction.Rooms;

internal sealed partial record RoomObjectSetupBlockDefinition(RoomCollisionType WordCollision, bool KeepsStruckMirroring);

internal static partial class RoomObjectSetupBlockDefinitions
{
    /// <summary>
    /// This one instance is shared by the bomb, shot, power-bomb and super-missile parents and by
    /// CritterWallStruck, so these five blocks hold the same object.
    /// </summary>
    private static readonly RoomObjectSetupBlockDefinition Substitute = new(RoomCollisionType.Air, false);
    /// <summary>
    /// Shared by the crumble and speed-booster parents, which are the only entries whose
    /// KeepsStruckMirroring is true.
    /// </summary>
    private static readonly RoomObjectSetupBlockDefinition StruckMirroring = new(RoomCollisionType.Air, true);

    /// <summary>
    /// Every block here collides as Air except TreadmillRunning. Only the two
    /// struck-mirroring blocks keep mirroring. A block missing from this map has no definition.
    /// </summary>
    internal static readonly IReadOnlyDictionary<RoomObjectSetupBlock, RoomObjectSetupBlockDefinition> Blocks =
        new Dictionary<RoomObjectSetupBlock, RoomObjectSetupBlockDefinition>
        {
            [RoomObjectSetupBlock.BombBlockParent] = Substitute,
            [RoomObjectSetupBlock.CrumbleBlockParent] = StruckMirroring,
            [RoomObjectSetupBlock.SpeedBoosterBlockParent] = StruckMirroring,
            [RoomObjectSetupBlock.ShotBlockParent] = Substitute,
            [RoomObjectSetupBlock.PowerBombBlockParent] = Substitute,
            [RoomObjectSetupBlock.SuperMissileBlockParent] = Substitute,
            [RoomObjectSetupBlock.CritterWallStruck] = Substitute,
            [RoomObjectSetupBlock.TreadmillIdle] = new(RoomCollisionType.Air, false),
            [RoomObjectSetupBlock.TreadmillRunning] = new(RoomCollisionType.SolidBlock, false),
        };
}
