using System;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>
/// A door cap: the image each shown frame draws in the cap's paint and orientation, and the sound
/// cue queued when the sequence raises one.
/// </summary>
internal abstract partial class DoorCapObject :
    SequencedRoomObject<DoorCapSegment, DoorCapShown, SoundEffectId>,
    IDoorBehindSamus,
    IStateGraphNode
{
    private protected DoorCapObject(ColoredDoorOrientation orientation, DoorCapPaint paint)
        : base(DoorCapSequenceDefinitions.Segments)
    {
        Orientation = orientation;
        Paint = Ensure.NotNull(paint);
    }

    /// <summary>The way the cap faces.</summary>
    internal ColoredDoorOrientation Orientation { get; }

    /// <summary>The paint the cap is drawn in.</summary>
    internal DoorCapPaint Paint { get; }

    /// <summary>
    /// The frame, not the cap, picks the paint. A frame marked grey draws from the grey family even
    /// on a colored cap; only frames marked Own use Paint.
    /// </summary>
    private protected sealed override void Show(
        DoorCapShown frame, RoomObjectPlace place, RoomObjectStepContext context) =>
        context.Draw(place, DoorCaps.Image(Paint, Orientation, frame));

    /// <summary>
    /// Every raised cue is queued at the one shared priority. The place argument is ignored.
    /// </summary>
    private protected sealed override Action<SoundEffectId, RoomObjectPlace, RoomObjectStepContext> Raiser =>
        (raised, _, context) => context.QueueSound(raised, DoorCapSequenceDefinitions.SoundPriority);

    /// <summary>Whether the door stays open behind Samus, given whether a locked door was opened for good.</summary>
    public abstract bool StaysOpenBehindSamus(Func<LockedDoor, bool> openedForGood);

    /// <summary>Closes the door behind Samus.</summary>
    public abstract void CloseBehindSamus();
}
