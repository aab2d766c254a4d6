/*
 * Runs one eye-door part as a silent sequenced room object, drawing each pose frame of its current
 * sequence. When a sequence ends, the current phase picks the follow-up from a table: a placed
 * part deletes itself if its door is already opened, otherwise it starts watching Samus, replaying
 * the pulse sequence while she is within reach and the still one when she is not. Each update of a
 * watching part first checks the door and deletes the part once it opens.
 */
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Doors;

internal abstract class EyeDoorPartObject : SilentSequencedRoomObject<EyeDoorPartSegment, EyeDoorPartPose>
{
    private protected EyeDoorPartObject(EyeDoorPart part, PlacedDoor door) : base(EyeDoorSequenceDefinitions.PartSegments)
    {
        Part = part;
        Door = Ensure.NotNull(door, nameof(door));
    }

    internal EyeDoorPart Part { get; }
    internal EyeDoorOrientation Orientation => Part.Orientation;
    internal PlacedDoor Door { get; }
    internal EyeDoorPartPhase Phase { get; set; } = EyeDoorPartPhase.Placed;
    internal bool WaitsForOpenedDoor { get; set; }

    /// <summary>
    /// Setting this phase makes the end of the current sequence delete the part rather than loop
    /// the eye.
    /// </summary>
    private protected void LeaveOnNextUpdate()
    {
        Phase = EyeDoorPartPhase.ClosingBehindSamus;
        EndOnNextUpdate();
    }

    internal override void Update(RoomObjectPlace place, RoomObjectStepContext context)
    {
        Ensure.NotNull(place, nameof(place));
        // When React deletes the part, the base sequence step is skipped for that update.
        if (!React(place, context)) base.Update(place, context);
    }

    private bool React(RoomObjectPlace place, RoomObjectStepContext context)
    {
        // Parts poll the door only while WaitsForOpenedDoor is set, which the Placed entry below
        // does after the placement sequence.
        if (!WaitsForOpenedDoor || !context.RoomObjects.DoorObjects.IsDoorOpened(Door))
        {
            return false;
        }

        WaitsForOpenedDoor = false;
        context.RoomObjects.DeleteObject(place);
        return true;
    }

    private protected override void Show(EyeDoorPartPose frame, RoomObjectPlace place, RoomObjectStepContext context)
    {
        context.Draw(place, EyeDoorDraws.Of(Part, frame));
    }

    private IdentityTable<EyeDoorPartPhase, Action<RoomObjectPlace, RoomObjectStepContext>>? sequenceEndedForEyeDoorPartPhase;

    /// <summary>
    /// Built lazily because the entries read instance members such as Door, which a field
    /// initializer cannot reference.
    /// </summary>
    private IdentityTable<EyeDoorPartPhase, Action<RoomObjectPlace, RoomObjectStepContext>> SequenceEndedForEyeDoorPartPhase => sequenceEndedForEyeDoorPartPhase ??= new IdentityTable<EyeDoorPartPhase, Action<RoomObjectPlace, RoomObjectStepContext>>(new Dictionary<EyeDoorPartPhase, Action<RoomObjectPlace, RoomObjectStepContext>>
    {
        [EyeDoorPartPhase.ClosingBehindSamus] = (place, context) => context.RoomObjects.DeleteObject(place),
        [EyeDoorPartPhase.Placed] = (place, context) =>
        {
            if (context.RoomObjects.DoorObjects.IsDoorOpened(Door))
            {
                context.RoomObjects.DeleteObject(place);
            }
            else
            {
                WaitsForOpenedDoor = true;
                Look(place, context);
            }
        },
        [EyeDoorPartPhase.Pulsing] = (place, context) =>
        {
            // Pulsing keeps replaying the pulse sequence; once Samus moves out of reach, Look
            // switches the part to Still.
            if (IsSamusNear(place, context)) Play(EyeDoorSequenceDefinitions.Pulse[Orientation], place, context);
            else Look(place, context);
        },
        [EyeDoorPartPhase.Still] = (place, context) => Look(place, context)
    });

    private protected override void SequenceEnded(RoomObjectPlace place, RoomObjectStepContext context)
    {
        SequenceEndedForEyeDoorPartPhase[Phase](place, context);
    }

    private void Look(RoomObjectPlace place, RoomObjectStepContext context)
    {
        if (IsSamusNear(place, context))
        {
            Phase = EyeDoorPartPhase.Pulsing;
            Play(EyeDoorSequenceDefinitions.Pulse[Orientation], place, context);
        }
        else
        {
            Phase = EyeDoorPartPhase.Still;
            Play(EyeDoorSequenceDefinitions.Still, place, context);
        }
    }

    private static bool IsSamusNear(RoomObjectPlace place, RoomObjectStepContext context) =>
        context.RoomObjects.EyeDoors.IsSamusNear(place, EyeDoorSequenceDefinitions.PulseReach);
}
