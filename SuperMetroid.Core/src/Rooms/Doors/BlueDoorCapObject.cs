/*
 * Runs a blue door cap as a room object. It plays an opening or closing animation, and when that
 * ends it either deletes itself or settles closed, which makes the door block react to shots
 * again. A cap is shot open, created closing, or taken over from a placed door, and that origin
 * decides whether the door stays open behind Samus. When a sequence ends, the current Phase picks
 * the next step: Closing leads to Close, while Opening and Closed delete the object.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Rooms.Doors;

[StateGraph]
internal sealed partial class BlueDoorCapObject : DoorCapObject
{
    /// <summary>
    /// Built lazily by SequenceEndedForBlueDoorCapPhase on first use, so the lambdas capture this
    /// instance.
    /// </summary>
    private IdentityTable<BlueDoorCapPhase, Action<RoomObjects.RoomObjectPlace, RoomObjects.RoomObjectStepContext>>? sequenceEndedForBlueDoorCapPhase;

    internal CapOrigin Origin { get; }

    internal BlueDoorCapPhase Phase { get; set; }

    public override bool StaysOpenBehindSamus(Func<LockedDoor, bool> openedForGood)
        => Origin.StaysOpen(openedForGood);

    public override void CloseBehindSamus()
    {
        // Phase is set before the sequence starts so that, when it ends, SequenceEnded dispatches
        // to Close.
        Phase = BlueDoorCapPhase.Closing;
        PlayFromNextUpdate(DoorCapSequenceDefinitions.BlueClosing);
    }

    internal static void TakeOver(
        RoomObjects.RoomObjectPlace place, RoomObjects.RoomObjectStepContext context,
        ColoredDoorOrientation orientation, PlacedDoor door)
    {
        Ensure.NotNull(place);

        var cap = new BlueDoorCapObject(orientation, door);

        // The cap must occupy the place before Close runs, because Close sets behavior on that
        // place's block and plays the closed sequence on this object.
        place.Replace(cap);

        cap.Close(place, context);
    }

    internal static BlueDoorCapObject Opening(
        ColoredDoorOrientation orientation, Compatibility.ShotOpenedCapClosing<LockedDoor> shotCapClosing)
        => new(orientation, BlueDoorCapPhase.Opening, DoorCapSequenceDefinitions.BlueOpening, new CapOrigin.ShotOpenedCap(Ensure.NotNull(shotCapClosing, nameof(shotCapClosing))));

    internal static BlueDoorCapObject Closing(ColoredDoorOrientation orientation) =>
        new(orientation, BlueDoorCapPhase.Closing, DoorCapSequenceDefinitions.BlueClosing, CapOrigin.ClosingCap.Instance);

    private BlueDoorCapObject(
        ColoredDoorOrientation orientation, BlueDoorCapPhase phase,
        Animation.Animation<DoorCapSegment> sequence, CapOrigin origin)
        : base(orientation, DoorCapPaint.Blue)
    {
        Phase = phase;

        Origin = origin;

        PlayFromNextUpdate(sequence);
    }

    /// <summary>
    /// Starts no sequence of its own; TakeOver calls Close right after, and Close plays the closed
    /// sequence.
    /// </summary>
    private BlueDoorCapObject(ColoredDoorOrientation orientation, PlacedDoor door)
        : base(orientation, DoorCapPaint.Blue)
    {
        Phase = BlueDoorCapPhase.Closed;

        Origin = new CapOrigin.TakenOverCap(Ensure.NotNull(door));
    }

    /// <summary>
    /// Dispatch reads Phase at the moment the sequence ends, so any phase change before then
    /// redirects what happens next.
    /// </summary>
    private protected override void SequenceEnded(RoomObjects.RoomObjectPlace place, RoomObjects.RoomObjectStepContext context)
        => SequenceEndedForBlueDoorCapPhase[Phase].Invoke(place, context);

    private IdentityTable<BlueDoorCapPhase, Action<RoomObjects.RoomObjectPlace, RoomObjects.RoomObjectStepContext>> SequenceEndedForBlueDoorCapPhase => sequenceEndedForBlueDoorCapPhase ??= new(
        new Dictionary<BlueDoorCapPhase, Action<RoomObjects.RoomObjectPlace, RoomObjects.RoomObjectStepContext>>
        {
            [BlueDoorCapPhase.Closing] = (place, context) => Close(place, context),

            [BlueDoorCapPhase.Opening] = (place, context) => context.RoomObjects.DeleteObject(place),

            [BlueDoorCapPhase.Closed] = (place, context) => context.RoomObjects.DeleteObject(place)
        });

    private void Close(RoomObjects.RoomObjectPlace place, RoomObjects.RoomObjectStepContext context)
    {
        Phase = BlueDoorCapPhase.Closed;

        context.Level.SetBehavior(
            place.Block,
            LevelData.RoomBlockBehavior.Reacting(
                LevelData.BlockReactionDefinitions.BlueDoorCaps.ReactionFor(Orientation)));

        // When this sequence ends, the Closed entry deletes the cap, but the reacting block
        // behavior set above remains.
        Play(DoorCapSequenceDefinitions.BlueClosed, place, context);
    }

    [StateGraph]
    internal abstract partial record CapOrigin
    {
        /// <summary>
        /// The private constructor limits subclasses to the three nested records.
        /// </summary>
        private CapOrigin()
        {
        }

        internal abstract bool StaysOpen(Func<LockedDoor, bool> openedForGood);

        [StateGraph]
        internal sealed partial record ShotOpenedCap(Compatibility.ShotOpenedCapClosing<LockedDoor> Rule) : CapOrigin
        {
            internal override bool StaysOpen(Func<LockedDoor, bool> openedForGood) => Rule.StaysOpen(openedForGood);
        }

        [StateGraph]
        internal sealed partial record ClosingCap : CapOrigin
        {
            /// <summary>
            /// ClosingCap carries no data, so one shared instance serves every cap created closing;
            /// it always reports false.
            /// </summary>
            internal static ClosingCap Instance { get; } = new();

            private ClosingCap()
            {
            }

            internal override bool StaysOpen(Func<LockedDoor, bool> openedForGood) => false;
        }

        [StateGraph]
        internal sealed partial record TakenOverCap(PlacedDoor Door) : CapOrigin
        {
            internal override bool StaysOpen(Func<LockedDoor, bool> openedForGood) => Door.IsOpenedForGood(openedForGood);
        }
    }
}
