/*
 * Room object that, once past its Starting phase, checks Samus against a trigger point on each
 * update. When she passes it, the object passes 16 and the defined rise speed to the room liquid's
 * MoveLiquidAfter, then deletes itself.
 */
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Areas.Tourian;

internal sealed partial class EscapeAcidRiseObject : RoomObjectBehaviour
{
    private readonly IRoomSamusAccess _samus;
    private readonly IRoomLiquid _roomFx;
    private EscapeAcidRisePhase _phase;

    public EscapeAcidRiseObject(IRoomSamusAccess samus, IRoomLiquid roomFx)
    {
        _samus = samus;
        _roomFx = roomFx;
    }

    internal override void Update(RoomObjectPlace place, RoomObjectStepContext context)
    {
        Ensure.NotNull(place, nameof(place));

        // While the phase is Starting, an update only switches it to Watching and returns, so the
        // trigger check begins on the following update.
        if (_phase == EscapeAcidRisePhase.Starting)
        {
            _phase = EscapeAcidRisePhase.Watching;
            return;
        }

        IRoomSamus samus = _samus.Current;

        if (!EscapeAcidRiseObjectDefinitions.TriggerPoint.IsPassedBy(samus))
        {
            return;
        }

        _roomFx.MoveLiquidAfter(
            16,
            EscapeAcidRiseObjectDefinitions.RiseSpeed);

        // Deleting the object right after the call means the liquid move is requested once and not
        // on every later update.
        context.RoomObjects.DeleteObject(place);
    }
}
