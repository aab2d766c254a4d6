using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.RoomObjects;
namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>
/// A grey cap door. It stays shut until its lock's condition is met, then flashes and opens on
/// the next shot. Over a door that is already opened, a blue cap takes its place.
/// </summary>
internal sealed partial class GreyDoorObject : DoorCapObject, IShootableRoomObject
{
    /// <summary>
    /// The shot that last reached this cap. The current wait takes it.
    /// </summary>
    internal readonly StrikeAwaitingRoomObject<ResidentObjectProjectileHit> strike = new();

    /// <summary>
    /// Builds grey door <paramref name="door"/>'s cap.
    /// </summary>
    internal GreyDoorObject(GreyDoorVariant variant, GreyDoorLock doorLock, PlacedDoor door) : base(variant.Orientation, DoorCapPaint.Grey)
    {
        Variant = variant;
        Lock = Ensure.NotNull(doorLock);
        Door = Ensure.NotNull(door);
    }

    /// <summary>The door this cap stands in.</summary>
    internal PlacedDoor Door { get; }

    /// <summary>
    /// Whether the cap stays open depends only on the door's record, not on this cap's phase.
    /// </summary>
    public override bool StaysOpenBehindSamus(Func<LockedDoor, bool> openedForGood) => Door.IsOpenedForGood(openedForGood);

    /// <summary>The kind of grey door this cap belongs to.</summary>
    internal GreyDoorVariant Variant { get; }

    /// <summary>The condition that unlocks this cap.</summary>
    internal GreyDoorLock Lock { get; }

    /// <summary>Where the cap stands in its close, lock, flash and open cycle.</summary>
    internal GreyDoorPhase Phase { get; set; }

    /// <summary>What this cap currently waits on. <see cref="GreyDoorWait.Nothing"/> while it opens or blinks.</summary>
    internal GreyDoorWait Waits { get; set; }

    /// <summary>
    /// Collects the shot that reaches this cap.
    /// </summary>
    public void Strike(ResidentObjectProjectileHit hit)
    {
        strike.Land(hit);
    }

    /// <summary>
    /// Closes the cap behind Samus. A cap that closes only after bombs are collected is held
    /// open first.
    /// </summary>
    public override void CloseBehindSamus()
    {
        // These caps stay held open until bombs are collected, and only then close.
        if (Variant.Closing == GreyDoorClosing.AfterBombs)
        {
            Phase = GreyDoorPhase.HeldOpen;
            PlayFromNextUpdate(GreyDoorDefinitions.BombTorizoHeldOpen);
            return;
        }

        Phase = GreyDoorPhase.Closing;
        PlayFromNextUpdate(DoorCapSequenceDefinitions.CapClosing);
    }

    /// <summary>
    /// Lets the current wait react first; when it does not, plays the cap's own sequence.
    /// </summary>
    internal override void Update(RoomObjectPlace place, RoomObjectStepContext context)
    {
        Ensure.NotNull(place);
        // When a wait reacts, the base sequence does not advance in that frame, so a newly started
        // sequence is not stepped twice.
        if (!React(place, context))
        {
            base.Update(place, context);
        }
    }

    /// <summary>
    /// Built once per cap on first use; the entries capture this cap's state, so they cannot be
    /// static.
    /// </summary>
    IdentityTable<GreyDoorWait, Func<RoomObjectPlace, RoomObjectStepContext, GreyDoorObjects, bool>> ReactForGreyDoorWait => field ??= new IdentityTable<GreyDoorWait, Func<RoomObjectPlace, RoomObjectStepContext, GreyDoorObjects, bool>>(new Dictionary<GreyDoorWait, Func<RoomObjectPlace, RoomObjectStepContext, GreyDoorObjects, bool>>
    {
        [GreyDoorWait.Nothing] = static (_, _, _) => false,
        // Until the lock's condition is met a shot only queues the dud sound. Once it is met
        // the unlock is recorded, a pending shot is dropped and the cap starts to flash.
        [GreyDoorWait.Condition] = (place, context, doors) =>
        {
            if (!Lock.IsUnlocked(context.Frame))
            {
                // Taking the shot clears it, so each shot while locked queues the dud sound once
                // and none carries over to the flashing wait.
                if (strike.Take() is not null)
                {
                    doors.QueueDudSound();
                }

                return false;
            }

            Lock.RecordUnlocked();
            // Drops a shot that landed before or on the unlock frame, so only a shot fired after
            // the flash begins opens the door.
            strike.Take();
            Waits = GreyDoorWait.Shot;
            Phase = GreyDoorPhase.Flashing;
            Play(GreyDoorDefinitions.Flash, place, context);
            return true;
        },
        // A shot opens the door.
        [GreyDoorWait.Shot] = (place, context, doors) =>
        {
            // A frame with no shot returns false, so the flash keeps playing through the base
            // update.
            if (strike.Take() is null) return false;
            Open(place, context);
            return true;
        },
    });

