/*
 * A projectile request that names only the gate's block and no bullet kind; React passes it, with
 * the caller's context, to the wake slot of the reactions record.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.RoomObjects;

public sealed partial record DownwardGateProjectileWake(
    Position16<RoomBlocks> RoomObjectBlock) : DownwardGateProjectileRequest(RoomObjectBlock)
{
    internal override void React<TContext>(DownwardGateProjectileRequestReactions<TContext> reactions, TContext context)
    {
        Ensure.NotNull(reactions, nameof(reactions)).DownwardGateProjectileWake(this, context);
    }
}
