/*
 * Switches the treadmill row from idle to running. Each of the 56 blocks from the row origin gets
 * the running treadmill graphic, special-air collision and a behaviour chosen by direction.
 */
using SuperMetroid.Core.Enemies.WreckedShip;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Areas.WreckedShip;

internal sealed partial class WreckedShipTreadmillObjects
{
    internal static void RunBelt(
        RoomLevelData level,
        WreckedShipTreadmillRow row,
        WreckedShipTreadmillDirection direction,
        IRoomObjectDrawing drawing
    )
    {
        Ensure.NotNull(level, nameof(level));
        Ensure.NotNull(drawing, nameof(drawing));

        var left = row.Origin;
        // Any direction value other than Rightwards selects the leftwards behaviour, not only
        // Leftwards itself.
        var rightwards = direction == WreckedShipTreadmillDirection.Rightwards;
        var block = new RoomTerrainBlock(
            drawing.SetupBlock(RoomObjectSetupBlock.TreadmillRunning),
            RoomCollisionType.SpecialAir
        );

        for (var x = 0; x < 56; x++)
        {
            var position = left + new Offset16<RoomBlocks>(x, 0);
            // Unlike the idle setup, which only sets terrain, this also attaches a behaviour to
            // every block in the row.
            level.SetTerrainAndBehavior(
                position,
                block,
                rightwards
                    ? WreckedShipTreadmillBlockDefinitions.RightwardsBehavior
                    : WreckedShipTreadmillBlockDefinitions.LeftwardsBehavior
            );
        }
    }
}
