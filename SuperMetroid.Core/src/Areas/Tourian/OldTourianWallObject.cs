/*
 * Wall room object run as a phase machine: Starting moves to Waiting, and Waiting watches for
 * Samus to pass the wake point. Once she does, it spawns the explosion, draws the open wall and
 * moves to Opened. Opened deletes the object on the next update, and Update dispatches to the
 * current Phase's handler through a table.
 */
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Areas.Tourian;

internal sealed partial class OldTourianWallObject : RoomObjectBehaviour
{
    private readonly IRoomSamusAccess _samus;
    private readonly IOldTourianWallExplosion _explosion;

    public OldTourianWallObject(IRoomSamusAccess samus, IOldTourianWallExplosion explosion)
    {
        _samus = samus;
        _explosion = explosion;
    }

    internal OldTourianWallPhase Phase { get; private set; }

    /// <summary>
    /// The table is built on first access through the field keyword and then reused. Its lambdas
    /// capture this instance, so they can read _samus and set Phase.
    /// </summary>
    private IdentityTable<OldTourianWallPhase, Action<RoomObjectPlace, RoomObjectStepContext>> UpdateForOldTourianWallPhase =>
        field ??= new(new Dictionary<OldTourianWallPhase, Action<RoomObjectPlace, RoomObjectStepContext>>()
        {
            [OldTourianWallPhase.Starting] = (place, context) => Phase = OldTourianWallPhase.Waiting,

            [OldTourianWallPhase.Waiting] = (place, context) =>
            {
                IRoomSamus samus = _samus.Current;

                if (!OldTourianEscapeShaftWallObjectDefinitions.WakePoint.IsPassedBy(samus))
                {
                    return;
                }

                // The spawn, the open-wall draw and the phase change all happen in one update, so
                // each runs once before Opened takes over.
                _explosion.SpawnOldTourianEscapeShaftWallExplosion();
                context.Draw(place, OldTourianEscapeShaftWallObjectDefinitions.OpenWallDraw);
                Phase = OldTourianWallPhase.Opened;
            },

            [OldTourianWallPhase.Opened] = (place, context) =>
            {
                // Deletion comes one update after opening, so the open-wall draw is issued before
                // the object is removed.
                context.RoomObjects.DeleteObject(place);
            },
        });

    internal override void Update(RoomObjectPlace place, RoomObjectStepContext context)
    {
        Ensure.NotNull(place, nameof(place));

        UpdateForOldTourianWallPhase[Phase]
            .Invoke(place, context);
    }
}
