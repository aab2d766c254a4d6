/*
 * Tracks one slot for a room object: it is free, claimed and awaiting an object, holding a
 * behaviour, or holding a behaviour that is also a door behind Samus. Claim takes a free slot,
 * Become or BecomeDoor fills it, Replace swaps in another door object, and Delete frees it again.
 * Behaviour and Door read their values from the current holding.
 */
using System;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.RoomObjects;

internal sealed partial class RoomObjectPlace
{
    private Holding _holding = Holding.Free;

    /// <summary>
    /// Free and awaiting slots yield null.
    /// </summary>
    internal RoomObjectBehaviour? Behaviour
        => _holding switch
        {
            Holding.Held held => held.Behaviour,
            Holding.HeldInDoor door => door.Behaviour,
            _ => null
        };

    /// <summary>
    /// The door and its behaviour are the same object, stored in both record fields.
    /// </summary>
    internal IDoorBehindSamus? Door
        => _holding is Holding.HeldInDoor door ? door.Standing : null;

    /// <summary>
    /// An awaiting slot counts as active, so Claim on it throws and Replace on it succeeds.
    /// </summary>
    public bool Active => _holding is not Holding.Nothing;

    public Position16<RoomBlocks> Block { get; set; }

    internal void Become(RoomObjectBehaviour behaviour)
    {
        Ensure.NotNull(behaviour, nameof(behaviour));
        _holding = new Holding.Held(behaviour);
    }

    internal void BecomeDoor<TDoor>(TDoor door) where TDoor : RoomObjectBehaviour, IDoorBehindSamus
    {
        Ensure.NotNull(door, nameof(door));
        _holding = new Holding.HeldInDoor(door, door);
    }

    internal void Replace<TDoor>(TDoor next) where TDoor : RoomObjectBehaviour, IDoorBehindSamus
    {
        Ensure.NotNull(next, nameof(next));
        if (!Active)
            throw new InvalidOperationException("Only an occupied room-object place can turn into another typed room object.");
        _holding = new Holding.HeldInDoor(next, next);
    }

    internal void Claim()
    {
        if (Active)
            throw new InvalidOperationException("A room-object place is taken only while it is free.");
        // Claim and Delete both reset Block, so a reused slot starts with no stale position.
        Block = default;
        _holding = Holding.AwaitingObject;
    }

    internal void Delete()
    {
        Block = default;
        _holding = Holding.Free;
    }

    private abstract partial record Holding
    {
        /// <summary>
        /// With a private constructor, only the nested records can derive from Holding.
        /// </summary>
        private Holding()
        {
        }

        internal static Holding Free { get; } = new Nothing();
        internal static Holding AwaitingObject { get; } = new Awaiting();

        internal sealed partial record Nothing : Holding;
        internal sealed partial record Awaiting : Holding;
        internal sealed partial record Held(RoomObjectBehaviour Behaviour) : Holding;
        internal sealed partial record HeldInDoor(RoomObjectBehaviour Behaviour, IDoorBehindSamus Standing) : Holding;
    }
}
