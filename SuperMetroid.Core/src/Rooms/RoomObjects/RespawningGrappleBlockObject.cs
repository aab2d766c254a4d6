using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>A grapple breakable that exists again three seconds after Room reset.</summary>
internal sealed partial class RespawningGrappleBlockObject(RoomTerrainBlock savedTerrain)
    : BlockReactionObject(
        BlockReactionChangeDefinitions.RespawningBreakableGrappleBlock,
        savedTerrain
    )
{
    // The breakable source terrain stays authored; only this Room-instance behavior becomes grapple.
    private protected override void RestoreBlock(
        RoomObjectPlace place,
        RoomObjectStepContext context,
        RoomTerrainBlock saved
    )
    {
        // place.Block is read before the base call runs, so the null check has to come first.
        Ensure.NotNull(place, nameof(place));
        // Only this block's behavior becomes grapple; the base call then writes back the saved
        // terrain.
        context.Level.SetBehavior(place.Block, BlockReactionObjectDefinitions.RespawningGrappleBehavior);
        base.RestoreBlock(place, context, saved);
    }
}
