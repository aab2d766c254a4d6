/*
 * Room object that sets its story event on any update where the frame's enemy deaths have reached
 * the frame's death quota.
 */
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Areas.Tourian;

internal sealed partial class MetroidRoomClearanceObject : RoomObjectBehaviour
{
    public MetroidRoomClearanceObject(StoryEvent cleared)
    {
        Cleared = cleared;
    }

    internal StoryEvent Cleared { get; }

    internal override void Update(RoomObjectPlace place, RoomObjectStepContext context)
    {
        Ensure.NotNull(place, nameof(place));

        // Fewer deaths than the quota leaves the event unset; for example, 3 of 4 returns and 4 of
        // 4 sets it. The object stays, so later updates set it again.
        if (context.Frame.EnemyDeaths < context.Frame.EnemyDeathQuota)
        {
            return;
        }

        context.RoomObjects.Events.Set(Cleared);
    }
}
