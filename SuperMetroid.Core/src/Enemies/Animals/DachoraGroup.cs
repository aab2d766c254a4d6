/*
 * Builds the room placements for one Dachora group, a visible runner plus hidden speed-boost
 * echoes, and holds the group's timing constants.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Animals;

internal static partial class DachoraTimingDefinitions
{
    internal const int BlinkDuration = 120;
    internal const int ChargeDuration = 60;
    internal const int EchoPlacementInterval = 1;
    internal const int EchoLifetime = 8;
}

internal static partial class DachoraTrail
{
    internal const int EchoCount = 4;

    internal static RoomEnemyPlacement[] Placed(
        EnemyPlacing placing,
        EnemyContact contact,
        EnemyProcessing processing,
        HorizontalDirection facing)
    {
        var runner = new RoomEnemyPlacement(
            EnemyDefinitionId.Dachora,
            placing,
            contact,
            processing,
            EnemyPresence.None,
            false,
            new DachoraSpawnSettings(facing, DachoraRole.Runner));
        var echo = new RoomEnemyPlacement(
            EnemyDefinitionId.Dachora,
            placing,
            contact,
            processing,
            EnemyPresence.Hidden,
            false,
            new DachoraSpawnSettings(facing, DachoraRole.SpeedBoostEcho));
        // Runner comes first, followed by echo repeated EchoCount times. All entries share the
        // caller's placing, contact, processing and facing, and differ only in presence and role.
        return [runner, .. DefinitionRun.Repeated(echo, EchoCount)];
    }
}
