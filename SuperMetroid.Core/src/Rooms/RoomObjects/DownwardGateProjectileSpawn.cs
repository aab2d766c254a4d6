using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.RoomObjects;

// Request-shaped spawn: which bullet kind and which block to emit them from.
public sealed partial record DownwardGateProjectileSpawn(
    DownwardGateProjectileKind Kind,
    Position16<RoomBlocks> RoomObjectBlock) : DownwardGateProjectileRequest(RoomObjectBlock)
{
    internal override void React<TContext>(DownwardGateProjectileRequestReactions<TContext> reactions, TContext context)
    {
        // Routes only to the spawn slot, passing this request and the caller's context; the wake
        // handler never runs here.
        Ensure.NotNull(reactions, nameof(reactions)).DownwardGateProjectileSpawn(this, context);
    }
}
