using System;
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>
/// How the eye door faces, so its shot starts on the near side of the door.
/// </summary>
public enum EyeDoorOrientation
{
    LeftRight,
    UpDown,
    /// <summary>The eye faces left.</summary>
    Left,
    /// <summary>The eye faces right.</summary>
    Right
}

/// <summary>
/// Where the eye is in its look-and-shoot cycle.
/// </summary>
internal enum EyeDoorEyePhase
{
    /// <summary>Objects were placed; the looking begins when the first sequence ends.</summary>
    Placed,
    /// <summary>Waiting for Samus to come close enough.</summary>
    Closed,
    /// <summary>Seeing Samus, held open until she comes a little nearer.</summary>
    Watching,
    /// <summary>Opening its eye.</summary>
    Opening,
    Blinking,
    Flinching,
    /// <summary>Gone from the room as an object, its door opened.</summary>
    Destroyed
}

/// <summary>
/// The eye door's look-and-shoot cycle rides on the sequence it plays; each
/// phase decides what comes next when its sequence ends. Closed loops until
/// Samus comes near, which opens the eye; it then watches, and blinks while she
/// is in front of it. Shots only count while the eye takes them: each one is
/// looked up by its family, and one that does nothing queues the rejected-shot
/// sound. Enough hits record the door opened and hand it over to the blue door
/// that remains.
/// </summary>
internal sealed partial class EyeDoorEyeObject : SequencedRoomObject<EyeDoorSegment, EyeDoorObjectFrame, EyeDoorAction>, IShootableRoomObject
{
    private readonly StrikeAwaitingRoomObject<ResidentObjectProjectileHit> _strike = new();
    private IdentityTable<EyeDoorAction, Action<RoomObjectPlace, RoomObjectStepContext>> _raiseForEyeDoorAction;
    private IdentityTable<EyeDoorEyePhase, Action<RoomObjectPlace, RoomObjectStepContext>> _sequenceEndedForEyeDoorEyePhase;

    internal EyeDoorOrientation Orientation { get; }
    internal PlacedDoor Door { get; }
    internal EyeDoorEyePhase Phase { get; private set; }
    internal int HitCounter { get; set; }
    internal bool TakesShots { get; set; }

    /// <summary>
    /// Plays nothing yet: its first update ends the empty sequence in the Placed phase, and the
    /// looking begins.
    /// </summary>
    internal EyeDoorEyeObject(EyeDoorOrientation orientation, PlacedDoor door)
        : base(EyeDoorSequenceDefinitions.Segments)
    {
        Orientation = orientation;
        Door = Ensure.NotNull(door, nameof(door));
    }

    /// <summary>
    /// A shot landed; it is kept until <see cref="React"/> takes it.
    /// </summary>
    public void Strike(ResidentObjectProjectileHit hit) => _strike.Land(hit);

    private ColoredDoorOrientation CapFacing => EyeDoorDraws.BlueCapFacing(Orientation);

    /// <summary>
    /// Reacts to a shot first; only when it does not react does the base step
    /// its sequence.
    /// </summary>
    internal override void Update(RoomObjectPlace place, RoomObjectStepContext context)
    {
        Ensure.NotNull(place, nameof(place));
        if (!React(place, context)) base.Update(place, context);
    }

    /// <summary>
    /// What the eye does this step about whatever hit it.
    /// </summary>
    private bool React(RoomObjectPlace place, RoomObjectStepContext context)
    {
        // The short-circuit means that while the eye is not taking shots, a strike that has landed
        // is not taken here at all.
        if (!TakesShots || _strike.Take() is not { Family: var family }) return false;
        // A shot the eye does not read only makes the rejected-shot sound.
        if (!EyeDoorShotDefinitions.Hits.TryGetValue(family, out var hit))
        {
            context.RoomObjects.EyeDoors.QueueRejectedShotSound();
            // Returning false lets the base still step the current sequence, so an unread shot
            // never interrupts blinking or watching.
            return false;
        }
        Hit(place, context, hit);
        // True skips the base step, so the sequence that Hit just started is not also advanced in
        // this step.
        return true;
    }

