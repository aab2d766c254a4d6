/*
 * Runs a colored door cap that opens only after enough hits from the projectile families its color
 * accepts. Hits handed to Strike are held in a buffer and only acted on in Update, where a counted
 * hit replaces the base update for that step. The phase decides what happens when a sequence ends:
 * placing or closing checks the door, flashing returns to waiting, and opening deletes the object.
 * The state graph writes the base fields and then the seven fields declared here, and the private
 * constructor reads them back in the same order.
 */
using System.Diagnostics.CodeAnalysis;

using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.RoomObjects;

using static SuperMetroid.Core.Rooms.Doors.ColoredDoorCaps;

namespace SuperMetroid.Core.Rooms.Doors;

internal sealed partial class ColoredDoorObject : DoorCapObject, IShootableRoomObject, IStateGraphNode
{
    /// <summary>
    /// Waiting, flash and opening sequences for this exact variant, looked up once at construction.
    /// </summary>
    private readonly ColoredDoorSequences _sequences;
    /// <summary>
    /// Holds a hit from Strike until React takes it during Update.
    /// </summary>
    private readonly StrikeAwaitingRoomObject<ResidentObjectProjectileHit> _strike = new();

    /// <summary>
    /// The color's paint goes to the base cap. Rules and sequences come from the shared definition
    /// tables, keyed by color and by the whole variant.
    /// </summary>
    internal ColoredDoorObject(ColoredDoorVariant variant, PlacedDoor door)
        : base(variant.Orientation, ColoredDoorDefinitions.Colors[variant.Color].Paint)
    {
        Door = Ensure.NotNull(door);
        Rules = ColoredDoorDefinitions.Colors[variant.Color];
        _sequences = ColoredDoorDefinitions.Sequences[variant];
    }

    internal PlacedDoor Door { get; }

    public override bool StaysOpenBehindSamus(Func<LockedDoor, bool> openedForGood) =>
        Door.IsOpenedForGood(openedForGood);

    /// <summary>
    /// Chooses the SequenceEnded handler. It is set by CloseBehindSamus, Look, CountHit and the
    /// Flashing handler.
    /// </summary>
    internal ColoredDoorPhase Phase { get; set; }
    /// <summary>
    /// Only ever rises here, and nothing in this class resets it, so hits spread over several waits
    /// still add up.
    /// </summary>
    internal int HitCounter { get; set; }
    /// <summary>
    /// Turns true once Look finds the door unopened. It turns false when the opening starts, so
    /// later strikes are ignored.
    /// </summary>
    internal bool TakesShots { get; set; }
    internal ColoredDoorColorDefinition Rules { get; }

    public void Strike(ResidentObjectProjectileHit hit) => _strike.Land(hit);

    /// <summary>
    /// Playback starts on the next update. When the closing sequence ends, the Closing handler
    /// calls Look, which decides again whether the door still blocks.
    /// </summary>
    public override void CloseBehindSamus()
    {
        Phase = ColoredDoorPhase.Closing;
        PlayFromNextUpdate(DoorCapSequenceDefinitions.CapClosing);
    }

    internal override void Update(RoomObjectPlace place, RoomObjectStepContext context)
    {
        Ensure.NotNull(place);

        // React returns true only for a counted hit. On that step the base update is skipped
        // because CountHit has just started a new sequence.
        if (!React(place, context))
        {
            base.Update(place, context);
        }
    }

    private bool React(RoomObjectPlace place, RoomObjectStepContext context)
    {
        if (!TakesShots)
        {
            return false;
        }

        // Take returns the buffered hit, if one is waiting. If there is none, nothing happened
        // this step.
        if (_strike.Take() is not { Family: var family })
        {
            return false;
        }

        // A rejected family still plays the dud sound. It returns false, so the normal base update
        // goes ahead.
        if (!Rules.Counts(family))
        {
            context.RoomObjects.DoorObjects.QueueDudSound();
            return false;
        }

        // A super missile always opens the door in a single hit, as long as its color counts it.
        CountHit(place, context, opensAtOnce: family == SamusProjectileFamily.SuperMissile);

        return true;
    }

    /// <summary>
    /// Built on first use through the field keyword and kept afterwards. Every phase has an entry,
    /// so the lookup in SequenceEnded covers every defined phase.
    /// </summary>
    private IdentityTable<ColoredDoorPhase, Action<RoomObjectPlace, RoomObjectStepContext>>
        SequenceEndedForColoredDoorPhase => field ??= new(new Dictionary<ColoredDoorPhase, Action<RoomObjectPlace, RoomObjectStepContext>>
        {
            [ColoredDoorPhase.Placed] = (place, context) => Look(place, context),
            [ColoredDoorPhase.Closing] = (place, context) => Look(place, context),
            [ColoredDoorPhase.Waiting] = (_, _) => { },
            [ColoredDoorPhase.Flashing] = (_, _) => Phase = ColoredDoorPhase.Waiting,
            [ColoredDoorPhase.Opening] = (place, context) => context.RoomObjects.DeleteObject(place),
        });

    private protected override void SequenceEnded(RoomObjectPlace place, RoomObjectStepContext context) =>
        SequenceEndedForColoredDoorPhase[Phase](place, context);

    /// <summary>
    /// Runs after the placed or closing sequence ends. If the door is already recorded as opened,
    /// control passes to BlueDoorCapObject.TakeOver and nothing more happens here.
    /// </summary>
    private void Look(RoomObjectPlace place, RoomObjectStepContext context)
    {
        if (context.RoomObjects.DoorObjects.IsDoorOpened(Door))
        {
            BlueDoorCapObject.TakeOver(place, context, Orientation, Door);

            return;
        }

        TakesShots = true;
        Phase = ColoredDoorPhase.Waiting;

        Play(_sequences.Waiting, place, context);
    }