    bool React(RoomObjectPlace place, RoomObjectStepContext context)
    {
        GreyDoorObjects doors = context.RoomObjects.GreyDoors;
        return ReactForGreyDoorWait[Waits].Invoke(place, context, doors);
    }

    IdentityTable<GreyDoorPhase, Action<RoomObjectPlace, RoomObjectStepContext>> SequenceEndedForGreyDoorPhase => field ??= new IdentityTable<GreyDoorPhase, Action<RoomObjectPlace, RoomObjectStepContext>>(new Dictionary<GreyDoorPhase, Action<RoomObjectPlace, RoomObjectStepContext>>
    {
        // Not yet looked at: read the door.
        [GreyDoorPhase.Placed] = (place, context) => Look(place, context),
        // Closed behind Samus: read the door's record again.
        [GreyDoorPhase.Closing] = (place, context) => Look(place, context),
        // Held open until bombs are collected.
        [GreyDoorPhase.HeldOpen] = (place, context) =>
        {
            if (context.Frame.CollectedItems.HasAny(SamusEquipmentFlags.Bombs))
            {
                Phase = GreyDoorPhase.Closing;
                Play(GreyDoorDefinitions.BombTorizoClosing, place, context);
            }
            else
            {
                // Replays the held-open sequence, so the bomb check repeats each time it ends.
                Play(GreyDoorDefinitions.BombTorizoHeldOpen, place, context);
            }
        },
        // Shut and waiting on its lock; nothing to do.
        [GreyDoorPhase.Locked] = static (_, _) => { },
        // never plays out
        [GreyDoorPhase.Flashing] = static (_, _) => throw new InvalidOperationException("An unlocked grey cap flashes until a shot opens it; its flash never ends."),
        // An opened grey cap is removed.
        [GreyDoorPhase.Opening] = static (place, context) =>
            context.RoomObjects.DeleteObject(place),
    });

    private protected override void SequenceEnded(RoomObjectPlace place, RoomObjectStepContext context)
    {
        // Every phase needs an entry here; a flashing cap throws if its sequence ever ends.
        SequenceEndedForGreyDoorPhase[Phase].Invoke(place, context);
    }

    void Look(RoomObjectPlace place, RoomObjectStepContext context)
    {
        // Over an opened door a blue cap takes over at once.
        if (context.RoomObjects.DoorObjects.IsDoorOpened(Door))
        {
            // The blue cap replaces this one, so nothing here may change phase or wait after it.
            BlueDoorCapObject.TakeOver(place, context, Orientation, Door);
            return;
        }

        // Otherwise the cap stands shut and waits on its lock.
        Waits = GreyDoorWait.Condition;
        Phase = GreyDoorPhase.Locked;
        Play(GreyDoorDefinitions.Locked, place, context);
    }

    void Open(RoomObjectPlace place, RoomObjectStepContext context)
    {
        // Recording it first means any later look over this door hands over to a blue cap instead
        // of relocking.
        context.RoomObjects.DoorObjects.RecordDoorOpened(Door);
        Waits = GreyDoorWait.Nothing;
        Phase = GreyDoorPhase.Opening;
        Play(GreyDoorDefinitions.Opening, place, context);
    }
}
