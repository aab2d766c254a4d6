/*
 * Base record for a request tied to one room block position; only derived types in this assembly
 * can construct it, and each supplies Spawn.
 */
using SuperMetroid.Core.Spatial;
namespace SuperMetroid.Core.Rooms.RoomObjects;

public abstract partial record RoomObjectProjectileRequest
{
    private protected RoomObjectProjectileRequest(Position16<RoomBlocks> roomObjectBlock) {
        RoomObjectBlock = roomObjectBlock;
    }
    public Position16<RoomBlocks> RoomObjectBlock { get; }

    internal abstract void Spawn();
}