    private void CountHit(RoomObjectPlace place, RoomObjectStepContext context, bool opensAtOnce)
    {
        var needed = Rules.HitsToOpen;

        // Worked example with HitsToOpen of 3: a normal hit at count 1 gives 2, which is below 3,
        // so the door flashes. The next hit gives 3 and the door opens. A super missile jumps
        // straight to 3.
        HitCounter = opensAtOnce ? needed : HitCounter + 1;

        if (HitCounter < needed)
        {
            Phase = ColoredDoorPhase.Flashing;
            Play(_sequences.Flash, place, context);

            return;
        }

        // The opening is recorded before the sequence plays, so a later Look or
        // StaysOpenBehindSamus check can see the door as opened.
        context.RoomObjects.DoorObjects.RecordDoorOpened(Door);

        TakesShots = false;
        Phase = ColoredDoorPhase.Opening;

        Play(_sequences.Opening, place, context);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    /// <summary>
    /// Begin returns false when this type is already being registered, which stops duplicate or
    /// recursive registration. After that the node, the phase enum and the strike buffer's type are
    /// registered.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(ColoredDoorObject)))
        {
            return;
        }

        __registry.Node<ColoredDoorObject>(
            new("SuperMetroid.Core.Rooms.Doors.ColoredDoorObject"),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_ColoredDoorObject(__writer),
            __reader => new ColoredDoorObject(__reader, default),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_Doors_ColoredDoorObject(__visitor),
            null);
        __registry.Enum<ColoredDoorPhase>(new("SuperMetroid.Core.Rooms.Doors.ColoredDoorPhase"));
        StrikeAwaitingRoomObject<ResidentObjectProjectileHit>.__StateRegister(__registry);
    }

    /// <summary>
    /// Each descriptor names one member by its declaring type and field name. Writer and reader
    /// mark every value with it.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Doors_ColoredDoorObject_0 = new("SuperMetroid.Core.Rooms.Doors.ColoredDoorObject", "Door");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Doors_ColoredDoorObject_1 = new("SuperMetroid.Core.Rooms.Doors.ColoredDoorObject", "Phase");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Doors_ColoredDoorObject_2 = new("SuperMetroid.Core.Rooms.Doors.ColoredDoorObject", "HitCounter");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Doors_ColoredDoorObject_3 = new("SuperMetroid.Core.Rooms.Doors.ColoredDoorObject", "TakesShots");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Doors_ColoredDoorObject_4 = new("SuperMetroid.Core.Rooms.Doors.ColoredDoorObject", "Rules");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Doors_ColoredDoorObject_5 = new("SuperMetroid.Core.Rooms.Doors.ColoredDoorObject", "_sequences");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Doors_ColoredDoorObject_6 = new("SuperMetroid.Core.Rooms.Doors.ColoredDoorObject", "_strike");

    /// <summary>
    /// Base-class fields come first, and the reading constructor relies on that because its base
    /// call reads them before its own body runs.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_ColoredDoorObject(IStateGraphWriter __writer)
    {
        __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorCapObject(__writer);
        __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_ColoredDoorObject(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_ColoredDoorObject(IStateGraphWriter __writer)
    {
        // The count of 7 must match the Field and Write pairs below and the reader's Fields(7),
        // and their order must match too.
        __writer.Fields(7);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Doors_ColoredDoorObject_0);
        __writer.Write(Door);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Doors_ColoredDoorObject_1);
        __writer.WriteEnum(Phase);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Doors_ColoredDoorObject_2);
        __writer.WriteScalar(HitCounter);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Doors_ColoredDoorObject_3);
        __writer.WriteScalar(TakesShots);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Doors_ColoredDoorObject_4);
        __writer.Write(Rules);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Doors_ColoredDoorObject_5);
        __writer.Write(_sequences);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_Doors_ColoredDoorObject_6);
        __writer.Write(_strike);
    }

    /// <summary>
    /// Visits only the four object-valued fields. The phase enum and the two scalars have no
    /// children to walk.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_ColoredDoorObject(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_Doors_ColoredDoorObject_0, Door);
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_Doors_ColoredDoorObject_4, Rules);
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_Doors_ColoredDoorObject_5, _sequences);
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_Doors_ColoredDoorObject_6, _strike);
    }

    private void __StateVisit_SuperMetroid_Core_Rooms_Doors_ColoredDoorObject(IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorCapObject(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_ColoredDoorObject(__visitor);
    }

    [SetsRequiredMembers]
    private ColoredDoorObject(IStateGraphReader __reader, StateGraphRestore __restore)
        : base(__reader, __restore)
    {
        // Created registers the object before its fields are read, ahead of any field that refers
        // back to it.
        __reader.Created(this);
        __reader.Fields(7);
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_Doors_ColoredDoorObject_0);
        Door = __reader.Read<PlacedDoor>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_Doors_ColoredDoorObject_1);
        Phase = __reader.ReadEnum<ColoredDoorPhase>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_Doors_ColoredDoorObject_2);
        HitCounter = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_Doors_ColoredDoorObject_3);
        TakesShots = __reader.ReadScalar<bool>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_Doors_ColoredDoorObject_4);
        Rules = __reader.Read<ColoredDoorColorDefinition>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_Doors_ColoredDoorObject_5);
        _sequences = __reader.Read<ColoredDoorSequences>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_Doors_ColoredDoorObject_6);
        _strike = __reader.Read<StrikeAwaitingRoomObject<ResidentObjectProjectileHit>>();
    }
}
