/*
 * Base for requests aimed at a downward gate, holding that gate's block position in the room.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.RoomObjects;

public abstract partial record DownwardGateProjectileRequest
{
    private readonly Position16<RoomBlocks> roomObjectBlock;

    public Position16<RoomBlocks> RoomObjectBlock => roomObjectBlock;

    /// <summary>
    /// Subtypes implement this to route themselves through reactions with the caller's context.
    /// </summary>
    internal abstract void React<TContext>(DownwardGateProjectileRequestReactions<TContext> reactions, TContext context);

    /// <summary>
    /// private protected limits subclassing to derived types within this assembly.
    /// </summary>
    private protected DownwardGateProjectileRequest(Position16<RoomBlocks> roomObjectBlock)
    {
        this.roomObjectBlock = roomObjectBlock;
    }
}
