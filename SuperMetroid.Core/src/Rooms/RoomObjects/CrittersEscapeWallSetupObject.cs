namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>Removes the script-only setup block as soon as it is updated.</summary>
internal sealed partial class CrittersEscapeWallSetupObject : RoomObjectBehaviour
{
    internal override void Update(RoomObjectPlace place, RoomObjectStepContext context)
    {
        place = Ensure.NotNull(place);
        // Deleting on the first update keeps this block from lasting beyond one step.
        context.RoomObjects.DeleteObject(place);
    }
}
