/*
 * A one-shot room object: on its update it turns the treadmill row into a running belt when the
 * area boss is defeated, and otherwise leaves the idle blocks alone. In both cases it then removes
 * itself.
 */
using SuperMetroid.Core.Enemies.WreckedShip;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Areas.WreckedShip;

internal sealed partial class WreckedShipTreadmillObject(
    WreckedShipTreadmillRow row,
    WreckedShipTreadmillDirection direction,
    bool areaBossDefeated
) : RoomObjectBehaviour, IStateGraphNode
{
    internal WreckedShipTreadmillDirection Direction { get; } = direction;

    internal bool AreaBossDefeated { get; } = areaBossDefeated;

    internal override void Update(
        RoomObjectPlace place,
        RoomObjectStepContext context
    )
    {
        Ensure.NotNull(place, nameof(place));

        if (AreaBossDefeated)
        {
            WreckedShipTreadmillObjects.RunBelt(
                context.Level,
                row,
                Direction,
                context.RoomObjects.Drawing
            );
        }

        // Deletion happens on both branches, so the belt is rewritten at most once per spawn and
        // is not re-run on later frames.
        context.RoomObjects.DeleteObject(place);
    }
}