    private protected override void Show(EyeDoorObjectFrame frame, RoomObjectPlace place, RoomObjectStepContext context)
        => context.Draw(place, EyeDoorDraws.Of(Orientation, frame));

    private protected override Action<EyeDoorAction, RoomObjectPlace, RoomObjectStepContext> Raiser
        => (raised, place, context) => RaiseForEyeDoorAction[raised].Invoke(place, context);

    /// <summary>
    /// Built once per eye on first use. The lambdas capture this eye's Orientation and Door.
    /// </summary>
    private IdentityTable<EyeDoorAction, Action<RoomObjectPlace, RoomObjectStepContext>> RaiseForEyeDoorAction =>
        _raiseForEyeDoorAction ??= new IdentityTable<EyeDoorAction, Action<RoomObjectPlace, RoomObjectStepContext>>(new Dictionary<EyeDoorAction, Action<RoomObjectPlace, RoomObjectStepContext>>{
            [EyeDoorAction.Shoot] = (place, context) => context.RoomObjects.EyeDoors.Shoot(place, Orientation, Door.Placed.Door),
            [EyeDoorAction.SpawnTwoSmoke] = (place, context) => context.RoomObjects.EyeDoors.SpawnTwoSmoke(place, Orientation),
            [EyeDoorAction.SpawnSweat] = (place, context) => context.RoomObjects.EyeDoors.SpawnSweat(place, Orientation),
            });

    private IdentityTable<EyeDoorEyePhase, Action<RoomObjectPlace, RoomObjectStepContext>> SequenceEndedForEyeDoorEyePhase =>
        _sequenceEndedForEyeDoorEyePhase ??= new IdentityTable<EyeDoorEyePhase, Action<RoomObjectPlace, RoomObjectStepContext>>(new Dictionary<EyeDoorEyePhase, Action<RoomObjectPlace, RoomObjectStepContext>>{
            [EyeDoorEyePhase.Placed] = (place, context) => Look(place, context),
            [EyeDoorEyePhase.Closed] = (place, context) =>
            {
                // WakeReach both opens a closed eye and keeps a watching eye open. If she steps
                // outside it, the eye goes back to Closed.
                if (IsSamusNear(place, context, EyeDoorSequenceDefinitions.WakeReach)) Open(place, context);
                else Play(EyeDoorSequenceDefinitions.Closed, place, context);
            },
            [EyeDoorEyePhase.Watching] = (place, context) =>
            {
                if (IsSamusNear(place, context, EyeDoorSequenceDefinitions.WakeReach))
                {
                    Watch(place, context);
                }
                else
                {
                    Phase = EyeDoorEyePhase.Closed;
                    Play(EyeDoorSequenceDefinitions.Closed, place, context);
                }
            },
            [EyeDoorEyePhase.Opening] = (place, context) => Watch(place, context),
            [EyeDoorEyePhase.Blinking] = (place, context) => Watch(place, context),
            [EyeDoorEyePhase.Flinching] = (place, context) => Watch(place, context),
            [EyeDoorEyePhase.Destroyed] = (place, context) => BlueDoorCapObject.TakeOver(place, context, CapFacing, Door),
            });

    /// <summary>
    /// Every phase has an entry in this table, so each sequence end leads to a next step.
    /// </summary>
    private protected override void SequenceEnded(RoomObjectPlace place, RoomObjectStepContext context) => SequenceEndedForEyeDoorEyePhase[Phase].Invoke(place, context);

    /// <summary>
    /// A door already opened hands over to the blue door at once; otherwise the
    /// eye starts closed.
    /// </summary>
    private void Look(RoomObjectPlace place, RoomObjectStepContext context)
    {
        // This happens when the door was opened before. It converts and hands over at once,
        // skipping both the fight and the Destroyed sequence.
        if (context.RoomObjects.DoorObjects.IsDoorOpened(Door))
        {
            EyeDoorObjects.ConvertEyeToBlueDoor(context.Level, place, Orientation);
            BlueDoorCapObject.TakeOver(place, context, CapFacing, Door);
        }
        else
        {
            Phase = EyeDoorEyePhase.Closed;
            Play(EyeDoorSequenceDefinitions.Closed, place, context);
        }
    }

    private void Open(RoomObjectPlace place, RoomObjectStepContext context)
    {
        // In this class, this is the only place shots start counting, so hits land only after the
        // eye first opens.
        TakesShots = true;
        Phase = EyeDoorEyePhase.Opening;
        Play(EyeDoorSequenceDefinitions.Opening, place, context);
    }

    private void Watch(RoomObjectPlace place, RoomObjectStepContext context)
    {
        // InFrontReach decides blinking over watching. It is checked every time Opening, Blinking,
        // Flinching or Watching ends.
        if (IsSamusNear(place, context, EyeDoorSequenceDefinitions.InFrontReach))
        {
            Phase = EyeDoorEyePhase.Blinking;
            Play(EyeDoorSequenceDefinitions.Blinking, place, context);
        }
        else
        {
            Phase = EyeDoorEyePhase.Watching;
            Play(EyeDoorSequenceDefinitions.Watching, place, context);
        }
    }

    /// <summary>
    /// Sounds and smokes the hit, then counts it: below three hits the eye
    /// flinches; at three the door is recorded opened and the eye is destroyed.
    /// </summary>
    private void Hit(RoomObjectPlace place, RoomObjectStepContext context, EyeDoorHit hit)
    {
        var objects = context.RoomObjects.EyeDoors;
        // Every counted hit sounds and gives two double smokes, including the hit that destroys
        // the eye.
        context.QueueSound(EyeDoorSequenceDefinitions.HitSound, EyeDoorSequenceDefinitions.HitSoundPriority);
        objects.SpawnTwoSmoke(place, Orientation);
        objects.SpawnTwoSmoke(place, Orientation);
        // Flinches adds one, and DestroysAtOnce jumps straight to three, so the count never passes
        // three. For example, 0 becomes 1 and then 2, each time with a flinch, and the next hit
        // makes 3. A destroying hit at 0 or at 2 also gives 3.
        HitCounter = hit switch
        {
            EyeDoorHit.Flinches => HitCounter + 1,
            EyeDoorHit.DestroysAtOnce => 3,
            _ => throw new InvalidOperationException($"Undefined {nameof(EyeDoorHit)} {hit}.")
        };
        if (HitCounter < 3)
        {
            Phase = EyeDoorEyePhase.Flinching;
            Play(EyeDoorSequenceDefinitions.Flinching, place, context);
        }
        else
        {
            // The door is recorded opened first, so that a later Look finds it opened and hands
            // over to the blue door without any fight. Clearing TakesShots keeps further shots
            // from counting while the Destroyed sequence plays.
            context.RoomObjects.DoorObjects.RecordDoorOpened(Door);
            TakesShots = false;
            // Destruction adds two single and two double smokes on top of the hit's own smoke.
            objects.SpawnSmoke(place, Orientation);
            objects.SpawnSmoke(place, Orientation);
            objects.SpawnTwoSmoke(place, Orientation);
            objects.SpawnTwoSmoke(place, Orientation);
            // The eye is converted here, but the blue door only takes over when the Destroyed
            // sequence ends.
            EyeDoorObjects.ConvertEyeToBlueDoor(context.Level, place, Orientation);
            Phase = EyeDoorEyePhase.Destroyed;
            Play(EyeDoorSequenceDefinitions.Destroyed, place, context);
        }
    }

    private static bool IsSamusNear(RoomObjectPlace place, RoomObjectStepContext context, Extent16<RoomBlocks> reach)
        => context.RoomObjects.EyeDoors.IsSamusNear(place, reach);

}
